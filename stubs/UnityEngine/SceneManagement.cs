// Stand-in for the Unity engine (Unity can't be had here): scenes by build index.
using System.Linq;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex;
}

// Loading destroys every object not kept by DontDestroyOnLoad and has the host build the scene.
public static class SceneManager
{
    internal static int active;

    public static Scene GetActiveScene() => new Scene { buildIndex = active };

    public static void LoadScene(int sceneBuildIndex)
    {
        foreach (GameObject o in Engine.objects.Where(o => o.transform.parent == null && !o.kept).ToList())
            Engine.Kill(o);
        Physics.touching.Clear();
        active = sceneBuildIndex;
        Engine.build(sceneBuildIndex);
    }
}
