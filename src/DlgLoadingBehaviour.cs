/*
 * Looks up the loading screen's logo, caption, percentage label and progress bar by their paths
 * under the center and bottom anchors. Any object that is missing or of the wrong type is logged
 * by path and replaced with a WidgetFactory widget. This lets DlgLoading set text and progress
 * without checking for null.
 */
using Client.UI.UICommon;
using UILib.Export;
using UnityEngine;

public class DlgLoadingBehaviour : DlgBehaviourBase
{
    // Methods
    public override void Init()
    {
        base.Init();
        this.m_Sprite_logo = base.GetUIObject("Anchor_Center/Sprite_logo") as IXUISprite;
        if (null == this.m_Sprite_logo)
        {
            Debug.Log("Anchor_Center/Sprite_logo is null!");
            this.m_Sprite_logo = WidgetFactory.CreateWidget<IXUISprite>();
        }
        // Its text is filled by DlgLoading.OnShow.
        this.m_Label_loading = base.GetUIObject("Anchor_Center/Label_loading") as IXUILabel;
        if (null == this.m_Label_loading)
        {
            Debug.Log("Anchor_Center/Label_loading is null!");
            this.m_Label_loading = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_Label_loadingProgress = base.GetUIObject("Anchor_Bottom/Label_LoadingProgress") as IXUILabel;
        if (null == this.m_Label_loadingProgress)
        {
            Debug.Log("Anchor_Bottom/Label_LoadingProgress is null!");
            this.m_Label_loadingProgress = WidgetFactory.CreateWidget<IXUILabel>();
        }
        // Value written every frame by DlgLoading.Update.
        this.m_Progress_loading = base.GetUIObject("Anchor_Bottom/Progress_Loading") as IXUIProgress;
        if (null == this.m_Progress_loading)
        {
            Debug.Log("Anchor_Bottom/Progress_Loading is null!");
            this.m_Progress_loading = WidgetFactory.CreateWidget<IXUIProgress>();
        }
    }

    // Properties
    public IXUISprite m_Sprite_logo = null;
    public IXUILabel m_Label_loading = null;
    public IXUILabel m_Label_loadingProgress = null;
    public IXUIProgress m_Progress_loading = null;
}
