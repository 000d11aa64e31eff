/*
 * Defines the hooks for a set of staged raid events in the partial Language class: for each event,
 * a condition method that returns an int, and for each wave, a spawn, clear, miss and time method.
 * Spawn methods fill TempData through SetHero, passing a type index, a number (often a base plus a
 * Setting.rand roll) and sometimes a display name. The last spawn of each event also copies
 * GetMoney from the kanbanEvent entry at the mansion's kanbanTarget into TempData.enemyMoney.
 * Clearing an earlier wave calls eventCountUp and clearing the last wave calls eventComplete.
 * Every miss calls eventMiss except EnvoyMiss, which branches on TempData.enemyDead. Conditions
 * read shared state in MyGameData and TempData: event flags, mansion type, the cleared-quest list,
 * boss kills and monster counts.
 */
using System;
using System.Collections.Generic;

namespace Maison
{
    public static partial class Language
    {
        private static void RaidWave1Spawn()
        {
            // Type 3 is used twice, with bases 40 and 20, so this wave gets four heroes. Each
            // value is the base plus the roll; if Next(10) returns 5 here, the first hero's number
            // is 25.
            TempData.SetHero(4, 20 + Setting.rand.Next(10));
            TempData.SetHero(3, 20 + Setting.rand.Next(10));
            TempData.SetHero(2, 70 + Setting.rand.Next(10));
            TempData.SetHero(3, 40 + Setting.rand.Next(10));
        }

        private static void RaidWave1Clear()
        {
            // In every event here, waves before the last advance with eventCountUp, and only the
            // final wave's clear ends the event.
            eventCountUp();
        }

        private static void RaidWave1Miss()
        {
            eventMiss();
        }
        private static double RaidWave1Time()
        {
            return Setting.spawnTime(1, 1);
        }

        private static void RaidWave2Spawn()
        {
            // Both heroes use the same type and the same base, so they differ only by their
            // separate rolls. For example, rolls of 2 and 9 give 42 and 49.
            TempData.SetHero(8, 40 + Setting.rand.Next(10));
            TempData.SetHero(8, 40 + Setting.rand.Next(10));
        }

        private static void RaidWave2Clear()
        {
            eventCountUp();
        }

        private static void RaidWave2Miss()
        {
            eventMiss();
        }
        private static double RaidWave2Time()
        {
            return Setting.spawnTime(8, 2);
        }

        private static void RaidWave3Spawn()
        {
            TempData.SetHero(15, Setting.rand.Next(10));
            TempData.SetHero(15, 20 + Setting.rand.Next(10));
            TempData.SetHero(15, 40 + Setting.rand.Next(10));
            TempData.SetHero(11, 30 + Setting.rand.Next(5));
            TempData.SetHero(15, 20 + Setting.rand.Next(10));
            // Only the final spawn of an event sets enemyMoney. It reads GetMoney from the
            // kanbanEvent entry that the mansion's current kanbanTarget indexes, so that index
            // must be valid for kanbanEvent when this wave spawns.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void RaidWave3Clear()
        {
            // The final clears pass -1 to eventComplete. RandomWave2Clear is the only one here
            // that passes another value.
            eventComplete(-1);
        }

        private static void RaidWave3Miss()
        {
            eventMiss();
        }
        private static double RaidWave3Time()
        {
            return Setting.spawnTime(6, 4);
        }

        private static int VongoleCondition(int num)
        {
            // All five tests must hold, and eventConditionCheck is evaluated first. The last test
            // passes when flag 58 is -1, or when quest 44 sits at least three places from the end
            // of ClearedQuest, meaning at least two quests were cleared after it. With Count 10,
            // an index of 7 passes and an index of 8 fails. If IndexOf reports -1, the test passes
            // whenever Count is at least 2.
            if (eventConditionCheck(num)
                && MyGameData.maouData.EventFlag[49] == -1
                && MyGameData.maouData.EventFlag[44] == -1
                && MyGameData.mansion.mansionType >= 2
                && (MyGameData.maouData.ClearedQuest.IndexOf(44) <= MyGameData.maouData.ClearedQuest.Count - 3 || MyGameData.maouData.EventFlag[58] == -1))
            {
                return 1;
            }
            return 0;
        }

        private static void VongoleSpawn()
        {
            // This is a single-hero event with a fixed 99 and no roll. Spawn, clear and miss all
            // belong to one stage.
            TempData.SetHero(9, 99, "Vongole");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void VongoleClear()
        {
            eventComplete(-1);
        }

        private static void VongoleMiss()
        {
            eventMiss();
        }
        private static double VongoleTime()
        {
            return Setting.spawnTime(1, 1);
        }

        private static int FaithfulCondition(int num)
        {
            // This uses a wider gap than the Vongole check. IndexOf(30) must be at most Count - 5,
            // so at least four quests must come after quest 30. With Count 12, an index of 7
            // passes and an index of 8 fails, unless flag 58 is -1.
            if (eventConditionCheck(num)
                && MyGameData.maouData.EventFlag[30] == -1
                && MyGameData.mansion.mansionType >= 2
                && (MyGameData.maouData.ClearedQuest.IndexOf(30) <= MyGameData.maouData.ClearedQuest.Count - 5 || MyGameData.maouData.EventFlag[58] == -1))
            {
                return 1;
            }
            return 0;
        }

        private static void FaithfulWave1Spawn()
        {
            // Each Faithful hero has its own name as the third argument. The numbers still mix a
            // base with a roll; with no base, Jose gets only the roll.
            TempData.SetHero(8, Setting.rand.Next(10), "Faithful Jose");
            TempData.SetHero(6, 40 + Setting.rand.Next(5), "Faithful Belt");
            TempData.SetHero(3, 40 + Setting.rand.Next(10), "Faithful Alan");
        }

        private static void FaithfulWave1Clear()
        {
            eventCountUp();
        }

        private static void FaithfulWave1Miss()
        {
            eventMiss();
        }
        private static double FaithfulWave1Time()
        {
            return Setting.spawnTime(1, 4);
        }

        private static void FaithfulWave2Spawn()
        {
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "Faithful Polka");
            TempData.SetHero(11, 40 + Setting.rand.Next(5), "Faithful Milly");
            TempData.SetHero(5, 40 + Setting.rand.Next(10), "Faithful Folia");
            TempData.SetHero(5, 40 + Setting.rand.Next(10), "Faithful Sarah");
        }

        private static void FaithfulWave2Clear()
        {
            eventCountUp();
        }

        private static void FaithfulWave2Miss()
        {
            eventMiss();
        }
        private static double FaithfulWave2Time()
        {
            // This is the only time method here that passes zeros for both arguments to spawnTime.
            return Setting.spawnTime(0, 0);
        }

        private static void FaithfulWave3Spawn()
        {
            TempData.SetHero(3, 60 + Setting.rand.Next(10), "Faithful Volte");
            TempData.SetHero(3, 40 + Setting.rand.Next(10), "Faithful Jig");
            TempData.SetHero(10, 20 + Setting.rand.Next(5), "Faithful Nora");
            TempData.SetHero(10, 20 + Setting.rand.Next(5), "Faithful Karen");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void FaithfulWave3Clear()
        {
            eventComplete(-1);
        }

        private static void FaithfulWave3Miss()
        {
            eventMiss();
        }
        private static double FaithfulWave3Time()
        {
            return Setting.spawnTime(1, 1);
        }

        private static int Reserved1Condition(int num)
        {
            // The result is 0 for every num, which is the same value the other conditions return
            // when their checks fail.
            return 0;
        }

        private static void Reserved1Spawn()
        {
            // Reserved1, Reserved2 and Reserved3 spawn the same single hero with the same fixed
            // number and name, then set enemyMoney as a final wave does.
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void Reserved1Clear()
        {
            eventComplete(-1);
        }

        private static void Reserved1Miss()
        {
            eventMiss();
        }
        private static double Reserved1Time()
        {
            return Setting.spawnTime(1, 1);
        }

        private static int Reserved2Condition(int num)
        {
            return 0;
        }

        private static void Reserved2Spawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void Reserved2Clear()
        {
            eventComplete(-1);
        }

        private static void Reserved2Miss()
        {
            eventMiss();
        }
        private static double Reserved2Time()
        {
            return Setting.spawnTime(1, 1);
        }

        private static int UndeadCondition(int num)
        {
            // The checks are written inverted: any one of the four failing returns 0.
            // Short-circuit order means eventConditionCheck runs only after boss 2 is unkilled,
            // the mansion type is exactly 2 and flag 49 is -1.
            if (MyGameData.maouData.BossKilled[2] || MyGameData.mansion.mansionType != 2 || MyGameData.maouData.EventFlag[49] != -1 || !eventConditionCheck(num))
            {
                return 0;
            }
            return 1;
        }

        private static void UndeadWave1Spawn()
        {
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "Dead Jose");
            TempData.SetHero(10, 20 + Setting.rand.Next(10), "DarkWitch Aria");
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "Dead Horn");
            TempData.SetHero(10, 20 + Setting.rand.Next(10), "DarkWitch Opera");
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "Dead Berga");
        }

        private static void UndeadWave1Clear()
        {
            eventCountUp();
        }

        private static void UndeadWave1Miss()
        {
            eventMiss();
        }
        private static double UndeadWave1Time()
        {
            return Setting.spawnTime(1, 4);
        }

        private static void UndeadWave2Spawn()
        {
            TempData.SetHero(10, 30 + Setting.rand.Next(10), "DarkWitch Largo");
            // Maid Daisy gets a fixed 80, while the witches beside her get a base of 30 plus a
            // roll.
            TempData.SetHero(17, 80, "Maid Daisy");
            TempData.SetHero(10, 30 + Setting.rand.Next(10), "DarkWitch Lent");
        }

        private static void UndeadWave2Clear()
        {
            eventCountUp();
        }

        private static void UndeadWave2Miss()
        {
            eventMiss();
        }
        private static double UndeadWave2Time()
        {
            return Setting.spawnTime(5, 4);
        }

        private static void UndeadWave3Spawn()
        {
            // Both final Undead heroes have fixed numbers and no roll.
            TempData.SetHero(18, 60, "Princess Lily");
            TempData.SetHero(19, 40, "Wisdom of Old");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void UndeadWave3Clear()
        {
            eventComplete(-1);
        }

        private static void UndeadWave3Miss()
        {
            eventMiss();
        }
        private static double UndeadWave3Time()
        {
            return Setting.spawnTime(6, 4);
        }

        private static int RandomCondition(int num)
        {
            // Type 3 and above returns -1 before anything else is read, so neither the flag nor
            // eventConditionCheck matters there. No other condition here returns a negative value.
            if (MyGameData.mansion.mansionType >= 3)
            {
                return -1;
            }
            // The flag is read at num - 1, not num, so num must be at least 1 for the index to be
            // valid. Unlike most conditions here, eventConditionCheck is never called.
            if (MyGameData.maouData.EventFlag[num - 1] != -1)
            {
                return 0;
            }
            return 1;
        }

        private static void RandomWave1Spawn()
        {
            // These counters hold the heroes already placed, so their limits hold across the
            // three picks.
            int hero12Count = 0;
            int hero11Count = 0;
            int hero10Count = 0;
            int farCount = 0;
            // Each round rebuilds the candidate list from scratch, using the counters as they
            // stand after the earlier rounds.
            for (int i = 0; i < 3; i++)
            {
                List<int> selecter = new List<int>();
                // The candidates are hero indexes 3 through 12. A hero counts only when its own
                // Spawn() is true and the saved HeroSpawn flag for that index is set.
                for (int j = 3; j < 13; j++)
                {
                    if (AgentDatas.HeroData[j].Spawn() && MyGameData.maouData.HeroSpawn[j])
                    {
                        // At most two of the three heroes attack from afar.
                        if (farCount > 1 && AgentDatas.HeroData[j].AttackFar)
                        {
                            continue;
                        }
                        // Heroes 12, 11 and 10 may each appear once per wave. If round one picks
                        // 12 and round two picks 10, round three can choose neither.
                        if (hero12Count > 0 && j == 12)
                        {
                            continue;
                        }
                        if (hero11Count >= 1 && j == 11)
                        {
                            continue;
                        }
                        if (hero10Count >= 1 && j == 10)
                        {
                            continue;
                        }
                        selecter.Add(j);
                    }
                }
                // If every hero is filtered out, index 0 becomes the only choice. Since it skips
                // the filters, it can fill any number of the three rounds.
                if (selecter.Count == 0)
                {
                    selecter.Add(0);
                }
                // Here the list holds hero indexes, so the picked element is used directly as the
                // hero.
                int pick = selecter[Setting.rand.Next(selecter.Count)];
                // The counters update only after the pick, so the limits affect later rounds and
                // never the current one. Hero 0 from the fallback still raises farCount if it
                // attacks from afar.
                if (AgentDatas.HeroData[pick].AttackFar)
                {
                    farCount++;
                }
                if (pick == 12)
                {
                    hero12Count++;
                }
                else if (pick == 11)
                {
                    hero11Count++;
                }
                else if (pick == 10)
                {
                    hero10Count++;
                }
                // This calls the three-argument overload, with a flag of true and a fixed number
                // of 15 for all three heroes.
                TempData.SetHero((byte)pick, 15, true);
            }
        }

        private static void RandomWave1Clear()
        {
            eventCountUp();
        }

        private static void RandomWave1Miss()
        {
            eventMiss();
        }
        private static double RandomWave1Time()
        {
            return Setting.spawnTime(1, 4);
        }

        private static void RandomWave2Spawn()
        {
            List<int> selecter = new List<int>();
            // This draws from every index from 7 up to the last entry of HeroData, with none of
            // the wave 1 limits. Index 0 again serves as the fallback when nothing qualifies.
            for (int j = 7; j < AgentDatas.HeroData.Length; j++)
            {
                if (AgentDatas.HeroData[j].Spawn() && MyGameData.maouData.HeroSpawn[j])
                {
                    selecter.Add(j);
                }
            }
            if (selecter.Count == 0)
            {
                selecter.Add(0);
            }
            // Unlike wave 1, pick is a position in selecter, and the next line turns it into the
            // hero index.
            int pick = Setting.rand.Next(selecter.Count);
            TempData.SetHero((byte)selecter[pick], 40, true);
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void RandomWave2Clear()
        {
            // This completes the event with 0 instead of -1.
            eventComplete(0);
        }

        private static void RandomWave2Miss()
        {
            eventMiss();
        }
        private static double RandomWave2Time()
        {
            return Setting.spawnTime(5, 8);
        }

        private static int GangCondition(int num)
        {
            // This requires a mansion type of exactly 3, where the Undead condition requires
            // exactly 2 and the Vongole condition requires at least 2.
            if (eventConditionCheck(num) && MyGameData.mansion.mansionType == 3)
            {
                return 1;
            }
            return 0;
        }

        private static void GangWave1Spawn()
        {
            TempData.SetHero(14, 20 + Setting.rand.Next(5));
            // The two middle heroes have a base of 5 and the outer two a base of 20, so with no
            // roll the values are 20, 5, 5, 20.
            TempData.SetHero(14, 5 + Setting.rand.Next(5));
            TempData.SetHero(14, 5 + Setting.rand.Next(5));
            TempData.SetHero(14, 20 + Setting.rand.Next(5));
        }

        private static void GangWave1Clear()
        {
            eventCountUp();
        }

        private static void GangWave1Miss()
        {
            eventMiss();
        }
        private static double GangWave1Time()
        {
            return Setting.spawnTime(1, 2);
        }

        private static void GangWave2Spawn()
        {
            // All three share type 17 and differ by name and base; Felipe's 60 to 64 range is
            // above Thomas's 40 to 44.
            TempData.SetHero(17, 40 + Setting.rand.Next(5), "Thomas");
            TempData.SetHero(17, 50 + Setting.rand.Next(5), "Paolo");
            TempData.SetHero(17, 60 + Setting.rand.Next(5), "Felipe");
        }

        private static void GangWave2Clear()
        {
            eventCountUp();
        }

        private static void GangWave2Miss()
        {
            eventMiss();
        }
        private static double GangWave2Time()
        {
            return Setting.spawnTime(6, 4);
        }

        private static void GangWave3Spawn()
        {
            TempData.SetHero(14, 20 + Setting.rand.Next(5));
            TempData.SetHero(2, 70 + Setting.rand.Next(5));
            TempData.SetHero(17, 40 + Setting.rand.Next(5), "Andre");
            TempData.SetHero(14, 40 + Setting.rand.Next(5));
            TempData.SetHero(10, 20 + Setting.rand.Next(5));
            TempData.SetHero(17, 60 + Setting.rand.Next(5), "Jacob");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void GangWave3Clear()
        {
            eventComplete(-1);
        }

        private static void GangWave3Miss()
        {
            eventMiss();
        }
        private static double GangWave3Time()
        {
            return Setting.spawnTime(6, 4);
        }

        private static int EliteCondition(int num)
        {
            if (eventConditionCheck(num) && MyGameData.mansion.mansionType == 3)
            {
                return 1;
            }
            return 0;
        }

        private static void EliteWave1Spawn()
        {
            // Every Elite hero uses a fixed 99, and type 0 appears twice in this wave.
            TempData.SetHero(0, 99);
            TempData.SetHero(5, 99);
            TempData.SetHero(0, 99);
        }

        private static void EliteWave1Clear()
        {
            eventCountUp();
        }

        private static void EliteWave1Miss()
        {
            eventMiss();
        }
        private static double EliteWave1Time()
        {
            return Setting.spawnTime(1, 1);
        }

        private static void EliteWave2Spawn()
        {
            TempData.SetHero(7, 99, "White Jack");
            TempData.SetHero(6, 99, "Kinoko");
        }

        private static void EliteWave2Clear()
        {
            eventCountUp();
        }

        private static void EliteWave2Miss()
        {
            eventMiss();
        }
        private static double EliteWave2Time()
        {
            return Setting.spawnTime(3, 3);
        }

        private static void EliteWave3Spawn()
        {
            TempData.SetHero(3, 99, "Michel");
            TempData.SetHero(2, 99, "Christina");
            TempData.SetHero(8, 99, "Nicole");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void EliteWave3Clear()
        {
            eventComplete(-1);
        }

        private static void EliteWave3Miss()
        {
            eventMiss();
        }
        private static double EliteWave3Time()
        {
            return Setting.spawnTime(3, 3);
        }

        private static int FanclubCondition(int num)
        {
            // Both flag 61 and the ordering test are needed. The test passes when flag 69 is -1,
            // or when quest 61 is at most Count - 2 in ClearedQuest, so at least one quest was
            // cleared after it. With Count 5, an index of 3 passes and an index of 4 fails.
            if (eventConditionCheck(num)
                && MyGameData.maouData.EventFlag[61] == -1
                && (MyGameData.maouData.EventFlag[69] == -1 || MyGameData.maouData.ClearedQuest.IndexOf(61) <= MyGameData.maouData.ClearedQuest.Count - 2))
            {
                return 1;
            }
            return 0;
        }

        private static void FanclubWave1Spawn()
        {
            TempData.SetHero(4, 99, "Van of the Fanclub");
            // The four fans get 80 plus a roll of up to Next(20), so they span a wider range than
            // most waves here.
            TempData.SetHero(1, 80 + Setting.rand.Next(20), "No.1 Fan");
            TempData.SetHero(1, 80 + Setting.rand.Next(20), "No.2 Fan");
            TempData.SetHero(10, 99, "LittleWitch Rie");
            TempData.SetHero(1, 80 + Setting.rand.Next(20), "No.3 Fan");
            TempData.SetHero(1, 80 + Setting.rand.Next(20), "No.4 Fan");
        }

        private static void FanclubWave1Clear()
        {
            eventCountUp();
        }

        private static void FanclubWave1Miss()
        {
            eventMiss();
        }
        private static double FanclubWave1Time()
        {
            return Setting.spawnTime(1, 1);
        }

        private static void FanclubWave2Spawn()
        {
            // This wave uses five fixed numbers and no rolls, so it spawns identically each time.
            TempData.SetHero(9, 95, "Fist of Dragon");
            TempData.SetHero(9, 88, "Fist of Snake");
            TempData.SetHero(9, 95, "Fist of Tiger");
            TempData.SetHero(9, 80, "Fist of Crane");
            TempData.SetHero(9, 99, "Fist of Leo");
        }

        private static void FanclubWave2Clear()
        {
            eventCountUp();
        }

        private static void FanclubWave2Miss()
        {
            eventMiss();
        }
        private static double FanclubWave2Time()
        {
            return Setting.spawnTime(3, 3);
        }

        private static void FanclubWave3Spawn()
        {
            TempData.SetHero(14, 99, "Lucrezia");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void FanclubWave3Clear()
        {
            eventComplete(-1);
        }

        private static void FanclubWave3Miss()
        {
            eventMiss();
        }
        private static double FanclubWave3Time()
        {
            return Setting.spawnTime(3, 3);
        }

        private static int Reserved3Condition(int num)
        {
            return 0;
        }

        private static void Reserved3Spawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void Reserved3Clear()
        {
            eventComplete(-1);
        }

        private static void Reserved3Miss()
        {
            eventMiss();
        }
        private static double Reserved3Time()
        {
            return Setting.spawnTime(1, 1);
        }

        private static int EnvoyCondition(int num)
        {
            // Unlike the other events of type 3, this one also needs flag 26 to be -1.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[26] == -1 && MyGameData.mansion.mansionType == 3)
            {
                return 1;
            }
            return 0;
        }

        private static void EnvoySpawn()
        {
            TempData.SetHero(14, 75, "Elise");
            TempData.SetHero(13, 75, "Xiaolong");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void EnvoyClear()
        {
            eventComplete(-1);
        }

        private static void EnvoyMiss()
        {
            // A miss with no enemy dead (enemyDead is 0) completes the event with -1, just as
            // EnvoyClear does. A miss after any death calls eventMiss instead.
            if (TempData.enemyDead != 0)
            {
                eventMiss();
                return;
            }
            eventComplete(-1);
        }
        private static double EnvoyTime()
        {
            return Setting.spawnTime(1, 1);
        }

        private static int SiegeCondition(int num)
        {
            // The nested ifs act as a single AND. Mansion type is tested before
            // eventConditionCheck, so that check is skipped below type 3.
            if (MyGameData.mansion.mansionType >= 3 && eventConditionCheck(num) && MyGameData.maouData.EventFlag[53] == -1)
            {
                // Quest 53 must be at least three places from the end of ClearedQuest; with Count
                // 8, indexes up to 5 pass. Flag 69 being -1 waives this test.
                if (MyGameData.maouData.ClearedQuest.IndexOf(53) <= MyGameData.maouData.ClearedQuest.Count - 3 || MyGameData.maouData.EventFlag[69] == -1)
                {
                    return 1;
                }
            }
            return 0;
        }

        private static void SiegeWave1Spawn()
        {
            TempData.SetHero(3, 70 + Setting.rand.Next(5));
            TempData.SetHero(5, 70 + Setting.rand.Next(5));
            TempData.SetHero(8, 50 + Setting.rand.Next(5));
            TempData.SetHero(6, 70 + Setting.rand.Next(5));
        }

        private static void SiegeWave1Clear()
        {
            eventCountUp();
        }

        private static void SiegeWave1Miss()
        {
            eventMiss();
        }
        private static double SiegeWave1Time()
        {
            return Setting.spawnTime(1, 2);
        }

        private static void SiegeWave2Spawn()
        {
            TempData.SetHero(12, 50 + Setting.rand.Next(5));
            TempData.SetHero(4, 70 + Setting.rand.Next(5));
            TempData.SetHero(7, 70 + Setting.rand.Next(5));
            TempData.SetHero(4, 70 + Setting.rand.Next(5));
            // This hero rolls Next(15) on a base of 40, a wider spread than the Next(5) rolls
            // beside it.
            TempData.SetHero(11, 40 + Setting.rand.Next(15));
        }

        private static void SiegeWave2Clear()
        {
            eventCountUp();
        }

        private static void SiegeWave2Miss()
        {
            eventMiss();
        }
        private static double SiegeWave2Time()
        {
            return Setting.spawnTime(3, 6);
        }

        private static void SiegeWave3Spawn()
        {
            TempData.SetHero(13, 20 + Setting.rand.Next(5));
            TempData.SetHero(9, 60 + Setting.rand.Next(10));
            TempData.SetHero(13, 40 + Setting.rand.Next(5));
            TempData.SetHero(9, 60 + Setting.rand.Next(10));
            TempData.SetHero(13, 60 + Setting.rand.Next(5));
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void SiegeWave3Clear()
        {
            eventComplete(-1);
        }

        private static void SiegeWave3Miss()
        {
            eventMiss();
        }
        private static double SiegeWave3Time()
        {
            return Setting.spawnTime(7, 4);
        }

        private static int Vongole2Condition(int num)
        {
            // This has the same shape as VongoleCondition but uses flag 54, needs type 3 or above,
            // and takes its waiver from flag 69 rather than flag 58.
            if (eventConditionCheck(num)
                && MyGameData.maouData.EventFlag[54] == -1
                && MyGameData.mansion.mansionType >= 3
                && (MyGameData.maouData.ClearedQuest.IndexOf(54) <= MyGameData.maouData.ClearedQuest.Count - 3 || MyGameData.maouData.EventFlag[69] == -1))
            {
                return 1;
            }
            return 0;
        }

        private static void Vongole2Spawn()
        {
            // It differs from VongoleSpawn only in hero type, 20 instead of 9, with the same fixed
            // 99 and the same name.
            TempData.SetHero(20, 99, "Vongole");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void Vongole2Clear()
        {
            eventComplete(-1);
        }

        private static void Vongole2Miss()
        {
            eventMiss();
        }
        private static double Vongole2Time()
        {
            return Setting.spawnTime(1, 1);
        }

        private static int NightCondition(int num)
        {
            // The four monster counts are summed. For example, counts of 1, 0, 2 and 0 make 3 and
            // pass, while 2, 0, 0, 0 fail.
            if (eventConditionCheck(num) && MyGameData.mansion.mansionType >= 3 && TempData.MonsterNum[7] + TempData.MonsterNum[23] + TempData.MonsterNum[25] + TempData.MonsterNum[27] >= 3)
            {
                return 1;
            }
            return 0;
        }

        private static bool NightTimeCheck()
        {
            // Hours 22 and 23 and hours 0 through 3 return true, so hour 3 is night and hour 4 is
            // not.
            if (TimeData.Hour < 4 || TimeData.Hour >= 22)
            {
                return true;
            }
            return false;
        }

        private static void NightWave1Spawn()
        {
            TempData.SetHero(1, 50 + Setting.rand.Next(5));
            TempData.SetHero(4, 70 + Setting.rand.Next(5));
            // Only this Night wave 1 hero has a name; the other four are unnamed and use bases of
            // 30 to 70.
            TempData.SetHero(16, 70 + Setting.rand.Next(5), "Boss Hamburger");
            TempData.SetHero(7, 30 + Setting.rand.Next(10));
            TempData.SetHero(7, 50 + Setting.rand.Next(10));
        }

        private static void NightWave1Clear()
        {
            eventCountUp();
        }

        private static void NightWave1Miss()
        {
            eventMiss();
        }
        private static double NightWave1Time()
        {
            return Setting.spawnTime(1, 2);
        }

        private static void NightWave2Spawn()
        {
            TempData.SetHero(6, 60 + Setting.rand.Next(10), "Cherry");
            TempData.SetHero(2, 70 + Setting.rand.Next(5), "Olive");
            TempData.SetHero(10, 40 + Setting.rand.Next(10), "Lemon");
            TempData.SetHero(2, 70 + Setting.rand.Next(5), "Melon");
            TempData.SetHero(10, 60 + Setting.rand.Next(5), "Berry");
            TempData.SetHero(6, 50 + Setting.rand.Next(10), "Plum");
        }

        private static void NightWave2Clear()
        {
            eventCountUp();
        }

        private static void NightWave2Miss()
        {
            eventMiss();
        }
        private static double NightWave2Time()
        {
            return Setting.spawnTime(1, 1);
        }

        private static void NightWave3Spawn()
        {
            // The last Night wave is one hero with a fixed 99, then the enemyMoney assignment that
            // every final spawn makes.
            TempData.SetHero(13, 99, "Moon-Shadow");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void NightWave3Clear()
        {
            // As with the other final waves, clearing this one calls eventComplete with -1 instead
            // of eventCountUp.
            eventComplete(-1);
        }
    }
}
