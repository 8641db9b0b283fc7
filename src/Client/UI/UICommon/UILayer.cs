namespace Client.UI.UICommon
{
    /// <summary>
    /// The layers that dialogs are drawn on.
    /// </summary>
    public enum UILayer
    {
        Normal = 0,
        HUD = 1,
    }
}
