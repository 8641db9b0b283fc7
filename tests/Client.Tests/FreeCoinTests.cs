/*
 * Tests the free coin claim through the home dialog and through FreeCoinManager directly. The
 * manager reads its state from the FreeCoinLastTime and FreeCoinCount prefs, so the tests write
 * those prefs to place the last claim at a chosen time.
 */
using System;
using System.Globalization;
using Client.Data.User;
using Client.Game.LogicMoudle.PeripheralSystem.FreeCoin;
using Client.GameMain;
using Client.UI;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class FreeCoinTests
    {
        /// <summary>
        /// Uses invariant culture so the digits and separators of the written time don't depend on
        /// the machine's locale.
        /// </summary>
        private static string MinutesAgo(double minutes)
        {
            return DateTime.Now.AddMinutes(-minutes).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void ClaimAddsCoinsAndCountsDownInHoursAndMinutes()
        {
            ClientWorld.Start("UserId", "Bob", "nation", "Loopback", "BaseData", "{\"coin\":100}");
            DlgGameStartBehaviour home = DlgGameStart.singleton.uiBehaviour;
            Assert.True(home.m_Label_CanReceive.IsVisible());

            ClientWorld.Click("DlgGameStart/Anchor_TopRight/Button_FreeCoin");
            // One claim adds 30, so 100 becomes 130, and the new total is written back into the
            // BaseData pref's JSON.
            Assert.Equal(130, UserDataCenter.singleton.BaseData.coin);
            Assert.Equal("130", home.m_Label_Coin.GetText());
            Assert.Contains("\"coin\":130", PlayerPrefs.GetString("BaseData"));
            Assert.Equal(FreeCoinState.InCountdown, FreeCoinManager.singleton.GetState());
            Assert.False(home.m_Label_CanReceive.IsVisible());
            // The countdown shows hours:minutes. The 60-minute wait reads 01:00; one second later
            // 59 min 59 s reads 00:59, so seconds are dropped.
            Assert.Equal("01:00", home.m_Label_FreeCoinTime.GetText());
            ClientWorld.Click("DlgGameStart/Anchor_TopRight/Button_FreeCoin");
            Assert.Equal(130, UserDataCenter.singleton.BaseData.coin);
            ClientWorld.Run(1f);
            Assert.Equal("00:59", home.m_Label_FreeCoinTime.GetText());

            DlgGameStart.singleton.SetVisible(true);
            ClientWorld.Click("DlgGameStart/Anchor_TopRight/Button_AddCoin");
            Assert.True(DlgADTips.singleton.IsVisible());
        }

        [Fact]
        public void CoinLabelCountsUpAndStopsAtItsTarget()
        {
            ClientWorld.Start("UserId", "Bob", "nation", "Loopback");
            GameBehaviour.Instance.StartCoroutine(DlgGameStart.singleton.DelayRefreshCoins(0f, 95, 100));
            ClientWorld.Run(0.5f);
            Assert.Equal("100", DlgGameStart.singleton.uiBehaviour.m_Label_Coin.GetText());
        }

        [Fact]
        public void StateFollowsTheIntervalTheDaysClaimsAndTheNextDay()
        {
            ClientWorld.Start();
            FreeCoinManager manager = FreeCoinManager.singleton;
            Assert.Equal(FreeCoinState.CanReceive, manager.GetState());

            PlayerPrefs.SetString("FreeCoinLastTime", MinutesAgo(45.5));
            PlayerPrefs.SetInt("FreeCoinCount", 1);
            Assert.Equal(FreeCoinState.InCountdown, manager.GetState());
            // 45.5 minutes after a claim, 14.5 remain; the expected 15 shows the minutes are
            // rounded up.
            Assert.Equal(15, manager.GetNextReceiveMin());

            PlayerPrefs.SetString("FreeCoinLastTime", MinutesAgo(61));
            Assert.Equal(FreeCoinState.CanReceive, manager.GetState());
            Assert.Equal(0, manager.GetNextReceiveMin());

            PlayerPrefs.SetString("FreeCoinLastTime", MinutesAgo(0));
            PlayerPrefs.SetInt("FreeCoinCount", 5);
            // Five claims made today give NextReceiveIsTomorrow even though no interval is
            // running.
            Assert.Equal(FreeCoinState.NextReceiveIsTomorrow, manager.GetState());

            PlayerPrefs.SetString("FreeCoinLastTime", MinutesAgo(24 * 60));
            // A claim dated one day back counts as a new day. The state is CanReceive again, and
            // recording a claim restarts the count at 1 instead of raising it to 6.
            Assert.Equal(FreeCoinState.CanReceive, manager.GetState());
            manager.RecordReceive();
            Assert.Equal(1, PlayerPrefs.GetInt("FreeCoinCount"));
        }
    }
}
