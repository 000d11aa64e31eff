/*
 * Tests how the game starts. GameFixture.Title(cold: true) boots to the title and reads the
 * settings file; the tests then use the title menu's quit and load entries, and run the built
 * program separately and drive it with the xdotool command. Key and XDoTool run xdotool as a child
 * process and return its output, so the last test needs xdotool and an X display. The settings
 * file is written and deleted in the shared save folder, so it is removed at the end to keep later
 * tests from reading it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Maison;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Maison.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartReadsAndAppliesTheSettingsAndShowsTheMenu()
        {
            var game = GameFixture.Game;
            string settings = Path.Combine(GameFixture.SaveDir, Setting.ContainerName, Setting.PropertyDataName);
            // The settings XML holds three values, written to the PropertyDataName file under
            // ContainerName, which a cold Title reads.
            File.WriteAllText(settings, "<PropertyData><BGMVolume>0.3</BGMVolume><SEVolume>0.6</SEVolume><ScreenType>1</ScreenType></PropertyData>");
            var menu = GameFixture.Title(cold: true);
            Assert.Equal(5, menu.MenuEntries.Count);
            Assert.True(Maison.MyStorageControl.storageFlag);
            Assert.Equal(0.3f, Maison.MyProperty.BGMVolume);
            Assert.Equal(0.6f, Maison.MyProperty.SEVolume);
            // ScreenType 1 selects ScreenSetting[1], whose width becomes the back buffer width.
            Assert.Equal(Setting.ScreenSetting[1].Width, Maison.graphics.PreferredBackBufferWidth);
            Assert.Equal(BGMType.Title, Maison.Sound.Playing);

            // A settings file cut short leaves the settings as they were.
            File.WriteAllText(settings, "<PropertyData><BGMVol");
            // The truncated file fails to read, so the 0.3 from the earlier read is kept.
            menu = GameFixture.Title(cold: true);
            Assert.Equal(5, menu.MenuEntries.Count);
            Assert.Equal(0.3f, Maison.MyProperty.BGMVolume);
            File.Delete(settings);
        }

        [Fact]
        public void QuitAsksAndCancelReturnsToTheMenu()
        {
            var menu = GameFixture.Title();
            // Entry 4 is quit, and choosing it opens a message box.
            menu.MenuEntries[4].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(20);
            Assert.IsType<MessageBoxScreen>(GameFixture.Top);
            // Escape on the box cancels, and the menu is on top and active again.
            GameFixture.Press(Keys.Escape);
            Assert.Same(menu, GameFixture.Top);
            Assert.True(menu.IsActive);

            // Escape on the menu itself asks the same question.
            GameFixture.Press(Keys.Escape);
            Assert.IsType<MessageBoxScreen>(GameFixture.Top);
            GameFixture.Press(Keys.Escape);
            Assert.Same(menu, GameFixture.Top);
        }

        [Fact]
        public void LoadOnTheTitleListsEmptySlotsAndCancelReturns()
        {
            // Removes every file starting with S, the save files, so every slot reads as empty.
            foreach (string file in Directory.GetFiles(Path.Combine(GameFixture.SaveDir, Setting.ContainerName), "S*"))
                File.Delete(file);
            var menu = GameFixture.Title();
            menu.MenuEntries[1].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(20);
            var slots = Assert.IsType<SaveLoadMenuScreen>(GameFixture.Top);
            // Of the ContainerNum + 2 entries, the first ContainerNum + 1 are slots and all show
            // the empty pattern.
            Assert.Equal(Setting.ContainerNum + 2, slots.MenuEntries.Count);
            Assert.All(slots.MenuEntries.Take(Setting.ContainerNum + 1), e => Assert.Equal("----/--/-- --:--:--", e.Text));
            GameFixture.Press(Keys.Escape);
            GameFixture.Frames(40);
            Assert.Same(menu, GameFixture.Top);
        }

        /// <summary>
        /// The program itself, started as a player starts it: Escape asks to quit and Enter ends it.
        /// </summary>
        [Fact]
        public void ProgramEndsWhenTheQuitQuestionIsAccepted()
        {
            // Runs Maison.dll from the test output folder with dotnet. MAISON_SAVE_DIR points its
            // saves to a subfolder apart from the fixture's own, and ALSOFT_DRIVERS set to null
            // gives OpenAL Soft a null output, so no sound device is needed.
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Maison.dll"));
            start.Environment["MAISON_SAVE_DIR"] = Path.Combine(GameFixture.SaveDir, "program");
            start.Environment["ALSOFT_DRIVERS"] = "null";
            using var program = Process.Start(start);
            try
            {
                string window = "";
                // Polls every half second, up to 60 times or 30 seconds, until xdotool finds a
                // window of the process; the first line of its output is the window id.
                for (int i = 0; i < 60 && window == ""; i++)
                {
                    Thread.Sleep(500);
                    window = XDoTool("search --pid " + program.Id).Split('\n')[0].Trim();
                }
                Assert.NotEqual("", window);
                // Four seconds for the title to be ready before keys are sent.
                Thread.Sleep(4000);
                Key(window, "Escape");
                Thread.Sleep(1000);
                // Escape only asks, so the program is still running.
                Assert.False(program.HasExited);
                Key(window, "Return");
                // Return accepts, and the process must end within 15 seconds with exit code 0.
                Assert.True(program.WaitForExit(15000));
                Assert.Equal(0, program.ExitCode);
            }
            finally
            {
                // Kills the process if an assertion failed while it was running.
                if (!program.HasExited)
                    program.Kill();
            }
        }

        /// <summary>
        /// Focuses the window, then holds the key down for 150 ms between keydown and keyup, so the
        /// press spans game updates.
        /// </summary>
        private static void Key(string window, string key)
        {
            XDoTool("windowfocus " + window);
            XDoTool("keydown " + key);
            Thread.Sleep(150);
            XDoTool("keyup " + key);
        }

        private static string XDoTool(string args)
        {
            // Standard output is read to the end before waiting, so a full pipe cannot stall the
            // child, and that output is returned.
            using var p = Process.Start(new ProcessStartInfo("xdotool", args) { RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }
}
