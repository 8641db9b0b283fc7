using Client.UI.UICommon;

namespace Client.UI
{
    /// <summary>
    /// Tells the user that the coins are not enough.
    /// </summary>
    public class DlgTips : DlgBase<DlgTips, DlgBehaviourBase>
    {
        public override string fileName
        {
            get { return "DlgTips"; }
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
