/*
 * Tests the store reached from the home dialog with a chosen coin count. The store lists the
 * skins, and an item click opens the DlgStoreModel preview with its price button and a turnable
 * model. Buying takes coins and saves them, and a second press equips. The last test exercises
 * UserStore alone.
 */
using Client.Data.User;
using Client.GameMain;
using Client.UI;
using Client.UI.UICommon;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class StoreTests
    {
        private const string Preview = "DlgStoreModel/Anchor_Center/";

        private static void OpenStore(int coins)
        {
            // The coins go into the BaseData pref as JSON before Start; the GoShop click then
            // leaves the home dialog for the store.
            ClientWorld.Start("UserId", "Bob", "nation", "Loopback", "BaseData", "{\"coin\":" + coins + "}");
            ClientWorld.Click("DlgGameStart/Anchor_TopRight/Button_GoShop");
        }

        private static string Row(int index, string label)
        {
            IXUIListItem row = DlgStore.singleton.uiBehaviour.m_List_Info.GetItemByIndex(index);
            return (row.GetUIObject(label) as IXUILabel).GetText();
        }

        /// <summary>
        /// The preview model is the first child of RenderStoreModel's first child, or null when
        /// that holder is empty, as it is after Quit.
        /// </summary>
        private static Transform Model()
        {
            Transform root = GameBehaviour.Instance.RenderStoreModel.GetChild(0);
            return root.childCount == 0 ? null : root.GetChild(0);
        }

        [Fact]
        public void StoreListsTheSkinsAndAnItemOpensItsPreview()
        {
            OpenStore(250);
            Assert.False(DlgGameStart.singleton.IsVisible());
            Assert.Equal("250", DlgStore.singleton.uiBehaviour.m_Label_TicketsCount.GetText());
            // There are three skins, and row index i holds item id i + 1, so Item1 opens id 2 and
            // Item2 opens id 3.
            Assert.Equal(3, DlgStore.singleton.uiBehaviour.m_List_Info.Count);
            Assert.Equal("Stone Boy", Row(0, "Label_Name"));
            Assert.Equal("Free", Row(0, "Label_Price"));
            Assert.Equal("300", Row(2, "Label_Price"));
            DlgStoreBehaviour store = DlgStore.singleton.uiBehaviour;
            Assert.Same(ClientWorld.Widget<IXUIButton>("DlgStore/Anchor_TopLeft/Button_ClothSkin"), store.m_Button_ClothSkin);
            Assert.Same(ClientWorld.Widget<IXUISprite>("DlgStore/Anchor_TopLeft/Button_StoneSkin/Sprite2"), store.m_Sprite_StoneIcon);

            ClientWorld.Click("DlgStore/Anchor_Center/Root/List_Info/Item1");
            Assert.Equal(2, DlgStore.singleton.CurrentItem.id);
            Assert.True(DlgStoreModel.singleton.IsVisible());
            Assert.Equal("Clipper Girl", ClientWorld.Widget<IXUILabel>(Preview + "NameLabel").GetText());
            Assert.Equal("100", ClientWorld.Widget<IXUILabel>(Preview + "Label_ModelBtn").GetText());
            Assert.Equal("ClipperGirl", Model().gameObject.name);

            ClientWorld.Click("DlgStore/Anchor_TopRight/Button_Quit");
            Assert.False(DlgStore.singleton.IsVisible());
            Assert.True(DlgGameStart.singleton.IsVisible());
        }

        [Fact]
        public void BuyingTakesTheCoinsAndSavesThenEquipping()
        {
            OpenStore(250);
            ClientWorld.Click("DlgStore/Anchor_Center/Root/List_Info/Item1");
            ClientWorld.Click(Preview + "Button_Model");
            // Buying id 2 for 100 takes 250 down to 150 and saves it to the pref; the item's row
            // then offers Equip.
            Assert.Equal(150, UserDataCenter.singleton.BaseData.coin);
            Assert.Contains("\"coin\":150", PlayerPrefs.GetString("BaseData"));
            Assert.Equal("150", DlgStore.singleton.uiBehaviour.m_Label_TicketsCount.GetText());
            Assert.Equal("Equip", Row(1, "Label_Price"));
            Assert.True(GameObject.Find(Preview + "Tips") != null);
            ClientWorld.Run(0.4f);
            // The Tips panel is expected at full scale 0.4 s after the purchase, and Return
            // removes it.
            Assert.Equal(1f, GameObject.Find(Preview + "Tips").transform.localScale.x);
            ClientWorld.Click(Preview + "Tips/Button_Return");
            Assert.Null(GameObject.Find(Preview + "Tips/Button_Return"));

            ClientWorld.Click(Preview + "Button_Model");
            Assert.Equal(UserStore.StoreItemStatus.Equipped, UserDataCenter.singleton.StoreData.GetItemStatus(2));
            Assert.Equal("Equipped", Row(1, "Label_Price"));
            Assert.Null(GameObject.Find(Preview + "Button_Model"));
            Assert.NotNull(GameObject.Find(Preview + "Sprite_Equiped"));
        }

        [Fact]
        public void TooFewCoinsShowsTheTipsAndBuysNothing()
        {
            OpenStore(50);
            ClientWorld.Click("DlgStore/Anchor_Center/Root/List_Info/Item2");
            // Id 3 costs 300 against 50 coins, so the tips dialog opens and neither the coins nor
            // the status change.
            ClientWorld.Click(Preview + "Button_Model");
            Assert.True(DlgTips.singleton.IsVisible());
            Assert.Equal(50, UserDataCenter.singleton.BaseData.coin);
            Assert.Equal(UserStore.StoreItemStatus.Hasnot, UserDataCenter.singleton.StoreData.GetItemStatus(3));
        }

        [Fact]
        public void ModelTurnsWhileAnArrowIsHeldAndQuitRemovesIt()
        {
            OpenStore(0);
            ClientWorld.Click("DlgStore/Anchor_Center/Root/List_Info/Item0");
            GameObject.Find(Preview + "Button_ArrowLeft").SendMessage("OnPress", true);
            ClientWorld.Run(0.5f);
            GameObject.Find(Preview + "Button_ArrowLeft").SendMessage("OnPress", false);
            ClientWorld.Run(0.5f);
            // Held left for 0.5 s, the model turns about 45 degrees, some 90 per second. The half
            // second after release still leaves it within 44 to 49, so turning stops on release.
            Assert.InRange(Model().localEulerAngles.y, 44f, 49f);
            GameObject.Find(Preview + "Button_ArrowRight").SendMessage("OnPress", true);
            ClientWorld.Run(0.5f);
            // Holding right for as long turns it back to about 0.
            Assert.InRange(Model().localEulerAngles.y, -4f, 4f);

            ClientWorld.Click(Preview + "Button_Quit");
            // Quit removes the model and unloads the preview, leaving the store shown.
            Assert.Null(Model());
            Assert.False(DlgStoreModel.singleton.Prepared);
            Assert.True(DlgStore.singleton.IsVisible());
        }

        [Fact]
        public void EquippingKeepsTheItemEquippedBeforeOwned()
        {
            UserStore store = new UserStore();
            DlgStoreItem first = new DlgStoreItem { id = 1 };
            DlgStoreItem second = new DlgStoreItem { id = 2 };
            store.EquipItem(first);
            store.EquipItem(second);
            // Equipping 1 and then 2 leaves only 2 equipped and 1 owned, and 3, never touched,
            // Hasnot; btnstate holds the status as an int.
            Assert.Equal((int)UserStore.StoreItemStatus.Equipped, second.btnstate);
            Assert.Equal(UserStore.StoreItemStatus.IsOwned, store.GetItemStatus(1));
            Assert.Equal(UserStore.StoreItemStatus.Equipped, store.GetItemStatus(2));
            Assert.Equal(UserStore.StoreItemStatus.Hasnot, store.GetItemStatus(3));
        }
    }
}
