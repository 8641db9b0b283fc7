// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
namespace UnityEngine
{
    /// <summary>
    /// The platforms the client tells apart.
    /// </summary>
    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer,
    }

    /// <summary>
    /// How the device reaches the internet.
    /// </summary>
    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork,
    }

    /// <summary>
    /// The running application: the stand-in runs as the Android player and prints the URLs it
    /// is asked to open.
    /// </summary>
    public static class Application
    {
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        public static NetworkReachability internetReachability
        {
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        public static void OpenURL(string url)
        {
            System.Console.WriteLine("OpenURL " + url);
        }
    }
}
