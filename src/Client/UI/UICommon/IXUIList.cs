namespace Client.UI.UICommon
{
    /// <summary>
    /// A list of items; new items are copies of its first item as it was at Init.
    /// </summary>
    public interface IXUIList : IXUIObject
    {
        int Count { get; }

        IXUIListItem GetItemByIndex(int index);

        IXUIListItem AddListItem();

        void DelItem(IXUIListItem item);

        void Clear();
    }
}
