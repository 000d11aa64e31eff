using System;
using System.IO;
using System.Linq;
using Maison;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Maison.Tests
{
    /// <summary>
    /// One game for all tests, run frame by frame in this process under the X display that
    /// .ci/run starts. Saves go to a fresh folder.
    /// </summary>
    static class GameFixture
    {
        public static readonly string SaveDir = Path.Combine(Path.GetTempPath(), "maison-tests-" + Environment.ProcessId);
        private static global::Maison.Maison game;

        public static global::Maison.Maison Game
        {
            get
            {
                if (game == null)
                {
                    Environment.SetEnvironmentVariable("MAISON_SAVE_DIR", SaveDir);
                    AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(SaveDir, true);
                    game = new global::Maison.Maison();
                    Frames(30);
                }
                return game;
            }
        }

        public static ScreenManager Screens
        {
            get { return Game.Components.OfType<ScreenManager>().First(); }
        }

        public static GameScreen Top
        {
            get { return Screens.GetScreens().Last(); }
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Game.RunOneFrame();
        }

        /// <summary>
        /// Gives the top screen a new press of the key, as ScreenManager hands it input, and lets
        /// the screens run a few frames.
        /// </summary>
        public static void Press(Keys key)
        {
            InputState input = new InputState();
            for (int i = 0; i < InputState.MaxInputs; i++)
                input.CurrentKeyboardStates[i] = new KeyboardState(key);
            Top.HandleInput(input);
            Frames(20);
        }

        /// <summary>
        /// Points the mouse at (x, y) of the 1280x720 view, lets the screens see it, gives the top
        /// screen a new left click there, and gives the keyboard back the control.
        /// </summary>
        public static void Click(int x, int y)
        {
            Setting.SetMousePosition(x, y);
            Maison.TempData.mouseUse = Setting.MouseUseDelay;
            Frames(5);
            InputState input = new InputState();
            input.CurrentMouseState = new MouseState(x, y, 0, ButtonState.Pressed, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
            Top.HandleInput(input);
            Frames(20);
            Maison.TempData.mouseUse = 0;
        }

        /// <summary>
        /// Runs one update of the screen with ms of elapsed game time.
        /// </summary>
        public static void Advance(GameScreen screen, double ms)
        {
            screen.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(ms)), false, false);
        }

        /// <summary>
        /// A new game from the title's Start entry, run until play is on top.
        /// </summary>
        public static GameplayScreen NewGame()
        {
            MainMenuScreen menu = Title();
            Maison.MyProperty.StopAtAllEvent = false;
            menu.MenuEntries[0].OnSelectEntry(PlayerIndex.One);
            for (int i = 0; i < 200 && !(Top is GameplayScreen); i++)
                Frames(1);
            Frames(20);
            return (GameplayScreen)Top;
        }

        /// <summary>
        /// Room 0 of the play given the first item of each type, run until a tenant moved in by
        /// itself.
        /// </summary>
        public static Room TenantRoom(GameplayScreen play)
        {
            Setting.rand = new Random(1);
            Room room = Maison.MyGameData.mansion.rooms[0];
            for (int i = 0; i < Setting.FurnitureChoiceNum; i++)
                room.furnitures[i]++;
            room.calkKati();
            for (int i = 0; i < 48 * 8 && room.families.Count == 0; i++)
                Advance(play, Setting.TimeHour / 8);
            Xunit.Assert.NotEmpty(room.families);
            return room;
        }

        /// <summary>
        /// Back to the title menu from wherever a test left the game; a cold one chooses storage
        /// and reads the settings as at the program's start.
        /// </summary>
        public static MainMenuScreen Title(bool cold = false)
        {
            foreach (GameScreen screen in Screens.GetScreens())
                Screens.RemoveScreen(screen);
            Screens.AddScreen(new BackgroundScreen(), PlayerIndex.One);
            Screens.AddScreen(new MainMenuScreen(!cold), PlayerIndex.One);
            Frames(30);
            return (MainMenuScreen)Top;
        }
    }
}
