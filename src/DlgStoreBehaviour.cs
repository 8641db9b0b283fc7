/// <summary>
/// Binds the store dialog's widgets by hierarchy path: the item list, the four skin tab buttons
/// with their backgrounds and icons, the quit and gain buttons, the ticket count label and the
/// scroll bar. Init looks each one up with GetUIObject and casts it with as, so a missing object
/// and one of another widget type both give null. For each null it logs the path and substitutes a
/// widget from WidgetFactory, so after Init every public field is non-null and callers need no null
/// checks. Init must run before the fields are read; until then they all stay null.
/// </summary>
public class DlgStoreBehaviour : Client.UI.UICommon.DlgBehaviourBase
{
    public override void Init()
    {
        // Runs the base initialisation before any lookup, since every lookup goes through the
        // inherited GetUIObject.
        base.Init();
        // The list lives under Anchor_Center/Root while its scroll bar is found under
        // Anchor_TopRight/Root, so moving either in the prefab means changing its path here.
        m_List_Info = GetUIObject("Anchor_Center/Root/List_Info") as Client.UI.UICommon.IXUIList;
        if (null == m_List_Info)
        {
            UnityEngine.Debug.Log("Anchor_Center/Root/List_Info is null!");
            m_List_Info = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIList>();
        }

        // The four tab buttons, All, Stone, Clipper and Cloth, sit under Anchor_TopLeft; each is
        // bound separately and falls back on its own.
        m_Button_AllSkin = GetUIObject("Anchor_TopLeft/Button_AllSkin") as Client.UI.UICommon.IXUIButton;
        if (null == m_Button_AllSkin)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_AllSkin is null!");
            m_Button_AllSkin = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIButton>();
        }

        // Only the All tab has a label bound here, and it is a child of the All button.
        m_Label_AllSkin = GetUIObject("Anchor_TopLeft/Button_AllSkin/Label_AllSkin") as Client.UI.UICommon.IXUILabel;
        if (null == m_Label_AllSkin)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_AllSkin/Label_AllSkin is null!");
            m_Label_AllSkin = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUILabel>();
        }

        // A fallback widget comes from the factory rather than the scene, so a broken path shows
        // up only as the log line, not as an exception.
        m_Button_StoneSkin = GetUIObject("Anchor_TopLeft/Button_StoneSkin") as Client.UI.UICommon.IXUIButton;
        if (null == m_Button_StoneSkin)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_StoneSkin is null!");
            m_Button_StoneSkin = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIButton>();
        }

        m_Button_ClipperSkin = GetUIObject("Anchor_TopLeft/Button_ClipperSkin") as Client.UI.UICommon.IXUIButton;
        if (null == m_Button_ClipperSkin)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_ClipperSkin is null!");
            m_Button_ClipperSkin = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIButton>();
        }

        m_Button_ClothSkin = GetUIObject("Anchor_TopLeft/Button_ClothSkin") as Client.UI.UICommon.IXUIButton;
        if (null == m_Button_ClothSkin)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_ClothSkin is null!");
            m_Button_ClothSkin = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIButton>();
        }

        // Quit is the first of the Anchor_TopRight widgets; the ticket count label below sits one
        // level deeper, under gold.
        m_Button_Quit = GetUIObject("Anchor_TopRight/Button_Quit") as Client.UI.UICommon.IXUIButton;
        if (null == m_Button_Quit)
        {
            UnityEngine.Debug.Log("Anchor_TopRight/Button_Quit is null!");
            m_Button_Quit = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIButton>();
        }

        m_Label_TicketsCount = GetUIObject("Anchor_TopRight/gold/Label_TicketsCount") as Client.UI.UICommon.IXUILabel;
        if (null == m_Label_TicketsCount)
        {
            UnityEngine.Debug.Log("Anchor_TopRight/gold/Label_TicketsCount is null!");
            m_Label_TicketsCount = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUILabel>();
        }

        // Tab backgrounds are numbered 1 to 4 in the same order as the buttons, each a child of
        // its own button.
        m_Sprite_AllSkin = GetUIObject("Anchor_TopLeft/Button_AllSkin/Background1") as Client.UI.UICommon.IXUISprite;
        if (null == m_Sprite_AllSkin)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_AllSkin/Background is null!");
            m_Sprite_AllSkin = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUISprite>();
        }

        m_Sprite_StoneSkin = GetUIObject("Anchor_TopLeft/Button_StoneSkin/Background2") as Client.UI.UICommon.IXUISprite;
        if (null == m_Sprite_StoneSkin)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_StoneSkin/Background is null!");
            m_Sprite_StoneSkin = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUISprite>();
        }

        m_Sprite_ClipperSkin = GetUIObject("Anchor_TopLeft/Button_ClipperSkin/Background3") as Client.UI.UICommon.IXUISprite;
        if (null == m_Sprite_ClipperSkin)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_ClipperSkin/Background is null!");
            m_Sprite_ClipperSkin = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUISprite>();
        }

        m_Sprite_ClothSkin = GetUIObject("Anchor_TopLeft/Button_ClothSkin/Background4") as Client.UI.UICommon.IXUISprite;
        if (null == m_Sprite_ClothSkin)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_ClothSkin/Background is null!");
            m_Sprite_ClothSkin = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUISprite>();
        }

        // Icons exist for the Stone, Clipper and Cloth tabs only, numbered 2 to 4 to match their
        // backgrounds; the All tab has none.
        m_Sprite_StoneIcon = GetUIObject("Anchor_TopLeft/Button_StoneSkin/Sprite2") as Client.UI.UICommon.IXUISprite;
        if (null == m_Sprite_StoneIcon)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_StoneSkin/Sprite2 is null!");
            m_Sprite_StoneIcon = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUISprite>();
        }

        m_Sprite_ClipperIcon = GetUIObject("Anchor_TopLeft/Button_ClipperSkin/Sprite3") as Client.UI.UICommon.IXUISprite;
        if (null == m_Sprite_ClipperIcon)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_ClipperSkin/Sprite3 is null!");
            m_Sprite_ClipperIcon = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUISprite>();
        }

        m_Sprite_ClothIcon = GetUIObject("Anchor_TopLeft/Button_ClothSkin/Sprite4") as Client.UI.UICommon.IXUISprite;
        if (null == m_Sprite_ClothIcon)
        {
            UnityEngine.Debug.Log("Anchor_TopLeft/Button_ClothSkin/Sprite4 is null!");
            m_Sprite_ClothIcon = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUISprite>();
        }

        // The gain button shares Anchor_TopRight with quit and the ticket label.
        m_Button_Gain = GetUIObject("Anchor_TopRight/Button_Gain") as Client.UI.UICommon.IXUIButton;
        if (null == m_Button_Gain)
        {
            UnityEngine.Debug.Log("Anchor_TopRight/Button_Gain is null!");
            m_Button_Gain = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIButton>();
        }

        // The path contains a space, Scroll Bar, and has to match the object's name exactly.
        m_ScrollBar = GetUIObject("Anchor_TopRight/Root/Scroll Bar") as Client.UI.UICommon.IXUIScrollBar;
        if (null == m_ScrollBar)
        {
            UnityEngine.Debug.Log("Anchor_TopRight/Root/Scroll Bar is null!");
            m_ScrollBar = UILib.Export.WidgetFactory.CreateWidget<Client.UI.UICommon.IXUIScrollBar>();
        }
    }

    /// <summary>
    /// Public so the owning dialog can reach them; each starts null and is assigned only in Init.
    /// </summary>
    public Client.UI.UICommon.IXUIList m_List_Info = null;
    public Client.UI.UICommon.IXUIButton m_Button_AllSkin = null;
    public Client.UI.UICommon.IXUILabel m_Label_AllSkin = null;
    public Client.UI.UICommon.IXUIButton m_Button_StoneSkin = null;
    public Client.UI.UICommon.IXUIButton m_Button_ClipperSkin = null;
    public Client.UI.UICommon.IXUIButton m_Button_ClothSkin = null;
    public Client.UI.UICommon.IXUISprite m_Sprite_AllSkin = null;
    public Client.UI.UICommon.IXUISprite m_Sprite_StoneSkin = null;
    public Client.UI.UICommon.IXUISprite m_Sprite_ClipperSkin = null;
    public Client.UI.UICommon.IXUISprite m_Sprite_ClothSkin = null;
    public Client.UI.UICommon.IXUIButton m_Button_Quit = null;
    public Client.UI.UICommon.IXUILabel m_Label_TicketsCount = null;
    public Client.UI.UICommon.IXUISprite m_Sprite_StoneIcon = null;
    public Client.UI.UICommon.IXUISprite m_Sprite_ClipperIcon = null;
    public Client.UI.UICommon.IXUISprite m_Sprite_ClothIcon = null;
    public Client.UI.UICommon.IXUIButton m_Button_Gain = null;
    public Client.UI.UICommon.IXUIScrollBar m_ScrollBar = null;
}
