/*
 * Runs a one-shot move of its object's local position from Update, starting wherever the object is
 * when Play is called. Once the set duration has passed it stops and calls the finished handler
 * once. Reset only stops playback and leaves the object where it is.
 */
using Client.UI.UICommon;
using UnityEngine;

namespace UILib.Export
{
    /// <summary>
    /// Moves its object up by m_offset over m_duration seconds (down when played backwards),
    /// then calls its finished handler.
    /// </summary>
    public class XUITweenHelper : MonoBehaviour, ITweenHelper
    {
        public void RegisterFinishedEventHandler(TweenFinishedEventHandler handler)
        {
            m_finishedEventHandler = handler;
        }

        public void SetEnable(bool enable)
        {
            // While disabled, Unity does not call Update, so a playing tween pauses with its
            // elapsed time kept until it is enabled again.
            enabled = enable;
        }

        public void Play(bool forward)
        {
            // The start point is read at each Play, so playing backwards right after a forward run
            // moves the object back to where it began.
            m_from = transform.localPosition;
            m_direction = forward ? 1f : -1f;
            m_elapsed = 0f;
            m_playing = true;
        }

        public void Reset()
        {
            m_playing = false;
            m_elapsed = 0f;
        }

        private void Update()
        {
            if (!m_playing)
                return;
            m_elapsed += Time.deltaTime;
            // After 0.5 s forward the object is 30 units above m_from, and after 0.5 s backward it
            // is 30 below; Min holds the move at the full offset.
            transform.localPosition = m_from + m_offset * (m_direction * System.Math.Min(1f, m_elapsed / m_duration));
            if (m_elapsed >= m_duration)
            {
                // Clearing the flag before calling the handler lets the handler call Play again
                // without the next frame ending that run at once.
                m_playing = false;
                if (m_finishedEventHandler != null)
                    m_finishedEventHandler();
            }
        }

        /// <summary>
        /// The duration and offset are fixed at 1 second and 60 units up.
        /// </summary>
        private readonly float m_duration = 1f;
        private readonly Vector3 m_offset = new Vector3(0f, 60f, 0f);
        private TweenFinishedEventHandler m_finishedEventHandler;
        private Vector3 m_from;
        private float m_direction;
        private float m_elapsed;
        private bool m_playing;
    }
}
