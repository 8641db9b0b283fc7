/*
 * Binds the widgets of the item preview dialog that DlgStoreModel drives: quit, the buy or equip
 * button with its label, background and coin icon, the two rotate arrows, the name label, the tips
 * panel's label and return button, and the equipped sprite. Init resolves each path with
 * GetUIObject and, when the cast gives null, logs the path and puts a WidgetFactory widget in its
 * place, so every field is non-null after Init.
 */
using Client.UI.UICommon;

public class DlgStoreModelBehaviour : DlgBehaviourBase
{
    public override void Init()
    {
        // Base initialisation comes first, as every lookup below goes through the inherited
        // GetUIObject.
        base.Init();
        m_Button_Quit = GetUIObject("Anchor_Center/Button_Quit") as Client.UI.UICommon.IXUIButton;
        if (null == m_Button_Quit)
        {
            UnityEngine.Debug.Log("Anchor_Center/Button_Quit is null!");
            m_Button_Quit = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIButton>();
        }

        m_Button_Model = GetUIObject("Anchor_Center/Button_Model") as Client.UI.UICommon.IXUIButton;
        if (null == m_Button_Model)
        {
            UnityEngine.Debug.Log("Anchor_Center/Button_Model is null!");
            m_Button_Model = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIButton>();
        }

        // The button label sits directly under Anchor_Center rather than inside Button_Model, so
        // it is positioned and coloured on its own by DlgStoreModel.
        m_Label_ModelBtn = GetUIObject("Anchor_Center/Label_ModelBtn") as Client.UI.UICommon.IXUILabel;
        if (null == m_Label_ModelBtn)
        {
            UnityEngine.Debug.Log("Anchor_Center/Label_ModelBtn is null!");
            m_Label_ModelBtn = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUILabel>();
        }

        // The BackGround sprite is the one DlgStoreModel swaps and recolours per item state; it is
        // also outside Button_Model.
        m_Sprite_btnbg = GetUIObject("Anchor_Center/BackGround") as Client.UI.UICommon.IXUISprite;
        if (null == m_Sprite_btnbg)
        {
            UnityEngine.Debug.Log("Anchor_Center/BackGround is null!");
            m_Sprite_btnbg = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUISprite>();
        }

        // Both arrows are found by path here, and DlgStoreModel also compares the left arrow's
        // GameObject name to Button_ArrowLeft, so that object's name matters twice.
        m_Button_ArrowLeft = GetUIObject("Anchor_Center/Button_ArrowLeft") as Client.UI.UICommon.IXUIButton;
        if (null == m_Button_ArrowLeft)
        {
            UnityEngine.Debug.Log("Anchor_Center/Button_ArrowLeft is null!");
            m_Button_ArrowLeft = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIButton>();
        }

        m_Button_ArrowRight = GetUIObject("Anchor_Center/Button_ArrowRight") as Client.UI.UICommon.IXUIButton;
        if (null == m_Button_ArrowRight)
        {
            UnityEngine.Debug.Log("Anchor_Center/Button_ArrowRight is null!");
            m_Button_ArrowRight = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIButton>();
        }

        // The coin icon is a child of Button_Model, named Sprite_Gold in the hierarchy.
        m_Sprite_Icon = GetUIObject("Anchor_Center/Button_Model/Sprite_Gold") as Client.UI.UICommon.IXUISprite;
        if (null == m_Sprite_Icon)
        {
            UnityEngine.Debug.Log("Anchor_Center/Button_Model/Sprite_Gold is null!");
            m_Sprite_Icon = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUISprite>();
        }

        m_Label_Name = GetUIObject("Anchor_Center/NameLabel") as Client.UI.UICommon.IXUILabel;
        if (null == m_Label_Name)
        {
            UnityEngine.Debug.Log("Anchor_Center/NameLabel is null!");
            m_Label_Name = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUILabel>();
        }

        // Label_Tips and Button_Return both live under Anchor_Center/Tips, the object
        // DlgStoreModel scales in after a purchase.
        m_Label_Tips = GetUIObject("Anchor_Center/Tips/Label_Tips") as Client.UI.UICommon.IXUILabel;
        if (null == m_Label_Tips)
        {
            UnityEngine.Debug.Log("Anchor_Center/Tips/Label_Tips is null!");
            m_Label_Tips = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUILabel>();
        }

        m_Button_Return = GetUIObject("Anchor_Center/Tips/Button_Return") as Client.UI.UICommon.IXUIButton;
        if (null == m_Button_Return)
        {
            UnityEngine.Debug.Log("Anchor_Center/Tips/Button_Return is null!");
            m_Button_Return = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIButton>();
        }

        m_Sprite_Equiped = GetUIObject("Anchor_Center/Sprite_Equiped") as Client.UI.UICommon.IXUISprite;
        if (null == m_Sprite_Equiped)
        {
            UnityEngine.Debug.Log("Anchor_Center/Sprite_Equiped is null!");
            m_Sprite_Equiped = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUISprite>();
        }
    }

    /// <summary>
    /// Each field starts null and is assigned only in Init.
    /// </summary>
    public Client.UI.UICommon.IXUIButton m_Button_Quit = null;
    public Client.UI.UICommon.IXUIButton m_Button_Model = null;
    public Client.UI.UICommon.IXUILabel m_Label_ModelBtn = null;
    public Client.UI.UICommon.IXUISprite m_Sprite_btnbg = null;
    public Client.UI.UICommon.IXUIButton m_Button_ArrowLeft = null;
    public Client.UI.UICommon.IXUIButton m_Button_ArrowRight = null;
    public Client.UI.UICommon.IXUISprite m_Sprite_Icon = null;
    public Client.UI.UICommon.IXUILabel m_Label_Name = null;
    public Client.UI.UICommon.IXUILabel m_Label_Tips = null;
    public Client.UI.UICommon.IXUIButton m_Button_Return = null;
    public Client.UI.UICommon.IXUISprite m_Sprite_Equiped = null;
}
