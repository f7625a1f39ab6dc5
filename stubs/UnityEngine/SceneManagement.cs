// Stand-in for the Unity engine's scene management: loading a scene drops the current scene's
// objects, makes the named scene active and raises sceneLoaded, so the host can build that scene.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        private static Scene activeScene;

        public static event System.Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return activeScene; }

        public static void LoadScene(string sceneName)
        {
            GameObject.all.Clear();
            activeScene = new Scene { name = sceneName };
            sceneLoaded?.Invoke(activeScene, LoadSceneMode.Single);
        }
    }
}
