/*
 * Tests the home dialog that Start opens when a UserId pref exists. The tests cover the shown
 * saved values, the level arrows and their limits, the lock on level 2, the country look-up and
 * the two routes out of Start: loading plus tutorial, or straight into battle. Prefs go in as key,
 * value pairs.
 */
using Client.GameMain;
using Client.Scene;
using Client.UI;
using Client.UI.UICommon;
using Common;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class HomeTests
    {
        private const string Home = "DlgGameStart/";

        [Fact]
        public void HomeShowsSavedValuesAndArrowsClampTheLevel()
        {
            // With 32 kills of the 50 that unlock level 2, Level2's kill label is expected to show
            // the remaining 18.
            ClientWorld.Start("UserId", "Bob", "killtotal", "32", "nation", "Loopback",
                "BaseData", "{\"name\":\"Bob\",\"coin\":120}", "BattleData", "{\"maxKill\":7,\"topScore\":900}");
            DlgGameStartBehaviour home = DlgGameStart.singleton.uiBehaviour;
            Assert.Equal("Bob", home.m_Input_Name.GetText());
            Assert.Equal("120", home.m_Label_Coin.GetText());
            Assert.Equal("7", home.m_Label_BestKillValue.GetText());
            Assert.Equal("900", home.m_Label_BestScoreValue.GetText());
            Assert.Equal("18", ClientWorld.Widget<IXUILabel>(Home + "Anchor_Center/Level/List_Level/Level2/Label_KillNum").GetText());
            Assert.False(home.m_Button_LeftSwitch.IsVisible());

            ClientWorld.Click(Home + "Anchor_Center/Level/Button_RightSwitch");
            Assert.Equal(2u, DlgGameStart.singleton.CurrentLevelChoose);
            Assert.Equal(1f, home.m_Scroll_Bar_Level.value);
            Assert.True(home.m_Button_LeftSwitch.IsVisible());
            Assert.False(home.m_Button_RightSwitch.IsVisible());
            // At level 2 the right arrow is hidden, so its handler is called directly; the level
            // stays at 2 and the bar at 1, which is the upper limit.
            DlgGameStart.singleton.OnSwitchLevelButtonClick(home.m_Button_RightSwitch);
            Assert.Equal(2u, DlgGameStart.singleton.CurrentLevelChoose);
            Assert.Equal(1f, home.m_Scroll_Bar_Level.value);

            ClientWorld.Click(Home + "Anchor_Center/Level/Button_LeftSwitch");
            // A click and a direct call both go left from 2: the first reaches 1 and the second
            // stays there, with the bar at 0.
            DlgGameStart.singleton.OnSwitchLevelButtonClick(home.m_Button_LeftSwitch);
            Assert.Equal(1u, DlgGameStart.singleton.CurrentLevelChoose);
            Assert.Equal(0f, home.m_Scroll_Bar_Level.value);

            ClientWorld.Click(Home + "Anchor_Bottom/Button_RandomName");
            Assert.NotEqual("Bob", home.m_Label_UserName.GetText());
        }

        [Fact]
        public void LockedLevelShowsItsTipForTwoSecondsUntilFiftyKills()
        {
            ClientWorld.Start("UserId", "Bob", "killtotal", "49", "nation", "Loopback");
            DlgGameStartBehaviour home = DlgGameStart.singleton.uiBehaviour;
            ClientWorld.Click(Home + "Anchor_Center/Level/Button_RightSwitch");
            ClientWorld.Click(Home + "Anchor_Bottom/Button_StartPlay");
            Assert.True(home.m_Sprite_LockTips.IsVisible());
            Assert.Equal("Locked: reach 50 kills in all", home.m_Label_Locked.GetText());
            // Click already ran one frame. The tip is still up at about 1.8 s and gone by about
            // 2.1 s, and no scene load has begun.
            ClientWorld.Run(1.8f);
            Assert.True(home.m_Sprite_LockTips.IsVisible());
            ClientWorld.Run(0.3f);
            Assert.False(home.m_Sprite_LockTips.IsVisible());
            Assert.Equal(0f, Singleton<GameSceneManager>.singleton.GetLoadingProgress());

            PlayerPrefs.SetInt("killtotal", 50);
            ClientWorld.Click(Home + "Anchor_Bottom/Button_StartPlay");
            Assert.False(home.m_Sprite_LockTips.IsVisible());
            Assert.True(DlgLoading.singleton.IsVisible());
        }

        [Fact]
        public void CountryIsFetchedOnceIntoNation()
        {
            ClientWorld.Start("UserId", "Bob");
            Assert.Equal("Loopback", PlayerPrefs.GetString("nation"));
        }

        [Fact]
        public void UnfinishedTutorialLoadsWithProgressThenShowsTheTutorial()
        {
            ClientWorld.Start("UserId", "Bob", "nation", "Loopback");
            ClientWorld.Click(Home + "Anchor_Bottom/Button_StartPlay");
            Assert.False(DlgGameStart.singleton.IsVisible());
            Assert.True(DlgLoading.singleton.IsVisible());

            ClientWorld.Run(0.5f);
            DlgLoadingBehaviour loading = DlgLoading.singleton.uiBehaviour;
            // The percent is the bar value times 100, truncated, and the label is expected to be
            // that number plus " %".
            int percent = (int)(loading.m_Progress_loading.value * 100);
            Assert.InRange(percent, 45, 60);
            Assert.Equal(percent + " %", loading.m_Label_loadingProgress.GetText());

            ClientWorld.Run(0.6f);
            Assert.False(DlgLoading.singleton.IsVisible());
            // Without isTutorialFinish, the tutorial opens once loading ends, by about 1.1 s.
            Assert.True(DlgTutorial.singleton.IsVisible());
        }

        [Fact]
        public void FinishedTutorialEntersTheBattle()
        {
            ClientWorld.Start("UserId", "Bob", "nation", "Loopback", "BaseData", "{\"isTutorialFinish\":true}");
            // The name typed before Start is expected to be saved into BaseData. A finished
            // tutorial goes straight to the battle's minimap with no loading screen.
            DlgGameStart.singleton.uiBehaviour.m_Input_Name.SetText("Zed");
            ClientWorld.Click(Home + "Anchor_Bottom/Button_StartPlay");
            Assert.False(DlgGameStart.singleton.IsVisible());
            Assert.False(DlgLoading.singleton.IsVisible());
            Assert.True(DlgMiniMap.singleton.IsVisible());
            Assert.Equal("Zed", Client.Data.User.UserDataCenter.singleton.BaseData.name);
        }
    }
}
