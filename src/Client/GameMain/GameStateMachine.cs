using Client.Player;
using Client.UI;
using Client.UI.UICommon;
using Common;
using norroliaClient;

namespace Client.GameMain
{
    /// <summary>
    /// Moves the game between its states.
    /// </summary>
    public class GameStateMachine
    {
        public static GameStateMachine GetInstance()
        {
            if (s_instance == null)
                s_instance = new GameStateMachine();
            return s_instance;
        }

        public void ChangeState(EnumStateType state)
        {
            if (state == EnumStateType.GameStateBattle)
                EnterBattle();
        }

        /// <summary>
        /// Hides the start screens (dialogs of Type 1), makes the role's player and shows the
        /// battle's HUD.
        /// </summary>
        private void EnterBattle()
        {
            foreach (IXUIDlg dlg in Singleton<UIManager>.singleton.Dlgs)
            {
                if (dlg.Type == 1)
                    dlg.SetVisible(false);
            }
            PlayerBase role = new PlayerBase((uint)UserOptions.Singleton.PlayerId, PlayerForm.Stone, true);
            Singleton<PlayerManager>.singleton.Add(role);
            Singleton<PlayerRole>.singleton.PlayerBase = role;
            DlgMiniMap.singleton.SetVisible(true);
            DlgKillShow.singleton.SetVisible(true);
        }

        private static GameStateMachine s_instance;
    }
}
