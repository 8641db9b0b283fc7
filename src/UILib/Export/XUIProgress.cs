using Client.UI.UICommon;

namespace UILib.Export
{
    /// <summary>
    /// A progress bar.
    /// </summary>
    public class XUIProgress : XUIObject, IXUIProgress
    {
        public float value { get; set; }
    }
}
