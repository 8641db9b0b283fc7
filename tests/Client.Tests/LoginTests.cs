/*
 * Runs once per typed name from a fresh client. The login dialog starts with a name filled in, the
 * sound box is clicked, then Play.
 */
using Client.Player;
using Client.UI;
using Client.UI.UICommon;
using Common;
using norroliaClient;
using norroliaClient.Audio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class LoginTests
    {
        [Theory]
        [InlineData("Alice", "Alice")]
        [InlineData("", "It's me")]
        public void PlayTakesTheNameSavesItAndEntersTheBattle(string typed, string expected)
        {
            ClientWorld.Start();
            Assert.True(DlgLogin.singleton.IsVisible());
            Assert.NotEqual("", ClientWorld.Widget<IXUIInput>("DlgLogin/Input_Name").GetText());

            // An empty name falls back to "It's me", and the chosen name is stored in the role, in
            // UserOptions and in the UserId pref.
            ClientWorld.Widget<IXUIInput>("DlgLogin/Input_Name").SetText(typed);
            ClientWorld.Click("DlgLogin/Anchor_TopRight/Checkbox_Sound");
            ClientWorld.Click("DlgLogin/Button_Play");

            // Clicking Checkbox_Sound once is expected to mute the AudioManager.
            Assert.True(Singleton<AudioManager>.singleton.IsMuted);
            Assert.Equal(expected, Singleton<PlayerRole>.singleton.Name);
            Assert.Equal(expected, UserOptions.Singleton.UserId);
            Assert.Equal(expected, PlayerPrefs.GetString("UserId"));
            Assert.False(DlgLogin.singleton.IsVisible());
            Assert.True(DlgMiniMap.singleton.IsVisible());
            Assert.True(DlgKillShow.singleton.IsVisible());
            Assert.NotNull(Singleton<PlayerManager>.singleton.GetPlayer(3));
        }
    }
}
