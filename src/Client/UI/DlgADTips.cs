/*
 * Binds the ad-coins dialog to its layout UI/DlgADTips with its own behaviour type; its setup and
 * event hooks are empty, so it registers no handlers.
 */
using Client.UI.UICommon;

namespace Client.UI
{
    /// <summary>
    /// Offers coins for watching an ad.
    /// </summary>
    public class DlgADTips : DlgBase<DlgADTips, DlgADTipsBehaviour>
    {
        public override string fileName
        {
            get { return "DlgADTips"; }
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
