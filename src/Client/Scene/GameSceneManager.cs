using System;
using System.Collections;
using System.Collections.Generic;
using Client.GameMain;
using Common;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Client.Scene
{
    /// <summary>
    /// Loads scenes, tells the load's progress and, once a scene has loaded, calls the
    /// scene-loaded handlers with its level number.
    /// </summary>
    public class GameSceneManager : Singleton<GameSceneManager>
    {
        public void LoadScene(EnumScene scene, LoadSceneMode mode)
        {
            m_loading = SceneManager.LoadSceneAsync((int)scene, mode);
            GameBehaviour.Instance.StartCoroutine(WaitLoaded(m_loading, (int)scene));
        }

        /// <summary>
        /// The current load's progress from 0 to 1; 0 before any load.
        /// </summary>
        public float GetLoadingProgress()
        {
            return m_loading == null ? 0f : m_loading.progress;
        }

        public void RegisterSceneLoadedEvent(Action<int> handler)
        {
            m_sceneLoadedHandlers.Add(handler);
        }

        public void UnRegisterSceneLoadedEvent(Action<int> handler)
        {
            m_sceneLoadedHandlers.Remove(handler);
        }

        private IEnumerator WaitLoaded(AsyncOperation loading, int level)
        {
            yield return loading;
            // A copy is walked, so that a handler may unregister itself while it is called.
            foreach (Action<int> handler in m_sceneLoadedHandlers.ToArray())
                handler(level);
        }

        private AsyncOperation m_loading;
        private readonly List<Action<int>> m_sceneLoadedHandlers = new List<Action<int>>();
    }
}
