using System.Collections.Generic;
using Client.UI;

namespace Client.Data.User
{
    /// <summary>
    /// The skins the user owns and the one equipped, by skin id.
    /// </summary>
    public class UserStore
    {
        /// <summary>
        /// A skin's state for the user, as an item's btnstate.
        /// </summary>
        public enum StoreItemStatus
        {
            Hasnot = 0,
            IsOwned = 1,
            Equipped = 2,
        }

        public List<int> ownedItems = new List<int>();
        public int equippedItem;

        public StoreItemStatus GetItemStatus(int id)
        {
            if (equippedItem == id)
                return StoreItemStatus.Equipped;
            return ownedItems.Contains(id) ? StoreItemStatus.IsOwned : StoreItemStatus.Hasnot;
        }

        public void AddItem(DlgStoreItem item)
        {
            if (!ownedItems.Contains(item.id))
                ownedItems.Add(item.id);
            item.btnstate = (int)StoreItemStatus.IsOwned;
        }

        /// <summary>
        /// Equips the item; the one equipped before it stays owned.
        /// </summary>
        public void EquipItem(DlgStoreItem item)
        {
            AddItem(item);
            equippedItem = item.id;
            item.btnstate = (int)StoreItemStatus.Equipped;
        }
    }
}
