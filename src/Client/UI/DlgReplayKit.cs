/*
 * Binds the replay dialog to the layout UI/DlgReplayKit with the plain DlgBehaviourBase; its setup
 * and event hooks are empty, so it only shows and hides.
 */
using Client.UI.UICommon;

namespace Client.UI
{
    /// <summary>
    /// The replay of a recorded battle.
    /// </summary>
    public class DlgReplayKit : DlgBase<DlgReplayKit, DlgBehaviourBase>
    {
        public override string fileName
        {
            get { return "DlgReplayKit"; }
        }

        public override void Init()
        {
        }

        public override void Reset()
        {
        }

        public override void RegisterEvent()
        {
        }
    }
}
