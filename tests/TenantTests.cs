/*
 * Drives tenants without any screens. NewGame clears the game data and seeds Setting.rand. Furnish
 * puts the first item of each type into room 0. Run advances mansion.now in steps of Step,
 * wrapping days, updating AgentControl and each agent, then adding the agents from addAgents and
 * dropping removed ones. Tenant reads a room's first family member. Tests wait on Run's until
 * check instead of fixed times, and the seed decides how long each stage takes.
 */
using System;
using System.Linq;
using Maison;
using Xunit;

namespace Maison.Tests
{
    /// <summary>
    /// Tenants over game time: a new game as the title menu starts one, the clock moved as the
    /// play screen moves it, AgentControl.Update and every agent's Update each step.
    /// </summary>
    public class TenantTests
    {
        /// <summary>
        /// One Run iteration moves 250 time units; with a TimeHour of 1000, one hour would be four
        /// steps.
        /// </summary>
        const double Step = 250.0;

        static Mansion NewGame(int seed)
        {
            Maison.MyGameData.ClearData();
            Maison.TempData.ClearData();
            // CalkMonsterSpawn runs after the clears, so it works on the fresh TempData.
            Maison.TempData.CalkMonsterSpawn();
            // A fixed seed makes arrivals and choices repeat from run to run.
            Setting.rand = new Random(seed);
            return Maison.MyGameData.mansion;
        }

        /// <summary>
        /// Fills every slot of room 0 that has a type of its own with the first item of the type.
        /// </summary>
        static Room Furnish()
        {
            Room room = Maison.MyGameData.mansion.rooms[0];
            // Adding one turns each slot's base value into the first item of its type, for example
            // 100 into 101.
            for (int i = 0; i < Setting.FurnitureChoiceNum; i++)
                room.furnitures[i]++;
            // calkKati is run again after the furniture changes, and rent is computed from kati.
            room.calkKati();
            return room;
        }

        /// <summary>
        /// Runs the game for up to hours, stopping early once until holds.
        /// </summary>
        static bool Run(double hours, Func<bool> until = null)
        {
            Mansion mansion = Maison.MyGameData.mansion;
            CursorControl cursor = new CursorControl();
            for (double t = 0; t < hours * Setting.TimeHour; t += Step)
            {
                // until is checked before every step and once more after the last, so Run returns
                // true if it holds at any check, including the very first.
                if (until != null && until())
                    return true;
                mansion.now += Step;
                // Crossing 24 hours wraps now back and starts the next day.
                if (mansion.now >= Setting.TimeHour * 24)
                {
                    mansion.now -= Setting.TimeHour * 24;
                    mansion.day++;
                }
                AgentControl.Update(Step);
                foreach (Agent agent in Maison.MyGameData.agents)
                    agent.Update(Step, ref cursor);
                // Agents created during the updates wait in addAgents and join only after the
                // loop, because a List cannot change while foreach enumerates it.
                Maison.MyGameData.agents.AddRange(Maison.MyGameData.addAgents);
                Maison.MyGameData.addAgents.Clear();
                // Agents marked Remove are dropped at the end of the step.
                Maison.MyGameData.agents.RemoveAll(a => a.State.move == AgentMove.Remove);
            }
            return until != null && until();
        }

        static AgentState Tenant(Room room)
        {
            // The first serial in families; indexing an empty list throws.
            return AgentControl.getStateFromSerial(room.families[0]);
        }

        [Fact]
        public void TenantMovesInUsesTheFurnitureAndPaysRent()
        {
            Mansion mansion = NewGame(1);
            Room room = Furnish();
            // Waits up to two days for a newcomer to join room 0.
            Assert.True(Run(48, () => room.families.Count > 0));
            AgentState tenant = Tenant(room);
            Assert.Equal(1, Maison.MyGameData.maouData.MonsterJoinNum);
            Assert.Contains(Maison.MyGameData.eventDatas, e => e.msg.Contains(tenant.personalName));
            Assert.True(Run(24, () => tenant.field == AgentField.In));

            // The used slots are those whose value is not a multiple of 100, mapped through
            // furnitureDict; the tenant's inRoomDoing id must match one of them.
            int[] used = room.furnitures.Where(f => f % 100 > 0).Select(f => Maison.TempData.furnitureDict[f]).ToArray();
            Assert.True(Run(48, () => used.Contains(tenant.inRoomDoing.id)));
            Assert.NotEqual("", Language.getDoingMes(ref tenant));

            // Off to work in its vocation's hours, home with the pay when they end.
            tenant.vocation = Array.FindIndex(Language.MonsterVocation, v => v.IsOut && v.GetMoney > 0);
            Vocation vocation = Language.MonsterVocation[tenant.vocation];
            Assert.True(Run(48, () => tenant.field == AgentField.Out && tenant.doOut == AgentOutDoing.Work));
            Assert.True(AgentControl.shouldWork(tenant.vocation));
            int purse = room.money;
            Assert.True(Run(24, () => tenant.field == AgentField.In));
            Assert.False(AgentControl.shouldWork(tenant.vocation));
            // On return, the room's money has grown by exactly GetMoney.
            Assert.Equal(purse + vocation.GetMoney, room.money);

            // Stops at hour 23 so that the next two hours cross midnight, when yatin is charged.
            Run(24, () => TimeData.Hour == 23);
            room.money = 100000;
            // rent is kati times yatin, truncated: a kati of 200 and a yatin of 0.5 give 100.
            int money = mansion.money, yatin = Maison.MyGameData.maouData.MoneyYatin, rent = (int)(room.kati * room.yatin);
            Assert.True(rent > 0);
            Run(2);
            Assert.Equal(1, TimeData.Hour);
            Assert.Equal(money + rent, mansion.money);
            Assert.Equal(yatin + rent, Maison.MyGameData.maouData.MoneyYatin);
            // money_tainou stays 0 when the room can pay.
            Assert.Equal(0, room.money_tainou);
        }

        [Fact]
        public void UnpaidRentPilesUpUntilTheFamilyFleesByNight()
        {
            Mansion mansion = NewGame(2);
            Room room = Furnish();
            Assert.True(Run(48, () => room.families.Count > 0));
            AgentState tenant = Tenant(room);
            int rent = (int)(room.kati * room.yatin);
            Run(24, () => TimeData.Hour == 23);
            // With the room's money at 0, the midnight charge goes into money_tainou and
            // tainouTime instead of being paid.
            room.money = 0;
            int money = mansion.money;
            Run(2);
            Assert.Equal(rent, room.money_tainou);
            Assert.Equal(1, room.tainouTime);
            Assert.Equal(money, mansion.money);

            // The family spends whatever it earns, so the debt only grows.
            Assert.True(Run(24 * 60, () => (room.money = 0) == 0 && room.families.Count == 0));
            Assert.Equal(AgentOutDoing.Yonige, tenant.doOut);
            Assert.Equal(1, Maison.MyGameData.maouData.MonsterEscapeNum);
            // By the time the tenant flees, MoneyTaino has reached at least rent times
            // TainouEscapeDay.
            Assert.True(Maison.MyGameData.maouData.MoneyTaino >= rent * Setting.TainouEscapeDay);
            Assert.Equal(0, room.money_tainou);
            // The tenant's state disappears within a day of fleeing.
            Assert.True(Run(24, () => AgentControl.getStateFromSerial(tenant.serial) == null));
        }

        [Fact]
        public void NewcomersPassOverARoomWithoutTheFurnitureTheyNeed()
        {
            NewGame(4);
            Room room = Furnish();
            // Slot 1 at 200, a multiple of 100, counts as no item; in 48 hours at least two
            // newcomers are seen and none joins.
            room.furnitures[1] = 200;
            room.calkKati();
            Run(48);
            Assert.True(Maison.MyGameData.maouData.MonsterSpawn.Count(seen => seen) >= 2);
            Assert.Empty(room.families);
            Assert.Equal(0, Maison.MyGameData.maouData.MonsterJoinNum);
            // 201, the first item of that type, makes the room acceptable again.
            room.furnitures[1] = 201;
            room.calkKati();
            Assert.True(Run(48, () => room.families.Count > 0));
        }

        [Fact]
        public void EvictedTenantLeavesItsFamilyAndWalksOut()
        {
            NewGame(3);
            Room room = Furnish();
            Assert.True(Run(48, () => room.families.Count > 0));
            AgentState tenant = Tenant(room);
            Assert.True(Run(24, () => tenant.field == AgentField.In));
            // OutRoomAgent with 2 empties families at once and sets the tenant to DoorOut; the
            // tenant then walks until its state is removed, ending at StreetPos.
            AgentControl.OutRoomAgent(tenant.serial, 2);
            Assert.Empty(room.families);
            Assert.Equal(AgentMove.DoorOut, tenant.move);
            Assert.True(Run(24, () => AgentControl.getStateFromSerial(tenant.serial) == null));
            Assert.Equal(AgentControl.StreetPos, tenant.position);
        }
    }
}
