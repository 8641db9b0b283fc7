using System;
using System.Globalization;
using Common;
using Config;
using UnityEngine;

namespace Client.Game.LogicMoudle.PeripheralSystem.FreeCoin
{
    /// <summary>
    /// The free-coin claims, kept in PlayerPrefs by the real clock: one claim per interval, and a
    /// number of claims a day, both from the config.
    /// </summary>
    public class FreeCoinManager : Singleton<FreeCoinManager>
    {
        public void RecordReceive()
        {
            PlayerPrefs.SetInt(CountKey, ClaimsToday() + 1);
            PlayerPrefs.SetString(LastTimeKey, DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture));
        }

        public FreeCoinState GetState()
        {
            if (ClaimsToday() >= ConfigManager.singleton.MyConfigData.FreeCoinTimesPerDay)
                return FreeCoinState.NextReceiveIsTomorrow;
            return GetNextReceiveMin() > 0 ? FreeCoinState.InCountdown : FreeCoinState.CanReceive;
        }

        /// <summary>
        /// The whole minutes, rounded up, until the interval since the last claim has passed.
        /// </summary>
        public int GetNextReceiveMin()
        {
            if (!PlayerPrefs.HasKey(LastTimeKey))
                return 0;
            TimeSpan left = LastTime().AddMinutes(ConfigManager.singleton.MyConfigData.FreeCoinIntervalMin) - DateTime.Now;
            return left.Ticks > 0 ? (int)Math.Ceiling(left.TotalMinutes) : 0;
        }

        private int ClaimsToday()
        {
            if (!PlayerPrefs.HasKey(LastTimeKey) || LastTime().Date != DateTime.Today)
                return 0;
            return PlayerPrefs.GetInt(CountKey);
        }

        private DateTime LastTime()
        {
            return DateTime.ParseExact(PlayerPrefs.GetString(LastTimeKey), TimeFormat, CultureInfo.InvariantCulture);
        }

        private const string LastTimeKey = "FreeCoinLastTime";
        private const string CountKey = "FreeCoinCount";
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
    }
}
