/*
 * Binds the login screen's name input, appraise button, sound checkbox and play button. Any path
 * that is missing or of the wrong type is logged and replaced with a WidgetFactory widget, so
 * DlgLogin can register handlers on each field.
 */
using Client.UI.UICommon;
using UILib.Export;
using UnityEngine;

public class DlgLoginBehaviour : DlgBehaviourBase
{
    // Methods
    public override void Init()
    {
        base.Init();
        // Input_Name and Button_Play sit at the root of the dialog, unlike the two controls under
        // Anchor_TopRight.
        this.m_Input_Name = base.GetUIObject("Input_Name") as IXUIInput;
        if (null == this.m_Input_Name)
        {
            Debug.Log("Input_Name is null!");
            this.m_Input_Name = WidgetFactory.CreateWidget<IXUIInput>();
        }
        this.m_Button_Appraise = base.GetUIObject("Anchor_TopRight/Button_Appraise") as IXUIButton;
        if (null == this.m_Button_Appraise)
        {
            Debug.Log("Anchor_TopRight/Button_Appraise is null!");
            this.m_Button_Appraise = WidgetFactory.CreateWidget<IXUIButton>();
        }
        this.m_Checkbox_Sound = base.GetUIObject("Anchor_TopRight/Checkbox_Sound") as IXUICheckBox;
        if (null == this.m_Checkbox_Sound)
        {
            Debug.Log("Anchor_TopRight/Checkbox_Sound is null!");
            this.m_Checkbox_Sound = WidgetFactory.CreateWidget<IXUICheckBox>();
        }
        this.m_Button_Play = base.GetUIObject("Button_Play") as IXUIButton;
        if (null == this.m_Button_Play)
        {
            Debug.Log("Button_Play is null!");
            this.m_Button_Play = WidgetFactory.CreateWidget<IXUIButton>();
        }
    }
    // Properties
    public IXUIInput m_Input_Name = null;
    public IXUIButton m_Button_Appraise = null;
    public IXUICheckBox m_Checkbox_Sound = null;
    public IXUIButton m_Button_Play = null;
}
