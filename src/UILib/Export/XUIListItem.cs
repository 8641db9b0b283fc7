using Client.UI.UICommon;

namespace UILib.Export
{
    /// <summary>
    /// An item of a list.
    /// </summary>
    public class XUIListItem : XUIObject, IXUIListItem
    {
        public uint id { get; set; }
    }
}
