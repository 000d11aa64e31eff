using System;
using System.IO;
using System.Linq;
using Maison;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Maison.Tests
{
    /// <summary>
    /// J3 options, J4 credits and J18 tutorials, from the title and from the ruler's room.
    /// </summary>
    public class OptionsTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "maison-opt-" + Guid.NewGuid().ToString("N"));
        private readonly global::Maison.Maison game;
        private readonly ScreenManager sm;

        public OptionsTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MAISON_SAVE_DIR", dir);
            global::Maison.Maison.MyProperty = new PropertyData();
            game = new global::Maison.Maison();
            sm = game.Components.OfType<ScreenManager>().Single();
            // The title picks storage and reads the settings in its first frames.
            Frames(5);
        }

        public void Dispose()
        {
            game.Dispose();
            Directory.Delete(dir, true);
        }

        private void Frames(int n)
        {
            for (int i = 0; i < n; i++) game.RunOneFrame();
        }

        private T Top<T>() where T : GameScreen
        {
            return (T)sm.GetScreens().Last();
        }

        private static PropertyData Prop { get { return global::Maison.Maison.MyProperty; } }

        /// <summary>
        /// One key press, as the ScreenManager's input sees it.
        /// </summary>
        private static InputState Press(Keys key)
        {
            InputState input = new InputState();
            input.CurrentKeyboardStates[0] = new KeyboardState(key);
            return input;
        }

        /// <summary>
        /// Starts a game and opens the ruler's room, its cursor moved down to the given row.
        /// </summary>
        private MaouRoomScreen OpenMaouRoom(int row)
        {
            global::Maison.Maison.MyGameData.ClearData();
            MaouRoomScreen room = new MaouRoomScreen();
            sm.AddScreen(room, PlayerIndex.One);
            Frames(2);
            for (int i = 0; i < row; i++)
            {
                room.HandleInput(Press(Keys.Down));
                Frames(1);
                room.HandleInput(new InputState());
            }
            room.HandleInput(Press(Keys.Enter));
            return room;
        }

        [Fact]
        public void J3_OptionsFromTitleTakeEffectAndAreThereAfterRestart()
        {
            MainMenuScreen menu = Top<MainMenuScreen>();
            Assert.Equal(5, menu.MenuEntries.Count);
            menu.MenuEntries[2].OnSelectEntry(PlayerIndex.One);
            OptionsMenuScreen options = Top<OptionsMenuScreen>();
            // Free will is not offered before it is earned: seven settings and back.
            Assert.Equal(8, options.MenuEntries.Count);
            Frames(2);

            options.MenuEntries[0].OnSelectEntry(PlayerIndex.One);
            options.MenuEntries[3].OnSelectEntry(PlayerIndex.One);
            options.MenuEntries[3].OnSelectEntry(PlayerIndex.One);
            options.MenuEntries[3].OnSelectEntry(PlayerIndex.One);
            options.MenuEntries[4].OnSelectEntry(PlayerIndex.One);
            options.MenuEntries[6].OnSelectEntry(PlayerIndex.One);
            Assert.False(Prop.StopAtEnemy);
            // 0.8 goes up to 1 and wraps to 0.
            Assert.Equal(0.1f, Prop.BGMVolume);
            Assert.Equal(0.1f, Prop.SEVolume);
            Assert.Equal(0, Prop.ScreenType);
            Frames(2);
            Assert.Equal(Setting.ScreenSetting[0].Width, game.GraphicsDevice.PresentationParameters.BackBufferWidth);
            Assert.Contains(Language.Opt_screenType[0], options.MenuEntries[6].Text);

            options.MenuEntries[7].OnSelectEntry(PlayerIndex.One);
            Frames(40);
            Assert.DoesNotContain(options, sm.GetScreens());
            Assert.True(menu.IsActive);

            // As after a restart: fresh defaults, then the saved file.
            global::Maison.Maison.MyProperty = new PropertyData();
            global::Maison.Maison.MyStorageControl.LoadPropertyData();
            Assert.False(Prop.StopAtEnemy);
            Assert.True(Prop.StopAtAllEvent);
            Assert.Equal(0.1f, Prop.BGMVolume);
            Assert.Equal(0.1f, Prop.SEVolume);
            Assert.Equal(0, Prop.ScreenType);

            // Once earned, free will is offered before back.
            Prop.FreeWillCanSelect = true;
            menu.MenuEntries[2].OnSelectEntry(PlayerIndex.One);
            options = Top<OptionsMenuScreen>();
            Assert.Equal(9, options.MenuEntries.Count);
            options.MenuEntries[7].OnSelectEntry(PlayerIndex.One);
            Assert.True(Prop.FreeWill);
        }

        [Fact]
        public void J3_OptionsFromMaouRoomAreWritten()
        {
            MaouRoomScreen room = OpenMaouRoom(5);
            OptionsMenuScreen options = Top<OptionsMenuScreen>();
            Frames(2);
            options.MenuEntries[5].OnSelectEntry(PlayerIndex.One);
            Assert.True(Prop.FullScreen);
            Assert.True(global::Maison.Maison.graphicsDeviceManager.IsFullScreen);
            options.MenuEntries[5].OnSelectEntry(PlayerIndex.One);
            Assert.False(global::Maison.Maison.graphicsDeviceManager.IsFullScreen);
            options.MenuEntries[1].OnSelectEntry(PlayerIndex.One);
            options.MenuEntries[options.MenuEntries.Count - 1].OnSelectEntry(PlayerIndex.One);
            Frames(40);
            Assert.True(room.IsActive);

            global::Maison.Maison.MyProperty = new PropertyData();
            global::Maison.Maison.MyStorageControl.LoadPropertyData();
            Assert.False(Prop.StopAtAllEvent);
        }

        [Fact]
        public void J4_CreditsShowAndCancelReturns()
        {
            MainMenuScreen menu = Top<MainMenuScreen>();
            menu.MenuEntries[3].OnSelectEntry(PlayerIndex.One);
            CreditMenuScreen credit = Top<CreditMenuScreen>();
            Assert.False(string.IsNullOrEmpty(Language.CreditMes));
            Frames(40);
            Assert.True(credit.IsActive);
            Assert.False(menu.IsActive);
            credit.HandleInput(Press(Keys.Escape));
            Frames(40);
            Assert.DoesNotContain(credit, sm.GetScreens());
            Assert.True(menu.IsActive);
        }

        [Fact]
        public void J18_WaitingPageIsShownOnceAndTutorialsOffStopMore()
        {
            global::Maison.Maison.MyGameData.ClearData();
            MaouData maou = global::Maison.Maison.MyGameData.maouData;
            maou.AddTutorialScreen(4);
            Assert.Equal(4, maou.tutorialScreen);
            TutorialScreen page = new TutorialScreen();
            Assert.Equal(-1, maou.tutorialScreen);
            sm.AddScreen(page, PlayerIndex.One);
            Frames(3);
            // The page alone, with back; cancel closes it.
            Assert.Single(page.MenuEntries);
            page.MenuEntries[0].OnSelectEntry(PlayerIndex.One);
            Frames(40);
            Assert.DoesNotContain(page, sm.GetScreens());
            maou.AddTutorialScreen(4);
            Assert.Equal(-1, maou.tutorialScreen);

            Top<MainMenuScreen>().MenuEntries[2].OnSelectEntry(PlayerIndex.One);
            OptionsMenuScreen options = Top<OptionsMenuScreen>();
            options.MenuEntries[2].OnSelectEntry(PlayerIndex.One);
            Assert.False(Prop.TutorialPlay);
            maou.AddTutorialScreen(5);
            Assert.Equal(-1, maou.tutorialScreen);
            int events = global::Maison.Maison.MyGameData.eventDatas.Count;
            maou.AddTutorial(new int[] { 33, 13 });
            Assert.Equal(events, global::Maison.Maison.MyGameData.eventDatas.Count);
            Assert.False(maou.TutorialFlag[33]);
        }

        [Fact]
        public void J18_HelpFromMaouRoomListsPages()
        {
            MaouRoomScreen room = OpenMaouRoom(6);
            TutorialScreen help = Top<TutorialScreen>();
            Assert.Equal(Language.TutorialMenuMes.Length + 1, help.MenuEntries.Count);
            Frames(2);
            help.MenuEntries[1].OnSelectEntry(PlayerIndex.One);
            Assert.Single(help.MenuEntries);
            Frames(2);
            // Back from a page goes to the list on its title, and back again closes.
            help.HandleInput(Press(Keys.Escape));
            Assert.Equal(Language.TutorialMenuMes.Length + 1, help.MenuEntries.Count);
            Assert.Equal(1, help.SelectedEntry);
            help.MenuEntries[help.MenuEntries.Count - 1].OnSelectEntry(PlayerIndex.One);
            Frames(40);
            Assert.DoesNotContain(help, sm.GetScreens());
            Assert.True(room.IsActive);
        }
    }
}
