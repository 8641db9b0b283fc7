using Client.UI.UICommon;

/// <summary>
/// The ad-tips dialog's root; its layout has no widgets to bind.
/// </summary>
public class DlgADTipsBehaviour : DlgBehaviourBase
{
}
