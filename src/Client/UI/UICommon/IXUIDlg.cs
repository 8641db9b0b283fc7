namespace Client.UI.UICommon
{
    /// <summary>
    /// A dialog as UIManager sees it.
    /// </summary>
    public interface IXUIDlg
    {
        uint Type { get; }

        bool IsVisible();

        void SetVisible(bool bIsVisible);

        void Update();

        void FixedUpdate();
    }
}
