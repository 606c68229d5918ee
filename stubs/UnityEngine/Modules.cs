// A plain stand-in for Unity's UI and scene modules, not Unity.
namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        // The old scene's objects go.
        public static void LoadScene(string sceneName)
        {
            active.name = sceneName;
            GameObject.live.Clear();
        }
    }
}
