/*
 * Builds the store's list from the configured skins the first time the dialog loads. On every show
 * it then fills in the coin count and each row's name and price or state from the user's saved
 * data. Rows and m_items are added in the same order, so row i and item i describe the same skin.
 * Clicking a row records its item as CurrentItem and shows the preview dialog; quit hides the
 * store and shows the start screen.
 */
using System.Collections.Generic;
using Client.Data.User;
using Client.GameMain;
using Client.UI.UICommon;
using Config;

namespace Client.UI
{
    /// <summary>
    /// The store: one row per skin of the config, with its name and its price or state. A row's
    /// click opens the skin's preview; quit goes back to the start screen.
    /// </summary>
    public class DlgStore : DlgBase<DlgStore, DlgStoreBehaviour>
    {
        public override string fileName
        {
            get { return "DlgStore"; }
        }

        /// <summary>
        /// The item whose row was clicked last.
        /// </summary>
        public DlgStoreItem CurrentItem
        {
            get { return m_currentItem; }
        }

        public override void Init()
        {
            // Init runs once, when DlgBase loads the layout; both lists are cleared so that the
            // rows and m_items start empty together.
            uiBehaviour.m_List_Info.Clear();
            m_items.Clear();
            foreach (SkinConfig skin in ConfigManager.singleton.MyConfigData.Skins)
            {
                // btnstate is left at 0 here and is set from the user's store by RefreshItemStatus
                // on each show.
                DlgStoreItem item = new DlgStoreItem { id = skin.id, model = skin.model, useamount = skin.price };
                IXUIListItem row = uiBehaviour.m_List_Info.AddListItem();
                // The row carries the skin id so that OnItemClick can find its item by id rather
                // than by the row's index.
                row.id = (uint)skin.id;
                row.RegisterClickEventHandler(OnItemClick);
                m_items.Add(item);
            }
        }

        public override void Reset()
        {
        }

        public override void RegisterEvent()
        {
            uiBehaviour.m_Button_Quit.RegisterClickEventHandler(OnButtonQuitClick);
        }

        /// <summary>
        /// Runs on every show, so coins and states that changed since the last show are displayed.
        /// </summary>
        protected override void OnShow()
        {
            base.OnShow();
            RefreshCoins();
            RefreshItemStatus();
        }

        public void RefreshCoins()
        {
            uiBehaviour.m_Label_TicketsCount.SetText(UserDataCenter.singleton.BaseData.coin.ToString());
        }

        /// <summary>
        /// Takes each item's state from the user's store and shows it on its row.
        /// </summary>
        public void RefreshItemStatus()
        {
            for (int i = 0; i < m_items.Count; ++i)
            {
                DlgStoreItem item = m_items[i];
                // GetItemStatus checks Equipped before IsOwned, so an equipped skin shows its
                // equipped text even though it is also in the owned list.
                item.btnstate = (int)UserDataCenter.singleton.StoreData.GetItemStatus(item.id);
                // The row is fetched by index, which holds because Init added the rows in the same
                // order as m_items.
                IXUIListItem row = uiBehaviour.m_List_Info.GetItemByIndex(i);
                (row.GetUIObject("Label_Name") as IXUILabel).SetText(LanguageManager.singleton.GetLabelByDesc("Skin" + item.id));
                (row.GetUIObject("Label_Price") as IXUILabel).SetText(StatusText(item));
            }
        }

        private static string StatusText(DlgStoreItem item)
        {
            // Owned and equipped items show texts 94 and 84. Any other state shows the price, e.g.
            // a price of 300 as "300", or text 82 when the price is 0.
            switch (item.btnstate)
            {
                case (int)UserStore.StoreItemStatus.IsOwned:
                    return LanguageManager.singleton.GetLabelById(94);
                case (int)UserStore.StoreItemStatus.Equipped:
                    return LanguageManager.singleton.GetLabelById(84);
                default:
                    return item.useamount == 0 ? LanguageManager.singleton.GetLabelById(82) : item.useamount.ToString();
            }
        }

        private bool OnItemClick(IXUIObject uiObject)
        {
            // The row's id is the skin id set in Init; Find gives null if no item has that id.
            uint id = (uiObject as IXUIListItem).id;
            m_currentItem = m_items.Find(item => item.id == id);
            // CurrentItem is set before the preview dialog is shown.
            DlgStoreModel.singleton.SetVisible(true);
            return true;
        }

        private bool OnButtonQuitClick(IXUIObject uiObject)
        {
            SetVisible(false);
            DlgGameStart.singleton.SetVisible(true);
            return true;
        }

        private readonly List<DlgStoreItem> m_items = new List<DlgStoreItem>();
        private DlgStoreItem m_currentItem;
    }
}
