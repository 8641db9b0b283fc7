/*
 * Start screen for entering a player name. Init fills the name box with a random name from
 * NameConfigMgr, sets the sound checkbox from the saved MuteSound option and logs an in-game
 * behaviour event through PluginToolWrapper. Pressing Play stores the name on PlayerRole and
 * UserOptions, saves the user config and switches GameStateMachine to the battle state. The other
 * handlers pass their events on to the platform plugin or the audio manager.
 */
using Client.GameMain;
using Client.Scene;
using Client.UI.UICommon;
using Common;
using System;
using UnityEngine;
using norroliaClient.Platform;
using Client.Player;
using Client.Data;
using norroliaClient.Audio;
using norroliaClient;

namespace Client.UI
{
    public class DlgLogin : DlgBase<DlgLogin, DlgLoginBehaviour>
    {
        public override string fileName
        {
            get
            {
                return "DlgLogin";
            }
        }

        public override uint Type
        {
            get { return 1; }
        }

        public override void Init()
        {
            uiBehaviour.m_Input_Name.SetText(Singleton<NameConfigMgr>.singleton.GetRandomName());
            uiBehaviour.m_Checkbox_Sound.bChecked = UserOptions.Singleton.MuteSound;
            Singleton<PluginToolWrapper>.singleton.LogBehaviour((int)PluginToolWrapper.BehaviourValue.Enum_InGame);

        }

        public override void Reset()
        {
            return;
        }

        public override void RegisterEvent()
        {
            uiBehaviour.m_Button_Play.RegisterClickEventHandler(OnButtonPlayClick);
            uiBehaviour.m_Button_Appraise.RegisterClickEventHandler(OnButtonAppraiseClick);
            uiBehaviour.m_Checkbox_Sound.RegisterOnCheckEventHandler(OnCheckboxSoundCheck);
            uiBehaviour.m_Input_Name.RegisterClickEventHandler(OnInputClick);
            return;
        }

        private bool OnButtonPlayClick(IXUIObject uiObject)
        {
            
            string strName = uiBehaviour.m_Input_Name.GetText();

            // An empty or null entry falls back to a fixed default name, so PlayerRole and UserId
            // are not given an empty string by this handler.
            if (string.IsNullOrEmpty(strName))
            {
                strName = "It's me";
            }

            Singleton<PlayerRole>.singleton.Name = strName;
            UserOptions.Singleton.PlayerId = 3;
            UserOptions.Singleton.UserId = strName;
            // The name is saved before the state change, so it is already stored when the battle
            // state begins.
            UserOptions.Singleton.SaveUserConfig();
            GameStateMachine.GetInstance().ChangeState(EnumStateType.GameStateBattle);
            Singleton<PluginToolWrapper>.singleton.LogBehaviour((int)PluginToolWrapper.BehaviourValue.Enum_Click_Start);
            return true;
        }

        private bool OnButtonAppraiseClick(IXUIObject uiObject)
        {
            Singleton<PluginToolWrapper>.singleton.AppraiseInStore();
            return true;
        }

        private bool OnCheckboxSoundCheck(IXUICheckBox uiCheckbox)
        {
            // A checked box means muted, the same meaning Init uses when it reads
            // UserOptions.MuteSound into this box.
            Singleton<AudioManager>.singleton.IsMuted = uiCheckbox.bChecked;
            return true;
        }

        private bool OnInputClick(IXUIObject uiObject)
        {
            Singleton<PluginToolWrapper>.singleton.LogBehaviour((int)PluginToolWrapper.BehaviourValue.Enum_Input_Name);
            return true;
        }
    }
}
