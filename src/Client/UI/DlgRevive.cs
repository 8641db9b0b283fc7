/*
 * Countdown dialog with two choices. Making it visible records the unscaled start time, and Update
 * drains the time bar over three seconds, hiding the dialog when the time runs out. Tapping the
 * play sprite asks PluginToolWrapper for a rewarded interstitial and hides the dialog. The close
 * button hides it straight away.
 */
using Client.GameMain;
using Client.Player;
using Client.UI.UICommon;
using Client.UI;
using Common;
using norroliaClient.Platform;
using Utility.Export;
using UnityEngine;


namespace Client.UI
{
    public class DlgRevive : DlgBase<DlgRevive,DlgReviveBehaviour>
    {
        public override string fileName
        {
            get{
            return "DlgRevive";
            }
        }

        public override int layer
        {
            get 
            {
                return (int)UILayer.Normal;
            }
        }

        public override void Init()
        {
            return;
        }

        public override void Reset()
        {
            return;
        }

        public override void RegisterEvent()
        {
            uiBehaviour.m_Sprite_Play.RegisterClickEventHandler(OnSpritePlayClick);
            uiBehaviour.m_Button_Close.RegisterClickEventHandler(OnButtonCloseClick);
            return;
        }

        public override void SetVisible(bool bIsVisible)
        {
            base.SetVisible(bIsVisible);
            if (bIsVisible)
            {
                // Unscaled time keeps the countdown running even when Time.timeScale slows or
                // stops the game.
                m_fTimeStart = Time.unscaledTime;
            }
        }

        private bool OnSpritePlayClick(IXUIObject uiObject)
        {
            Singleton<PluginToolWrapper>.singleton.ShowRewardedInterstitial();

            SetVisible(false);
            return true;
        }

        private bool OnButtonCloseClick(IXUIObject uiObject)
        {
            GameOver();
            return true;
        }

        public override void Update()
        {
            base.Update();

            float fDuration = 3;
            float fTime = Time.unscaledTime - m_fTimeStart;
            if (fTime > fDuration)
            {
                GameOver();
            }
            else
            {
                // Fraction of time left: 0.75 s in gives (3 - 0.75) / 3 = 0.75.
                uiBehaviour.m_ProgressBar_Time.value = (fDuration - fTime) / fDuration;
            }

        }

        private void GameOver()
        {
            SetVisible(false);
        }

        private float m_fTimeStart = 0;
    }
}
