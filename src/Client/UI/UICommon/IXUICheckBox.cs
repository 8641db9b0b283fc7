namespace Client.UI.UICommon
{
    /// <summary>
    /// A checkbox: a click toggles it, then calls its check handler.
    /// </summary>
    public interface IXUICheckBox : IXUIObject
    {
        bool bChecked { get; set; }

        void RegisterOnCheckEventHandler(CheckBoxOnCheckEventHandler handler);
    }
}
