/*
 * Checks the room screen and the ruler's room by driving them with keys and clicks through
 * GameFixture and reading the game data they change. OpenTenantRoom gives a room with a tenant,
 * with its RoomScreen on top. The first test follows one cursor path through yatin, selling,
 * buying back, a refused purchase and an eviction, so each step depends on where the one before
 * left the cursor, and it ends with the same actions done by mouse. The second test walks the
 * ruler's room menu row by row.
 */
using System;
using System.Linq;
using Maison;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Maison.Tests
{
    public class RoomTests
    {
        /// <summary>
        /// GameFixture.TenantRoom with its room screen open from the play screen's cursor.
        /// </summary>
        static RoomScreen OpenTenantRoom(out Room room)
        {
            room = GameFixture.TenantRoom(GameFixture.NewGame());
            // The flag for tutorial page 5 is set before the screen opens, so the screen found on
            // top is the RoomScreen itself.
            Maison.MyGameData.maouData.TutorialScreenFlag[5] = true;
            Maison.TempData.mouseUse = 0;
            GameFixture.Screens.AddScreen(new RoomScreen(0), PlayerIndex.One);
            // Twenty frames let the screen finish opening before Top is read.
            GameFixture.Frames(20);
            return Assert.IsType<RoomScreen>(GameFixture.Top);
        }

        [Fact]
        public void RoomScreenSetsRentSellsAndBuysFurnitureAndEvicts()
        {
            var screen = OpenTenantRoom(out Room room);
            float yatin = room.yatin;
            // E raises yatin by 0.01, and the 4-digit precision absorbs float rounding.
            GameFixture.Press(Keys.E);
            Assert.Equal(yatin + 0.01f, room.yatin, 4);

            // Down from the tenant to slot 0, which holds item 101: choosing it again sells it.
            var mansion = Maison.MyGameData.mansion;
            // nedan is item 101's price, found through furnitureDict; a sale pays half of it by
            // integer division, so a nedan of 301 would pay 150.
            int money = mansion.money, nedan = Language.furniture[Maison.TempData.furnitureDict[101]].Nedan;
            float kati = room.kati;
            GameFixture.Press(Keys.Down);
            GameFixture.Press(Keys.Enter);
            GameFixture.Press(Keys.Enter);
            // After the sale the slot holds 100, a multiple of 100, which TenantTests treats as no
            // item.
            Assert.Equal(100, room.furnitures[0]);
            Assert.Equal(money + nedan / 2, mansion.money);
            Assert.True(room.kati < kati);

            // The list stays open on the item sold; choosing it again buys it back.
            int bought = Maison.MyGameData.maouData.KaguBuyNum;
            // Enter on the same entry buys 101 back at full nedan and adds one to KaguBuyNum.
            GameFixture.Press(Keys.Enter);
            Assert.Equal(101, room.furnitures[0]);
            Assert.Equal(money + nedan / 2 - nedan, mansion.money);
            Assert.Equal(bought + 1, Maison.MyGameData.maouData.KaguBuyNum);

            // Too little money buys nothing.
            GameFixture.Press(Keys.Enter);
            // Enter reopened the list and Right moves to another piece; with money at 0 the
            // purchase is refused and the slot keeps 101.
            GameFixture.Press(Keys.Right);
            mansion.money = 0;
            GameFixture.Press(Keys.Enter);
            Assert.Equal(101, room.furnitures[0]);
            Assert.Equal(0, mansion.money);

            // Escape closes the list, Up puts the cursor back on the tenant, and Enter there asks
            // before evicting.
            GameFixture.Press(Keys.Escape);
            GameFixture.Press(Keys.Up);
            int serial = room.families[0];
            GameFixture.Press(Keys.Enter);
            Assert.IsType<MessageBoxScreen>(GameFixture.Top);
            GameFixture.Press(Keys.Enter);
            Assert.Same(screen, GameFixture.Top);
            Assert.DoesNotContain(serial, room.families);
            // Accepting removes the tenant's serial from families and counts one MonsterSentNum,
            // while the room screen stays on top.
            Assert.Equal(1, Maison.MyGameData.maouData.MonsterSentNum);

            // With the mouse alone: the next-room arrow, rent +, then slot 0 and the list's first piece.
            Room next = mansion.rooms[1];
            float nextYatin = next.yatin;
            yatin = room.yatin;
            mansion.money = nedan;
            // The click at 335,94 moves to rooms[1], so the click that follows raises that room's
            // yatin by 0.05, five times the key step, and leaves the first room's yatin alone.
            GameFixture.Click(335, 94);
            GameFixture.Click(WindowDrawPos.inRoomYatinBarRect.Right + 18, WindowDrawPos.inRoomYatinBarRect.Y + 8);
            Assert.Equal(nextYatin + 0.05f, next.yatin, 4);
            Assert.Equal(yatin, room.yatin);
            // Slot 0, then the list's first piece, item 101, is bought with money set to exactly
            // nedan, which leaves 0.
            GameFixture.Click(278, 430);
            GameFixture.Click(634, 240);
            Assert.Equal(101, next.furnitures[0]);
            Assert.Equal(0, mansion.money);
        }

        [Fact]
        public void RulersRoomShowsTheBookAndRecordsAndOpensSaveAndLoad()
        {
            // With TutorialPlay set, the first visit shows a help page, which the test checks and
            // then closes.
            Maison.MyProperty.TutorialPlay = true;
            GameFixture.NewGame();
            // The click only moves the play screen's cursor, so the play screen stays on top, and
            // the Enter that follows enters the room.
            GameFixture.Click(640, 200);
            Assert.IsType<GameplayScreen>(GameFixture.Top);
            // The first visit shows its help page over the room.
            GameFixture.Press(Keys.Enter);
            Assert.IsType<TutorialScreen>(GameFixture.Top);
            GameFixture.Press(Keys.Escape);
            GameFixture.Frames(20);
            var room = Assert.IsType<MaouRoomScreen>(GameFixture.Top);
            // Rows 1 and 2 show their content inside MaouRoomScreen without pushing a screen, so
            // Top stays the room, and Escape closes each.
            foreach (var row in new[] { 1, 2 })
            {
                GameFixture.Press(Keys.Down);
                GameFixture.Press(Keys.Enter);
                GameFixture.Frames(5);
                Assert.Same(room, GameFixture.Top);
                GameFixture.Press(Keys.Escape);
            }
            // Row 3 opens the slot list titled Sel_save. Escape and 40 frames bring the room back,
            // and row 4 then opens the list titled Sel_load.
            GameFixture.Press(Keys.Down);
            GameFixture.Press(Keys.Enter);
            var save = Assert.IsType<SaveLoadMenuScreen>(GameFixture.Top);
            Assert.Equal(Language.Sel_save, save.MenuTitle);
            GameFixture.Press(Keys.Escape);
            GameFixture.Frames(40);
            Assert.Same(room, GameFixture.Top);
            GameFixture.Press(Keys.Down);
            GameFixture.Press(Keys.Enter);
            Assert.Equal(Language.Sel_load, Assert.IsType<SaveLoadMenuScreen>(GameFixture.Top).MenuTitle);

            // A click on Options (row 5) or Help (row 6) opens it.
            foreach (var row in new[] { 5, 6 })
            {
                GameFixture.Press(Keys.Escape);
                GameFixture.Frames(40);
                Assert.Same(room, GameFixture.Top);
                // Each row is maouRoomSelHeight below the one before, so row r is clicked at
                // maouRoomSelPos.Y plus the height times r + 1, 5 pixels in from the left. Row 5,
                // for example, is 6 heights down. The Escape before it closes what the last row
                // opened.
                GameFixture.Click((int)WindowDrawPos.maouRoomSelPos.X + 5, (int)(WindowDrawPos.maouRoomSelPos.Y + WindowDrawPos.maouRoomSelHeight * (row + 1)));
                Assert.IsType(row == 5 ? typeof(OptionsMenuScreen) : typeof(TutorialScreen), GameFixture.Top);
            }
        }
    }
}
