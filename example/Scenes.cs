// The scenes, as Unity's scene files would hold them: the objects of each build index, with blank
// placeholders for art. 60 pixels a unit, the camera at the centre of the 800x600 screen.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // Built once; GameManager and PlayerManager keep it across scenes.
    public static void BuildManagers()
    {
        GameObject managers = new GameObject("Managers");
        managers.AddComponent<GameManager>();
        // UIManager updates before PlayerManager, so the dragging cursor that a grab sets outlasts the press.
        UIManager ui = managers.AddComponent<UIManager>();
        managers.AddComponent<PlayerManager>();
        ui.cursorOriginal = new Sprite { name = "cursorOriginal" };
        ui.cursorClicked = new Sprite { name = "cursorClicked" };
        ui.cursorDragging = new Sprite { name = "cursorDragging" };
        ui.cursor = Make("Cursor", 0, 0, managers);
        ui.cursor.AddComponent<SpriteRenderer>().sprite = ui.cursorOriginal;
        ui.transitCover = Make("TransitCover", 0, 0, managers).AddComponent<Image>();
        ui.transitColor = new Color(0, 0, 0, 1);
    }

    public static void Build(int index)
    {
        Make("Main Camera", 0, 0).AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        switch (index)
        {
            case 0: Level1(); break;
            case 1: Level3(); break;
            case 2: Level4(); break;
            case 3: Level5(); break;
            case 4: Level6(); break;
            case 5: End(); break;
        }
    }

    static void Level1()
    {
        GameObject bar = Bar("LoadingBar", 0, 0, 0);
        // Thinner than a monster, so that a click on a monster over the bar finds the monster.
        Box(bar, 4, 1, 0.2f);
        bar.AddComponent<LoadingBar_1_HitToLoad>();
        GameObject monster = Make("Monster", 0, 0);
        EatingMonster eating = monster.AddComponent<EatingMonster>();
        eating.walkingSpeed = 0.5f;
        eating.dieSound = monster.AddComponent<AudioSource>();
        Body(monster, false, 0);
        Box(monster, 1, 1).isTrigger = true;
        LevelManager_1 level = Make("LevelManager_1", 0, 0).AddComponent<LevelManager_1>();
        level.bar = bar;
        level.monsterPrefab = Engine.Prefab(monster);
    }

    static void Level3()
    {
        Box(Make("Clock", 0, 0), 3, 3);
        foreach (Vector2 p in new[] { new Vector2(-5, 3), new Vector2(5, 3), new Vector2(5, -3) })
        {
            GameObject pointer = Make("Pointer", p.x, p.y);
            pointer.AddComponent<Pointer>();
            Body(pointer, false, 2);
            Box(pointer, 0.4f, 1.5f);
        }
        GameObject bar = Bar("LoadingBar", 0, -4, 0);
        bar.AddComponent<LoadingBar_3_HitToLoad>();
        Make("LevelManager_3", 0, 0).AddComponent<LevelManager_3>().bar = bar;
    }

    static void Level4()
    {
        GameObject piece = Make("Piece", 0, 0);
        piece.tag = "Content";
        piece.AddComponent<Content4>();
        Body(piece, true, 0);
        Box(piece, 1, 0.5f);
        Engine.Prefab(piece);
        LevelManager_4 level = Make("LevelManager_4", 0, 0).AddComponent<LevelManager_4>();
        level.loadingBars = new TextMesh[9];
        for (int id = 0; id < 9; id++)
        {
            float x = id % 3 * 4 - 4, y = 2 - id / 3 * 2;
            GameObject bar = Bar("LoadingBar" + id, x, y, 1);
            bar.tag = "Loading";
            Box(bar, 3, 1);
            SmallBar small = bar.AddComponent<SmallBar>();
            small.id = id;
            small.smallBarPrefab = piece;
            small.repairSound = bar.AddComponent<AudioSource>();
            small.onBrokenSound = bar.AddComponent<AudioSource>();
            bar.AddComponent<LoadingBar_4>();
            bar.transform.Find("Content").gameObject.SetActive(id != 0 && id != 4 && id != 5 && id != 7);
            level.loadingBars[id] = Text("Label" + id, x, y - 0.8f, "Loading");
        }
        // It crosses the middle row, breaking bars 3, 4 and 5.
        GameObject destroyer = Make("Destroyer", -6.5f, 0);
        destroyer.tag = TAG.Destroyer;
        Body(destroyer, false, 0).velocity = new Vector3(1, 0, 0);
        Box(destroyer, 1, 1);
    }

    static void Level5()
    {
        GameObject splash = Make("WaterSplash", 0, 0);
        splash.AddComponent<WaterSplash>();
        Box(splash, 0.6f, 0.6f);
        Make("Particle System", 0, 0, splash).AddComponent<ParticleSystem>();
        LoadingBar_5 bar = Bar("LoadingBar", 0, 2, 0).AddComponent<LoadingBar_5>();
        bar.waterSplashPrefab = Engine.Prefab(splash);
        GameObject plug = Make("Loading", -4, -2);
        plug.AddComponent<LoadingPlug>().loadingBar = bar;
        Body(plug, false, 2);
        Box(plug, 1, 1);
        Box(Make("LoadingPlugTrigger", 4, -2), 1, 1).isTrigger = true;
        Make("LevelManager_5", 0, 0).AddComponent<LevelManager_5>();
    }

    static void Level6()
    {
        GameObject rotateObject = Make("RotateObject", 0, 0);
        rotateObject.transform.localEulerAngles = new Vector3(30, 40, 0);
        Make("LevelManager_6", 0, 0).AddComponent<LevelManager_6>().rotateObject = rotateObject;
    }

    static void End()
    {
        LevelManager_End level = Make("LevelManager_End", 0, 0).AddComponent<LevelManager_End>();
        level.tobeContinued = Text("ToBeContinued", 0, 1, "to be continued");
        level.title = Text("Title", 0, 1, "Loading Complete");
        GameObject box = Make("Box", 0, -3);
        Body(box, false, 2);
        Box(box, 1, 1);
    }

    static GameObject Make(string name, float x, float y, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent?.transform;
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    // A bar with its child "Content", scaled along x by how full it is.
    static GameObject Bar(string name, float x, float y, float fill)
    {
        GameObject bar = Make(name, x, y);
        Make("Content", x, y, bar).transform.localScale = new Vector3(fill, 1, 1);
        return bar;
    }

    static TextMesh Text(string name, float x, float y, string text)
    {
        TextMesh mesh = Make(name, x, y).AddComponent<TextMesh>();
        mesh.text = text;
        return mesh;
    }

    static Collider Box(GameObject go, float width, float height, float depth = 1)
    {
        Collider box = go.AddComponent<Collider>();
        box.size = new Vector3(width, height, depth);
        return box;
    }

    static Rigidbody Body(GameObject go, bool useGravity, float drag)
    {
        Rigidbody body = go.AddComponent<Rigidbody>();
        body.useGravity = useGravity;
        body.drag = drag;
        return body;
    }
}
