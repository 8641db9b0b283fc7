/*
 * Drives the battle screen through ClientWorld. Each test starts a fresh client and clicks Play to
 * reach a battle. It then adds players or shows a dialog and runs whole frames before reading
 * widgets. The minimap test finds each player's marker by item id, and the other tests pin each
 * expected change to a number of seconds run.
 */
using Client.BattleTip;
using Client.Player;
using Client.UI;
using Client.UI.UICommon;
using Common;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class BattleHudTests
    {
        /// <summary>
        /// Clicking Play on the login dialog is what enters the battle; the PlayerBase returned is
        /// the one PlayerRole holds.
        /// </summary>
        private static PlayerBase EnterBattle()
        {
            ClientWorld.Start();
            ClientWorld.Click("DlgLogin/Button_Play");
            return Singleton<PlayerRole>.singleton.PlayerBase;
        }

        /// <summary>
        /// Scans the minimap list for the item whose id is the player id; null means that player
        /// has no marker, which the removal check relies on.
        /// </summary>
        private static IXUIListItem Marker(uint id)
        {
            IXUIList list = DlgMiniMap.singleton.uiBehaviour.m_List_Info;
            for (int i = 0; i < list.Count; ++i)
            {
                if (list.GetItemByIndex(i).id == id)
                    return list.GetItemByIndex(i);
            }
            return null;
        }

        private static string Sprite(uint id)
        {
            return ((UILib.Export.XUISprite)Marker(id).GetUIObject("Sprite_Player")).spriteName;
        }

        [Fact]
        public void MiniMapMarksEachPlayerByRelationFollowsThemAndDropsWhoLeft()
        {
            PlayerBase role = EnterBattle();
            PlayerManager players = Singleton<PlayerManager>.singleton;
            // Player 10 stands at world (10, 0, -5), and its marker is expected at (20, -10, 0): x
            // is doubled, and z, doubled, becomes the map's y.
            players.Add(new PlayerBase(10, PlayerForm.Clipper, false) { Points = 5, Pos = new Vector3(10f, 0f, -5f) });
            players.Add(new PlayerBase(11, PlayerForm.Cloth, false));
            players.Add(new PlayerBase(12, PlayerForm.Stone, false));
            // 11 and 13 share the Cloth form and 10 and 14 the Clipper form, so the different
            // sprites within each pair come from Points and from EnemiesId, not from form.
            players.Add(new PlayerBase(13, PlayerForm.Cloth, false) { Points = 50 });
            players.Add(new PlayerBase(14, PlayerForm.Clipper, false));
            role.EnemiesId = 14;
            DlgMiniMap.singleton.SetVisible(true);
            PlayerLoop.RunFrame(ClientWorld.Frame);

            Assert.Equal("xing", Sprite(3));
            // The last argument is the number of decimal places compared.
            Assert.Equal(1.2f, Marker(3).GetUIObject("Sprite_Player").CachedTransform.localScale.x, 3);
            Assert.Equal("lv", Sprite(10));
            Assert.Equal("huang", Sprite(11));
            Assert.Equal("hong", Sprite(12));
            Assert.Equal("wang", Sprite(13));
            Assert.Equal("enemy", Sprite(14));
            Assert.Equal(1.5f, Marker(14).GetUIObject("Sprite_Player").CachedTransform.localScale.x, 3);
            Assert.Equal(new Vector3(20f, -10f, 0f), Marker(10).CachedTransform.localPosition);

            // Traced through the same mapping, the new place (1, 0, 2) gives a marker at (2, 4,
            // 0).
            players.GetPlayer(10).Pos = new Vector3(1f, 0f, 2f);
            players.GetPlayer(12).IsDead = true;
            players.Remove(11);
            DlgMiniMap.singleton.SetVisible(true);
            PlayerLoop.RunFrame(ClientWorld.Frame);

            Assert.Equal(new Vector3(2f, 4f, 0f), Marker(10).CachedTransform.localPosition);
            // A dead player keeps its list item but hidden, while a removed one loses it, so five
            // items remain, matching ids 3, 10, 12, 13 and 14.
            Assert.False(Marker(12).IsVisible());
            Assert.Null(Marker(11));
            Assert.Equal(5, DlgMiniMap.singleton.uiBehaviour.m_List_Info.Count);
        }

        [Fact]
        public void KillNoticesShowOneAtATimeForTwoSeconds()
        {
            EnterBattle();
            IXUIListItem row = DlgKillShow.singleton.uiBehaviour.m_List_Show.GetItemByIndex(0);
            // The title is expected in the widget named Label and tipContent in TitleLabel; both
            // notices share the list's first row.
            DlgKillShow.singleton.EnqueueShowInfo(new KillTipInfo { titleContent = "Bob", tipContent = "first", StartTime = Time.time });
            DlgKillShow.singleton.EnqueueShowInfo(new KillTipInfo { titleContent = "Eve", tipContent = "second", StartTime = Time.time });

            ClientWorld.Run(1f);
            Assert.True(row.IsVisible());
            Assert.Equal("Bob", ((IXUILabel)row.GetUIObject("Label")).GetText());
            Assert.Equal("first", ((IXUILabel)row.GetUIObject("TitleLabel")).GetText());

            // At 2.5 s Bob's two seconds are over and Eve's notice has the row; at 4.5 s hers are
            // over too and the row is hidden.
            ClientWorld.Run(1.5f);
            Assert.Equal("Eve", ((IXUILabel)row.GetUIObject("Label")).GetText());

            ClientWorld.Run(2f);
            Assert.False(row.IsVisible());
        }

        [Fact]
        public void EachTipTweensAndGoesBackToItsOwnPlace()
        {
            EnterBattle();
            DlgKillShowBehaviour hud = DlgKillShow.singleton.uiBehaviour;
            // The two labels get different places, so a tip moved back to the other label's place,
            // or to a shared one, would fail the last check.
            hud.m_RunSkillTipLabel.CachedTransform.localPosition = new Vector3(0f, 100f, 0f);
            hud.m_UnUseTipLabel.CachedTransform.localPosition = new Vector3(0f, -100f, 0f);
            DlgKillShow.singleton.SetVisible(true);
            Vector3 unUsePlace = hud.m_UnUseTipLabel.CachedTransform.position;

            DlgKillShow.singleton.ShowUnUseItemTip();
            ClientWorld.Run(0.5f);
            Assert.True(hud.m_UnUseTipLabel.IsVisible());
            Assert.NotEqual(unUsePlace, hud.m_UnUseTipLabel.CachedTransform.position);

            ClientWorld.Run(1f);
            Assert.False(hud.m_UnUseTipLabel.IsVisible());
            Assert.Equal(unUsePlace, hud.m_UnUseTipLabel.CachedTransform.position);
        }

        [Fact]
        public void ReviveBarDrainsOverThreeSecondsThenCloses()
        {
            EnterBattle();
            DlgRevive.singleton.SetVisible(true);
            ClientWorld.Run(1.5f);
            // At 1.5 s of a three-second drain the bar is about 0.5, compared to one decimal
            // place; 1.6 s more takes it to 3.1 s and the dialog closes itself.
            Assert.Equal(0.5f, DlgRevive.singleton.uiBehaviour.m_ProgressBar_Time.value, 1);
            ClientWorld.Run(1.6f);
            Assert.False(DlgRevive.singleton.IsVisible());

            DlgRevive.singleton.SetVisible(true);
            ClientWorld.Click("DlgRevive/Sprite_Play");
            Assert.False(DlgRevive.singleton.IsVisible());

            DlgRevive.singleton.SetVisible(true);
            ClientWorld.Click("DlgRevive/Button_Close");
            Assert.False(DlgRevive.singleton.IsVisible());
        }
    }
}
