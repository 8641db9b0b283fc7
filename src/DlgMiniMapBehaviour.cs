/*
 * Binds the minimap's marker list and its kill title and kill count labels under
 * Anchor_TopRight/Root. Any path that yields no object of the expected type is logged and replaced
 * with a WidgetFactory widget.
 */
using Client.UI.UICommon;
using UILib.Export;
using UnityEngine;

public class DlgMiniMapBehaviour : DlgBehaviourBase
{
	// Methods
	public override void Init()
	{
        base.Init();
		// DlgMiniMap adds and deletes one item per player in this list.
		this.m_List_Info = base.GetUIObject("Anchor_TopRight/Root/List_Info") as IXUIList;
        if (null == this.m_List_Info)
        {
            Debug.Log("Anchor_TopRight/Root/List_Info is null!");
            this.m_List_Info = WidgetFactory.CreateWidget<IXUIList>();
        }
		this.m_Label_KillTitle = base.GetUIObject("Anchor_TopRight/Root/KillCount/Label_KillTitle") as IXUILabel;
        if (null == this.m_Label_KillTitle)
        {
            Debug.Log("Anchor_TopRight/Root/KillCount/Label_KillTitle is null!");
            this.m_Label_KillTitle = WidgetFactory.CreateWidget<IXUILabel>();
        }
		this.m_Label_KillCount = base.GetUIObject("Anchor_TopRight/Root/KillCount/Label_KillCount") as IXUILabel;
        if (null == this.m_Label_KillCount)
        {
            Debug.Log("Anchor_TopRight/Root/KillCount/Label_KillCount is null!");
            this.m_Label_KillCount = WidgetFactory.CreateWidget<IXUILabel>();
        }
	}

	// Properties
	public IXUIList m_List_Info = null;
	public IXUILabel m_Label_KillTitle = null;
	public IXUILabel m_Label_KillCount = null;
}
