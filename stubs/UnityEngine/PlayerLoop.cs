// Stand-in for the game engine (Unity): not engine API, but the stand-in's own entry for the host
// program that drives it, frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs frames: advances Time, calls Start once, then Update and FixedUpdate on each active
    /// MonoBehaviour (found by name, as the engine does), and resumes coroutines.
    /// </summary>
    public static class PlayerLoop
    {
        /// <summary>
        /// Runs one frame of the given length in seconds.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            Time.unscaledTime += seconds;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject root in s_roots.ToArray())
            {
                foreach (MonoBehaviour behaviour in root.GetComponentsInChildren<MonoBehaviour>())
                {
                    if (behaviour.enabled)
                        behaviours.Add(behaviour);
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.m_destroyed && s_started.Add(behaviour))
                    SendMessage(behaviour, "Start");
            }
            foreach (string message in new[] { "Update", "FixedUpdate" })
            {
                foreach (MonoBehaviour behaviour in behaviours)
                {
                    if (!behaviour.m_destroyed && behaviour.gameObject.activeInHierarchy)
                        SendMessage(behaviour, message);
                }
            }
            foreach (KeyValuePair<IEnumerator, MonoBehaviour> coroutine in new List<KeyValuePair<IEnumerator, MonoBehaviour>>(s_coroutines))
            {
                YieldInstruction waiting = coroutine.Key.Current as YieldInstruction;
                if (s_coroutines.ContainsKey(coroutine.Key) && (waiting == null || waiting.done))
                    Step(coroutine.Value, coroutine.Key);
            }
        }

        /// <summary>
        /// The active and inactive objects at the top of the scene.
        /// </summary>
        public static GameObject[] GetRootObjects()
        {
            return s_roots.ToArray();
        }

        /// <summary>
        /// Empties the scene and the clock, as at the program's start.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject root in s_roots.ToArray())
                Object.Destroy(root);
            s_coroutines.Clear();
            s_started.Clear();
            Time.time = 0f;
            Time.unscaledTime = 0f;
            Time.deltaTime = 0f;
            AndroidJavaObject.s_rewardVideoLoaded = false;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            s_coroutines[routine] = owner;
            Step(owner, routine);
        }

        internal static void StopCoroutine(IEnumerator routine)
        {
            s_coroutines.Remove(routine);
        }

        private static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (owner.m_destroyed || !routine.MoveNext())
                s_coroutines.Remove(routine);
        }

        internal static void SendMessage(Component component, string methodName, object value = null)
        {
            Type[] parameters = value == null ? Type.EmptyTypes : new[] { value.GetType() };
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, parameters, null);
            if (method != null)
                method.Invoke(component, value == null ? null : new[] { value });
        }

        internal static readonly List<GameObject> s_roots = new List<GameObject>();
        private static readonly Dictionary<IEnumerator, MonoBehaviour> s_coroutines = new Dictionary<IEnumerator, MonoBehaviour>();
        private static readonly HashSet<MonoBehaviour> s_started = new HashSet<MonoBehaviour>();
    }
}
