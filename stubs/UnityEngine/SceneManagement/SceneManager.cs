// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// How a scene load treats the scenes already loaded.
    /// </summary>
    public enum LoadSceneMode
    {
        Single,
    }

    /// <summary>
    /// Starts scene loads. Scenes are not part of the stand-in, so a load only takes its time.
    /// </summary>
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            Debug.Log("LoadSceneAsync " + sceneBuildIndex + " " + mode);
            return new AsyncOperation();
        }
    }
}
