using Common;
using UnityEngine;

namespace norroliaClient.Platform
{
    /// <summary>
    /// The client's calls to the game's Android activity, which hands them to the ad, store and
    /// analytics SDKs.
    /// </summary>
    public class PluginToolWrapper : Singleton<PluginToolWrapper>
    {
        /// <summary>
        /// The user's steps that LogBehaviour reports.
        /// </summary>
        public enum BehaviourValue
        {
            Enum_InGame = 1,
            Enum_Click_Start = 2,
            Enum_Input_Name = 3,
        }

        public void LogBehaviour(int value)
        {
            Activity.Call("LogBehaviour", value);
        }

        public void AppraiseInStore()
        {
            Activity.Call("AppraiseInStore");
        }

        public void ShowRewardedInterstitial()
        {
            Activity.Call("ShowRewardedInterstitial");
        }

        public void ToggleUMEvent(string eventId)
        {
            Activity.Call("ToggleUMEvent", eventId);
        }

        /// <summary>
        /// Sends the event only the first time, remembered under the PlayerPrefs key.
        /// </summary>
        public void ToggleUMEventInFirst(string key, string eventId)
        {
            if (PlayerPrefs.GetInt(key) == 1)
                return;
            PlayerPrefs.SetInt(key, 1);
            ToggleUMEvent(eventId);
        }

        public bool HeyzapSDK_IsRewardVideoAdReady()
        {
            return Activity.Call<bool>("HeyzapSDK_IsRewardVideoAdReady");
        }

        public void HeyzapSDK_LoadRewardVideoAd()
        {
            Activity.Call("HeyzapSDK_LoadRewardVideoAd");
        }

        private AndroidJavaObject Activity
        {
            get
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                return jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }
    }
}
