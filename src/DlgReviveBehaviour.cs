/*
 * Binds the revive dialog's play sprite, countdown bar and close button by name. Any that is
 * missing is logged and replaced with a WidgetFactory widget, so DlgRevive can register clicks and
 * set the bar without null checks.
 */
using Client.UI.UICommon;
using UILib.Export;
using UnityEngine;

public class DlgReviveBehaviour : DlgBehaviourBase
{
    // Methods
    public override void Init()
    {
        base.Init();
        this.m_Sprite_Play = base.GetUIObject("Sprite_Play") as IXUISprite;
        if (null == this.m_Sprite_Play)
        {
            Debug.Log("Sprite_Play is null!");
            this.m_Sprite_Play = WidgetFactory.CreateWidget<IXUISprite>();
        }
        // DlgRevive.Update writes the fraction of time left here.
        this.m_ProgressBar_Time = base.GetUIObject("ProgressBar_Time") as IXUIProgress;
        if (null == this.m_ProgressBar_Time)
        {
            Debug.Log("ProgressBar_Time is null!");
            this.m_ProgressBar_Time = WidgetFactory.CreateWidget<IXUIProgress>();
        }
        this.m_Button_Close = base.GetUIObject("Button_Close") as IXUIButton;
        if (null == this.m_Button_Close)
        {
            Debug.Log("Button_Close is null!");
            this.m_Button_Close = WidgetFactory.CreateWidget<IXUIButton>();
        }
    }
    // Properties
    public IXUISprite m_Sprite_Play = null;
    public IXUIProgress m_ProgressBar_Time = null;
    public IXUIButton m_Button_Close = null;
}
