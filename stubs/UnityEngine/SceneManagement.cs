// Stand-in for the Unity engine (not Unity itself): scene loading. The host registers the scenes
// with Engine.RegisterScene.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Replaces the live objects, but those kept by DontDestroyOnLoad, with the named scene at
        // the start of the next frame.
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}
