namespace Client.UI.UICommon
{
    /// <summary>
    /// A scroll bar; its value stays in 0..1.
    /// </summary>
    public interface IXUIScrollBar : IXUIObject
    {
        float value { get; set; }
    }
}
