/*
 * Keeps the loaded dialogs in a list with no duplicates and forwards the engine's Update and
 * FixedUpdate only to dialogs that are visible at that moment. It also runs timed scale tweens as
 * coroutines on GameBehaviour.Instance.
 */
using System.Collections;
using System.Collections.Generic;
using Client.GameMain;
using Common;
using UnityEngine;

namespace Client.UI.UICommon
{
    /// <summary>
    /// Keeps the loaded dialogs and updates the visible ones each frame.
    /// </summary>
    public class UIManager : Singleton<UIManager>
    {
        public IEnumerable<IXUIDlg> Dlgs
        {
            // ToArray returns a copy, so a dialog added while Update or FixedUpdate is looping is
            // not visited until the next call, and the loop never sees the list change under it.
            get { return m_dlgs.ToArray(); }
        }

        public void AddDlg(IXUIDlg dlg)
        {
            // A dialog that is already held is ignored, so it is updated once per frame even if
            // added twice.
            if (!m_dlgs.Contains(dlg))
                m_dlgs.Add(dlg);
        }

        public void Update()
        {
            foreach (IXUIDlg dlg in Dlgs)
            {
                // A hidden dialog is skipped entirely, so it gets no per-frame work until it is
                // made visible again.
                if (dlg.IsVisible())
                    dlg.Update();
            }
        }

        public void FixedUpdate()
        {
            foreach (IXUIDlg dlg in Dlgs)
            {
                if (dlg.IsVisible())
                    dlg.FixedUpdate();
            }
        }

        /// <summary>
        /// Scales the object from its current scale to the given one over the given seconds.
        /// </summary>
        public void BeginTweenScale(GameObject go, float seconds, Vector3 scale)
        {
            GameBehaviour.Instance.StartCoroutine(TweenScale(go, seconds, scale));
        }

        private IEnumerator TweenScale(GameObject go, float seconds, Vector3 scale)
        {
            Vector3 from = go.transform.localScale;
            // Time.time is scaled game time, so the tween follows Time.timeScale.
            float start = Time.time;
            // The loop also ends when the object is destroyed, and with seconds at or below 0 it
            // never runs, which avoids a division by zero.
            while (go != null && Time.time - start < seconds)
            {
                // With seconds 0.5, at 0.25 s the fraction is 0.5, so the scale sits halfway
                // between its start and the target.
                go.transform.localScale = Vector3.Lerp(from, scale, (Time.time - start) / seconds);
                yield return null;
            }
            // The last frame's fraction is below 1, so the scale is set exactly to the target at
            // the end.
            if (go != null)
                go.transform.localScale = scale;
        }

        private readonly List<IXUIDlg> m_dlgs = new List<IXUIDlg>();
    }
}
