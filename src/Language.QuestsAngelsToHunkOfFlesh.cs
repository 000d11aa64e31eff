/*
 * Handlers for a series of quest events, all static members of the Language partial class. Each
 * quest has a Condition method that returns 1 when its checks pass and 0 otherwise, and one or
 * more wave Spawn methods that queue enemy heroes through TempData.SetHero. Each wave also has a
 * Clear method, a Miss method and a Time method that returns Setting.spawnTime for two float
 * arguments. In a quest with several waves, each wave's Clear calls eventCountUp except the last,
 * which calls eventComplete, and every Miss method calls eventMiss. The methods share state
 * through MyGameData.maouData, MyGameData.mansion and TempData, and each quest's last Spawn also
 * sets TempData.enemyMoney from the kanbanEvent entry selected by kanbanTarget.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    //順番に追加
    public static partial class Language
    {
        //1
        static void NightWave3Miss()
        {
            // Like every ...Miss method and every ev_..._Update method in this class, this does
            // nothing but report the failed event through eventMiss.
            eventMiss();
        }
        static double NightWave3Time()
        {
            // Each numbered block opens with an eventMiss-only method and then holds the Time
            // method for the quest that closes the block before it, so AngelsTime, for example,
            // sits under block 2.
            return Setting.spawnTime(5f, 4f);
        }
        static int AngelsCondition(int num)
        {
            // All three tests must hold: eventConditionCheck passes for num, EventFlag[55] equals
            // -1 and mansionType is at least 3. Because && short-circuits, neither the flag nor
            // the mansion is read when eventConditionCheck fails.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[55] == -1 && MyGameData.mansion.mansionType >= 3)
            {
                // IndexOf(55) <= Count - 4 means at least three entries follow 55 in ClearedQuest.
                // With Count 10, index 6 passes and index 7 fails. When 55 is absent, IndexOf
                // gives -1, which passes once Count is 3 or more. EventFlag[69] equal to -1 passes
                // on its own, whatever the list holds.
                if (MyGameData.maouData.ClearedQuest.IndexOf(55) <= MyGameData.maouData.ClearedQuest.Count - 4 || MyGameData.maouData.EventFlag[69] == -1)
                {
                    return 1;
                }
            }
            // The result is only ever 1 or 0, the same convention every Condition method in this
            // class follows.
            return 0;

        }
        static void AngelsSpawn()
        {
            // Seven named heroes of index 0 and one named hero of index 19 all get the fixed
            // second argument 99. No random values are drawn, so this single wave is identical
            // every time.
            TempData.SetHero(0, 99, "Angel Michael");
            TempData.SetHero(0, 99, "Angel Gabrel");
            TempData.SetHero(0, 99, "Angel Rahael");
            TempData.SetHero(0, 99, "Angel Uriel");

            TempData.SetHero(19, 99, "Allados");

            TempData.SetHero(0, 99, "Angel Raguel");
            TempData.SetHero(0, 99, "Angel Sariel");
            TempData.SetHero(0, 99, "Angel Remiel");
            // Every Spawn whose wave's Clear calls eventComplete sets enemyMoney this way, reading
            // GetMoney from kanbanEvent at MyGameData.mansion.kanbanTarget. The intermediate waves
            // that call eventCountUp never set it.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void AngelsPreFight()
        {
            // AngelsPreFight sets weatherLock to true and then forces the weather to Kaminari
            // before the fight starts.
            MyGameData.mansion.weatherLock = true;
            MyGameData.mansion.weather = Weather.Kaminari;
        }
        static void AngelsClear()
        {
            // Sets the weather to Hare before eventComplete(-1), replacing the Kaminari that
            // AngelsPreFight set.
            MyGameData.mansion.weather = Weather.Hare;
            eventComplete(-1);
        }
        static void AngelsMiss()
        {
            eventMiss();
        }


        //2
        static void ev_nise_tengu_Update()
        {
            eventMiss();
        }
        static double AngelsTime()
        {
            // Angels has only one wave, so this pair of 1f arguments is the only timing value the
            // quest uses.
            return Setting.spawnTime(1f, 1f);
        }
        static int JudaCondition(int num)
        {
            // Besides eventConditionCheck, this requires EventFlag[60] to equal -1 and mansionType
            // to be at least 3. Unlike AngelsCondition, it does not look at ClearedQuest.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[60] == -1 &&MyGameData.mansion.mansionType >= 3)
            {
                return 1;
            }
            return 0;

        }
        static void JudaWave1Spawn()
        {
            // Next(55) yields 0 to 54, so each of the nine index 5 heroes gets a second argument
            // from 20 to 74.
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            // The tenth index 5 hero draws 75 to 79, which is always above every one of the nine
            // before it.
            TempData.SetHero(5, 75 + Setting.rand.Next(5));
        }
        static void JudaWave1Clear()
        {
            // Intermediate waves call eventCountUp. Only the last of Juda's five waves,
            // JudaWave5Clear, calls eventComplete.
            eventCountUp();
        }
        static void JudaWave1Miss()
        {
            eventMiss();
        }



        //3
        static void ev_tengu_Update()
        {
            eventMiss();
        }
        static double JudaWave1Time()
        {
            // JudaWave1 is the only Juda wave with nonzero spawnTime arguments, 1f and 6f.
            return Setting.spawnTime(1f, 6f);
        }
        static void JudaWave2Spawn()
        {
            // Mixes indexes 3, 8 and 14 with Next(55) for most entries, giving 20 to 74.
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            TempData.SetHero(8, 20 + Setting.rand.Next(55));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            // The index 14 heroes draw from narrower ranges: 20 to 29 here and 40 to 44 later in
            // the list.
            TempData.SetHero(14, 20 + Setting.rand.Next(10));
            TempData.SetHero(8, 20 + Setting.rand.Next(55));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            // These later entries raise the floor: index 8 draws 40 to 74 and the following index
            // 3 draws 60 to 74.
            TempData.SetHero(8, 40 + Setting.rand.Next(35));
            TempData.SetHero(3, 60 + Setting.rand.Next(15));
            TempData.SetHero(14, 40 + Setting.rand.Next(5));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
        }
        static void JudaWave2Clear()
        {
            eventCountUp();
        }
        static void JudaWave2Miss()
        {
            eventMiss();
        }


        //4
        static void ev_stella_Update()
        {
            eventMiss();
        }
        static double JudaWave2Time()
        {
            // Juda waves 2 through 5 all pass 0f and 0f to spawnTime.
            return Setting.spawnTime(0f, 0f);
        }
        static void JudaWave3Spawn()
        {
            // Indexes 14 and 10 use Next(35), giving 20 to 54, while indexes 6 and 2 use Next(55),
            // giving 20 to 74.
            TempData.SetHero(6, 20 + Setting.rand.Next(55));
            TempData.SetHero(2, 20 + Setting.rand.Next(55));
            TempData.SetHero(14, 20 + Setting.rand.Next(35));
            TempData.SetHero(2, 20 + Setting.rand.Next(55));
            TempData.SetHero(10, 20 + Setting.rand.Next(35));
            TempData.SetHero(6, 20 + Setting.rand.Next(55));
            TempData.SetHero(14, 20 + Setting.rand.Next(35));
            TempData.SetHero(2, 20 + Setting.rand.Next(55));
            TempData.SetHero(6, 20 + Setting.rand.Next(55));
        }
        static void JudaWave3Clear()
        {
            eventCountUp();
        }
        static void JudaWave3Miss()
        {
            eventMiss();
        }


        //5
        static void ev_ark_Update()
        {
            eventMiss();
        }
        static double JudaWave3Time()
        {
            return Setting.spawnTime(0f, 0f);
        }
        static void JudaWave4Spawn()
        {
            // Next(20) with no offset gives 0 to 19, so the eight index 11 heroes sit far below
            // the named index 17 hero.
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            // The named hero at the fixed 95 is queued fifth, with four index 11 heroes before it
            // and four after.
            TempData.SetHero(17, 95, "Huge-king Juda");
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
        }
        static void JudaWave4Clear()
        {
            eventCountUp();
        }
        static void JudaWave4Miss()
        {
            eventMiss();
        }


        //6
        static void ev_nekomata_Update()
        {
            eventMiss();
        }
        static double JudaWave4Time()
        {
            return Setting.spawnTime(0f, 0f);
        }
        static void JudaWave5Spawn()
        {
            // Queues one hero each of indexes 3, 5, 8, 10, 14 and 11. Indexes 3 and 5 draw 60 to
            // 79 and the other four draw 40 to 59.
            TempData.SetHero(3, 60 + Setting.rand.Next(20));
            TempData.SetHero(5, 60 + Setting.rand.Next(20));
            TempData.SetHero(8, 40 + Setting.rand.Next(20));
            TempData.SetHero(10, 40 + Setting.rand.Next(20));
            TempData.SetHero(14, 40 + Setting.rand.Next(20));
            TempData.SetHero(11, 40 + Setting.rand.Next(20));
            // Set in wave 5 because this is the Juda wave whose Clear calls eventComplete.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void JudaWave5Clear()
        {
            // This completes the event with argument -1.
            eventComplete(-1);
        }
        static void JudaWave5Miss()
        {
            eventMiss();
        }



        //7
        static void ev_haru_Update()
        {
            eventMiss();
        }
        static double JudaWave5Time()
        {
            return Setting.spawnTime(0f, 0f);
        }
        static int DrakeCondition(int num)
        {
            // Needs both EventFlag[62] and EventFlag[69] to equal -1 besides eventConditionCheck.
            // There is no mansionType test, so the mansion level does not matter.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[62] == -1 && MyGameData.maouData.EventFlag[69] == -1)
            {
                return 1;
            }
            return 0;

        }
        static void DrakeWave1Spawn()
        {
            // Two named heroes at the fixed 99. Nothing is random in either Drake wave.
            TempData.SetHero(1, 99, "Red-eye");
            TempData.SetHero(0, 99, "Kamikaze");
        }
        static void DrakeWave1Clear()
        {
            eventCountUp();
        }
        static void DrakeWave1Miss()
        {
            eventMiss();
        }


        //8
        static void ev_flint_Update()
        {
            eventMiss();
        }
        static double DrakeWave1Time()
        {
            // Drake wave 1 passes 1f and 1f. Wave 2 below uses 6f and 3f.
            return Setting.spawnTime(1f, 1f);
        }
        static void DrakeWave2Spawn()
        {
            // Three named heroes. The third gets 80 where the other two get 99, and enemyMoney
            // follows because this is Drake's last wave.
            TempData.SetHero(11, 99, "Mary Anne");
            TempData.SetHero(12, 99, "Captain Drake");
            TempData.SetHero(11, 80, "Bonny Reed");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void DrakeWave2Clear()
        {
            eventComplete(-1);
        }
        static void DrakeWave2Miss()
        {
            eventMiss();
        }



        //9
        static void ev_gongo_0_Update()
        {
            eventMiss();
        }
        static double DrakeWave2Time()
        {
            return Setting.spawnTime(6f, 3f);
        }
        static int RiverErrandCondition(int num)
        {
            // This always returns 0, so the condition never passes by itself. The same holds for
            // the Valley to Sky errands and the mermaid.
            return 0;
        }
        static void RiverErrandSpawn()
        {
            // All seven errand Spawn methods, River through Sky, queue the same named index 1 hero
            // at 35 and then set enemyMoney. Their Clear methods all call eventComplete(-1) and
            // their Time methods all pass 1f and 1f.
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void RiverErrandClear()
        {
            eventComplete(-1);
        }
        static void RiverErrandMiss()
        {
            eventMiss();
        }


        //10
        static void ev_gongo_1_Update()
        {
            eventMiss();
        }
        static double RiverErrandTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int ValleyErrandCondition(int num)
        {
            return 0;
        }
        static void ValleyErrandSpawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ValleyErrandClear()
        {
            eventComplete(-1);
        }
        static void ValleyErrandMiss()
        {
            eventMiss();
        }


        //11
        static void ev_gongo_2_Update()
        {
            eventMiss();
        }
        static double ValleyErrandTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int SwampErrandCondition(int num)
        {
            return 0;
        }
        static void SwampErrandSpawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void SwampErrandClear()
        {
            eventComplete(-1);
        }
        static void SwampErrandMiss()
        {
            eventMiss();
        }


        //12
        static void ev_gongo_3_Update()
        {
            eventMiss();
        }
        static double SwampErrandTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int VolcanoErrandCondition(int num)
        {
            return 0;
        }
        static void VolcanoErrandSpawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void VolcanoErrandClear()
        {
            eventComplete(-1);
        }
        static void VolcanoErrandMiss()
        {
            eventMiss();
        }


        //13
        static void ev_gongo_4_Update()
        {
            eventMiss();
        }
        static double VolcanoErrandTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int GlacierErrandCondition(int num)
        {
            return 0;
        }
        static void GlacierErrandSpawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void GlacierErrandClear()
        {
            eventComplete(-1);
        }
        static void GlacierErrandMiss()
        {
            eventMiss();
        }


        //14
        static void ev_gongo_5_Update()
        {
            eventMiss();
        }
        static double GlacierErrandTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int RuinsErrandCondition(int num)
        {
            return 0;
        }
        static void RuinsErrandSpawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void RuinsErrandClear()
        {
            eventComplete(-1);
        }
        static void RuinsErrandMiss()
        {
            eventMiss();
        }


        //15
        static void ev_gongo_6_Update()
        {
            eventMiss();
        }
        static double RuinsErrandTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int SkyErrandCondition(int num)
        {
            return 0;
        }
        static void SkyErrandSpawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void SkyErrandClear()
        {
            eventComplete(-1);
        }
        static void SkyErrandMiss()
        {
            eventMiss();
        }


        //16
        static void ev_mermaid_Update()
        {
            eventMiss();
        }
        static double SkyErrandTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int MermaidCondition(int num)
        {
            return 0;
        }
        static void MermaidSpawn()
        {
            // A single named index 8 hero at 75, followed by enemyMoney, as in the errands.
            TempData.SetHero(8, 75, "プラータ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void MermaidClear()
        {
            eventComplete(-1);
        }
        static void MermaidMiss()
        {
            eventMiss();
        }



        //17
        static void ev_angel_Update()
        {
            eventMiss();
        }
        static double MermaidTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int LadyCondition(int num)
        {
            // Among the conditions here that can return 1, this is the only one that skips
            // eventConditionCheck, so num is never read. Only mansionType of at least 3 and
            // EventFlag[69] equal to -1 decide the result.
            if (MyGameData.mansion.mansionType >= 3 && MyGameData.maouData.EventFlag[69] == -1)
            {
                return 1;
            }
            return 0;
        }
        static void LadyWave1Spawn()
        {
            // These counters live across all four draws and grow whenever an index is added to
            // col, not when a hero is picked.
            int angelCount = 0;
            int michael = 0;
            int gabrel = 0;
            int farCount = 0;
            // Each pass builds a fresh candidate list and queues exactly one hero, so four heroes
            // are queued in total.
            for (int i = 0; i < 4; i++)
            {
                List<int> col = new List<int>();
                // The scan starts at 3, so indexes 0 to 2 never become candidates. Index 0 appears
                // only through the empty-list fallback below.
                for (int j = 3; j < AgentDatas.HeroData.Length; j++)
                {
                    // An index qualifies only when HeroData[j].Spawn() returns true and
                    // HeroSpawn[j] is set for the same index.
                    if (AgentDatas.HeroData[j].Spawn() && MyGameData.maouData.HeroSpawn[j])
                    {
                        // Ranged heroes are admitted while farCount is 2 or less. Once the third
                        // ranged candidate has been added, farCount is 3, and later ranged indexes
                        // are skipped in this scan and in every remaining draw.
                        if (farCount <= 2 || AgentDatas.HeroData[j].AttackFar == false)
                        {
                            // Each guard on 12, 11 and 10 lets that index through only while its
                            // counter is zero. Since a scan visits each index once, each of the
                            // three can be a candidate in at most one draw, the first in which it
                            // passes the other checks.
                            if (angelCount == 0 || j != 12)
                            {
                                if (michael < 1 || j != 11)
                                {
                                    if (gabrel < 1 || j != 10)
                                    {

                                        col.Add(j);
                                        if (AgentDatas.HeroData[j].AttackFar)
                                        {
                                            farCount++;
                                        }
                                        if (j == 12)
                                        {
                                            angelCount++;
                                        }
                                        else if (j == 11)
                                        {
                                            michael++;
                                        }
                                        else if (j == 10)
                                        {
                                            gabrel++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // If every index was filtered out, index 0 is used so that Next and col[pick]
                // below have an entry to work with.
                if (col.Count == 0)
                {
                    col.Add(0);
                }
                // Every candidate is equally likely. With col holding 4, 9 and 13, Next(3) returns
                // 0, 1 or 2 and picks each index a third of the time.
                int pick = Setting.rand.Next(col.Count);
                // Each of the four heroes gets the fixed second argument 15 and true as the third
                // argument, where the named spawns pass a string instead.
                TempData.SetHero((byte)col[pick], 15, true);
            }
        }
        static void LadyWave1Clear()
        {
            eventCountUp();
        }
        static void LadyWave1Miss()
        {
            eventMiss();
        }


        //18
        static void ev_lady_Update()
        {
            eventMiss();
        }
        static double LadyWave1Time()
        {
            // Lady wave 1 passes 1f and 4f. Wave 2 uses 5f and 8f.
            return Setting.spawnTime(1f, 4f);
        }
        static void LadyWave2Spawn()
        {
            List<int> col = new List<int>();
            int i;
            // Only indexes 7 through 11 inclusive are candidates, with no ranged or per-index
            // caps. With all five eligible, each has a one-in-five chance.
            for (i = 7; i <= 11; i++)
            {
                if (AgentDatas.HeroData[i].Spawn() && MyGameData.maouData.HeroSpawn[i])
                {
                    col.Add(i);
                }
            }
            // Index 0 is the fallback when none of 7 to 11 qualify. It keeps Random.Next and
            // col[pick] from working on an empty list.
            if (col.Count == 0)
            {
                col.Add(0);
            }

            int pick = Setting.rand.Next(col.Count);
            // Only one hero is queued, at 45, and enemyMoney follows because this is Lady's last
            // wave.
            TempData.SetHero((byte)col[pick], 45, true);
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void LadyWave2Clear()
        {
            // This passes 0 to eventComplete, where most completing events pass -1.
            eventComplete(0);
        }
        static void LadyWave2Miss()
        {
            eventMiss();
        }



        //19
        static void ev_tamara_Update()
        {
            eventMiss();
        }
        static double LadyWave2Time()
        {
            return Setting.spawnTime(5f, 8f);
        }
        static int TrinecoCondition(int num)
        {
            // eventConditionCheck comes last in the &&, so it runs only once shuzokuMood[0] is at
            // least 0.7 and mansionType is at least 1.
            if (MyGameData.mansion.shuzokuMood[0] >= 0.7f && MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void TrinecoSpawn()
        {
            // The named index 15 hero at 31 is queued between two index 9 heroes that each draw 25
            // to 29.
            TempData.SetHero(9, 25 + Setting.rand.Next(5));
            TempData.SetHero(15, 31, "Trineco");
            TempData.SetHero(9, 25 + Setting.rand.Next(5));
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void TrinecoClear()
        {
            eventComplete(-1);
        }
        static void TrinecoMiss()
        {
            eventMiss();
        }


        //20
        static void ev_kaienniwa_Update()
        {
            eventMiss();
        }
        static double TrinecoTime()
        {
            return Setting.spawnTime(1f, 4f);
        }
        static int UndertakersCondition(int num)
        {
            // Undertakers, Singers and Delusion all test shuzokuMood[1], at 0.57, 0.8 and 0.95. A
            // mood of 0.6 passes only this check, while 0.96 passes all three. This condition has
            // no mansionType test.
            if (MyGameData.mansion.shuzokuMood[1] >= 0.57f && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void UndertakersWave1Spawn()
        {
            // Four index 1 heroes with second arguments spaced by 8, from 0 to 24. Nothing in this
            // wave is random.
            TempData.SetHero(1, 0);
            TempData.SetHero(1, 8);
            TempData.SetHero(1, 16);
            TempData.SetHero(1, 24);
        }
        static void UndertakersWave1Clear()
        {
            eventCountUp();
        }
        static void UndertakersWave1Miss()
        {
            eventMiss();
        }


        //21
        static void ev_ganker_Update()
        {
            eventMiss();
        }
        static double UndertakersWave1Time()
        {
            return Setting.spawnTime(1f, 4f);
        }
        static void UndertakersWave2Spawn()
        {
            // Three fixed heroes: index 0 at 22, index 2 at 25 and index 0 at 2.
            TempData.SetHero(0, 22);
            TempData.SetHero(2, 25);
            TempData.SetHero(0, 2);
        }
        static void UndertakersWave2Clear()
        {
            eventCountUp();
        }
        static void UndertakersWave2Miss()
        {
            eventMiss();
        }



        //22
        static void ev_nelinell_Update()
        {
            eventMiss();
        }
        static double UndertakersWave2Time()
        {
            // Undertakers wave 2 passes 4f and 6f. Wave 3 passes 8f and 4f.
            return Setting.spawnTime(4f, 6f);
        }
        static void UndertakersWave3Spawn()
        {
            // The last Undertakers wave queues one index 7 hero at 10 before setting enemyMoney.
            TempData.SetHero(7, 10);
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void UndertakersWave3Clear()
        {
            eventComplete(-1);
        }
        static void UndertakersWave3Miss()
        {
            eventMiss();
        }



        //23
        static void ev_utahimeka_Update()
        {
            eventMiss();
        }
        static double UndertakersWave3Time()
        {
            return Setting.spawnTime(8f, 4f);
        }
        static int SingersCondition(int num)
        {
            // Four checks in order: EventFlag[81] equal to -1, shuzokuMood[1] at least 0.8,
            // mansionType at least 1, and then eventConditionCheck, which short-circuiting reaches
            // only if the first three pass.
            if (MyGameData.maouData.EventFlag[81] == -1 && MyGameData.mansion.shuzokuMood[1] >= 0.8f && MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void SingersWave1Spawn()
        {
            // Fixed values in both early Singers waves. Randomness appears only in wave 3.
            TempData.SetHero(0, 45);
            TempData.SetHero(5, 28);
            TempData.SetHero(0, 52);
        }
        static void SingersWave1Clear()
        {
            eventCountUp();
        }
        static void SingersWave1Miss()
        {
            eventMiss();
        }


        //24
        static void ev_yumi_Update()
        {
            eventMiss();
        }
        static double SingersWave1Time()
        {
            return Setting.spawnTime(1f, 2f);
        }
        static void SingersWave2Spawn()
        {
            TempData.SetHero(4, 28);
            TempData.SetHero(1, 61);
            TempData.SetHero(4, 41);
        }
        static void SingersWave2Clear()
        {
            eventCountUp();
        }
        static void SingersWave2Miss()
        {
            eventMiss();
        }


        //25
        static void ev_heart_uke_Update()
        {
            eventMiss();
        }
        static double SingersWave2Time()
        {
            return Setting.spawnTime(4f, 4f);
        }
        static void SingersWave3Spawn()
        {
            // Three named heroes of indexes 10, 3 and 7, each drawing 20 to 29 from Next(10).
            TempData.SetHero(10, 20 + Setting.rand.Next(10), "Alphonse");
            TempData.SetHero(3, 20 + Setting.rand.Next(10), "Francois");
            TempData.SetHero(7, 20 + Setting.rand.Next(10), "Sade");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void SingersWave3Clear()
        {
            eventComplete(-1);
        }
        static void SingersWave3Miss()
        {
            eventMiss();
        }


        //26
        static void ev_bear_Update()
        {
            eventMiss();
        }
        static double SingersWave3Time()
        {
            return Setting.spawnTime(5f, 4f);
        }
        static int DelusionCondition(int num)
        {
            // Requires EventFlag[82] equal to -1 and mansionType of at least 2. Its shuzokuMood[1]
            // threshold of 0.95 is the highest mood check in this class.
            if (MyGameData.maouData.EventFlag[82] == -1 && MyGameData.mansion.shuzokuMood[1] >= 0.95f && MyGameData.mansion.mansionType >= 2 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void DelusionWave1Spawn()
        {
            // Three index 10 heroes, each drawing 10 to 39.
            TempData.SetHero(10, 10 + Setting.rand.Next(30));
            TempData.SetHero(10, 10 + Setting.rand.Next(30));
            TempData.SetHero(10, 10 + Setting.rand.Next(30));
        }
        static void DelusionWave1Clear()
        {
            eventCountUp();
        }
        static void DelusionWave1Miss()
        {
            eventMiss();
        }


        //27
        static void ev_mari_Update()
        {
            eventMiss();
        }
        static double DelusionWave1Time()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static void DelusionWave2Spawn()
        {
            // Indexes 3 and 5 draw 60 to 69, and indexes 4 and 2 draw 70 to 79.
            TempData.SetHero(3, 60 + Setting.rand.Next(10));
            TempData.SetHero(5, 60 + Setting.rand.Next(10));
            TempData.SetHero(4, 70 + Setting.rand.Next(10));
            TempData.SetHero(2, 70 + Setting.rand.Next(10));
        }
        static void DelusionWave2Clear()
        {
            eventCountUp();
        }
        static void DelusionWave2Miss()
        {
            eventMiss();
        }


        //28
        static void ev_fis_Update()
        {
            eventMiss();
        }
        static double DelusionWave2Time()
        {
            return Setting.spawnTime(3f, 4f);
        }
        static void DelusionWave3Spawn()
        {
            // Four named index 7 heroes, all at the fixed 60, before enemyMoney for the final
            // Delusion wave.
            TempData.SetHero(7, 60, "Delu Sion");
            TempData.SetHero(7, 60, "Imagina Tion");
            TempData.SetHero(7, 60, "Hallucina Tion");
            TempData.SetHero(7, 60, "Wither Flower");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void DelusionWave3Clear()
        {
            eventComplete(-1);
        }
        static void DelusionWave3Miss()
        {
            eventMiss();
        }



        //29
        static void ev_tennyy_Update()
        {
            eventMiss();
        }
        static double DelusionWave3Time()
        {
            return Setting.spawnTime(4f, 4f);
        }
        static int MolotovCondition(int num)
        {
            // Tests shuzokuMood[2] at 0.7 and mansionType of at least 1, with eventConditionCheck
            // last.
            if (MyGameData.mansion.shuzokuMood[2] >= 0.7f && MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void MolotovSpawn()
        {
            // One named index 6 hero at 99. The quest has no second wave.
            TempData.SetHero(6, 99, "Mrs. Molotov");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void MolotovClear()
        {
            eventComplete(-1);
        }
        static void MolotovMiss()
        {
            eventMiss();
        }


        //30
        static void ev_spiritman_Update()
        {
            eventMiss();
        }
        static double MolotovTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int FleshCondition(int num)
        {
            // Tests shuzokuMood[3] at 0.9 and mansionType of at least 3, with eventConditionCheck
            // reached only if both pass.
            if (MyGameData.mansion.shuzokuMood[3] >= 0.9f && MyGameData.mansion.mansionType >= 3 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void FleshWave1Spawn()
        {
            // As in LadyWave1Spawn, these counters persist across all fifteen draws and grow with
            // each candidate added. After seven ranged candidates have been added, no ranged index
            // is offered in any later draw.
            int angelCount = 0;
            int michael = 0;
            int gabrel = 0;
            int farCount = 0;
            // Draws fifteen heroes, and the scan here starts from index 0. The caps are looser
            // than in LadyWave1Spawn: ranged heroes are allowed while farCount is below 7, and
            // index 12 is never a candidate.
            for (int i = 0; i < 15; i++)
            {
                List<int> col = new List<int>();
                // Because the scan starts at 0, index 0 can be a real candidate here and not only
                // the fallback.
                for (int j = 0; j < AgentDatas.HeroData.Length; j++)
                {
                    if (AgentDatas.HeroData[j].Spawn() && MyGameData.maouData.HeroSpawn[j])
                    {
                        if (farCount < 7 || AgentDatas.HeroData[j].AttackFar == false)
                        {
                            if (j != 12)
                            {
                                // Indexes 11 and 10 can each be a candidate in at most one of the
                                // fifteen draws, the first in which they pass the other checks.
                                if (michael < 1 || j != 11)
                                {
                                    if (gabrel < 1 || j != 10)
                                    {

                                        col.Add(j);
                                        if (AgentDatas.HeroData[j].AttackFar)
                                        {
                                            farCount++;
                                        }
                                        if (j == 12)
                                        {
                                            angelCount++;
                                        }
                                        else if (j == 11)
                                        {
                                            michael++;
                                        }
                                        else if (j == 10)
                                        {
                                            gabrel++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (col.Count == 0)
                {
                    col.Add(0);
                }
                int pick = Setting.rand.Next(col.Count);
                // Each hero gets Setting.rand.Next(20), which is 0 to 19, instead of
                // LadyWave1Spawn's fixed 15.
                TempData.SetHero((byte)col[pick], Setting.rand.Next(20), true);
            }
        }
        static void FleshWave1Clear()
        {
            eventCountUp();
        }
        static void FleshWave1Miss()
        {
            eventMiss();
        }


        //31
        static void ev_meat_Update()
        {
            eventMiss();
        }
        static double FleshWave1Time()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static void FleshWave2Spawn()
        {
            // The final Flesh wave queues a single named hero of index 12, the index that
            // FleshWave1Spawn never offers as a candidate.
            TempData.SetHero(12, 99, "Hunk of Flesh");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void FleshWave2Clear()
        {
            eventComplete(-1);
        }
        static void FleshWave2Miss()
        {
            eventMiss();
        }

    }
}
