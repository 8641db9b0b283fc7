namespace Client.UI.UICommon
{
    /// <summary>
    /// A progress bar.
    /// </summary>
    public interface IXUIProgress : IXUIObject
    {
        float value { get; set; }
    }
}
