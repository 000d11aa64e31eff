/*
 * Drives whole fights through the real play screen. Play starts a new game with set options,
 * Signboard picks a signboard entry the way a player would, Tenant puts a fighting resident into
 * room 0, and Run steps game time in fixed slices until a condition holds. Each test replaces
 * Setting.rand with a seeded Random after the new game starts, so draws through it repeat from run
 * to run. All tests share the game's static data, so each one starts by calling Play or by
 * clearing that data itself.
 */
using System;
using System.Linq;
using Maison;
using Microsoft.Xna.Framework;
using Xunit;

namespace Maison.Tests
{
    /// <summary>
    /// Heroes and quests over game time on the play screen, with the signboard chosen as the
    /// player chooses it.
    /// </summary>
    public class FightTests
    {
        /// <summary>
        /// Milliseconds of game time per update in Run. A run of h hours takes h * Setting.TimeHour
        /// / 500 updates, and the condition is checked only between updates, so a state that starts
        /// and ends inside one slice is never seen.
        /// </summary>
        const double Step = 500.0;

        static GameplayScreen Play(int seed)
        {
            // The options are set before NewGame, and the random source is replaced only after it,
            // so frames run by the title and the new game draw nothing from the seeded sequence.
            Maison.MyProperty.TutorialPlay = false;
            Maison.MyProperty.StopAtEnemy = true;
            GameplayScreen play = GameFixture.NewGame();
            Setting.rand = new Random(seed);
            return play;
        }

        /// <summary>
        /// Runs play for up to hours (held time included), stopping early once until holds.
        /// </summary>
        static bool Run(GameplayScreen play, double hours, Func<bool> until)
        {
            // The condition is tested before each slice and once more after the last one, so a
            // condition that already holds returns true without advancing time.
            for (double t = 0; t < hours * Setting.TimeHour; t += Step)
            {
                if (until())
                    return true;
                GameFixture.Advance(play, Step);
            }
            return until();
        }

        /// <summary>
        /// A brave tenant of race id with no work, at home in room 0, furnished so that it stays.
        /// </summary>
        static AgentState Tenant(int id, float power, float hitpoint)
        {
            MonsterAgent tenant = new MonsterAgent(id);
            AgentState s = tenant.State;
            s.roomNum = 0;
            s.field = AgentField.In;
            s.move = AgentMove.Wait;
            s.target = AgentTarget.None;
            s.position = AgentControl.RoomPos(0);
            s.vocation = 0;
            s.atr_brave = 1f;
            s.attackpower = power;
            // Setting the maximum as well makes the tenant start unhurt at exactly the given
            // hitpoints.
            s.hitpoint = s.hitpoint_max = hitpoint;
            Room room = Maison.MyGameData.mansion.rooms[0];
            // Adds one of each of the first FurnitureChoiceNum item types to room 0, as
            // GameFixture.TenantRoom does.
            for (int i = 0; i < Setting.FurnitureChoiceNum; i++)
                room.furnitures[i]++;
            room.SetSerial(s.serial, false);
            // Only agents in this list are updated by play and can be targeted in a fight.
            Maison.MyGameData.agents.Add(tenant);
            return s;
        }

        /// <summary>
        /// Opens the signboard menu over play, runs frames so that it is on top, picks the entry
        /// whose text matches exactly, and runs frames so that the choice takes effect. First
        /// throws if no entry has that text.
        /// </summary>
        static void Signboard(string entry)
        {
            GameFixture.Screens.AddScreen(new KanbanMenuScreen(), PlayerIndex.One);
            GameFixture.Frames(20);
            ((KanbanMenuScreen)GameFixture.Top).MenuEntries.First(e => e.Text == entry).OnSelectEntry(PlayerIndex.One);
            GameFixture.Frames(20);
        }

        [Fact]
        public void BossQuestPartyComesAndFallsToATenantsShotsIntoEventComplete()
        {
            GameplayScreen play = Play(1);
            Mansion mansion = Maison.MyGameData.mansion;
            MaouData maou = Maison.MyGameData.maouData;
            // Before its flag is set, quest 18 is not offered, so choosing Boss leaves the target
            // at 0.
            Signboard("Boss");
            Assert.Equal(0, mansion.kanbanTarget);
            maou.EventFlag[18] = 2;
            // Power 1000 and 10000 hitpoints let the tenant outlast the boss and kill it.
            Tenant(1, 1000f, 10000f);
            Signboard("Boss");
            Assert.Equal(18, mansion.kanbanTarget);
            int money = mansion.money;
            Assert.True(Run(play, 12, () => mansion.mansionState == MansionState.Fighting));
            AgentState boss = Maison.TempData.enemys.Single().State;
            Assert.Equal("Don Key", boss.personalName);

            bool shot = false;
            // shot latches once any effect agent aims at the boss's serial. It sits to the left of
            // &&, so it is updated on every check, and the wait ends only after a shot has been
            // seen and the mansion is back to Normal.
            Assert.True(Run(play, 6, () => (shot |= Maison.MyGameData.agents.Any(a => a is EffectAgent && a.State.targetNum == boss.serial)) && mansion.mansionState == MansionState.Normal));
            Assert.Equal(AgentMove.Dead, boss.move);
            Assert.Equal(AfterFightState.Win, Maison.TempData.fightResult);
            Assert.True(maou.BossKilled[0]);
            Assert.Contains(18, maou.ClearedQuest);
            Assert.Equal(-1, maou.EventFlag[18]);
            Assert.Equal(0, mansion.kanbanTarget);
            // The same reward must show up both as the change in mansion money and as
            // MoneyFromHero, so the fight's net money change is the reward alone.
            Assert.Equal(Language.kanbanEvent[18].GetMoney, mansion.money - money);
            Assert.Equal(Language.kanbanEvent[18].GetMoney, maou.MoneyFromHero);
            Assert.Equal(1, maou.HeroKilled[16]);
            Assert.Equal(1, maou.HeroKilledNum);
            Assert.Equal(1, Maison.TempData.enemyDead);
            Assert.True(Run(play, 1, () => Maison.TempData.enemys.Count == 0));
        }

        [Fact]
        public void DefaultPartyComesAtTheSignboardsStrengthKillsATenantAndTakesTheBounty()
        {
            GameplayScreen play = Play(2);
            Mansion mansion = Maison.MyGameData.mansion;
            MaouData maou = Maison.MyGameData.maouData;
            AgentState tenant = Tenant(0, 1f, 5f);
            // VeryStrong gives strength 2 without the high rate, and sets the enemy level to 20.
            Signboard("VeryStrong");
            Assert.Equal(2, mansion.kanbanStrong);
            Assert.False(mansion.kanbanHighRate);
            Assert.Equal(20, Maison.TempData.enemyLevel);

            // Waits up to 25 hours for a party. The first state that is not Normal must be
            // EnemySpawn.
            Assert.True(Run(play, 25, () => mansion.mansionState != MansionState.Normal));
            Assert.Equal(MansionState.EnemySpawn, mansion.mansionState);
            double now = mansion.now;
            // While the party spawns, an update leaves mansion.now unchanged, so the clock is
            // held.
            GameFixture.Advance(play, Step);
            Assert.Equal(now, mansion.now);
            Assert.Equal(Maison.TempData.enemys.Count, Maison.TempData.enemycount);
            // The signboard's level is 20, and every hero must lie between 20 and 24.
            Assert.All(Maison.TempData.enemys, h => Assert.InRange(h.State.level, 20, 24));
            int bounty = Maison.TempData.enemyMoney, money = mansion.money;
            Assert.True(bounty > 0);

            // With power 1 and 5 hitpoints, the tenant is expected to fall.
            Assert.True(Run(play, 12, () => tenant.move == AgentMove.Dead));
            Assert.Equal(1, maou.MonsterKilledNum);
            Assert.Empty(mansion.rooms[0].families);
            Assert.Contains(Maison.TempData.deadMonsters, a => a.State == tenant);
            Assert.True(Run(play, 12, () => mansion.mansionState == MansionState.Normal));
            Assert.Equal(AfterFightState.Lose, Maison.TempData.fightResult);
            // The loss costs exactly the bounty that was read when the party came.
            Assert.Equal(money - bounty, mansion.money);
            Assert.Equal(bounty, maou.MoneyToHero);
            // Both the party and the dead tenant's agent must be gone within 4 hours.
            Assert.True(Run(play, 4, () => Maison.TempData.enemys.Count == 0 && !Maison.MyGameData.agents.Any(a => a.State == tenant)));
        }

        [Fact]
        public void TakenQuestLostToThePartyEndsInEventMiss()
        {
            GameplayScreen play = Play(3);
            Mansion mansion = Maison.MyGameData.mansion;
            MaouData maou = Maison.MyGameData.maouData;
            Signboard(Language.kanbanEvent[2].Name);
            Assert.Equal(2, mansion.kanbanTarget);
            // Waits for any fight result, then expects a loss.
            Assert.True(Run(play, 12, () => Maison.TempData.fightResult != AfterFightState.None));
            Assert.Equal(AfterFightState.Lose, Maison.TempData.fightResult);
            Assert.Equal(0, mansion.kanbanTarget);
            // After the loss, quest 2 goes back to flag 0 and the signboard target is cleared.
            Assert.Equal(0, maou.EventFlag[2]);
            // Since NewGame, money has changed only by what was paid to the heroes.
            Assert.Equal(Setting.StartMoney - maou.MoneyToHero, mansion.money);
            Assert.True(maou.MoneyToHero > 0);
        }
    

        /// <summary>
        /// Hero hunt III's drifters come three at a time from heroes 3 to 12: at most two of them
        /// attack from afar, and 10, 11 and 12 come once each at most.
        /// </summary>
        [Fact]
        public void HeroHuntDriftersComeFromEveryHeroUpTo12WithinTheirLimits()
        {
            // The static data is cleared and the mansion type set directly, with no screen, so
            // SelectMember runs on its own.
            Maison.MyGameData.ClearData();
            Maison.TempData.ClearData();
            Maison.MyGameData.mansion.mansionType = 2;
            Setting.rand = new Random(6);
            EnemyParty drifters = Language.kanbanEvent.Single(k => k.Name == "Hero hunt III").Partys[0];
            var seen = new System.Collections.Generic.HashSet<int>();
            for (int n = 0; n < 200; n++)
            {
                // Every hero is marked spawnable before each draw, so no earlier draw narrows the
                // next one.
                Array.Fill(Maison.MyGameData.maouData.HeroSpawn, true);
                Maison.TempData.enemys.Clear();
                drifters.SelectMember();
                int[] ids = Maison.TempData.enemys.Select(e => e.State.id).ToArray();
                Assert.Equal(3, ids.Length);
                Assert.InRange(ids.Count(i => AgentDatas.HeroData[i].AttackFar), 0, 2);
                // Heroes with id 10 or more appear at most once each: their count must equal the
                // count of distinct ones.
                Assert.Equal(ids.Count(i => i >= 10), ids.Where(i => i >= 10).Distinct().Count());
                seen.UnionWith(ids);
            }
            // Across 200 draws, every id from 3 to 12 was seen, and no other.
            Assert.Equal(Enumerable.Range(3, 10), seen.OrderBy(i => i));
        }

        static AgentState Maou()
        {
            // The ruler is the single agent with vocation 108. Single throws if there is none or
            // more than one.
            return Maison.MyGameData.agents.Single(a => a.State.vocation == 108).State;
        }

        [Fact]
        public void NewGameHasOneRulerInHisRoomOutsideRentAndNewcomersAndASaveKeepsHimOnce()
        {
            GameplayScreen play = Play(4);
            AgentState maou = Maou();
            Assert.Equal(AgentDatas.MonsterData.Length - 1, maou.id);
            Assert.Equal(Language.Erase_Maou, maou.personalName);
            Assert.Equal(AgentControl.MaouRoomPos, maou.position);
            Maison.MyProperty.FreeWill = false;
            // Runs up to 25 hours until day 1, with free will off.
            Assert.True(Run(play, 25, () => Maison.MyGameData.mansion.day == 1));
            // A monster other than the ruler has arrived, either already in agents or waiting in
            // addAgents.
            Assert.Contains(Maison.MyGameData.agents.Concat(Maison.MyGameData.addAgents), a => a is MonsterAgent && a.State.vocation != 108);
            Assert.Equal(-1, maou.roomNum);
            Assert.DoesNotContain(Maison.MyGameData.mansion.rooms, r => r.families.Contains(maou.serial));
            Assert.Equal(AgentField.In, maou.field);
            // After loading, Maou() still finds exactly one ruler, and his serial is unchanged.
            Maison.MyStorageControl.LoadGameData(Setting.ContainerNum);
            Assert.Equal(maou.serial, Maou().serial);
        }

        [Fact]
        public void RulerStaysInHisRoomThroughAFightUnlessFreeWillSendsHimAtTheHeroesAndHome()
        {
            foreach (bool freeWill in new[] { false, true })
            {
                // Both settings run on seed 5, so the free will option is what differs.
                GameplayScreen play = Play(5);
                Maison.MyProperty.FreeWill = freeWill;
                Mansion mansion = Maison.MyGameData.mansion;
                AgentState maou = Maou();
                bool went = false, hurt = false;
                Assert.True(Run(play, 30, () => mansion.mansionState == MansionState.Fighting));
                Assert.Equal(freeWill ? "on a quest for revenge" : "trembling with anger", Language.getDoingMes(ref maou));
                Assert.True(Run(play, 12, () =>
                {
                    // went and hurt latch at any point in the fight: the ruler has left the
                    // inside, or a hero has lost hitpoints.
                    went |= maou.field != AgentField.In;
                    hurt |= Maison.TempData.enemys.Any(e => e.State.hitpoint < e.State.hitpoint_max);
                    return mansion.mansionState == MansionState.Normal && maou.field == AgentField.In;
                }));
                Assert.Equal(freeWill, went);
                Assert.Equal(freeWill, hurt);
                // One more slice must put the ruler back at his room position, at full hitpoints
                // and waiting.
                GameFixture.Advance(play, Step);
                Assert.Equal(AgentControl.MaouRoomPos, maou.position);
                Assert.Equal(maou.hitpoint_max, maou.hitpoint);
                Assert.Equal(AgentMove.Wait, maou.move);
            }
        }
    }
}
