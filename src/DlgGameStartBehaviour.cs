/*
 * Binds each widget field of the home screen dialog to the object at a fixed path in its layout
 * during Init. Every lookup follows one pattern: it asks the base class's GetUIObject for the
 * path, casts to the expected interface, and on null logs the path and puts a WidgetFactory widget
 * in its place. After Init each of the 27 fields holds a widget, so code that reads them needs no
 * null checks. A factory widget lives on its own GameObject outside the layout, so anything set on
 * it is not shown on screen.
 */
using Client.UI.UICommon;
using UILib.Export;
using UnityEngine;

/// <summary>
/// Binds the home screen's widgets by path. A missing widget is logged and replaced with a factory
/// widget, so DlgGameStart never sees null fields.
/// </summary>
public class DlgGameStartBehaviour : DlgBehaviourBase
{
    // Methods
    public override void Init()
    {
        // The base class's set-up runs before any path is looked up.
        base.Init();
        // The as cast also yields null when the object at the path holds a widget of another type,
        // so a wrong widget type takes the same log-and-replace branch as a missing path.
        this.m_List_Level = base.GetUIObject("Anchor_Center/Level/List_Level") as IXUIList;
        if (null == this.m_List_Level)
        {
            // The message is only logged; Init goes on, so one missing path does not stop the rest
            // of the dialog from binding.
            Debug.Log("Anchor_Center/Level/List_Level is null!");
            // A factory list starts with no children, so it keeps no item copy, and AddListItem
            // then gives bare objects named Item0, Item1 and so on, each with an XUIListItem.
            this.m_List_Level = WidgetFactory.CreateWidget<IXUIList>();
        }
        this.m_Scroll_Bar_Level = base.GetUIObject("Anchor_Center/Level/Scroll_Bar_Level") as IXUIScrollBar;
        if (null == this.m_Scroll_Bar_Level)
        {
            Debug.Log("Anchor_Center/Level/Scroll_Bar_Level is null!");
            // A factory scroll bar starts at value 0 and clamps what it is given into 0..1, so 1.4
            // is kept as 1.
            this.m_Scroll_Bar_Level = WidgetFactory.CreateWidget<IXUIScrollBar>();
        }
        this.m_Button_LeftSwitch = base.GetUIObject("Anchor_Center/Level/Button_LeftSwitch") as IXUIButton;
        if (null == this.m_Button_LeftSwitch)
        {
            Debug.Log("Anchor_Center/Level/Button_LeftSwitch is null!");
            // A factory button starts enabled, but it has no place in the layout and nothing on
            // its GameObject draws it.
            this.m_Button_LeftSwitch = WidgetFactory.CreateWidget<IXUIButton>();
        }
        this.m_Button_RightSwitch = base.GetUIObject("Anchor_Center/Level/Button_RightSwitch") as IXUIButton;
        if (null == this.m_Button_RightSwitch)
        {
            Debug.Log("Anchor_Center/Level/Button_RightSwitch is null!");
            this.m_Button_RightSwitch = WidgetFactory.CreateWidget<IXUIButton>();
        }
        // Label_Locked is looked up under this sprite's path, so hiding the sprite with SetVisible
        // deactivates its GameObject and hides the label too, although the label's own IsVisible
        // still reports true.
        this.m_Sprite_LockTips = base.GetUIObject("Anchor_Center/Sprite_LockTips") as IXUISprite;
        if (null == this.m_Sprite_LockTips)
        {
            Debug.Log("Anchor_Center/Sprite_LockTips is null!");
            this.m_Sprite_LockTips = WidgetFactory.CreateWidget<IXUISprite>();
        }
        this.m_Label_Locked = base.GetUIObject("Anchor_Center/Sprite_LockTips/Label_Locked") as IXUILabel;
        if (null == this.m_Label_Locked)
        {
            Debug.Log("Anchor_Center/Sprite_LockTips/Label_Locked is null!");
            this.m_Label_Locked = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_Sprite_logo = base.GetUIObject("Anchor_Top/Sprite_logo") as IXUISprite;
        if (null == this.m_Sprite_logo)
        {
            Debug.Log("Anchor_Top/Sprite_logo is null!");
            this.m_Sprite_logo = WidgetFactory.CreateWidget<IXUISprite>();
        }
        // If the widget here is an XUIInput and Label_UserName is the first label under it,
        // XUIInput.Init makes that label hold the input's text, so SetText on m_Input_Name shows
        // in m_Label_UserName.
        this.m_Input_Name = base.GetUIObject("Anchor_Bottom/Input_Name") as IXUIInput;
        if (null == this.m_Input_Name)
        {
            Debug.Log("Anchor_Bottom/Input_Name is null!");
            // A factory input has no child label, so its SetText and GetText work on a string
            // field of its own that starts empty.
            this.m_Input_Name = WidgetFactory.CreateWidget<IXUIInput>();
        }
        this.m_Label_UserName = base.GetUIObject("Anchor_Bottom/Input_Name/Label_UserName") as IXUILabel;
        if (null == this.m_Label_UserName)
        {
            Debug.Log("Anchor_Bottom/Input_Name/Label_UserName is null!");
            this.m_Label_UserName = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_Button_RandomName = base.GetUIObject("Anchor_Bottom/Button_RandomName") as IXUIButton;
        if (null == this.m_Button_RandomName)
        {
            Debug.Log("Anchor_Bottom/Button_RandomName is null!");
            this.m_Button_RandomName = WidgetFactory.CreateWidget<IXUIButton>();
        }
        this.m_Button_StartPlay = base.GetUIObject("Anchor_Bottom/Button_StartPlay") as IXUIButton;
        if (null == this.m_Button_StartPlay)
        {
            Debug.Log("Anchor_Bottom/Button_StartPlay is null!");
            this.m_Button_StartPlay = WidgetFactory.CreateWidget<IXUIButton>();
        }
        // The best-kill and best-score captions and their value labels are four separate lookups;
        // a missing value label is replaced on its own even when its caption is found.
        this.m_Label_BestKill = base.GetUIObject("Anchor_TopLeft/Label_BestKill") as IXUILabel;
        if (null == this.m_Label_BestKill)
        {
            Debug.Log("Anchor_TopLeft/Label_BestKill is null!");
            this.m_Label_BestKill = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_Label_BestKillValue = base.GetUIObject("Anchor_TopLeft/Label_BestKillValue") as IXUILabel;
        if (null == this.m_Label_BestKillValue)
        {
            Debug.Log("Anchor_TopLeft/Label_BestKillValue is null!");
            this.m_Label_BestKillValue = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_Label_BestScore = base.GetUIObject("Anchor_TopLeft/Label_BestScore") as IXUILabel;
        if (null == this.m_Label_BestScore)
        {
            Debug.Log("Anchor_TopLeft/Label_BestScore is null!");
            this.m_Label_BestScore = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_Label_BestScoreValue = base.GetUIObject("Anchor_TopLeft/Label_BestScoreValue") as IXUILabel;
        if (null == this.m_Label_BestScoreValue)
        {
            Debug.Log("Anchor_TopLeft/Label_BestScoreValue is null!");
            this.m_Label_BestScoreValue = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_Label_Coin = base.GetUIObject("Anchor_TopRight/Label_Coin") as IXUILabel;
        if (null == this.m_Label_Coin)
        {
            Debug.Log("Anchor_TopRight/Label_Coin is null!");
            // A factory label starts with empty text and a white color, and its Alpha reads and
            // writes the alpha of that color.
            this.m_Label_Coin = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_Button_AddCoin = base.GetUIObject("Anchor_TopRight/Button_AddCoin") as IXUIButton;
        if (null == this.m_Button_AddCoin)
        {
            Debug.Log("Anchor_TopRight/Button_AddCoin is null!");
            this.m_Button_AddCoin = WidgetFactory.CreateWidget<IXUIButton>();
        }
        this.m_Button_GoShop = base.GetUIObject("Anchor_TopRight/Button_GoShop") as IXUIButton;
        if (null == this.m_Button_GoShop)
        {
            Debug.Log("Anchor_TopRight/Button_GoShop is null!");
            this.m_Button_GoShop = WidgetFactory.CreateWidget<IXUIButton>();
        }
        // Button_FreeCoin is the parent of the next six lookups, so hiding it with SetVisible also
        // hides both receive sprites and all four of its labels.
        this.m_Button_FreeCoin = base.GetUIObject("Anchor_TopRight/Button_FreeCoin") as IXUIButton;
        if (null == this.m_Button_FreeCoin)
        {
            Debug.Log("Anchor_TopRight/Button_FreeCoin is null!");
            this.m_Button_FreeCoin = WidgetFactory.CreateWidget<IXUIButton>();
        }
        this.m_Sprite_CanReceive = base.GetUIObject("Anchor_TopRight/Button_FreeCoin/Sprite_CanReceive") as IXUISprite;
        if (null == this.m_Sprite_CanReceive)
        {
            Debug.Log("Anchor_TopRight/Button_FreeCoin/Sprite_CanReceive is null!");
            this.m_Sprite_CanReceive = WidgetFactory.CreateWidget<IXUISprite>();
        }
        this.m_Sprite_NoReceive = base.GetUIObject("Anchor_TopRight/Button_FreeCoin/Sprite_NoReceive") as IXUISprite;
        if (null == this.m_Sprite_NoReceive)
        {
            Debug.Log("Anchor_TopRight/Button_FreeCoin/Sprite_NoReceive is null!");
            this.m_Sprite_NoReceive = WidgetFactory.CreateWidget<IXUISprite>();
        }
        this.m_Label_CanReceive = base.GetUIObject("Anchor_TopRight/Button_FreeCoin/Label_CanReceive") as IXUILabel;
        if (null == this.m_Label_CanReceive)
        {
            Debug.Log("Anchor_TopRight/Button_FreeCoin/Label_CanReceive is null!");
            this.m_Label_CanReceive = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_Label_NextInFreeCoin = base.GetUIObject("Anchor_TopRight/Button_FreeCoin/Label_NextInFreeCoin") as IXUILabel;
        if (null == this.m_Label_NextInFreeCoin)
        {
            Debug.Log("Anchor_TopRight/Button_FreeCoin/Label_NextInFreeCoin is null!");
            this.m_Label_NextInFreeCoin = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_Label_FreeCoinTime = base.GetUIObject("Anchor_TopRight/Button_FreeCoin/Label_FreeCoinTime") as IXUILabel;
        if (null == this.m_Label_FreeCoinTime)
        {
            Debug.Log("Anchor_TopRight/Button_FreeCoin/Label_FreeCoinTime is null!");
            this.m_Label_FreeCoinTime = WidgetFactory.CreateWidget<IXUILabel>();
        }
        this.m_Label_Tomorrow = base.GetUIObject("Anchor_TopRight/Button_FreeCoin/Label_Tomorrow") as IXUILabel;
        if (null == this.m_Label_Tomorrow)
        {
            Debug.Log("Anchor_TopRight/Button_FreeCoin/Label_Tomorrow is null!");
            this.m_Label_Tomorrow = WidgetFactory.CreateWidget<IXUILabel>();
        }
        // Each block sets only its own field, so the lookup order does not change the result, and
        // a new widget can be bound by adding one more block of the same shape anywhere in Init.
        this.m_Button_fankui = base.GetUIObject("Anchor_BottomLeft/Button_fankui") as IXUIButton;
        if (null == this.m_Button_fankui)
        {
            Debug.Log("Anchor_BottomLeft/Button_fankui is null!");
            this.m_Button_fankui = WidgetFactory.CreateWidget<IXUIButton>();
        }
        this.m_Button_fblike = base.GetUIObject("Anchor_BottomLeft/Button_fblike") as IXUIButton;
        if (null == this.m_Button_fblike)
        {
            Debug.Log("Anchor_BottomLeft/Button_fblike is null!");
            // This is the last fallback; once Init returns, every field of the class is non-null.
            this.m_Button_fblike = WidgetFactory.CreateWidget<IXUIButton>();
        }
    }

    // Properties
    public IXUIList m_List_Level = null;
    /// <summary>
    /// Like m_List_Level above, each field starts null and is set once by Init, so reading one
    /// before Init has run gives null.
    /// </summary>
    public IXUIScrollBar m_Scroll_Bar_Level = null;
    public IXUIButton m_Button_LeftSwitch = null;
    public IXUIButton m_Button_RightSwitch = null;
    /// <summary>
    /// m_Sprite_LockTips and m_Label_Locked are parent and child in the layout.
    /// </summary>
    public IXUISprite m_Sprite_LockTips = null;
    public IXUILabel m_Label_Locked = null;
    public IXUISprite m_Sprite_logo = null;
    /// <summary>
    /// m_Input_Name and m_Label_UserName are parent and child in the layout; both are bound, so the
    /// label can be reached without going through the input.
    /// </summary>
    public IXUIInput m_Input_Name = null;
    public IXUILabel m_Label_UserName = null;
    public IXUIButton m_Button_RandomName = null;
    public IXUIButton m_Button_StartPlay = null;
    public IXUILabel m_Label_BestKill = null;
    public IXUILabel m_Label_BestKillValue = null;
    public IXUILabel m_Label_BestScore = null;
    public IXUILabel m_Label_BestScoreValue = null;
    public IXUILabel m_Label_Coin = null;
    public IXUIButton m_Button_AddCoin = null;
    public IXUIButton m_Button_GoShop = null;
    /// <summary>
    /// m_Button_FreeCoin is the layout parent of the six fields after it.
    /// </summary>
    public IXUIButton m_Button_FreeCoin = null;
    public IXUISprite m_Sprite_CanReceive = null;
    public IXUISprite m_Sprite_NoReceive = null;
    public IXUILabel m_Label_CanReceive = null;
    public IXUILabel m_Label_NextInFreeCoin = null;
    public IXUILabel m_Label_FreeCoinTime = null;
    public IXUILabel m_Label_Tomorrow = null;
    public IXUIButton m_Button_fankui = null;
    public IXUIButton m_Button_fblike = null;
}
