/*
 * Drives an in-battle notice panel: a queue of kill notices shown one at a time in the first row
 * of a list, plus three tip labels that pop up through tween animations. OnShow empties the queue,
 * hides every row, fills the tip texts from LanguageManager and records each tip label's starting
 * world position. Each Show*Tip method plays its label's tween and registers a finish handler.
 * That handler hides the label, resets the tween and moves the label back to the recorded
 * position. EnqueueShowInfo only appends; Update, called per frame, shows the head notice for two
 * seconds after its StartTime and then advances the queue.
 */
using Client.GameMain;
using Client.UI.UICommon;
using Common;
using System.Collections;
using System.Collections.Generic;
using UILib.Export;
using UnityEngine;
using Utility.Export;
using Client.BattleTip;


namespace Client.UI
{
    public class DlgKillShow : DlgBase<DlgKillShow, DlgKillShowBehaviour>
    {
        public override string fileName
        {
            get
            {
                return "DlgKillShow";
            }
        }

        public override void Init()
        {
        }

        protected override void OnShow()
        {
            base.OnShow();
            // Notices left over from the last time the dialog was open are dropped, so a reopened
            // panel starts empty.
            m_queue.Clear();
            for (int i = 0; i < uiBehaviour.m_List_Show.Count; ++i)
            {
                IXUIListItem item = uiBehaviour.m_List_Show.GetItemByIndex(i);
                item.SetVisible(false);
            }

            uiBehaviour.m_FireSkillTipLabel.SetText(Singleton<LanguageManager>.singleton.GetLabelByDesc("NotYet"));
            uiBehaviour.m_RunSkillTipLabel.SetText(Singleton<LanguageManager>.singleton.GetLabelByDesc("NoPower"));
            uiBehaviour.m_UnUseTipLabel.SetText(Singleton<LanguageManager>.singleton.GetLabelById(49));
            // Positions are captured here, before any tween has moved the labels, so the finish
            // handlers can restore them after each animation.
            m_FireSkillPos = uiBehaviour.m_FireSkillTipLabel.CachedTransform.position;
            m_RunSkillPos = uiBehaviour.m_RunSkillTipLabel.CachedTransform.position;
            m_UnUseTipPos = uiBehaviour.m_UnUseTipLabel.CachedTransform.position;
        }

        public override void Reset()
        {
        }

        public override void RegisterEvent()
        {
            return;
        }

        /// <summary>
        /// If the label has no ITweenHelper component the call does nothing. Otherwise the finish
        /// handler is registered before playback starts, so the label is reset when the tween ends.
        /// </summary>
        public void ShowRunSkillTip()
        {
            ITweenHelper tweenHelper = uiBehaviour.m_RunSkillTipLabel.CachedGameObject.GetComponent<ITweenHelper>();
            if (null == tweenHelper)
            {
                return;
            }
            else
            {
                tweenHelper.RegisterFinishedEventHandler(OnRunTipFinished);
                uiBehaviour.m_RunSkillTipLabel.SetVisible(true);
                tweenHelper.SetEnable(true);
                tweenHelper.Play(true);
                return;
            }
        }

        public void ShowFireSkillTip()
        {
            ITweenHelper tweenHelper = uiBehaviour.m_FireSkillTipLabel.CachedGameObject.GetComponent<ITweenHelper>();
            if (null == tweenHelper)
            {
                return;
            }
            else
            {
                tweenHelper.RegisterFinishedEventHandler(OnFireTipFinished);
                uiBehaviour.m_FireSkillTipLabel.SetVisible(true);
                tweenHelper.SetEnable(true);
                tweenHelper.Play(true);
                return;
            }
        }

        public void ShowUnUseItemTip()
        {
            ITweenHelper tweenHelper = uiBehaviour.m_UnUseTipLabel.CachedGameObject.GetComponent<ITweenHelper>();
            if (null == tweenHelper)
            {
                return;
            }
            else
            {
                tweenHelper.RegisterFinishedEventHandler(OnUnUseTipFinished);
                uiBehaviour.m_UnUseTipLabel.SetVisible(true);
                tweenHelper.SetEnable(true);
                tweenHelper.Play(true);
                return;
            }
        }

        /// <summary>
        /// Undoes what ShowFireSkillTip did: hides the label, rewinds its tween and returns it to
        /// the position OnShow captured, so the next call plays from the same start.
        /// </summary>
        public void OnFireTipFinished()
        {
            uiBehaviour.m_FireSkillTipLabel.SetVisible(false);
            uiBehaviour.m_FireSkillTipLabel.CachedGameObject.GetComponent<ITweenHelper>().Reset();
            uiBehaviour.m_FireSkillTipLabel.CachedTransform.position = m_FireSkillPos;
            return;
        }

        public void OnRunTipFinished()
        {
            uiBehaviour.m_RunSkillTipLabel.SetVisible(false);
            uiBehaviour.m_RunSkillTipLabel.CachedGameObject.GetComponent<ITweenHelper>().Reset();
            uiBehaviour.m_RunSkillTipLabel.CachedTransform.position = m_RunSkillPos;
            return;
        }

        public void OnUnUseTipFinished()
        {
            uiBehaviour.m_UnUseTipLabel.SetVisible(false);
            uiBehaviour.m_UnUseTipLabel.CachedGameObject.GetComponent<ITweenHelper>().Reset();
            uiBehaviour.m_UnUseTipLabel.CachedTransform.position = m_UnUseTipPos;
            return;
        }

        public void EnqueueShowInfo(KillTipInfo killShowInfo)
        {
            m_queue.Enqueue(killShowInfo);
        }

        public override void Update()
        {
            base.Update();
            // Only the list's first row is used; every notice is displayed in it in turn.
            IXUIListItem listItem = uiBehaviour.m_List_Show.GetItemByIndex(0);
            if (null == listItem)
            {
                return;
            }
            else
            {
                if (m_queue.Count == 0)
                {
                    return;
                }

                // Peek leaves the notice queued while it is on screen; it is removed only once its
                // two seconds have passed.
                KillTipInfo info = m_queue.Peek();
                if (null == info)
                {
                    listItem.SetVisible(false);
                    return;
                }
                else
                {
                    // Time.time and StartTime are both in seconds, so each notice stays up for two
                    // seconds from its StartTime.
                    if (Time.time - info.StartTime < 2)
                    {
                        IXUILabel label = listItem.GetUIObject("Label") as IXUILabel;
                        IXUILabel titlelabel = listItem.GetUIObject("TitleLabel") as IXUILabel;
                        listItem.SetVisible(true);
                        if (null != label)
                        {
                            label.SetText(info.titleContent);
                            titlelabel.SetText(info.tipContent);
                            // Alpha grows with elapsed time, fading the texts in: 0.5 s after
                            // StartTime it is 0.5, and it reaches 1 after one second.
                            label.Alpha = (Time.time - info.StartTime);
                            titlelabel.Alpha = (Time.time - info.StartTime);
                        }
                    }
                    else
                    {
                        // When time is up the row is hidden and the notice dropped. The next
                        // notice, if any, gets StartTime set to now, so its two-second window
                        // starts when the previous one ends rather than when it was enqueued.
                        listItem.SetVisible(false);
                        m_queue.Dequeue();
                        if (m_queue.Count > 0)
                        {
                            m_queue.Peek().StartTime = Time.time;
                        }
                    }
                }

                return;
            }
        }

        private Vector3 m_FireSkillPos = Vector3.zero;
        private Vector3 m_RunSkillPos = Vector3.zero;
        private Vector3 m_UnUseTipPos = Vector3.zero;
        /// <summary>
        /// First-in, first-out list of pending notices; Update only ever displays the head.
        /// </summary>
        private Queue<KillTipInfo> m_queue = new Queue<KillTipInfo>();
        private IXLog m_log = XLog.GetLog<DlgKillShow>();
    }
}
