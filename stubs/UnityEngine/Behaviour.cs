// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
namespace UnityEngine
{
    /// <summary>
    /// A component that can be switched off.
    /// </summary>
    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }
}
