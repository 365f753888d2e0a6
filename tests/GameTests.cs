/*
 * Drives the game through Host with text commands and checks the state they leave. Commands go to
 * Host.Do: down and move take screen pixels, wait takes seconds, scene takes a build index, and up
 * and touch take nothing. Play keeps only the last status string, which should start with the next
 * scene index and level manager name once a level is done. The static helpers read the active
 * scene, the current level manager, the first object holding a component, the cursor sprite and an
 * object's screen position to click on.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Plays the example's scenes as a player would. The engine's state is static, so the tests of this one
// class run one at a time, each on a new game.
public class GameTests
{
    public GameTests()
    {
        // xUnit makes a new instance for every test, so each test starts with a fresh Host.Start.
        Host.Start();
    }

    /// <summary>
    /// Returns the status of the last command only, or null when no command is given.
    /// </summary>
    static string Play(params string[] commands)
    {
        string status = null;
        foreach (string command in commands)
            status = Host.Do(command);
        return status;
    }

    static int Scene => SceneManager.GetActiveScene().buildIndex;
    static LevelManager Level => GameManager.Instances.levelManager;
    /// <summary>
    /// First throws InvalidOperationException when no live object has a T.
    /// </summary>
    static GameObject With<T>() => Engine.objects.First(o => o.GetComponent<T>() != null);
    static string Cursor => UIManager.Instances.cursor.GetComponent<SpriteRenderer>().sprite.name;

    /// <summary>
    /// Gives the object's screen point as "x y" so that it can be appended to a down command.
    /// </summary>
    static string Pixel(GameObject go)
    {
        Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
        return p.x + " " + p.y;
    }

    [Fact]
    public void Level1_HittingTheBarFullLoadsTheNextScene()
    {
        for (int i = 0; i < 10; i++)
            Play("down 400 300", "up");
        // Touch_DoesWhatAClickDoes expects one tap to give 0.1, so ten clicks bring bar 0 to 1.
        Assert.Equal(1, Level.GetBarValue(0));
        Assert.StartsWith("scene 1 LevelManager_3", Play("wait 2.5"));
    }

    [Fact]
    public void Level1_AMonsterBitesTheBarUntilItIsKilled()
    {
        for (int i = 0; i < 5; i++)
            Play("down 400 300", "up");
        // Five clicks leave bar 0 at about 0.5, and 12 seconds of biting must bring it below that.
        Play("wait 12");
        Assert.True(Level.GetBarValue(0) < 0.5f);

        GameObject monster = With<EatingMonster>();
        Play("down " + Pixel(monster), "up");
        // The click removes the EatingMonster component at once, but the object stays until the
        // 3-second wait is over.
        Assert.Null(monster.GetComponent<EatingMonster>());
        Play("wait 3");
        Assert.DoesNotContain(monster, Engine.objects);
    }

    [Fact]
    public void Level3_ThreePointersOnTheClockLoadTheNextScene()
    {
        // Let go away from the clock, the pointer stays held and unconnected.
        Play("scene 1", "down 100 480", "move 250 300", "wait 2", "up", "wait 1");
        Assert.Equal(0, ((LevelManager_3)Level).connectedPointer);

        foreach (string pointer in new[] { "250 300", "700 480", "700 120" })
            Play("down " + pointer, "move 400 300", "wait 2", "up", "wait 0.1");
        Assert.Equal(3, ((LevelManager_3)Level).connectedPointer);
        Assert.StartsWith("scene 2 LevelManager_4", Play("wait 2.5"));
    }

    [Fact]
    public void Level4_AllNineBarsRepairedLoadTheNextScene()
    {
        // By then the destroyer has broken bars 3, 4 and 5.
        Play("scene 2", "wait 10");
        foreach (string bar in new[] { "160 420", "400 300", "640 300", "400 180" })
            Play("down " + bar, "up");
        Assert.Equal(0, Level.GetBarValue(3));
        // After these four clicks, bar 3 still reads 0 and scene 2 stays loaded.
        Assert.Equal(2, Scene);

        Play("down 160 300", "up");
        Assert.All(((LevelManager_4)Level).loadingBars, label => Assert.Equal("Complete", label.text));
        Assert.StartsWith("scene 3 LevelManager_5", Play("wait 2.5"));
    }

    [Fact]
    public void Level5_ThePlugInTheSocketFillsTheBar()
    {
        Play("scene 3", "down 160 180", "move 640 180", "wait 2", "up", "wait 1.5");
        Assert.True(Level.GetBarValue(0) > 0.3f);

        GameObject splash = With<WaterSplash>();
        Play("down " + Pixel(splash), "up");
        Assert.False(splash.GetComponent<Collider>().enabled);

        // Pulled out, the plug stops the filling.
        Play("down 640 180", "move 160 180", "wait 2", "up");
        float value = Level.GetBarValue(0);
        Play("wait 1");
        // An exact match: the bar must not move at all during the second.
        Assert.Equal(value, Level.GetBarValue(0));

        Assert.StartsWith("scene 4 LevelManager_6", Play("down 160 180", "move 640 180", "wait 2", "up", "wait 5"));
    }

    [Fact]
    public void Level6_TheObjectTurnedForwardLoadsTheEnd()
    {
        Play("scene 4", "down 400 300", "move 380 290", "wait 2.5");
        // 2.5 seconds of turning to 380 290 is not enough to finish the level.
        Assert.Equal(4, Scene);

        Assert.StartsWith("scene 5 LevelManager_End", Play("move 360 270", "up", "wait 2.5"));
    }

    [Fact]
    public void End_ToBeContinuedFadesOutAndTheTitleIn()
    {
        Play("scene 5", "wait 0.5");
        LevelManager_End end = (LevelManager_End)Level;
        Assert.False(end.title.gameObject.activeSelf);
        Play("wait 2");
        // Compared to two decimal places.
        Assert.Equal(0, end.tobeContinued.color.a, 2);
        Play("wait 2");
        Assert.True(end.title.gameObject.activeSelf);
        Assert.Equal(1, end.title.color.a, 2);
    }

    [Fact]
    public void Cursor_ClickedOnNothingDraggingOnAGrab()
    {
        // The ending grabs any object it is handed, so a click on nothing reaches no level.
        Play("scene 5", "down 100 500");
        Assert.Equal("cursorClicked", Cursor);
        Play("up");
        Assert.Equal("cursorOriginal", Cursor);
        Play("down 400 120");
        Assert.Equal("cursorDragging", Cursor);
    }

    [Fact]
    public void Release_LetsTheHeldObjectGo()
    {
        Play("scene 5", "down 400 120", "move 400 200", "wait 1", "up");
        GameObject box = With<Rigidbody>();
        Assert.True(box.transform.position.y > -2);

        // Held still, the box would follow this press up the screen.
        Play("down 700 500", "wait 1", "up");
        // After release nothing holds the box, so the press at 700 500 must not lift it above y =
        // 0.
        Assert.True(box.transform.position.y < 0);
    }

    [Fact]
    public void Touch_DoesWhatAClickDoes()
    {
        Play("touch 400 300", "touch");
        Assert.Equal(0.1f, Level.GetBarValue(0));
    }
}
