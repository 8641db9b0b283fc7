/*
 * Loading screen: on show it sets its caption from a LanguageManager label, and every frame it
 * copies GameSceneManager's loading progress into a progress bar and a percentage text.
 */
using Client.GameMain;
using Client.Scene;
using Client.UI.UICommon;
using Common;
using UnityEngine;

namespace Client.UI
{
    public class DlgLoading : DlgBase<DlgLoading, DlgLoadingBehaviour>
    {
        public override string fileName
        {
            get
            {
                return "DlgLoading";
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
            return;
        }

        protected override void OnShow()
        {
            base.OnShow();
            uiBehaviour.m_Label_loading.SetText(Singleton<LanguageManager>.singleton.GetLabelById(57));
            return;
        }

        public override void Update()
        {
            uiBehaviour.m_Progress_loading.value = Singleton<GameSceneManager>.singleton.GetLoadingProgress();
            // The progress is multiplied by 100 and the int cast truncates, so 0.457 is shown as
            // "45 %".
            uiBehaviour.m_Label_loadingProgress.SetText("" + (int)(Singleton<GameSceneManager>.singleton.GetLoadingProgress() * 100) + " %");

            return;
        }
    }
}
