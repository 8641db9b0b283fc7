// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
namespace UnityEngine
{
    /// <summary>
    /// The frame clock, advanced by the PlayerLoop.
    /// </summary>
    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static float unscaledTime { get; internal set; }
    }

    /// <summary>
    /// Writes to standard output.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    /// <summary>
    /// What a coroutine may yield: it resumes once the instruction is done.
    /// </summary>
    public class YieldInstruction
    {
        internal virtual bool done
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Resumes a coroutine after the given seconds of frame time.
    /// </summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        public WaitForSeconds(float seconds)
        {
            m_end = Time.time + seconds;
        }

        internal override bool done
        {
            get { return Time.time >= m_end - 0.0001f; }
        }

        private readonly float m_end;
    }

    /// <summary>
    /// A scene load in progress. No scene is written here: the load finishes after one second of
    /// frames, its progress rising to 1.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        internal AsyncOperation()
        {
            m_start = Time.time;
        }

        public float progress
        {
            get { return System.Math.Min(1f, Time.time - m_start); }
        }

        public bool isDone
        {
            get { return progress >= 1f; }
        }

        internal override bool done
        {
            get { return isDone; }
        }

        private readonly float m_start;
    }
}
