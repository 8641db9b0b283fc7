using Common;

namespace Client.Item
{
    /// <summary>
    /// The battle's items. The client only asks it to start afresh before a battle; the items
    /// themselves belong to the battle, which is not part of this client.
    /// </summary>
    public class ItemManager : Singleton<ItemManager>
    {
        public void Init()
        {
        }
    }
}
