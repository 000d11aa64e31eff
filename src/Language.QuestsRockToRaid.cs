/*
 * Holds the enemy waves and availability checks for a set of quests in the Language partial class.
 * Each quest has a Condition(int num) that reads MyGameData.mansion.mansionType, the maouData
 * EventFlag array and ClearedQuest, and eventConditionCheck, and returns an int (1 to offer, 0 to
 * withhold, and -1 only from HeroHunt2Condition). For each wave, a Spawn method queues enemies
 * through TempData.SetHero, a Clear method calls eventCountUp (or eventComplete on the last wave),
 * every Miss calls eventMiss, and a Time method returns Setting.spawnTime. The last-wave Spawn
 * also copies the kanban reward into TempData.enemyMoney. Random offsets come from
 * Setting.rand.Next(n), which is used as a draw from 0 to n-1, as System.Random.Next does.
 */
using System;
using System.Collections.Generic;

namespace Maison
{
    public static partial class Language
    {
        /// <summary>
        /// Queues two enemies with the same SetHero arguments (3, 41), so only the names passed in
        /// tell them apart.
        /// </summary>
        static void RockWave3Spawn()
        {
            TempData.SetHero(3, 41, "Bill");
            TempData.SetHero(3, 41, "Steve");
        }

        static void RockWave3Clear()
        {
            eventCountUp();
        }

        static void RockWave3Miss()
        {
            eventMiss();
        }

        static double RockWave3Time()
        {
            return Setting.spawnTime(2,4);
        }

        static void RockWave4Spawn()
        {
            TempData.SetHero(17, 60, "Rock");
            // Each quest's final Spawn copies GetMoney from the kanbanEvent entry that
            // mansion.kanbanTarget selects. kanbanTarget must be a valid index into kanbanEvent by
            // the time this wave spawns.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void RockWave4Clear()
        {
            // The argument passed to eventComplete differs between handlers. It is -1 here, while
            // HeroHunt2Wave2Clear passes 0.
            eventComplete(-1);
        }

        static void RockWave4Miss()
        {
            eventMiss();
        }

        static double RockWave4Time()
        {
            return Setting.spawnTime(8,8);
        }

        /// <summary>
        /// The outcome is picked in order: -1 whenever mansionType is 2 or higher, even before any
        /// flag is read. Otherwise it is 0 once EventFlag for this quest is no longer -1, and 1
        /// while it is still -1.
        /// </summary>
        static int HeroHunt2Condition(int num)
        {
            if (MyGameData.mansion.mansionType >= 2)
            {
                return -1;
            }
            // num is treated as 1-based here, so EventFlag[num-1] is this quest's own slot. num
            // must be at least 1, or the index falls below zero.
            if (MyGameData.maouData.EventFlag[num-1] != -1)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Queues three enemies. Each is drawn on its own from hero types 0 to 6 that both pass
        /// HeroData[k].Spawn() and are enabled in maouData.HeroSpawn, so the same type can be
        /// picked more than once.
        /// </summary>
        static void HeroHunt2Wave1Spawn()
        {
            for (int i = 0; i < 3; i++)
            {
                // The candidate list is rebuilt on every pass of the outer loop, so Spawn() is
                // called again for each of the three picks. HeroData and HeroSpawn must both have
                // at least seven entries.
                List<int> spawnAgent = new List<int>();
                for (int k = 0; k < 7; k++)
                {
                    if (AgentDatas.HeroData[k].Spawn() && MyGameData.maouData.HeroSpawn[k])
                    {
                        spawnAgent.Add(k);
                    }
                }
                if (spawnAgent.Count == 0)
                {
                    // If no type qualifies, type 0 is used anyway. This keeps Next(Count) from
                    // getting 0 and the index below from going out of range.
                    spawnAgent.Add(0);
                }
                // With, say, types 2 and 5 qualifying, Count is 2, Next(2) gives 0 or 1, and the
                // enemy is type 2 or 5 with equal odds.
                int index = Setting.rand.Next(spawnAgent.Count);
                TempData.SetHero((byte)spawnAgent[index], 15, true);
            }
        }

        static void HeroHunt2Wave1Clear()
        {
            eventCountUp();
        }

        static void HeroHunt2Wave1Miss()
        {
            eventMiss();
        }

        static double HeroHunt2Wave1Time()
        {
            return Setting.spawnTime(1,4);
        }

        static void HeroHunt2Wave2Spawn()
        {
            List<int> spawnAgent = new List<int>();
            // This scans from index 3 to the end of HeroData, which is the complement of the 0 to
            // 6 range in HeroHunt2Wave1Spawn except for the overlap at 3 to 6.
            for (int i = 3; i < AgentDatas.HeroData.Length; i++)
            {
                // i runs up to HeroData.Length - 1 and is also used on HeroSpawn, so HeroSpawn
                // must be at least as long as HeroData.
                if (AgentDatas.HeroData[i].Spawn() && MyGameData.maouData.HeroSpawn[i])
                {
                    spawnAgent.Add(i);
                }
            }
            // This is the same fallback to type 0 as in HeroHunt2Wave1Spawn, so the draw below always has at least
            // one entry.
            if (spawnAgent.Count == 0)
            {
                spawnAgent.Add(0);
            }
            int num = Setting.rand.Next(spawnAgent.Count);
            // Uses the same three-argument SetHero form as wave 1, but with 35 instead of 15, and
            // queues a single enemy rather than three.
            TempData.SetHero((byte)spawnAgent[num], 35, true);
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void HeroHunt2Wave2Clear()
        {
            eventComplete(0);
        }

        static void HeroHunt2Wave2Miss()
        {
            eventMiss();
        }

        static double HeroHunt2Wave2Time()
        {
            return Setting.spawnTime(5,8);
        }

        /// <summary>
        /// Unlike HeroHunt2Condition, this quest needs mansionType to be exactly 2, and it never
        /// returns -1. Any other type, or a failed eventConditionCheck, gives 0.
        /// </summary>
        static int TomeoJulietCondition(int num)
        {
            if (MyGameData.mansion.mansionType != 2)
            {
                return 0;
            }
            if (!eventConditionCheck(num))
            {
                return 0;
            }
            return 1;
        }

        static void TomeoJulietWave1Spawn()
        {
            // Each named or unnamed enemy adds its own Setting.rand draw to a base. For example,
            // Next(10) returning 7 gives Tomeo 27, and the full range is 20 to 29.
            TempData.SetHero(3, 20 + Setting.rand.Next(10), "Tomeo");
            TempData.SetHero(1, 40 + Setting.rand.Next(10));
            TempData.SetHero(1, 40 + Setting.rand.Next(10));
            TempData.SetHero(6, 30 + Setting.rand.Next(10), "Juliet");
        }

        static void TomeoJulietWave1Clear()
        {
            eventCountUp();
        }

        static void TomeoJulietWave1Miss()
        {
            eventMiss();
        }

        static double TomeoJulietWave1Time()
        {
            return Setting.spawnTime(1,2);
        }

        static void TomeoJulietWave2Spawn()
        {
            // The two "Member" enemies of type 1 share the 60 to 69 range, and the type 4 and type
            // 7 enemies get lower bases.
            TempData.SetHero(1, 60 + Setting.rand.Next(10), "Member No.9");
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Member No.6");
            TempData.SetHero(7, 25 + Setting.rand.Next(10), "Member No.2");
            TempData.SetHero(1, 60 + Setting.rand.Next(10), "Member No.8");
        }

        static void TomeoJulietWave2Clear()
        {
            eventCountUp();
        }

        static void TomeoJulietWave2Miss()
        {
            eventMiss();
        }

        static double TomeoJulietWave2Time()
        {
            return Setting.spawnTime(6,3);
        }

        static void TomeoJulietWave3Spawn()
        {
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "Lover Lan");
            TempData.SetHero(3, 20 + Setting.rand.Next(10), "Don Juan");
            TempData.SetHero(5, 40 + Setting.rand.Next(10), "Lover Len");
        }

        static void TomeoJulietWave3Clear()
        {
            eventCountUp();
        }

        static void TomeoJulietWave3Miss()
        {
            eventMiss();
        }

        static double TomeoJulietWave3Time()
        {
            return Setting.spawnTime(4,4);
        }

        static void TomeoJulietWave4Spawn()
        {
            TempData.SetHero(3, 25 + Setting.rand.Next(10), "Mr. Asterisk");
            // Goods-A is the only enemy in this wave with no base added, so its second argument is
            // just Next(5), from 0 to 4.
            TempData.SetHero(10, Setting.rand.Next(5), "Goods-A");
            TempData.SetHero(11, 20 + Setting.rand.Next(10), "Goods-B");
            TempData.SetHero(15, 40 + Setting.rand.Next(10), "Conert");
            // As in the other last waves, the reward is set alongside the spawn, and
            // TomeoJulietWave4Clear then calls eventComplete(-1).
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void TomeoJulietWave4Clear()
        {
            eventComplete(-1);
        }

        static void TomeoJulietWave4Miss()
        {
            eventMiss();
        }

        static double TomeoJulietWave4Time()
        {
            return Setting.spawnTime(5,2);
        }

        static int YaoCondition(int num)
        {
            // This is the counterpart of HeroHunt2Condition: mansionType must be 2 or above, and
            // eventConditionCheck must accept num.
            if (MyGameData.mansion.mansionType >= 2 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        static void YaoWave1Spawn()
        {
            // Six unnamed type-9 enemies, each with its own draw from 0 to 19. Unlike most waves
            // in this class, there is no base value added.
            TempData.SetHero(9, Setting.rand.Next(20));
            TempData.SetHero(9, Setting.rand.Next(20));
            TempData.SetHero(9, Setting.rand.Next(20));
            TempData.SetHero(9, Setting.rand.Next(20));
            TempData.SetHero(9, Setting.rand.Next(20));
            TempData.SetHero(9, Setting.rand.Next(20));
        }

        static void YaoWave1Clear()
        {
            eventCountUp();
        }

        static void YaoWave1Miss()
        {
            eventMiss();
        }

        static double YaoWave1Time()
        {
            return Setting.spawnTime(1,4);
        }

        static void YaoWave2Spawn()
        {
            // Both named enemies share type 9 and the narrow range 40 to 44.
            TempData.SetHero(9, 40 + Setting.rand.Next(5), "Sunshine");
            TempData.SetHero(9, 40 + Setting.rand.Next(5), "Moonlight");
        }

        static void YaoWave2Clear()
        {
            eventCountUp();
        }

        static void YaoWave2Miss()
        {
            eventMiss();
        }

        static double YaoWave2Time()
        {
            return Setting.spawnTime(4,2);
        }

        static void YaoWave3Spawn()
        {
            // The only enemy in this wave gets a fixed 70 with no random part, so every run of
            // this wave queues the same enemy.
            TempData.SetHero(9, 70, "Master Monk Yao");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void YaoWave3Clear()
        {
            eventComplete(-1);
        }

        static void YaoWave3Miss()
        {
            eventMiss();
        }

        static double YaoWave3Time()
        {
            return Setting.spawnTime(8,4);
        }

        static int RashardCondition(int num)
        {
            // This delegates to YaoCondition, so any change to YaoCondition's rules changes this raid's availability
            // too.
            return YaoCondition(num);
        }

        static void RashardWave1Spawn()
        {
            // Five type-4 enemies with the same 40 to 49 range, told apart only by name. Each
            // draws its own offset.
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Sailor Kadan");
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Sailor Kiki");
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Sailor Kulku");
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Sailor Kenneth");
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Sailor Coggey");
        }

        static void RashardWave1Clear()
        {
            eventCountUp();
        }

        static void RashardWave1Miss()
        {
            eventMiss();
        }

        static double RashardWave1Time()
        {
            return Setting.spawnTime(1,1);
        }

        static void RashardWave2Spawn()
        {
            // The two type-1 enemies start from 65, giving 65 to 74. Dr. Sid, of type 7, uses 40
            // to 49.
            TempData.SetHero(1, 65 + Setting.rand.Next(10), "Swindler Sam");
            TempData.SetHero(7, 40 + Setting.rand.Next(10), "Dr. Sid");
            TempData.SetHero(1, 65 + Setting.rand.Next(10), "Pickpocket S");
        }

        static void RashardWave2Clear()
        {
            eventCountUp();
        }

        static void RashardWave2Miss()
        {
            eventMiss();
        }

        static double RashardWave2Time()
        {
            return Setting.spawnTime(3,4);
        }

        static void RashardWave3Spawn()
        {
            // A single fixed enemy (type 12, 40) plus the reward, paired with RashardWave3Clear
            // calling eventComplete(-1).
            TempData.SetHero(12, 40, "Rashard");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void RashardWave3Clear()
        {
            eventComplete(-1);
        }

        static void RashardWave3Miss()
        {
            eventMiss();
        }

        static double RashardWave3Time()
        {
            return Setting.spawnTime(5,5);
        }

        static int CannoneersCondition(int num)
        {
            // Needs mansionType of at least 2, eventConditionCheck to pass, and EventFlag[24] to
            // be -1. After that, either quest 24 sits at least two places before the end of
            // ClearedQuest, or EventFlag[49] is -1. With Count 5, Count-3 is 2, so quest 24 at
            // index 0 to 2 passes. If 24 is missing, List IndexOf gives -1, which passes only when
            // Count is 2 or more.
            if (MyGameData.mansion.mansionType >= 2 && eventConditionCheck(num) && MyGameData.maouData.EventFlag[24] == -1 && (MyGameData.maouData.ClearedQuest.IndexOf(24) <= MyGameData.maouData.ClearedQuest.Count-3 || MyGameData.maouData.EventFlag[49] == -1))
            {
                return 1;
            }
            return 0;
        }

        static void CannoneersWave1Spawn()
        {
            // Three unnamed type-1 enemies, each from 69 to 78.
            TempData.SetHero(1, 69 + Setting.rand.Next(10));
            TempData.SetHero(1, 69 + Setting.rand.Next(10));
            TempData.SetHero(1, 69 + Setting.rand.Next(10));
        }

        static void CannoneersWave1Clear()
        {
            eventCountUp();
        }

        static void CannoneersWave1Miss()
        {
            eventMiss();
        }

        static double CannoneersWave1Time()
        {
            return Setting.spawnTime(1,2);
        }

        static void CannoneersWave2Spawn()
        {
            TempData.SetHero(6, 40+ Setting.rand.Next(10));
            // The type-4 enemies get a fixed 60 and are placed between the two randomised type-6
            // enemies, so queue order alternates 6, 4, 6, 4.
            TempData.SetHero(4, 60);
            TempData.SetHero(6, 40 + Setting.rand.Next(10));
            TempData.SetHero(4, 60);
        }

        static void CannoneersWave2Clear()
        {
            eventCountUp();
        }

        static void CannoneersWave2Miss()
        {
            eventMiss();
        }

        static double CannoneersWave2Time()
        {
            return Setting.spawnTime(3,4);
        }

        static void CannoneersWave3Spawn()
        {
            // Three unnamed type-11 enemies from 10 to 19, queued before the reward is set for
            // this last wave.
            TempData.SetHero(11, 10 + Setting.rand.Next(10));
            TempData.SetHero(11, 10 + Setting.rand.Next(10));
            TempData.SetHero(11, 10 + Setting.rand.Next(10));
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void CannoneersWave3Clear()
        {
            eventComplete(-1);
        }

        static void CannoneersWave3Miss()
        {
            eventMiss();
        }

        static double CannoneersWave3Time()
        {
            return Setting.spawnTime(4,6);
        }

        static int VongoleOnceMoreCondition(int num)
        {
            // Same shape as CannoneersCondition, but with quest and flag slot 28 instead of 24.
            // The checks are ordered so eventConditionCheck runs first, and && stops at the first
            // failing check.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[28] == -1 && MyGameData.mansion.mansionType >= 2 && (MyGameData.maouData.ClearedQuest.IndexOf(28) <= MyGameData.maouData.ClearedQuest.Count - 3 || MyGameData.maouData.EventFlag[49] == -1))
            {
                return 1;
            }
            return 0;
        }

        static void VongoleOnceMoreSpawn()
        {
            // A one-wave quest, so this single spawn both queues the enemy and sets the reward,
            // and VongoleOnceMoreClear finishes with eventComplete(-1).
            TempData.SetHero(8, 69, "Vongole");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void VongoleOnceMoreClear()
        {
            eventComplete(-1);
        }

        static void VongoleOnceMoreMiss()
        {
            eventMiss();
        }

        static double VongoleOnceMoreTime()
        {
            return Setting.spawnTime(1,9);
        }

        /// <summary>
        /// Returns 0 for any num without reading game state, so the spawn, clear, miss and time
        /// methods below depend on this condition only through its constant result.
        /// </summary>
        static int TowerErrandCondition(int num)
        {
            return 0;
        }

        static void TowerErrandSpawn()
        {
            // The four Errand spawns (Tower, Cave, Forest, Lake) are identical: one type-1 enemy
            // with 35, the same name, and the kanban reward. Their Clear, Miss and Time methods
            // match too.
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void TowerErrandClear()
        {
            eventComplete(-1);
        }

        static void TowerErrandMiss()
        {
            eventMiss();
        }

        static double TowerErrandTime()
        {
            return Setting.spawnTime(1,1);
        }

        /// <summary>
        /// Like TowerErrandCondition, this gives 0 regardless of num or state.
        /// </summary>
        static int CaveErrandCondition(int num)
        {
            return 0;
        }

        static void CaveErrandSpawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void CaveErrandClear()
        {
            eventComplete(-1);
        }

        static void CaveErrandMiss()
        {
            eventMiss();
        }

        static double CaveErrandTime()
        {
            return Setting.spawnTime(1,1);
        }

        /// <summary>
        /// Also a constant 0, like the other Errand conditions.
        /// </summary>
        static int ForestErrandCondition(int num)
        {
            return 0;
        }

        static void ForestErrandSpawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void ForestErrandClear()
        {
            eventComplete(-1);
        }

        static void ForestErrandMiss()
        {
            eventMiss();
        }

        static double ForestErrandTime()
        {
            return Setting.spawnTime(1,1);
        }

        /// <summary>
        /// Same constant 0 as the other three Errand conditions.
        /// </summary>
        static int LakeErrandCondition(int num)
        {
            return 0;
        }

        static void LakeErrandSpawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void LakeErrandClear()
        {
            eventComplete(-1);
        }

        static void LakeErrandMiss()
        {
            eventMiss();
        }

        static double LakeErrandTime()
        {
            return Setting.spawnTime(1,1);
        }

        /// <summary>
        /// Each failing check returns 0 right away, in this order: mansionType not exactly 2, then
        /// EventFlag[40] already set, then eventConditionCheck, then the position of quest 38 in
        /// ClearedQuest.
        /// </summary>
        static int LilyCondition(int num)
        {
            if (MyGameData.mansion.mansionType != 2)
            {
                return 0;
            }
            if (MyGameData.maouData.EventFlag[40] != -1)
            {
                return 0;
            }
            if (!eventConditionCheck(num))
            {
                return 0;
            }
            // Returns 0 when quest 38 is within the last two entries of ClearedQuest. For example,
            // with Count 4, Count-3 is 1, so 38 at index 2 or 3 fails and 38 at index 0 or 1
            // passes. A missing 38 gives -1, which fails only when Count is below 2.
            if (MyGameData.maouData.ClearedQuest.IndexOf(38) > MyGameData.maouData.ClearedQuest.Count-3)
            {
                return 0;
            }
            return 1;
        }

        static void LilyWave1Spawn()
        {
            // Three type-8 enemies in the low range 5 to 14.
            TempData.SetHero(8, 5 + Setting.rand.Next(10), "Jose");
            TempData.SetHero(8, 5 + Setting.rand.Next(10), "Horn");
            TempData.SetHero(8, 5 + Setting.rand.Next(10), "Berga");
        }

        static void LilyWave1Clear()
        {
            eventCountUp();
        }

        static void LilyWave1Miss()
        {
            eventMiss();
        }

        static double LilyWave1Time()
        {
            return Setting.spawnTime(1,2);
        }

        static void LilyWave2Spawn()
        {
            // The type-8 enemies draw from 10 to 14, and the type-6 enemies from 45 to 54.
            TempData.SetHero(8, 10 + Setting.rand.Next(5), "Deliana");
            TempData.SetHero(6, 45 + Setting.rand.Next(10), "Rureip");
            TempData.SetHero(6, 45 + Setting.rand.Next(10), "Toronto");
            TempData.SetHero(8, 10 + Setting.rand.Next(5), "Siberia");
        }

        static void LilyWave2Clear()
        {
            eventCountUp();
        }

        static void LilyWave2Miss()
        {
            eventMiss();
        }

        static double LilyWave2Time()
        {
            return Setting.spawnTime(5,4);
        }

        static void LilyWave3Spawn()
        {
            // Both type-11 enemies range from 40 to 44, placed around a type-8 enemy from 20 to
            // 24.
            TempData.SetHero(11, 40 + Setting.rand.Next(5), "Parade");
            TempData.SetHero(8, 20 + Setting.rand.Next(5), "Royal");
            TempData.SetHero(11, 40 + Setting.rand.Next(5), "Present");
        }

        static void LilyWave3Clear()
        {
            eventCountUp();
        }

        static void LilyWave3Miss()
        {
            eventMiss();
        }

        static double LilyWave3Time()
        {
            return Setting.spawnTime(6,3);
        }

        static void LilyWave4Spawn()
        {
            // Two fixed enemies with no random part, plus the reward for this last Lily wave.
            TempData.SetHero(18, 60, "Princess Lily");
            TempData.SetHero(5, 65, "Maid Daisy");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void LilyWave4Clear()
        {
            eventComplete(-1);
        }

        static void LilyWave4Miss()
        {
            eventMiss();
        }

        static double LilyWave4Time()
        {
            return Setting.spawnTime(7,3);
        }

        static int MikeDaveTomCondition(int num)
        {
            // Requires mansionType of at least 2 and EventFlag[49] still -1, checked before
            // eventConditionCheck runs.
            if (MyGameData.mansion.mansionType >= 2 && MyGameData.maouData.EventFlag[49] == -1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns true only when TimeData.Hour is below 4 or at least 22. For example, 23 and 2
        /// give true, while 4 and 21 give false.
        /// </summary>
        static bool MikeDaveTomTimeCheck()
        {
            if (TimeData.Hour >= 4 && TimeData.Hour < 22)
            {
                return false;
            }
            return true;
        }

        static void MikeDaveTomWave1Spawn()
        {
            // The only enemy in wave 1: type 13 with a bare draw from 0 to 4.
            TempData.SetHero(13, Setting.rand.Next(5));
        }

        static void MikeDaveTomWave1Clear()
        {
            eventCountUp();
        }

        static void MikeDaveTomWave1Miss()
        {
            eventMiss();
        }

        static double MikeDaveTomWave1Time()
        {
            return Setting.spawnTime(1,2);
        }

        static void MikeDaveTomWave2Spawn()
        {
            // Three type-0 enemies, each with a bare draw from 0 to 4, queued together with the
            // reward because this is the last wave.
            TempData.SetHero(0, Setting.rand.Next(5), "Mike?");
            TempData.SetHero(0, Setting.rand.Next(5), "Dave?");
            TempData.SetHero(0, Setting.rand.Next(5), "Tom?");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void MikeDaveTomWave2Clear()
        {
            eventComplete(-1);
        }

        static void MikeDaveTomWave2Miss()
        {
            eventMiss();
        }

        static double MikeDaveTomWave2Time()
        {
            return Setting.spawnTime(4,2);
        }

        static int BathoryCondition(int num)
        {
            // Uses the same three checks as MikeDaveTomCondition, so both quests become available
            // under identical flag and mansion conditions.
            if (MyGameData.mansion.mansionType >= 2 && MyGameData.maouData.EventFlag[49] == -1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        static bool BathoryTimeCheck()
        {
            // The window is wider than MikeDaveTomTimeCheck's: true from hour 18 through hour 3.
            if (TimeData.Hour >= 4 && TimeData.Hour < 18)
            {
                return false;
            }
            return true;
        }

        static void BathoryWave1Spawn()
        {
            // Type-6 witches range from 20 to 39 and type-2 witches from 40 to 59, since these
            // draws use Next(20).
            TempData.SetHero(6, 20 + Setting.rand.Next(20), "Witch Isabella");
            TempData.SetHero(2, 40 + Setting.rand.Next(20), "Witch Magda");
            TempData.SetHero(2, 40 + Setting.rand.Next(20), "Witch Millet");
            TempData.SetHero(6, 20 + Setting.rand.Next(20), "Witch Mary");
        }

        static void BathoryWave1Clear()
        {
            eventCountUp();
        }

        static void BathoryWave1Miss()
        {
            eventMiss();
        }

        static double BathoryWave1Time()
        {
            // Wave 1 passes (0,1) to spawnTime, while waves 2 and 3 pass (1,0).
            return Setting.spawnTime(0,1);
        }

        static void BathoryWave2Spawn()
        {
            // The two type-0 enemies range from 60 to 79. Witch Jeyne, of type 10, uses the
            // narrower 10 to 14.
            TempData.SetHero(0, 60 + Setting.rand.Next(20), "Rob's body");
            TempData.SetHero(2, 40 + Setting.rand.Next(20), "Witch Catelyn");
            TempData.SetHero(10, 10 + Setting.rand.Next(5), "Witch Jeyne");
            TempData.SetHero(2, 40 + Setting.rand.Next(20), "Witch Roslin");
            TempData.SetHero(0, 60 + Setting.rand.Next(20), "Umber's body");
        }

        static void BathoryWave2Clear()
        {
            eventCountUp();
        }

        static void BathoryWave2Miss()
        {
            eventMiss();
        }

        static double BathoryWave2Time()
        {
            return Setting.spawnTime(1,0);
        }

        static void BathoryWave3Spawn()
        {
            // Three fixed enemies of different types, plus the reward for the final Bathory wave.
            TempData.SetHero(17, 60, "Rock's body");
            TempData.SetHero(10, 35, "Witch Bathory");
            TempData.SetHero(16, 75, "Don Key's body");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void BathoryWave3Clear()
        {
            eventComplete(-1);
        }

        static void BathoryWave3Miss()
        {
            eventMiss();
        }

        static double BathoryWave3Time()
        {
            return Setting.spawnTime(1,0);
        }

        static int SawneyCondition(int num)
        {
            // This uses EventFlag[50] instead of the slot-49 flag checked by MikeDaveTomCondition and BathoryCondition.
            if (MyGameData.mansion.mansionType >= 2 && MyGameData.maouData.EventFlag[50] == -1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        static void SawneyWave1Spawn()
        {
            // The three type-1 enemies have bases 20, 40 and 60, each plus 0 to 9, so their ranges
            // don't overlap.
            TempData.SetHero(1, 20 + Setting.rand.Next(10), "Offender Effy");
            TempData.SetHero(1, 40 + Setting.rand.Next(10), "Officer Erick");
            TempData.SetHero(1, 60 + Setting.rand.Next(10), "Lawyer Ed");
            TempData.SetHero(7, 40 + Setting.rand.Next(5), "Bank Clerk Fay");
        }

        static void SawneyWave1Clear()
        {
            eventCountUp();
        }

        static void SawneyWave1Miss()
        {
            eventMiss();
        }

        static double SawneyWave1Time()
        {
            return Setting.spawnTime(1,1);
        }

        static void SawneyWave2Spawn()
        {
            // Both enemies are type 12. Redin gets 0 to 4 and Ulugi gets 20 to 24.
            TempData.SetHero(12, Setting.rand.Next(5), "Redin");
            TempData.SetHero(12, 20 + Setting.rand.Next(5), "Ulugi");
        }

        static void SawneyWave2Clear()
        {
            eventCountUp();
        }

        static void SawneyWave2Miss()
        {
            eventMiss();
        }

        static double SawneyWave2Time()
        {
            return Setting.spawnTime(5,3);
        }

        static void SawneyWave3Spawn()
        {
            // The named enemy of type 0 is much lower (20 to 24) than the other three (60 to 79)
            // in this last Sawney wave.
            TempData.SetHero(0, 20 + Setting.rand.Next(5), "Sawney");
            TempData.SetHero(4, 70 + Setting.rand.Next(10), "Jeffrey");
            TempData.SetHero(4, 70 + Setting.rand.Next(10), "Joachim");
            TempData.SetHero(6, 60 + Setting.rand.Next(10), "Lizzie");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void SawneyWave3Clear()
        {
            eventComplete(-1);
        }

        static void SawneyWave3Miss()
        {
            eventMiss();
        }

        static double SawneyWave3Time()
        {
            return Setting.spawnTime(7,3);
        }

        /// <summary>
        /// Unlike most conditions here, this one doesn't read mansionType. It needs
        /// eventConditionCheck, EventFlag[43] and EventFlag[49] both still -1, and then either
        /// quest 43 at least two places from the end of ClearedQuest or EventFlag[58] still -1.
        /// </summary>
        static int RaidCondition(int num)
        {
            // For example, with ClearedQuest Count 6, Count-3 is 3, so quest 43 at index 4 passes
            // only if EventFlag[58] is -1. A missing 43 gives -1, which passes whenever Count is 2
            // or more.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[43] == -1 && MyGameData.maouData.EventFlag[49] == -1 && (MyGameData.maouData.ClearedQuest.IndexOf(43) <= MyGameData.maouData.ClearedQuest.Count-3 || MyGameData.maouData.EventFlag[58] == -1))
            {
                return 1;
            }
            return 0;
        }
    }
}
