namespace Client.UI.UICommon
{
    /// <summary>
    /// An item of a list, with an id that its dialog gives it.
    /// </summary>
    public interface IXUIListItem : IXUIObject
    {
        uint id { get; set; }
    }
}
