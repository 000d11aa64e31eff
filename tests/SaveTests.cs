/*
 * Runs save and load end to end against the files under GameFixture.SaveDir. The slot list saves
 * the live game data, the title's load entry reads it back, and the end of a day writes an
 * autosave slot at index ContainerNum. After saving, each test changes MyGameData, so a load that
 * shows the saved values proves the data came from the file. MyStorageControl holds the slot
 * dates, the thumbnails and the storageFlag that the checks read.
 */
using System;
using System.IO;
using System.Linq;
using Maison;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Maison.Tests
{
    public class SaveTests
    {
        /// <summary>
        /// Save from the ruler's room as MaouRoomScreen opens it, then load the slot back from the
        /// title: the game resumes as it was saved, and the slot shows its date and thumbnail.
        /// </summary>
        [Fact]
        public void SavedGameLoadsBackWithItsDateAndThumbnail()
        {
            var play = GameFixture.NewGame();
            var mansion = Maison.MyGameData.mansion;
            // Values unlike a new game's, including an agent with serial 99 living in room 2, give
            // the load something to prove.
            mansion.money = 4321;
            mansion.day = 7;
            mansion.rooms[2].yatin = 0.75f;
            mansion.rooms[2].families.Add(99);
            Maison.MyGameData.agents.Add(new MonsterAgent { State = new AgentState { serial = 99, personalName = "Piyo", roomNum = 2 } });
            Maison.MyGameData.maouData.EventFlag[5] = 2;
            // IsCapture is cleared and ShouldCapture set so the coming frames take a capture; the
            // check after 30 frames shows one was taken, so the save has a thumbnail.
            GameFixture.Screens.IsCapture = false;
            GameFixture.Screens.ShouldCapture = true;
            GameFixture.Screens.AddScreen(new BackgroundScreen(), PlayerIndex.One);
            GameFixture.Screens.AddScreen(new SaveLoadMenuScreen(Language.Sel_save), PlayerIndex.One);
            GameFixture.Frames(30);
            Assert.True(GameFixture.Screens.IsCapture);
            var slots = Assert.IsType<SaveLoadMenuScreen>(GameFixture.Top);
            // SelectedEntry is set to the same slot whose entry is invoked, so the list and the
            // entry agree on slot 1.
            slots.SelectedEntry = 1;
            slots.MenuEntries[1].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(30);
            // Exactly one message box follows the save, and the slot text changes from the empty
            // pattern to a date.
            Assert.Single(GameFixture.Screens.GetScreens().OfType<MessageBoxScreen>());
            Assert.NotEqual("----/--/-- --:--:--", slots.MenuEntries[1].Text);
            // A fileDate[1] within the last minute shows the file was just written.
            Assert.True(Maison.MyStorageControl.fileDate[1] > DateTime.Now.AddMinutes(-1));
            var shot = Maison.MyStorageControl.GetScreenShot(1, GameFixture.Screens.GraphicsDevice);
            // The thumbnail width is ScreenWidth times 0.4414, truncated to int; a width of 1280
            // gives 564.992, which becomes 564.
            Assert.Equal((int)(Setting.ScreenWidth * 0.4414), shot.Width);

            // These are changed after saving, so the later load must restore them.
            mansion.money = 1;
            mansion.rooms[2].families.Clear();
            // A file named as a slot-2 save from S02_, the current ticks and SaveDataName, holding
            // text that does not parse.
            string bad = Path.Combine(GameFixture.SaveDir, Setting.ContainerName, "S02_" + DateTime.Now.Ticks + Setting.SaveDataName);
            File.WriteAllText(bad, "not a save");
            var menu = GameFixture.Title();
            menu.MenuEntries[1].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(20);
            var load = Assert.IsType<SaveLoadMenuScreen>(GameFixture.Top);
            // Choosing slot 0 leaves the list on top, and so does the unreadable slot 2 below.
            load.SelectedEntry = 0;
            load.MenuEntries[0].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(5);
            Assert.Same(load, GameFixture.Top);
            // A slot that does not read does nothing either.
            load.SelectedEntry = 2;
            load.MenuEntries[2].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(5);
            Assert.Same(load, GameFixture.Top);
            // storageFlag stays set after the failed reads.
            Assert.True(Maison.MyStorageControl.storageFlag);
            // The bad file is removed before slot 1 loads, so it does not get in the way of the
            // rest of the test or later tests.
            File.Delete(bad);
            load.SelectedEntry = 1;
            load.MenuEntries[1].OnSelectEntry(PlayerIndex.One);
            // Up to 200 single frames, stopping as soon as the play screen is on top, instead of a
            // fixed count.
            for (int i = 0; i < 200 && !(GameFixture.Top is GameplayScreen); i++)
                GameFixture.Frames(1);
            Assert.IsType<GameplayScreen>(GameFixture.Top);
            // mansion is read again because the load may have put a new Mansion into MyGameData.
            mansion = Maison.MyGameData.mansion;
            Assert.Equal(4321, mansion.money);
            Assert.Equal(7, mansion.day);
            Assert.Equal(0.75f, mansion.rooms[2].yatin);
            Assert.Equal(new[] { 99 }, mansion.rooms[2].families);
            Assert.Equal(2, Maison.MyGameData.maouData.EventFlag[5]);
            // The agent comes back with its name and type, found both by serial lookup and in the
            // agents list.
            Assert.Equal("Piyo", AgentControl.getStateFromSerial(99).personalName);
            Assert.IsType<MonsterAgent>(Maison.MyGameData.agents.Single(a => a.State.serial == 99));
        }

        /// <summary>
        /// With the storage gone when a slot is chosen, the save box closes and the list chooses
        /// storage again.
        /// </summary>
        [Fact]
        public void SaveWithTheStorageGoneClosesItsBoxAndTheListChoosesStorageAgain()
        {
            GameFixture.NewGame();
            GameFixture.Screens.AddScreen(new SaveLoadMenuScreen(Language.Sel_save), PlayerIndex.One);
            GameFixture.Frames(30);
            var slots = Assert.IsType<SaveLoadMenuScreen>(GameFixture.Top);
            // Deleting the whole save directory after the list opens makes the chosen slot's save
            // fail.
            Directory.Delete(GameFixture.SaveDir, true);
            slots.MenuEntries[0].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(60);
            // The list stays on top with no message box left, storageFlag is set, and there are
            // ContainerNum + 1 entries, one fewer than the title's load list in StartTests.
            Assert.Same(slots, GameFixture.Top);
            Assert.Empty(GameFixture.Screens.GetScreens().OfType<MessageBoxScreen>());
            Assert.True(Maison.MyStorageControl.storageFlag);
            Assert.Equal(Setting.ContainerNum + 1, slots.MenuEntries.Count);
        }

        [Fact]
        public void DayEndWritesTheAutosaveSlotThatTheLoadListShows()
        {
            var play = GameFixture.NewGame();
            var mansion = Maison.MyGameData.mansion;
            // The new day's rent is in the autosave.
            Room room = GameFixture.TenantRoom(play);
            // The tenant's room gets plenty of money, so the new day's yatin is paid and not owed.
            room.money = 10000;
            mansion.money = 777;
            // TimeHour * 24 - now reaches exactly the end of the day, and the +1 crosses it.
            GameFixture.Advance(play, Setting.TimeHour * 24 - mansion.now + 1);
            int paid = mansion.money;
            Assert.True(paid > 777);
            // Money is zeroed so that only the load can bring back paid.
            mansion.money = 0;
            var menu = GameFixture.Title();
            menu.MenuEntries[1].OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(20);
            var load = Assert.IsType<SaveLoadMenuScreen>(GameFixture.Top);
            // The autosave slot sits at index ContainerNum, after the numbered slots, and its text
            // ends with Sel_autosave.
            Assert.True(Maison.MyStorageControl.fileDate[Setting.ContainerNum] > DateTime.Now.AddMinutes(-1));
            Assert.EndsWith(Language.Sel_autosave, load.MenuEntries[Setting.ContainerNum].Text);
            // LoadGameData is called directly instead of through the list entry.
            Maison.MyStorageControl.LoadGameData(Setting.ContainerNum);
            Assert.Equal(paid, Maison.MyGameData.mansion.money);
        }
    }
}
