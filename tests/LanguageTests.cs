/*
 * Checks the static data tables against the game logic that reads them, without running frames.
 * NewGame here only clears MyGameData and TempData and returns the fresh MaouData. The tests call
 * quest and furniture callbacks directly and read the flags those callbacks leave in MaouData and
 * the mansion. Fixed counts in the asserts tie table lengths to the code that indexes them, so
 * adding or removing an entry means updating the expected numbers.
 */
using System.Collections.Generic;
using System.Linq;
using Maison;
using Xunit;

namespace Maison.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Unlike GameFixture.NewGame, this touches no screen. Clearing both stores rebuilds
        /// lookups such as furnitureDict, which the tests read.
        /// </summary>
        private static MaouData NewGame()
        {
            Maison.MyGameData.ClearData();
            Maison.TempData.ClearData();
            return Maison.MyGameData.maouData;
        }

        [Fact]
        public void NewGameClearsOnTheRealTablesWithQuestRewardsLocked()
        {
            MaouData maou = NewGame();
            // After clearing, furnitureDict holds one key per table furniture, and type 16 counts
            // 7 items.
            Assert.Equal(Language.furniture.Length, Maison.TempData.furnitureDict.Count);
            Assert.Equal(7, Maison.TempData.furnitureTypeNum[16 - 1]);
            Assert.Equal(Language.Tutorial.Length, maou.TutorialFlag.Length);
            // Quest rewards start locked: each reward furniture is unbuyable and each reward
            // monster cannot spawn. A negative GetKagu or GetMonster means the quest has no such
            // reward.
            foreach (KanbanEvent k in Language.kanbanEvent.Where(k => k.GetKagu >= 0))
                Assert.Contains(k.GetKagu, maou.CannotBuyFurniture);
            foreach (KanbanEvent k in Language.kanbanEvent.Where(k => k.GetMonster >= 0))
                Assert.Contains(k.GetMonster, maou.CannotSpawn);
            Assert.Contains(1702, maou.CannotBuyFurniture);
        }

        /// <summary>
        /// A finished wave counts up to the next party; the last one ends the quest through
        /// eventComplete(), which clears it and hands out its reward.
        /// </summary>
        [Fact]
        public void QuestWavesLeadToTheRewardThroughEventComplete()
        {
            MaouData maou = NewGame();
            KanbanEvent mamo = Language.kanbanEvent[20];
            Maison.MyGameData.mansion.kanbanTarget = 20;
            // Flag 0 is the first wave. Each win of a party that is not the last raises the flag
            // by one, so two wins bring it from 0 to 2.
            maou.EventFlag[20] = 0;
            mamo.Partys[0].AfterWin();
            // Indexing Partys by the flag picks the party now due, here party 1.
            mamo.Partys[maou.EventFlag[20]].AfterWin();
            Assert.Equal(2, maou.EventFlag[20]);
            // The win of the last party, index 2, ends the quest through eventComplete.
            mamo.Partys[2].AfterWin();
            Assert.Equal(-1, maou.EventFlag[20]);
            Assert.Contains(20, maou.ClearedQuest);
            Assert.DoesNotContain(mamo.GetMonster, maou.CannotSpawn);
            Assert.Equal(0, Maison.MyGameData.mansion.kanbanTarget);
        }

        /// <summary>
        /// With every other quest cleared, each quest opens in some mansion type, except the ones
        /// whose condition never holds, the tutorial and those that wait for tenants.
        /// </summary>
        [Fact]
        public void EveryQuestHasItsCallbacksAndOpensOnItsOwnCondition()
        {
            // Quest indices expected to open in no mansion type under the setup below. Any change
            // to a quest's condition must be matched here.
            int[] closed = { 1, 7, 9, 10, 11, 12, 13, 14, 15, 16, 17, 29, 31, 32, 33, 34, 35, 36, 37, 45, 46, 47, 48, 56, 57, 63, 67, 71, 72, 73, 74, 75, 76, 77, 78, 95, 96, 97, 99 };
            // Entry 0 is skipped and the default party is added. Every party needs a name and all
            // five callbacks.
            foreach (EnemyParty p in Language.kanbanEvent.Skip(1).SelectMany(k => k.Partys).Append(Language.defaultParty))
                Assert.True(p.Name != null && p.SelectMember != null && p.PreFight != null && p.AfterWin != null && p.AfterLose != null && p.SpawnTime != null);
            // Each floor index below MaxFloor has exactly one boss quest, and its last party has a
            // name.
            for (int t = 0; t < Setting.MaxFloor; t++)
                Assert.NotEmpty(Language.kanbanEvent.Single(k => k.BossType == t).Partys.Last().Name);

            HashSet<int> opened = new HashSet<int>();
            for (int t = 0; t < Setting.MaxFloor; t++)
            {
                // For each mansion type, a fresh state with every race mood at 1, the tutorial
                // start flag at -1 and every quest cleared.
                MaouData maou = NewGame();
                Maison.MyGameData.mansion.mansionType = t;
                for (int s = 0; s < 7; s++)
                    Maison.MyGameData.mansion.shuzokuMood[s] = 1f;
                maou.StartTutorial = -1;
                for (int i = 1; i < Language.kanbanEvent.Length; i++)
                    maou.ClearedQuest.Add(i);
                for (int i = 1; i < Language.kanbanEvent.Length; i++)
                {
                    // Only quest i gets flag -3 and all the others get -1. After
                    // CheckEventCanPlay, a flag of 0 marks quest i as opened in this type.
                    for (int j = 0; j < maou.EventFlag.Length; j++)
                        maou.EventFlag[j] = j == i ? -3 : -1;
                    Assert.NotNull(Language.kanbanEvent[i].CanSpawn);
                    maou.CheckEventCanPlay(false);
                    if (maou.EventFlag[i] == 0)
                        opened.Add(i);
                }
            }
            // The quests opened across all types must be exactly 1 to Length - 1 minus closed, in
            // order.
            Assert.Equal(Enumerable.Range(1, Language.kanbanEvent.Length - 1).Except(closed), opened.OrderBy(i => i));
        }

        [Fact]
        public void FurnitureTableAgreesWithTheRoomsAndEveryUseHasItsCallbacks()
        {
            NewGame();
            // A bare state in room 0, on which every callback below is called once.
            AgentState state = new AgentState { roomNum = 0 };
            foreach (IGrouping<int, Furniture> type in Language.furniture.GroupBy(f => f.Type))
            {
                // Type keys run from 1 to FurnitureShurui. Ids within a type are type * 100 + 1, +
                // 2 and so on, with no gaps: type 3 with two items holds 301 and 302. No type
                // holds more than 10 items.
                Assert.InRange(type.Key, 1, Setting.FurnitureShurui);
                Assert.Equal(Enumerable.Range(1, type.Count()), type.Select(f => f.id - type.Key * 100));
                Assert.InRange(type.Count(), 1, 10);
            }
            foreach (Furniture f in Language.furniture)
            {
                Assert.True(f.Name != null && f.Description != null && f.CanSelect != null && f.Weight != null);
                // Each use needs matching message, select, start and update entries, none of them
                // null.
                Assert.True(f.SelectUse.Length == f.UseMes.Length && f.StartUse.Length == f.UseMes.Length && f.UpdateUse.Length == f.UseMes.Length);
                Assert.DoesNotContain(null, f.UseMes.Concat<object>(f.SelectUse).Concat(f.StartUse).Concat(f.UpdateUse));
                f.Weight(state);
                for (int u = 0; u < f.UseMes.Length; u++)
                {
                    Assert.NotNull(f.UseMes[u](state));
                    f.SelectUse[u](state);
                }
            }
            Assert.True(Language.furniture[Maison.TempData.furnitureDict[3001]].SelectUse.Length > 5);
            // n runs from 1 up to the item count of type FurnitureShurui, and each type
            // FurnitureChoiceNum + n must have 1 to 10 items.
            for (int n = 1; n <= Language.furnitureCountofType(Setting.FurnitureShurui); n++)
                Assert.InRange(Language.furnitureCountofType(Setting.FurnitureChoiceNum + n), 1, 10);
            // A need above 100 is an item id that must be in furnitureDict. A smaller nonzero need
            // is a type that must have items, and 0 means no need.
            foreach (int need in AgentDatas.MonsterData.SelectMany(m => m.Needs.Concat(m.Wants)).Concat(Language.MonsterVocation.Select(v => v.NeedObject)).Where(n => n != 0))
                Assert.True(need > 100 ? Maison.TempData.furnitureDict.ContainsKey(need) : Language.furnitureCountofType(need) > 0, need.ToString());
        }

        [Fact]
        public void TablesAreAsLongAsTheirCallersIndexThemAndKeepTheirMarkers()
        {
            // Null entries and entries without name, third work message or finish callback are not
            // counted.
            Assert.Equal(110, Language.MonsterVocation.Count(v => v != null && v.Name != null && v.WorkMes3 != null && v.DoatFinish != null));
            Assert.Equal(Setting.ScreenSetting.Length, Language.Opt_screenType.Length);
            int[] lengths = { Language.Mes_InRoomMaouSel.Length, Language.Mes_InRoomMaouDesc.Length, Language.Mes_InRoomMaouEnemy.Length, Language.Mes_AttackKyori.Length, Language.Mes_AttackType.Length, Language.Mes_Rank.Length, Language.MoodLevelMes.Length, Language.MoodRateMes.Length, Language.Mes_MaouRecord.Length, Language.Mes_MaouLoveRank.Length, Language.Mes_ZouchikuMes.Length, Language.Mes_ZouchikuMesAdd.Length };
            // Each expected length matches, in order, the array listed on the line above.
            Assert.Equal(new[] { 7, 7, 3, 4, 2, 6, 6, 5, 15, 20, 5, 2 }, lengths);
            // races is one more than the highest Shuzoku, so every race table needs one entry for
            // each race number from 0.
            int monsters = AgentDatas.MonsterData.Length, heroes = AgentDatas.HeroData.Length, races = AgentDatas.MonsterData.Max(m => m.Shuzoku) + 1;
            Assert.All(new object[] { Language.MonsterTypeName, Language.MonsterDescription, Language.MonsterDesc2, Language.MonsterNameHead, Language.MonsterNameLast, Language.MonsterNameLastF }, a => Assert.Equal(monsters, ((System.Array)a).Length));
            Assert.All(Language.MonsterGobi, g => Assert.Equal(2, g.Count));
            Assert.All(new object[] { Language.HeroTypeName, Language.HeroDescription, Language.HeroNameHead, Language.HeroNameLast }, a => Assert.Equal(heroes, ((System.Array)a).Length));
            Assert.All(new object[] { Language.ShuzokuName, Language.ShuzokuDescription, Language.MonsterVersus, Language.MonsterMoodPlus, Language.MonsterMoodMinus }, a => Assert.Equal(races, ((System.Array)a).Length));
            // Every MonsterVersus entry is -1 or a race number.
            Assert.All(Language.MonsterVersus, v => Assert.InRange(v, -1, races - 1));
            Assert.Equal(Setting.FurnitureShurui, Language.FurnitureTypeName.Length);
            Assert.Equal(Setting.FurnitureShurui, Language.FurnitureTypeDescription.Length);
            Assert.InRange(Language.TutorialMenuMes.Length, 1, Language.Tutorial.Length);
            Assert.True(Language.Tutorial.Length > 36);

            // These strings must keep a # marker. The next list must hold both # and %.
            string[] sharp = { Language.Heya, Language.Mes_controlOut, Language.Mes_vocChangedFromNone, Language.Mes_eventGoOut, Language.Mes_eventYonige, Language.Mes_eventDoukyo, Language.EnemyGetKagu, Language.EnemyGetMonster, Language.Mes_InRoomIll, Language.Mes_InRoomTempHot, Language.Mes_InRoomTempCold, Language.Mes_InRoomNoWord, Language.Mes_InRoomTainou, Language.Mes_InRoomLowKati, Language.Mes_InRoomTainouYaba, Language.Mes_ZouchikuMes[3], Language.Mes_ZouchikuMes[4] };
            Assert.All(sharp.Concat(Language.MoodRateMes).Concat(Language.Mes_MaouLoveRank), s => Assert.Contains("#", s));
            string[] both = { Language.Win_Time, Language.Mes_InRoomNoFurniture, Language.Mes_InRoomNoFurnitureVoc, Language.Mes_InRoomWantFurniture, Language.Mes_InRoomShuzokuBad };
            Assert.All(both, s => Assert.True(s.Contains("#") && s.Contains("%")));
            Assert.Contains("%", Language.Mes_ZouchikuMes[2]);
        }
    }
}
