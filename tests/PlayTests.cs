/*
 * Drives whole play sessions through GameFixture. NewGame builds a fresh game on the play screen,
 * Advance moves its clock by a number of time units, Press and Click feed input, Frames runs
 * update cycles, and Top reads the topmost screen. Each test writes shared state into the static
 * Maison.MyGameData and Maison.TempData before it acts, so what a test sees is what NewGame leaves
 * plus what the test writes. The checks cover the clock, the quit question, building the next
 * floor, weather rates and the ending.
 */
using System.IO;
using System.Linq;
using Maison;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Maison.Tests
{
    public class PlayTests
    {
        [Fact]
        public void NewGameStartsPlayOnAFreshMansionWithTheClockRunning()
        {
            // Money is changed before NewGame so the checks below show that NewGame replaced the
            // value instead of keeping one left by an earlier test.
            Maison.MyGameData.mansion.money = 12;
            var play = GameFixture.NewGame();
            var mansion = Maison.MyGameData.mansion;
            Assert.Equal(0, mansion.mansionType);
            Assert.Equal(Setting.StartMoney, mansion.money);
            Assert.Equal(Setting.StartMoney, Maison.TempData.viewMoney);
            double now = mansion.now;
            int day = mansion.day;
            long played = Maison.MyGameData.maouData.PlayTime;
            GameFixture.Advance(play, Setting.TimeHour);
            // Either now grew, or it wrapped past the end of the day into the next one, and both
            // count as the clock running.
            Assert.True(mansion.now > now || mansion.day > day);
            // PlayTime grows by exactly the amount passed to Advance, so it counts in the same
            // units.
            Assert.Equal(played + (long)Setting.TimeHour, Maison.MyGameData.maouData.PlayTime);
            // day was read before both advances, so the 25 hours in all must cross exactly one day
            // boundary.
            GameFixture.Advance(play, Setting.TimeHour * 24);
            Assert.Equal(day + 1, mansion.day);
        }

        [Fact]
        public void CancelInPlayAsksAndAcceptReturnsToTheTitle()
        {
            GameFixture.NewGame();
            // The settings file is deleted first, so finding it again after the return to the
            // title shows that the way back writes it.
            string file = Path.Combine(GameFixture.SaveDir, Setting.ContainerName, Setting.PropertyDataName);
            File.Delete(file);
            // Escape in play does not leave at once; it pushes a question box.
            GameFixture.Press(Keys.Escape);
            Assert.IsType<MessageBoxScreen>(GameFixture.Top);
            GameFixture.Press(Keys.Enter);
            // Sixty frames let the screen transitions finish before the top screen is read.
            GameFixture.Frames(60);
            var menu = Assert.IsType<MainMenuScreen>(GameFixture.Top);
            // Five entries matches the title menu that StartTests checks.
            Assert.Equal(5, menu.MenuEntries.Count);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void ExpansionFromTheRulersRoomBuildsTheNextFloor()
        {
            var play = GameFixture.NewGame();
            var mansion = Maison.MyGameData.mansion;
            // These flags are set before any key is pressed, so the three Enter presses below meet
            // no help page.
            Maison.MyGameData.maouData.BossKilled[0] = true;
            Maison.MyGameData.maouData.TutorialScreenFlag[4] = true;
            Maison.TempData.mouseUse = 0;
            // Money is 100 above the first expansion's cost, so exactly 100 must remain after
            // paying.
            mansion.money = Setting.ZoutikuMoney[0] + 100;
            // The first Enter opens the ruler's room, and the next two choose the expansion and
            // confirm it, which returns to play.
            GameFixture.Press(Keys.Enter);
            Assert.IsType<MaouRoomScreen>(GameFixture.Top);
            GameFixture.Press(Keys.Enter);
            GameFixture.Press(Keys.Enter);
            GameFixture.Frames(30);
            Assert.Same(play, GameFixture.Top);
            Assert.Equal(100, mansion.money);
            // One short step starts the Kouji state with five sagyoin.
            GameFixture.Advance(play, 16);
            Assert.Equal(KoujiState.Kouji, Maison.TempData.koujiState);
            Assert.Equal(5, Maison.TempData.sagyoin.Count);
            // Twenty steps of 1000 finish the work: the state goes back to None, mansionType goes
            // from 0 to 1 and sagyoin empties.
            for (int i = 0; i < 20; i++)
                GameFixture.Advance(play, 1000);
            Assert.Equal(KoujiState.None, Maison.TempData.koujiState);
            Assert.Equal(1, mansion.mansionType);
            Assert.Empty(Maison.TempData.sagyoin);
        }

        [Fact]
        public void WeatherChangesByTheRatesUnlessLocked()
        {
            var play = GameFixture.NewGame();
            var mansion = Maison.MyGameData.mansion;
            // With KumoriRate and AmeRate at 1 and HareRate at 0, the changes after unlocking must
            // land on Ame.
            Maison.TempData.KumoriRate = 1;
            Maison.TempData.AmeRate = 1;
            Maison.TempData.HareRate = 0;
            mansion.weather = Weather.Hare;
            // While weatherLock is set, two hours at these rates still leave Hare.
            mansion.weatherLock = true;
            GameFixture.Advance(play, Setting.TimeHour * 2);
            Assert.Equal(Weather.Hare, mansion.weather);
            mansion.weatherLock = false;
            GameFixture.Advance(play, Setting.TimeHour);
            GameFixture.Advance(play, Setting.TimeHour);
            Assert.Equal(Weather.Ame, mansion.weather);
            // A thousand steps of 16 let kumori climb past 0.8 while it rains.
            for (int i = 0; i < 1000; i++)
                GameFixture.Advance(play, 16);
            Assert.True(mansion.kumori > 0.8f);
            // One direct call to TempData.Update with kumori this high must fill the rains list.
            Maison.TempData.Update(ref mansion.money);
            Assert.NotEmpty(Maison.TempData.rains);
        }

        [Fact]
        public void BeatingTheLastBossStartsTheEndingAndHeroesStopComing()
        {
            var play = GameFixture.NewGame();
            // Marking only the top floor's boss, index MaxFloor - 1, as killed is enough: one step
            // sets Ending and logs Ending_Start.
            Maison.MyGameData.maouData.BossKilled[Setting.MaxFloor - 1] = true;
            GameFixture.Advance(play, 16);
            Assert.Equal(MansionState.Ending, Maison.MyGameData.mansion.mansionState);
            Assert.Contains(Maison.MyGameData.eventDatas, e => e.msg == Language.Ending_Start);
            // After three days of hourly steps, enemys is empty and the log holds Ending_Last.
            for (int i = 0; i < 24 * 3; i++)
                GameFixture.Advance(play, Setting.TimeHour);
            Assert.Empty(Maison.TempData.enemys);
            Assert.Contains(Maison.MyGameData.eventLog, e => e.msg == Language.Ending_Last);
        }
    }
}
