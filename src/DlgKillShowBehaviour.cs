/*
 * Binds the kill-notice dialog's widgets, the notice list and three tip labels, to their objects
 * under Anchor_Top/Root when the UI is initialised. A lookup that finds nothing, or an object of
 * the wrong type, logs the path and falls back to a widget from WidgetFactory. DlgKillShow can
 * therefore use every field without null checks.
 */
using Client.UI.UICommon;
using UILib.Export;
using UnityEngine;


public class DlgKillShowBehaviour : DlgBehaviourBase
{
    // Methods
    public override void Init()
    {
        base.Init();
        this.m_List_Show = base.GetUIObject("Anchor_Top/Root/List_Show") as IXUIList;
        if (null == this.m_List_Show)
        {
            Debug.Log("Anchor_Top/Root/List_Show is null!");
            // The substitute only gives later calls an object to act on; it is not the object
            // under that path.
            this.m_List_Show = WidgetFactory.CreateWidget<IXUIList>();
        }
        this.m_RunSkillTipLabel = base.GetUIObject("Anchor_Top/Root/RunSkillTipLabel") as IXUILabel;
        if (null == this.m_RunSkillTipLabel)
        {
            Debug.Log("Anchor_Top/Root/RunSkillTipLabel is null!");
            this.m_RunSkillTipLabel = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_FireSkillTipLabel = base.GetUIObject("Anchor_Top/Root/FireSkillTipLabel") as IXUILabel;
        if (null == this.m_FireSkillTipLabel)
        {
            Debug.Log("Anchor_Top/Root/FireSkillTipLabel is null!");
            this.m_FireSkillTipLabel = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_UnUseTipLabel = base.GetUIObject("Anchor_Top/Root/UnUseTipLabel") as IXUILabel;
        if (null == this.m_UnUseTipLabel)
        {
            Debug.Log("Anchor_Top/Root/UnUseTipLabel is null!");
            this.m_UnUseTipLabel = WidgetFactory.CreateWidget<IXUILabel>();
        }
    }

    // Properties
    public IXUIList m_List_Show = null;
    public IXUILabel m_RunSkillTipLabel = null;
    public IXUILabel m_FireSkillTipLabel = null;
    public IXUILabel m_UnUseTipLabel = null;
}
