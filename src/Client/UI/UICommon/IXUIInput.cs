namespace Client.UI.UICommon
{
    /// <summary>
    /// A text input. Its text lives in its child label.
    /// </summary>
    public interface IXUIInput : IXUIObject
    {
        void SetText(string text);

        string GetText();
    }
}
