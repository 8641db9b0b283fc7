/*
 * Runs the start screen shown before a match. Each time it is shown, it fills in the player's
 * name, best kill and score, coin total and the lock state of the second level, and decides
 * whether the reward-ad coin buttons appear. The chosen level is a one-based index that the arrows
 * move, clamped to the list size and mirrored on a scroll bar; starting play turns it into a scene
 * value, loads that scene and then either enters the tutorial or switches the state machine to
 * battle. The free-coin button follows the free-coin manager's state; during a countdown a
 * coroutine lowers a shared seconds field once per second, and FixedUpdate shows it as hours and
 * minutes.
 */
using System.Collections;
using Client.Item;
using Client.Game.LogicMoudle.PeripheralSystem.FreeCoin;
using Client.Game.LogicMoudle.ReplayKit;
using Common;
using Client.Data;
using Client.Data.User;
using Config;
using Client.Scene;
using Client.GameMain;
using UnityEngine;
using UnityEngine.SceneManagement;
using norroliaClient.Audio;
using norroliaClient.Platform;
using LitJson;
using System;

namespace Client.UI
{
    public class DlgGameStart : UICommon.DlgBase<DlgGameStart, DlgGameStartBehaviour>
    {
        /// <summary>
        /// One-based index of the selected level; it is kept between 1 and m_maxLevelCount by the
        /// CurrentLevelChoose setter.
        /// </summary>
        private uint m_currentLevelChoose = 1;

        /// <summary>
        /// Amount the level scroll bar moves per arrow press, worked out in Init from the number of
        /// levels.
        /// </summary>
        private float m_levelProcess;
        private uint m_maxLevelCount;

        /// <summary>
        /// Handle of the running countdown coroutine, kept so a new countdown can stop the old one
        /// before starting.
        /// </summary>
        private IEnumerator m_currentFreeCoinProcess;

        /// <summary>
        /// Seconds left until the next free-coin claim. TimePass lowers it and FixedUpdate reads it
        /// to draw the timer label.
        /// </summary>
        private int m_countDownFreeCoinTime;

        public override string fileName
        {
            get { return "DlgGameStart"; }
        }

        public uint CurrentLevelChoose
        {
            get { return m_currentLevelChoose; }
            // Clamps instead of wrapping: a decrement from 1 gives 0 on the uint, which is stored
            // as 1, and an increment past the last level stays on the last level.
            set
            {
                if (value > m_maxLevelCount) m_currentLevelChoose = m_maxLevelCount;
                else if (value < 1) m_currentLevelChoose = 1;
                else m_currentLevelChoose = value;
            }
        }
        public override uint Type
        {
            get { return 1; }
        }

        public override void Init()
        {
            // The level count comes from the items in the level list, so it sets both the clamp
            // limit and the scroll step.
            m_maxLevelCount = (uint)uiBehaviour.m_List_Level.Count;

            // The scroll bar runs from 0 to 1, so with N levels each step is 1/(N-1); for example,
            // 3 levels give 0.5 per press. A single level uses 1 so that nothing is divided by
            // zero.
            if (m_maxLevelCount == 1)
                m_levelProcess = 1;
            else
                m_levelProcess = 1.0f / (m_maxLevelCount - 1);
        }

        public override void Reset()
        {
        }

        protected override void OnShow()
        {
            base.OnShow();

            // Hides the replay dialog and stops any recording that is still running, so the home
            // screen does not keep capturing after a match.
            DlgReplayKit.singleton.SetVisible(false);
            if (ReplayKitManager.singleton.IsRecording)
                ReplayKitManager.singleton.StopAndDelayShowRecord();

            string name = UserDataCenter.singleton.BaseData.name;

            // Keeps whatever the input field already shows when no name has been saved.
            if (!string.IsNullOrEmpty(name))
                uiBehaviour.m_Input_Name.SetText(name);

            uiBehaviour.m_Sprite_LockTips.SetVisible(false);

            uiBehaviour.m_Label_BestKill.SetText(LanguageManager.singleton.GetLabelById(73));
            uiBehaviour.m_Label_BestScore.SetText(LanguageManager.singleton.GetLabelById(72));

            PluginToolWrapper.singleton.ToggleUMEvent("ComeHome");
            PluginToolWrapper.singleton.ToggleUMEventInFirst("f_ComeHome", "f_ComeHome");

            // Also hides the logo every time, whatever the argument.
            SetInputNameWindowVisible(true);
            uiBehaviour.m_Label_BestKillValue.SetText(UserDataCenter.singleton.BattleData.maxKill.ToString());
            uiBehaviour.m_Label_BestScoreValue.SetText(UserDataCenter.singleton.BattleData.topScore.ToString());

            // The order below is independent: level lock state, one-time country lookup, coin
            // label, then the two reward-ad buttons.
            SetLevelStatus();
            RequestNationalName();

            RefreshCoins();
            RefreshAddCoinState();

            RefreshFreeCoinState();
        }

        /// <summary>
        /// When the reward ad is not ready, it requests a load and hides the button; a later call
        /// shows the button once the ad has loaded.
        /// </summary>
        public void RefreshAddCoinState()
        {
            if (PluginToolWrapper.singleton.HeyzapSDK_IsRewardVideoAdReady() == true)
            {
                uiBehaviour.m_Button_AddCoin.SetVisible(true);
            }
            else
            {
                PluginToolWrapper.singleton.HeyzapSDK_LoadRewardVideoAd();
                uiBehaviour.m_Button_AddCoin.SetVisible(false);
            }
        }

        /// <summary>
        /// Does the same ad check as RefreshAddCoinState, and when the ad is ready it also sets the
        /// labels and the claim state of the free-coin button.
        /// </summary>
        public void RefreshFreeCoinState()
        {
            if (PluginToolWrapper.singleton.HeyzapSDK_IsRewardVideoAdReady() == true)
            {
                uiBehaviour.m_Button_FreeCoin.SetVisible(true);

                InitFreeCoinButtonLabel();
                RefreshFreeCoinButton();
            }
            else
            {
                PluginToolWrapper.singleton.HeyzapSDK_LoadRewardVideoAd();
                uiBehaviour.m_Button_FreeCoin.SetVisible(false);
            }
        }

        /// <summary>
        /// Only switches visibility; labels and the claim state stay as they are.
        /// </summary>
        public void RefreshFreeCoinButtonVisible()
        {
            if (PluginToolWrapper.singleton.HeyzapSDK_IsRewardVideoAdReady() == true)
            {
                uiBehaviour.m_Button_FreeCoin.SetVisible(true);
            }
            else
            {
                PluginToolWrapper.singleton.HeyzapSDK_LoadRewardVideoAd();
                uiBehaviour.m_Button_FreeCoin.SetVisible(false);
            }
        }

        /// <summary>
        /// Item index 1 is the second level, which unlocks after 50 total kills stored in player
        /// preferences. For example, 32 kills show 18 remaining, the lock and tip sprites, and a
        /// grey level icon; at 50 or more, all of these are hidden and the icon turns white.
        /// </summary>
        private void SetLevelStatus()
        {
            UICommon.IXUIObject eliteLevel = uiBehaviour.m_List_Level.GetItemByIndex(1);

            UICommon.IXUILabel labelKill = eliteLevel.GetUIObject("Label_KillTip") as UICommon.IXUILabel;
            labelKill.SetText(LanguageManager.singleton.GetLabelById(54));
            UICommon.IXUISprite levelLock = eliteLevel.GetUIObject("Sprite_lock") as UICommon.IXUISprite;
            UICommon.IXUISprite levelUnlock = eliteLevel.GetUIObject("Sprite_HighPlay") as UICommon.IXUISprite;
            UICommon.IXUILabel killnum = eliteLevel.GetUIObject("Label_KillNum") as UICommon.IXUILabel;

            UICommon.IXUISprite msgSprite = eliteLevel.GetUIObject("Sprite_Tip") as UICommon.IXUISprite;

            if (PlayerPrefs.GetInt("killtotal") >= 50)
            {
                killnum.SetVisible(false);
                labelKill.SetVisible(false);
                levelLock.SetVisible(false);
                msgSprite.SetVisible(false);
                levelUnlock.Color = Color.white;
            }
            else
            {
                labelKill.SetText(LanguageManager.singleton.GetLabelById(54));
                killnum.SetVisible(true);
                killnum.SetText((50 - PlayerPrefs.GetInt("killtotal")).ToString());
                levelLock.SetVisible(true);
                msgSprite.SetVisible(true);
                levelUnlock.Color = Color.grey;
            }
        }

        public override void RegisterEvent()
        {
            uiBehaviour.m_Button_RandomName.RegisterClickEventHandler(OnButton_RandomNameClick);
            uiBehaviour.m_Button_StartPlay.RegisterClickEventHandler(OnButtonStartPlay);
            uiBehaviour.m_Button_LeftSwitch.RegisterClickEventHandler(OnSwitchLevelButtonClick);
            uiBehaviour.m_Button_RightSwitch.RegisterClickEventHandler(OnSwitchLevelButtonClick);
            uiBehaviour.m_Button_GoShop.RegisterClickEventHandler(OnButtonGoShop);
            uiBehaviour.m_Button_AddCoin.RegisterClickEventHandler(OnAddCoinButtonClicked);
            uiBehaviour.m_Button_fankui.RegisterClickEventHandler(OnButtonFankuiClick);
            uiBehaviour.m_Button_fblike.RegisterClickEventHandler(OnButtonFBLikeClick);

            // Sets the starting arrow state: on level 1 only the right arrow shows, on any other
            // level only the left one.
            if (CurrentLevelChoose == 1)
            {
                uiBehaviour.m_Button_LeftSwitch.SetVisible(false);
                uiBehaviour.m_Button_RightSwitch.SetVisible(true);
            }
            else
            {
                uiBehaviour.m_Button_LeftSwitch.SetVisible(true);
                uiBehaviour.m_Button_RightSwitch.SetVisible(false);
            }

            // The free-coin handler is registered last, after the arrow visibility is set.
            uiBehaviour.m_Button_FreeCoin.RegisterClickEventHandler(OnButtonFreeCoinClick);
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            // The text is only rebuilt while the timer label is shown, which happens only in the
            // countdown state.
            if (uiBehaviour.m_Label_FreeCoinTime.IsVisible())
            {
                // Seconds are split into hours and minutes and leftover seconds are dropped; for
                // example, 3725 seconds show as "01:02".
                TimeSpan tempTime = new TimeSpan(0, 0, m_countDownFreeCoinTime);
                string displaytext_minutes;
                string displaytext_hour;

                if (tempTime.Minutes < 10)
                    displaytext_minutes = "0" + Convert.ToString(tempTime.Minutes);
                else
                    displaytext_minutes = Convert.ToString(tempTime.Minutes);

                if (tempTime.Hours < 10)
                    displaytext_hour = "0" + Convert.ToString(tempTime.Hours);
                else
                    displaytext_hour = Convert.ToString(tempTime.Hours);

                // Under one minute left, for example 45 seconds, both parts read "00". The button
                // state is then checked again instead of writing the label, and this repeats on
                // each fixed step until the manager reports a different state.
                if (displaytext_minutes == "00" && displaytext_hour == "00")
                {
                    RefreshFreeCoinButton();

                    return;
                }

                uiBehaviour.m_Label_FreeCoinTime.SetText(displaytext_hour + ":" + displaytext_minutes);
            }
        }

        public bool OnSwitchLevelButtonClick(UICommon.IXUIObject uiObject)
        {
            // Both arrow buttons share this handler, and the button's GameObject name tells left
            // from right.
            bool isleftclick = uiObject.CachedGameObject.name == "Button_LeftSwitch";

            if (isleftclick == true)
            {
                CurrentLevelChoose--;

                // The scroll bar moves by one step even when the setter has clamped the level.
                uiBehaviour.m_Scroll_Bar_Level.value -= m_levelProcess;
            }
            else
            {
                CurrentLevelChoose++;

                uiBehaviour.m_Scroll_Bar_Level.value += m_levelProcess;
            }

            // Uses the same visibility rule as RegisterEvent, so arrows are refreshed after every
            // move.
            if (CurrentLevelChoose == 1)
            {
                uiBehaviour.m_Button_LeftSwitch.SetVisible(false);
                uiBehaviour.m_Button_RightSwitch.SetVisible(true);
            }
            else
            {
                uiBehaviour.m_Button_LeftSwitch.SetVisible(true);
                uiBehaviour.m_Button_RightSwitch.SetVisible(false);
            }

            return true;
        }



        bool OnAddCoinButtonClicked(UICommon.IXUIObject uiObject)
        {
            // Opens the ad tips dialog and also shows the free-coin button, whatever the ad state
            // is.
            UICommon.DlgBase<DlgADTips, DlgADTipsBehaviour>.singleton.SetVisible(true);
            uiBehaviour.m_Button_FreeCoin.SetVisible(true);

            return true;
        }

        bool OnButtonGoShop(UICommon.IXUIObject uiObject)
        {
            // Opens the store dialog and hides this screen.
            UICommon.DlgBase<DlgStore, DlgStoreBehaviour>.singleton.SetVisible(true);
            this.SetVisible(false);
            return true;
        }

        private bool OnButtonStartPlay(UICommon.IXUIObject uiObject)
        {
            // Level 2 stays locked under 50 total kills. Pressing play then shows the lock
            // message, plays the lock sprite animation and does not load a scene.
            if (CurrentLevelChoose == 2 && PlayerPrefs.GetInt("killtotal") < 50)
            {
                uiBehaviour.m_Label_Locked.SetText(LanguageManager.singleton.GetLabelById(74));
                GameObject.Find("Sprite_lock").GetComponent<Animation>().Play();
                // The close timer is started only while the tip is hidden, so repeated taps do not
                // stack several two-second timers.
                if (uiBehaviour.m_Sprite_LockTips.IsVisible() == false)
                {
                    GameBehaviour.Instance.StartCoroutine(CloseTip());
                    uiBehaviour.m_Sprite_LockTips.SetVisible(true);
                    uiBehaviour.m_Label_Locked.SetVisible(true);
                }
                return true;
            }
            else
            {
                PluginToolWrapper.singleton.ToggleUMEventInFirst("event_firstPlayClick", "event_firstPlayClick");
                LoadBattleScene();

                return true;
            }
        }

        /// <summary>
        /// Hides the lock tip and message two seconds after they appear.
        /// </summary>
        IEnumerator CloseTip()
        {
            yield return new WaitForSeconds(2f);

            uiBehaviour.m_Sprite_LockTips.SetVisible(false);
            uiBehaviour.m_Label_Locked.SetVisible(false);
        }

        private bool OnButton_RandomNameClick(UICommon.IXUIObject uiObject)
        {
            // Writes a random name into the name label; StartPlayGame reads this label later.
            uiBehaviour.m_Label_UserName.SetText(NameConfigMgr.singleton.GetRandomName());
            return true;
        }

        bool OnButtonAppraiseClick(UICommon.IXUIObject uiObject)
        {
            // Opens a rating or store page chosen by the runtime platform, with a fallback page on
            // any other platform.
            if (Application.platform == RuntimePlatform.Android)
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.eltavex.rps");
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
                Application.OpenURL("http://www.apple.com/cn/itunes/charts/");
            else
                Application.OpenURL("https://www.baidu.com/");
            return true;
        }

        bool OnButtonFankuiClick(UICommon.IXUIObject uiObject)
        {
            // Opens an external feedback form in the system browser.
            Application.OpenURL("https://forms.example/feedback");

            return true;
        }

        bool OnButtonFBLikeClick(UICommon.IXUIObject uiObject)
        {
            // Opens the game's social page in the system browser.
            Application.OpenURL("https://www.facebook.com/ExampleGamePage");

            return true;
        }

        /// <summary>
        /// Claims the free coins right away; the button is enabled only in the CanReceive state.
        /// </summary>
        bool OnButtonFreeCoinClick(UICommon.IXUIObject uiObject)
        {
            GetADreward();
            return true;
        }

        /// <summary>
        /// Waits the given number of seconds, then refreshes the free-coin button once.
        /// </summary>
        IEnumerator DelayRefreshFreeCoinButton(float delaytime)
        {
            yield return new WaitForSeconds(delaytime);

            RefreshFreeCoinButton();

            yield break;
        }

        void GetADreward()
        {
            // The claim is recorded before the button refreshes, so the refresh sees the new
            // state. The coins are saved with the claim, and the coin label is then written
            // directly from the updated total.
            FreeCoinManager.singleton.RecordReceive();

            RefreshFreeCoinButton();
            UserDataCenter.singleton.BaseData.coin += ConfigManager.singleton.MyConfigData.CountdownFreeCoin;
            UserDataCenter.singleton.Save();
            uiBehaviour.m_Label_Coin.SetText(UserDataCenter.singleton.BaseData.coin.ToString());
        }

        /// <summary>
        /// Stopping the previous coroutine first means only one countdown lowers the shared field.
        /// The manager gives minutes, so 5 minutes start the countdown at 300 seconds.
        /// </summary>
        void LaunchFreeCoinTimeProgress()
        {
            if (m_currentFreeCoinProcess != null)
                GameBehaviour.Instance.StopCoroutine(m_currentFreeCoinProcess);

            m_countDownFreeCoinTime = FreeCoinManager.singleton.GetNextReceiveMin() * 60;
            m_currentFreeCoinProcess = TimePass();

            GameBehaviour.Instance.StartCoroutine(m_currentFreeCoinProcess);
        }

        /// <summary>
        /// Lowers the remaining seconds once per real second and ends at zero; the display is left
        /// to FixedUpdate.
        /// </summary>
        IEnumerator TimePass()
        {
            while (m_countDownFreeCoinTime > 0)
            {
                yield return new WaitForSeconds(1.0f);
                m_countDownFreeCoinTime--;
            }

            yield break;
        }

        private void RequestNationalName()
        {
            // Runs only when no country has been stored yet and the network is reachable, so the
            // lookup happens once per install unless it fails.
            if (!PlayerPrefs.HasKey("nation") && Application.internetReachability != NetworkReachability.NotReachable)
                GameBehaviour.Instance.StartCoroutine(IGetNationData());
        }

        private IEnumerator IGetNationData()
        {
            // Asks a public IP lookup service for the device's location.
            var www = new WWW(@"http://int.dpool.sina.com.cn/iplookup/iplookup.php?format=js");

            yield return www;
            if (www.error == null)
            {
                string text = www.text;
                // The reply is treated as a script assignment: the text after the last "=" and
                // before the last ";" is parsed as JSON, and its "country" field is saved under
                // the "nation" key. A failed request stores nothing, so the next show tries again.
                int beginIndex = text.LastIndexOf("=") + 1;
                int endIndex = text.LastIndexOf(";");
                string json = text.Substring(beginIndex, endIndex - beginIndex);
                JsonData jd = JsonMapper.ToObject(json);
                PlayerPrefs.SetString("nation", (string)jd["country"]);
            }
        }

        public void RefreshCoins()
        {
            uiBehaviour.m_Label_Coin.SetText(UserDataCenter.singleton.BaseData.coin.ToString());
        }

        /// <summary>
        /// Waits delayTime, then counts the coin label up from current to target. If current is
        /// already at or above target, the label is not touched.
        /// </summary>
        public IEnumerator DelayRefreshCoins(float delayTime, int current, int target)
        {
            yield return new WaitForSeconds(delayTime);

            // Counts up in steps of 10 every 0.05 s and stops at the target. For example, 95 goes
            // to 100 when the target is 100.
            while (current < target)
            {
                current = Math.Min(current + 10, target);

                uiBehaviour.m_Label_Coin.SetText(current.ToString());

                yield return new WaitForSeconds(0.05f);
            }
            yield break;
        }

        void SetInputNameWindowVisible(bool visible)
        {
            uiBehaviour.m_Sprite_logo.SetVisible(false);
            uiBehaviour.m_Button_RandomName.SetVisible(visible);
            uiBehaviour.m_Input_Name.SetVisible(visible);
            uiBehaviour.m_Button_StartPlay.SetVisible(visible);
        }

        void LoadBattleScene()
        {
            // The one-based level number is cast straight to the scene enum, so level 1 loads the
            // scene whose enum value is 1.
            GameSceneManager.singleton.LoadScene((EnumScene)m_currentLevelChoose, LoadSceneMode.Single);
            // Items are set up right after the scene load is requested and before play starts.
            ItemManager.singleton.Init();
            StartPlayGame();
        }

        private bool StartPlayGame()
        {
            AudioManager.singleton.Play("but_play");

            string name = uiBehaviour.m_Label_UserName.GetText();
            // An empty name or the placeholder "NickName" is replaced by a random name shown in
            // the input field. Only a name the player typed is written to the saved base data.
            if (string.IsNullOrEmpty(name) || "NickName".Equals(name))
            {
                name = NameConfigMgr.singleton.GetRandomName();
                uiBehaviour.m_Input_Name.SetText(name);
            }
            else
                UserDataCenter.singleton.BaseData.name = name;

            // On the tutorial path, a scene-loaded handler is registered and the loading dialog
            // shown. The tutorial then opens when the scene load completes, and the battle state
            // is not entered here.
            if (!UserDataCenter.singleton.BaseData.isTutorialFinish)
            {
                PluginToolWrapper.singleton.ToggleUMEvent("event_tutorial");
                GameSceneManager.singleton.RegisterSceneLoadedEvent(SceneLoadedEvent);

                DlgLoading.singleton.SetVisible(true);
                SetVisible(false);
                return true;
            }

            GameStateMachine.GetInstance().ChangeState(EnumStateType.GameStateBattle);
            return true;
        }

        /// <summary>
        /// Fills the free-coin labels with localized text; it is called only when the ad is ready.
        /// </summary>
        void InitFreeCoinButtonLabel()
        {
            uiBehaviour.m_Label_CanReceive.SetText(LanguageManager.singleton.GetLabelById(111));
            uiBehaviour.m_Label_NextInFreeCoin.SetText(LanguageManager.singleton.GetLabelById(110));
            uiBehaviour.m_Label_Tomorrow.SetText(LanguageManager.singleton.GetLabelById(112));
        }

        void RefreshFreeCoinButton()
        {
            switch (FreeCoinManager.singleton.GetState())
            {
                case FreeCoinState.CanReceive:
                    // The button is enabled only while a claim can be received; the shown sprites
                    // and labels tell the states apart. Unknown states leave the UI untouched.
                    uiBehaviour.m_Button_FreeCoin.SetEnable(true);
                    uiBehaviour.m_Sprite_NoReceive.SetVisible(false);
                    uiBehaviour.m_Label_CanReceive.SetVisible(true);
                    uiBehaviour.m_Sprite_CanReceive.SetVisible(true);
                    uiBehaviour.m_Label_NextInFreeCoin.SetVisible(false);
                    uiBehaviour.m_Label_FreeCoinTime.SetVisible(false);
                    break;

                case FreeCoinState.InCountdown:
                    uiBehaviour.m_Button_FreeCoin.SetEnable(false);
                    uiBehaviour.m_Sprite_NoReceive.SetVisible(true);
                    uiBehaviour.m_Label_CanReceive.SetVisible(false);
                    uiBehaviour.m_Sprite_CanReceive.SetVisible(false);
                    uiBehaviour.m_Label_NextInFreeCoin.SetVisible(true);
                    uiBehaviour.m_Label_FreeCoinTime.SetVisible(true);

                    // Starts or restarts the countdown coroutine from the manager's current
                    // remaining time.
                    LaunchFreeCoinTimeProgress();
                    break;

                // Shows the tomorrow label and hides the timer, so FixedUpdate stops updating the
                // countdown text.
                case FreeCoinState.NextReceiveIsTomorrow:
                    uiBehaviour.m_Button_FreeCoin.SetEnable(false);
                    uiBehaviour.m_Label_Tomorrow.SetVisible(true);
                    uiBehaviour.m_Sprite_NoReceive.SetVisible(true);
                    uiBehaviour.m_Label_CanReceive.SetVisible(false);
                    uiBehaviour.m_Sprite_CanReceive.SetVisible(false);
                    uiBehaviour.m_Label_NextInFreeCoin.SetVisible(true);
                    uiBehaviour.m_Label_FreeCoinTime.SetVisible(false);
                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// Swaps the loading dialog for the tutorial and unregisters itself, so it runs only for
        /// the first scene load after it was registered.
        /// </summary>
        void SceneLoadedEvent(int level)
        {
            DlgLoading.singleton.SetVisible(false);
            DlgTutorial.singleton.SetVisible(true);

            GameSceneManager.singleton.UnRegisterSceneLoadedEvent(SceneLoadedEvent);
        }
    }
}
