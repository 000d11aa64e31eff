using System;
using Maison;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Maison.Tests
{
    /// <summary>
    /// Options, credits and help, from the title and from the ruler's room.
    /// </summary>
    public class OptionsTests : IDisposable
    {
        public OptionsTests()
        {
            Maison.MyProperty = new PropertyData();
        }

        /// <summary>
        /// The other tests start from the default settings, saved as well as in use.
        /// </summary>
        public void Dispose()
        {
            Maison.MyProperty = new PropertyData();
            Maison.MyStorageControl.SavePropertyData();
        }

        /// <summary>
        /// A new game, its ruler's room, and the cursor moved down to the row and chosen.
        /// </summary>
        private static MaouRoomScreen RulersRoomRow(int row)
        {
            GameFixture.NewGame();
            Maison.MyGameData.maouData.TutorialScreenFlag[4] = true;
            // The keys steer: a real key press puts the mouse out of use in InputState.
            Maison.TempData.mouseUse = 0;
            GameFixture.Press(Keys.Enter);
            var room = Assert.IsType<MaouRoomScreen>(GameFixture.Top);
            for (int i = 0; i < row; i++)
                GameFixture.Press(Keys.Down);
            GameFixture.Press(Keys.Enter);
            return room;
        }

        [Fact]
        public void OptionsFromTheTitleTakeEffectAndAreBackAfterARestart()
        {
            var menu = GameFixture.Title();
            menu.MenuEntries[2].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(20);
            var options = Assert.IsType<OptionsMenuScreen>(GameFixture.Top);
            // Free will is not offered before it is earned: seven settings and back.
            Assert.Equal(8, options.MenuEntries.Count);

            options.MenuEntries[0].OnSelectEntry(PlayerIndex.One);
            for (int i = 0; i < 4; i++)
                options.MenuEntries[3].OnSelectEntry(PlayerIndex.One);
            options.MenuEntries[4].OnSelectEntry(PlayerIndex.One);
            options.MenuEntries[6].OnSelectEntry(PlayerIndex.One);
            // Volumes wrap from 1 to 0; the screen mode wraps past MaxScreenMode.
            Assert.Equal(0.1f, Maison.MyProperty.BGMVolume);
            Assert.Equal(0f, Maison.MyProperty.SEVolume);
            Assert.Equal(0, Maison.MyProperty.ScreenType);
            Assert.Equal(Language.Opt_screenMode + " : " + Language.Opt_screenType[0], options.MenuEntries[6].Text);
            Assert.Equal(Language.Opt_stopAtEnemy + " : " + Language.Opt_Off, options.MenuEntries[0].Text);
            GameFixture.Frames(2);
            Assert.Equal(Setting.ScreenSetting[0].Width, Maison.graphics.GraphicsDevice.PresentationParameters.BackBufferWidth);

            GameFixture.Press(Keys.Escape);
            GameFixture.Frames(40);
            Assert.Same(menu, GameFixture.Top);

            // A restart starts from the defaults and reads the saved file.
            Maison.MyProperty = new PropertyData();
            GameFixture.Title(cold: true);
            Assert.False(Maison.MyProperty.StopAtEnemy);
            Assert.True(Maison.MyProperty.StopAtAllEvent);
            Assert.Equal(0.1f, Maison.MyProperty.BGMVolume);
            Assert.Equal(0f, Maison.MyProperty.SEVolume);
            Assert.Equal(0, Maison.MyProperty.ScreenType);

            // Once earned, free will is offered before back.
            Maison.MyProperty.FreeWillCanSelect = true;
            ((MainMenuScreen)GameFixture.Top).MenuEntries[2].OnSelectEntry(PlayerIndex.One);
            options = Assert.IsType<OptionsMenuScreen>(GameFixture.Top);
            Assert.Equal(9, options.MenuEntries.Count);
            options.MenuEntries[7].OnSelectEntry(PlayerIndex.One);
            Assert.True(Maison.MyProperty.FreeWill);
        }

        [Fact]
        public void OptionsFromTheRulersRoomAreWrittenAndTheRoomComesBack()
        {
            var room = RulersRoomRow(5);
            var options = Assert.IsType<OptionsMenuScreen>(GameFixture.Top);
            options.MenuEntries[5].OnSelectEntry(PlayerIndex.One);
            Assert.True(Maison.graphicsDeviceManager.IsFullScreen);
            options.MenuEntries[5].OnSelectEntry(PlayerIndex.One);
            Assert.False(Maison.graphicsDeviceManager.IsFullScreen);
            options.MenuEntries[0].OnSelectEntry(PlayerIndex.One);
            options.MenuEntries[options.MenuEntries.Count - 1].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(60);
            Assert.Same(room, GameFixture.Top);
            Assert.True(room.IsActive);

            Maison.MyProperty = new PropertyData();
            Maison.MyStorageControl.LoadPropertyData();
            Assert.False(Maison.MyProperty.StopAtEnemy);
        }

        [Fact]
        public void CreditsShowAndCancelReturns()
        {
            var menu = GameFixture.Title();
            menu.MenuEntries[3].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(40);
            var credit = Assert.IsType<CreditMenuScreen>(GameFixture.Top);
            Assert.True(credit.IsActive);
            Assert.False(menu.IsActive);
            GameFixture.Press(Keys.Escape);
            GameFixture.Frames(40);
            Assert.Same(menu, GameFixture.Top);
            Assert.True(menu.IsActive);
        }

        [Fact]
        public void AWaitingPageShowsOnceAndTutorialsOffStopMore()
        {
            var play = GameFixture.NewGame();
            MaouData maou = Maison.MyGameData.maouData;
            maou.AddTutorialScreen(5);
            GameFixture.Frames(20);
            // Play opens the page; it shows alone with back and clears the wait.
            var page = Assert.IsType<TutorialScreen>(GameFixture.Top);
            Assert.Equal(-1, maou.tutorialScreen);
            Assert.Single(page.MenuEntries);
            GameFixture.Press(Keys.Escape);
            GameFixture.Frames(40);
            Assert.Same(play, GameFixture.Top);
            maou.AddTutorialScreen(5);
            Assert.Equal(-1, maou.tutorialScreen);

            GameFixture.Title().MenuEntries[2].OnSelectEntry(PlayerIndex.One);
            var options = Assert.IsType<OptionsMenuScreen>(GameFixture.Top);
            options.MenuEntries[2].OnSelectEntry(PlayerIndex.One);
            Assert.False(Maison.MyProperty.TutorialPlay);
            maou.AddTutorialScreen(6);
            Assert.Equal(-1, maou.tutorialScreen);
            int events = Maison.MyGameData.eventDatas.Count;
            maou.AddTutorial(new int[] { 33, 13 });
            Assert.Equal(events, Maison.MyGameData.eventDatas.Count);
        }

        [Fact]
        public void HelpInTheRulersRoomListsThePagesAndShowsTheOneChosen()
        {
            // Help works with tutorials off too; on, the room would first hold its own page.
            Maison.MyProperty.TutorialPlay = false;
            var room = RulersRoomRow(6);
            var help = Assert.IsType<TutorialScreen>(GameFixture.Top);
            Assert.Equal(Language.TutorialMenuMes.Length + 1, help.MenuEntries.Count);
            help.MenuEntries[1].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(2);
            Assert.Single(help.MenuEntries);
            // Back from a page goes to the list on its title, and back again closes.
            GameFixture.Press(Keys.Escape);
            Assert.Equal(Language.TutorialMenuMes.Length + 1, help.MenuEntries.Count);
            Assert.Equal(1, help.SelectedEntry);
            GameFixture.Press(Keys.Escape);
            GameFixture.Frames(60);
            Assert.Same(room, GameFixture.Top);
        }
    }
}
