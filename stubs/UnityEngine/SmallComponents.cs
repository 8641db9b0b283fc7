// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
namespace UnityEngine
{
    /// <summary>
    /// A box collider; nothing collides in the stand-in.
    /// </summary>
    public class BoxCollider : Behaviour
    {
    }

    /// <summary>
    /// A rigid body; nothing falls in the stand-in.
    /// </summary>
    public class Rigidbody : Component
    {
        public bool useGravity { get; set; } = true;
    }

    /// <summary>
    /// An animation player; nothing is drawn in the stand-in, and what is played is printed.
    /// </summary>
    public class Animation : Behaviour
    {
        public bool Play()
        {
            System.Console.WriteLine("Animation.Play " + gameObject.name);
            return true;
        }

        public bool Play(string animation)
        {
            System.Console.WriteLine("Animation.Play " + gameObject.name + " " + animation);
            return true;
        }
    }

    /// <summary>
    /// Text data loaded by Resources.Load.
    /// </summary>
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    /// <summary>
    /// A sound loaded by Resources.Load.
    /// </summary>
    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays sounds; the stand-in prints the clip's name.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            System.Console.WriteLine("PlayClipAtPoint " + clip.name);
        }
    }
}
