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
    /// .ci/run starts. Saves go to a fresh folder, which starts with the settings file that a
    /// player left: screen mode 1 and lower volumes.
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
                    Directory.CreateDirectory(Path.Combine(SaveDir, Setting.ContainerName));
                    File.WriteAllText(Path.Combine(SaveDir, Setting.ContainerName, Setting.PropertyDataName),
                        "<PropertyData><BGMVolume>0.3</BGMVolume><SEVolume>0.6</SEVolume><ScreenType>1</ScreenType><TutorialPlay>true</TutorialPlay></PropertyData>");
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
        /// Back to the title menu from wherever a test left the game.
        /// </summary>
        public static MainMenuScreen Title()
        {
            foreach (GameScreen screen in Screens.GetScreens())
                Screens.RemoveScreen(screen);
            Screens.AddScreen(new BackgroundScreen(), PlayerIndex.One);
            Screens.AddScreen(new MainMenuScreen(true), PlayerIndex.One);
            Frames(30);
            return (MainMenuScreen)Top;
        }
    }
}
