// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// A script component. Awake, Start, Update and FixedUpdate are found by name and called by
    /// the PlayerLoop, as the engine does.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartCoroutine(this, routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            PlayerLoop.StopCoroutine(routine);
        }
    }
}
