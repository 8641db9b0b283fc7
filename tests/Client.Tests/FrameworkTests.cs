/*
 * Checks the dialog and button plumbing and the fight rule on their own, with little or no battle
 * set up. Dialogs load only when first shown and are dropped by UnLoad.
 */
using Client.Player;
using Client.UI;
using Client.UI.UICommon;
using UILib.Export;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void DialogLoadsOnFirstShowOnlyAndUnLoadForgetsIt()
        {
            ClientWorld.Start();
            // Hiding a dialog that was never shown must not load it.
            DlgRevive.singleton.SetVisible(false);
            Assert.False(DlgRevive.singleton.Prepared);
            Assert.Null(GameObject.Find("DlgRevive"));

            DlgRevive.singleton.SetVisible(true);
            DlgReviveBehaviour first = DlgRevive.singleton.uiBehaviour;
            DlgRevive.singleton.SetVisible(false);
            Assert.False(DlgRevive.singleton.IsVisible());
            DlgRevive.singleton.SetVisible(true);
            // The same behaviour after hiding and showing again means a second show reuses the
            // loaded dialog.
            Assert.Same(first, DlgRevive.singleton.uiBehaviour);

            DlgRevive.singleton.UnLoad();
            Assert.False(DlgRevive.singleton.Prepared);
            Assert.Null(GameObject.Find("DlgRevive"));
        }

        [Fact]
        public void DisabledButtonIgnoresClicksAndPresses()
        {
            ClientWorld.Start();
            XUIButton button = new GameObject("Button").AddComponent<XUIButton>();
            int calls = 0;
            // Both handlers bump one counter. While disabled neither may run; enabled, each runs
            // once, giving 2.
            button.RegisterClickEventHandler(o => ++calls > 0);
            button.RegisterPressDownEventHandler(o => ++calls > 0);
            button.SetEnable(false);
            button.OnClick();
            button.OnPress(true);
            Assert.Equal(0, calls);
            button.SetEnable(true);
            button.OnClick();
            button.OnPress(true);
            Assert.Equal(2, calls);
        }

        [Theory]
        [InlineData(PlayerForm.Stone, PlayerForm.Clipper, 1)]
        [InlineData(PlayerForm.Clipper, PlayerForm.Cloth, 1)]
        [InlineData(PlayerForm.Cloth, PlayerForm.Stone, 1)]
        [InlineData(PlayerForm.Clipper, PlayerForm.Stone, -1)]
        [InlineData(PlayerForm.Stone, PlayerForm.Cloth, -1)]
        [InlineData(PlayerForm.Cloth, PlayerForm.Cloth, 0)]
        public void FightResultFollowsStoneClipperCloth(PlayerForm mine, PlayerForm theirs, int sign)
        {
            PlayerBase me = new PlayerBase(1, mine, true);
            // Only the sign is compared. It is positive when mine beats theirs (Stone over
            // Clipper, Clipper over Cloth, Cloth over Stone), negative the other way round, and 0
            // for the same form.
            Assert.Equal(sign, System.Math.Sign(me.GetFightResult(new PlayerBase(2, theirs, false))));
        }
    }
}
