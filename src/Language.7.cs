using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Input;
using KeyHelper = Microsoft.Xna.Framework.Input.Keyboard;

namespace Maison
{
    //順番に追加
    public static partial class Language
    {
        //1
        static void ev_tengu_factory_Update()
        {
            eventMiss();
        }
        static double ev_tengu_factory_Interval()
        {
            return Setting.spawnTime(5f, 4f);
        }
        static int ev_tengu_factory_ChkCondition(int num)
        {
            // Returns 1 to allow the event and 0 to block it. Flag 55 must equal -1 and
            // mansionType must be at least 3 before the quest-order test is reached.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[55] == -1 && MyGameData.mansion.mansionType >= 3)
            {
                // IndexOf returns -1 when quest 55 is absent, and -1 passes this test whenever at
                // least three quests are cleared. When 55 is present, at least three quests must
                // have been cleared after it. For example, with 55 at index 2 of 6 entries, 2 <= 6
                // - 4 passes.
                if (MyGameData.maouData.ClearedQuest.IndexOf(55) <= MyGameData.maouData.ClearedQuest.Count - 4 || MyGameData.maouData.EventFlag[69] == -1)
                {
                    return 1;
                }
            }
            return 0;

        }
        static void ev_tengu_factory_Entrance()
        {
            // Heroes are added in call order, so the named hero of type 19 arrives fifth among the
            // eight. All eight have strength 99.
            TempData.SetHero(0, 99, "Angel Michael");
            TempData.SetHero(0, 99, "Angel Gabrel");
            TempData.SetHero(0, 99, "Angel Rahael");
            TempData.SetHero(0, 99, "Angel Uriel");

            TempData.SetHero(19, 99, "Allados");

            TempData.SetHero(0, 99, "Angel Raguel");
            TempData.SetHero(0, 99, "Angel Sariel");
            TempData.SetHero(0, 99, "Angel Remiel");
            // The reward comes from the kanbanEvent entry chosen by kanbanTarget. That index must
            // be valid when the heroes enter.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_tengu_factory_Start()
        {
            // The weather is locked before it is set to Kaminari, so that the thunder holds for
            // the raid.
            MyGameData.mansion.weatherLock = true;
            MyGameData.mansion.weather = Weather.Kaminari;
        }
        static void ev_tengu_factory_Defeat()
        {
            // The weather is returned to Hare before the event is completed.
            MyGameData.mansion.weather = Weather.Hare;
            eventComplete(-1);
        }
        static void ev_tengu_factory_Miss()
        {
            eventMiss();
        }


        //2
        static void ev_nise_tengu_Update()
        {
            eventMiss();
        }
        static double ev_nise_tengu_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int ev_nise_tengu_ChkCondition(int num)
        {
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[60] == -1 &&MyGameData.mansion.mansionType >= 3)
            {
                return 1;
            }
            return 0;

        }
        static void ev_nise_tengu_Entrance()
        {
            // Random.Next(55) returns 0 to 54, so each of these nine heroes gets a strength from
            // 20 to 74.
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            // The last hero always gets a strength from 75 to 79, which is above every roll before
            // it.
            TempData.SetHero(5, 75 + Setting.rand.Next(5));
        }
        static void ev_nise_tengu_Start()
        {
            eventCountUp();
        }
        static void ev_nise_tengu_Miss()
        {
            eventMiss();
        }



        //3
        static void ev_tengu_Update()
        {
            eventMiss();
        }
        static double ev_tengu_Interval()
        {
            return Setting.spawnTime(1f, 6f);
        }
        static void ev_tengu_Entrance()
        {
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            TempData.SetHero(8, 20 + Setting.rand.Next(55));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            // Random.Next(10) gives 20 to 29 here, while the type-3 and type-8 heroes range over
            // 20 to 74.
            TempData.SetHero(14, 20 + Setting.rand.Next(10));
            TempData.SetHero(8, 20 + Setting.rand.Next(55));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            // The later heroes get raised floors: type 8 rolls 40 to 74, type 3 rolls 60 to 74,
            // and type 14 rolls 40 to 44.
            TempData.SetHero(8, 40 + Setting.rand.Next(35));
            TempData.SetHero(3, 60 + Setting.rand.Next(15));
            TempData.SetHero(14, 40 + Setting.rand.Next(5));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
        }
        static void ev_tengu_Start()
        {
            eventCountUp();
        }
        static void ev_tengu_Miss()
        {
            eventMiss();
        }


        //4
        static void ev_stella_Update()
        {
            eventMiss();
        }
        static double ev_stella_Interval()
        {
            // Both spawn arguments are zero here and in the next few events. This passes the same
            // inputs as the other events through Setting.spawnTime.
            return Setting.spawnTime(0f, 0f);
        }
        static void ev_stella_Entrance()
        {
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
        static void ev_stella_Start()
        {
            eventCountUp();
        }
        static void ev_stella_Miss()
        {
            eventMiss();
        }


        //5
        static void ev_ark_Update()
        {
            eventMiss();
        }
        static double ev_ark_Interval()
        {
            return Setting.spawnTime(0f, 0f);
        }
        static void ev_ark_Entrance()
        {
            // Random.Next(20) gives the type-11 heroes a strength from 0 to 19. Only the named
            // hero is fixed, at 95.
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(17, 95, "Huge-king Juda");
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
        }
        static void ev_ark_Start()
        {
            eventCountUp();
        }
        static void ev_ark_Miss()
        {
            eventMiss();
        }


        //6
        static void ev_nekomata_Update()
        {
            eventMiss();
        }
        static double ev_nekomata_Interval()
        {
            return Setting.spawnTime(0f, 0f);
        }
        static void ev_nekomata_Entrance()
        {
            // Each strength is base + 0..19. Types 3 and 5 roll 60 to 79, and the rest roll 40 to
            // 59.
            TempData.SetHero(3, 60 + Setting.rand.Next(20));
            TempData.SetHero(5, 60 + Setting.rand.Next(20));
            TempData.SetHero(8, 40 + Setting.rand.Next(20));
            TempData.SetHero(10, 40 + Setting.rand.Next(20));
            TempData.SetHero(14, 40 + Setting.rand.Next(20));
            TempData.SetHero(11, 40 + Setting.rand.Next(20));
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_nekomata_Start()
        {
            // This completes the event at Start rather than on defeat, with argument -1. The same
            // applies to the other events that call eventComplete in Start.
            eventComplete(-1);
        }
        static void ev_nekomata_Miss()
        {
            eventMiss();
        }



        //7
        static void ev_haru_Update()
        {
            eventMiss();
        }
        static double ev_haru_Interval()
        {
            return Setting.spawnTime(0f, 0f);
        }
        static int ev_haru_ChkCondition(int num)
        {
            // Both flags 62 and 69 must be -1, on top of the shared eventConditionCheck.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[62] == -1 && MyGameData.maouData.EventFlag[69] == -1)
            {
                return 1;
            }
            return 0;

        }
        static void ev_haru_Entrance()
        {
            TempData.SetHero(1, 99, "Red-eye");
            TempData.SetHero(0, 99, "Kamikaze");
        }
        static void ev_haru_Start()
        {
            eventCountUp();
        }
        static void ev_haru_Miss()
        {
            eventMiss();
        }


        //8
        static void ev_flint_Update()
        {
            eventMiss();
        }
        static double ev_flint_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static void ev_flint_Entrance()
        {
            TempData.SetHero(11, 99, "Mary Anne");
            TempData.SetHero(12, 99, "Captain Drake");
            TempData.SetHero(11, 80, "Bonny Reed");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_flint_Start()
        {
            eventComplete(-1);
        }
        static void ev_flint_Miss()
        {
            eventMiss();
        }



        //9
        static void ev_gongo_0_Update()
        {
            eventMiss();
        }
        static double ev_gongo_0_Interval()
        {
            return Setting.spawnTime(6f, 3f);
        }
        static int ev_gongo_0_ChkCondition(int num)
        {
            // This always returns 0, so the condition never passes by itself. The same holds for
            // gongo_1 to gongo_6 and mermaid.
            return 0;
        }
        static void ev_gongo_0_Entrance()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_gongo_0_Start()
        {
            eventComplete(-1);
        }
        static void ev_gongo_0_Miss()
        {
            eventMiss();
        }


        //10
        static void ev_gongo_1_Update()
        {
            eventMiss();
        }
        static double ev_gongo_1_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int ev_gongo_1_ChkCondition(int num)
        {
            return 0;
        }
        static void ev_gongo_1_Entrance()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_gongo_1_Start()
        {
            eventComplete(-1);
        }
        static void ev_gongo_1_Miss()
        {
            eventMiss();
        }


        //11
        static void ev_gongo_2_Update()
        {
            eventMiss();
        }
        static double ev_gongo_2_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int ev_gongo_2_ChkCondition(int num)
        {
            return 0;
        }
        static void ev_gongo_2_Entrance()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_gongo_2_Start()
        {
            eventComplete(-1);
        }
        static void ev_gongo_2_Miss()
        {
            eventMiss();
        }


        //12
        static void ev_gongo_3_Update()
        {
            eventMiss();
        }
        static double ev_gongo_3_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int ev_gongo_3_ChkCondition(int num)
        {
            return 0;
        }
        static void ev_gongo_3_Entrance()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_gongo_3_Start()
        {
            eventComplete(-1);
        }
        static void ev_gongo_3_Miss()
        {
            eventMiss();
        }


        //13
        static void ev_gongo_4_Update()
        {
            eventMiss();
        }
        static double ev_gongo_4_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int ev_gongo_4_ChkCondition(int num)
        {
            return 0;
        }
        static void ev_gongo_4_Entrance()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_gongo_4_Start()
        {
            eventComplete(-1);
        }
        static void ev_gongo_4_Miss()
        {
            eventMiss();
        }


        //14
        static void ev_gongo_5_Update()
        {
            eventMiss();
        }
        static double ev_gongo_5_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int ev_gongo_5_ChkCondition(int num)
        {
            return 0;
        }
        static void ev_gongo_5_Entrance()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_gongo_5_Start()
        {
            eventComplete(-1);
        }
        static void ev_gongo_5_Miss()
        {
            eventMiss();
        }


        //15
        static void ev_gongo_6_Update()
        {
            eventMiss();
        }
        static double ev_gongo_6_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int ev_gongo_6_ChkCondition(int num)
        {
            return 0;
        }
        static void ev_gongo_6_Entrance()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_gongo_6_Start()
        {
            eventComplete(-1);
        }
        static void ev_gongo_6_Miss()
        {
            eventMiss();
        }


        //16
        static void ev_mermaid_Update()
        {
            eventMiss();
        }
        static double ev_mermaid_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int ev_mermaid_ChkCondition(int num)
        {
            return 0;
        }
        static void ev_mermaid_Entrance()
        {
            TempData.SetHero(8, 75, "プラータ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_mermaid_Start()
        {
            eventComplete(-1);
        }
        static void ev_mermaid_Miss()
        {
            eventMiss();
        }



        //17
        static void ev_angel_Update()
        {
            eventMiss();
        }
        static double ev_angel_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int ev_angel_ChkCondition(int num)
        {
            // Unlike the other conditions, this one does not call eventConditionCheck. It depends
            // only on mansionType and flag 69.
            if (MyGameData.mansion.mansionType >= 3 && MyGameData.maouData.EventFlag[69] == -1)
            {
                return 1;
            }
            return 0;
        }
        static void ev_angel_Entrance()
        {
            int angelCount = 0;
            int michael = 0;
            int gabrel = 0;
            int farCount = 0;
            // Draws four heroes. Each draw builds a fresh candidate list from index 3 upward, so
            // indices 0 to 2 are never drawn here unless the list comes up empty.
            for (int i = 0; i < 4; i++)
            {
                List<int> col = new List<int>();
                for (int j = 3; j < AgentDatas.HeroData.Length; j++)
                {
                    // A hero index is a candidate only if its data allows spawning and the save
                    // has unlocked it in HeroSpawn. Both arrays are indexed by the same j.
                    if (AgentDatas.HeroData[j].Spawn() && MyGameData.maouData.HeroSpawn[j])
                    {
                        // The counters below are declared outside the draw loop, so their caps
                        // apply across all four draws, not within a single one. Ranged attackers
                        // stay candidates while farCount is 2 or less; index 12 stays a candidate
                        // only while angelCount is 0; index 11 only while michael is 0; index 10
                        // only while gabrel is 0.
                        if (farCount <= 2 || AgentDatas.HeroData[j].AttackFar == false)
                        {
                            if (angelCount == 0 || j != 12)
                            {
                                if (michael < 1 || j != 11)
                                {
                                    if (gabrel < 1 || j != 10)
                                    {

                                        col.Add(j);
                                        // The counters rise each time an index is added to the
                                        // candidate list, whether or not that index is then
                                        // picked.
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
                // If nothing qualifies, index 0 is used. Without this, Random.Next(0) would return
                // 0 and col[0] would throw on the empty list.
                if (col.Count == 0)
                {
                    col.Add(0);
                }
                int in_ = Setting.rand.Next(col.Count);
                // The cast to byte requires every hero index to stay below 256. All four angels
                // get strength 15.
                TempData.SetHero((byte)col[in_], 15, true);
            }
        }
        static void ev_angel_Start()
        {
            eventCountUp();
        }
        static void ev_angel_Miss()
        {
            eventMiss();
        }


        //18
        static void ev_lady_Update()
        {
            eventMiss();
        }
        static double ev_lady_Interval()
        {
            return Setting.spawnTime(1f, 4f);
        }
        static void ev_lady_Entrance()
        {
            List<int> col = new List<int>();
            int i;
            // The candidates are hero indices 7 to 11 inclusive that can spawn and are unlocked.
            for (i = 7; i <= 11; i++)
            {
                if (AgentDatas.HeroData[i].Spawn() && MyGameData.maouData.HeroSpawn[i])
                {
                    col.Add(i);
                }
            }
            // Index 0 is the fallback when none of 7 to 11 qualify. It keeps Random.Next and
            // col[in_] from working on an empty list.
            if (col.Count == 0)
            {
                col.Add(0);
            }

            int in_ = Setting.rand.Next(col.Count);
            TempData.SetHero((byte)col[in_], 45, true);
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_lady_Start()
        {
            // This passes 0 to eventComplete, where every other completing event passes -1.
            eventComplete(0);
        }
        static void ev_lady_Miss()
        {
            eventMiss();
        }



        //19
        static void ev_tamara_Update()
        {
            eventMiss();
        }
        static double ev_tamara_Interval()
        {
            return Setting.spawnTime(5f, 8f);
        }
        static int ev_tamara_ChkCondition(int num)
        {
            // The first shuzokuMood entry must be 0.7 or more, and mansionType at least 1. The
            // three conditions are joined with &&, so eventConditionCheck runs only when the first
            // two hold.
            if (MyGameData.mansion.shuzokuMood[0] >= 0.7f && MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void ev_tamara_Entrance()
        {
            TempData.SetHero(9, 25 + Setting.rand.Next(5));
            // The type-9 heroes roll 25 to 29 and sit on either side of the fixed named hero at
            // 31.
            TempData.SetHero(15, 31, "Trineco");
            TempData.SetHero(9, 25 + Setting.rand.Next(5));
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_tamara_Start()
        {
            eventComplete(-1);
        }
        static void ev_tamara_Miss()
        {
            eventMiss();
        }


        //20
        static void ev_kaienniwa_Update()
        {
            eventMiss();
        }
        static double ev_kaienniwa_Interval()
        {
            return Setting.spawnTime(1f, 4f);
        }
        static int ev_kaienniwa_ChkCondition(int num)
        {
            // Mood entry 1 must be at least 0.57. Later events gate on the same entry at 0.8 and
            // 0.95.
            if (MyGameData.mansion.shuzokuMood[1] >= 0.57f && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void ev_kaienniwa_Entrance()
        {
            // Four type-1 heroes with fixed strengths 0, 8, 16 and 24, so this event has no
            // randomness.
            TempData.SetHero(1, 0);
            TempData.SetHero(1, 8);
            TempData.SetHero(1, 16);
            TempData.SetHero(1, 24);
        }
        static void ev_kaienniwa_Start()
        {
            eventCountUp();
        }
        static void ev_kaienniwa_Miss()
        {
            eventMiss();
        }


        //21
        static void ev_ganker_Update()
        {
            eventMiss();
        }
        static double ev_ganker_Interval()
        {
            return Setting.spawnTime(1f, 4f);
        }
        static void ev_ganker_Entrance()
        {
            TempData.SetHero(0, 22);
            TempData.SetHero(2, 25);
            TempData.SetHero(0, 2);
        }
        static void ev_ganker_Start()
        {
            eventCountUp();
        }
        static void ev_ganker_Miss()
        {
            eventMiss();
        }



        //22
        static void ev_nelinell_Update()
        {
            eventMiss();
        }
        static double ev_nelinell_Interval()
        {
            return Setting.spawnTime(4f, 6f);
        }
        static void ev_nelinell_Entrance()
        {
            TempData.SetHero(7, 10);
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_nelinell_Start()
        {
            eventComplete(-1);
        }
        static void ev_nelinell_Miss()
        {
            eventMiss();
        }



        //23
        static void ev_utahimeka_Update()
        {
            eventMiss();
        }
        static double ev_utahimeka_Interval()
        {
            return Setting.spawnTime(8f, 4f);
        }
        static int ev_utahimeka_ChkCondition(int num)
        {
            // The checks run left to right and stop at the first one that fails. Flag 81 must be
            // -1, mood entry 1 at least 0.8, and mansionType at least 1.
            if (MyGameData.maouData.EventFlag[81] == -1 && MyGameData.mansion.shuzokuMood[1] >= 0.8f && MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void ev_utahimeka_Entrance()
        {
            TempData.SetHero(0, 45);
            TempData.SetHero(5, 28);
            TempData.SetHero(0, 52);
        }
        static void ev_utahimeka_Start()
        {
            eventCountUp();
        }
        static void ev_utahimeka_Miss()
        {
            eventMiss();
        }


        //24
        static void ev_yumi_Update()
        {
            eventMiss();
        }
        static double ev_yumi_Interval()
        {
            return Setting.spawnTime(1f, 2f);
        }
        static void ev_yumi_Entrance()
        {
            TempData.SetHero(4, 28);
            TempData.SetHero(1, 61);
            TempData.SetHero(4, 41);
        }
        static void ev_yumi_Start()
        {
            eventCountUp();
        }
        static void ev_yumi_Miss()
        {
            eventMiss();
        }


        //25
        static void ev_heart_uke_Update()
        {
            eventMiss();
        }
        static double ev_heart_uke_Interval()
        {
            return Setting.spawnTime(4f, 4f);
        }
        static void ev_heart_uke_Entrance()
        {
            // Each named hero rolls a strength from 20 to 29.
            TempData.SetHero(10, 20 + Setting.rand.Next(10), "Alphonse");
            TempData.SetHero(3, 20 + Setting.rand.Next(10), "Francois");
            TempData.SetHero(7, 20 + Setting.rand.Next(10), "Sade");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_heart_uke_Start()
        {
            eventComplete(-1);
        }
        static void ev_heart_uke_Miss()
        {
            eventMiss();
        }


        //26
        static void ev_bear_Update()
        {
            eventMiss();
        }
        static double ev_bear_Interval()
        {
            return Setting.spawnTime(5f, 4f);
        }
        static int ev_bear_ChkCondition(int num)
        {
            // This needs mood entry 1 at 0.95 or more and mansionType at least 2, the strictest
            // mood gate in this file.
            if (MyGameData.maouData.EventFlag[82] == -1 && MyGameData.mansion.shuzokuMood[1] >= 0.95f && MyGameData.mansion.mansionType >= 2 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void ev_bear_Entrance()
        {
            // 10 + Next(30) gives each bear a strength from 10 to 39.
            TempData.SetHero(10, 10 + Setting.rand.Next(30));
            TempData.SetHero(10, 10 + Setting.rand.Next(30));
            TempData.SetHero(10, 10 + Setting.rand.Next(30));
        }
        static void ev_bear_Start()
        {
            eventCountUp();
        }
        static void ev_bear_Miss()
        {
            eventMiss();
        }


        //27
        static void ev_mari_Update()
        {
            eventMiss();
        }
        static double ev_mari_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static void ev_mari_Entrance()
        {
            // Types 3 and 5 roll 60 to 69, and types 4 and 2 roll 70 to 79.
            TempData.SetHero(3, 60 + Setting.rand.Next(10));
            TempData.SetHero(5, 60 + Setting.rand.Next(10));
            TempData.SetHero(4, 70 + Setting.rand.Next(10));
            TempData.SetHero(2, 70 + Setting.rand.Next(10));
        }
        static void ev_mari_Start()
        {
            eventCountUp();
        }
        static void ev_mari_Miss()
        {
            eventMiss();
        }


        //28
        static void ev_fis_Update()
        {
            eventMiss();
        }
        static double ev_fis_Interval()
        {
            return Setting.spawnTime(3f, 4f);
        }
        static void ev_fis_Entrance()
        {
            TempData.SetHero(7, 60, "Delu Sion");
            TempData.SetHero(7, 60, "Imagina Tion");
            TempData.SetHero(7, 60, "Hallucina Tion");
            TempData.SetHero(7, 60, "Wither Flower");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_fis_Start()
        {
            eventComplete(-1);
        }
        static void ev_fis_Miss()
        {
            eventMiss();
        }



        //29
        static void ev_tennyy_Update()
        {
            eventMiss();
        }
        static double ev_tennyy_Interval()
        {
            return Setting.spawnTime(4f, 4f);
        }
        static int ev_tennyy_ChkCondition(int num)
        {
            // Mood entry 2 must be at least 0.7 and mansionType at least 1.
            if (MyGameData.mansion.shuzokuMood[2] >= 0.7f && MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void ev_tennyy_Entrance()
        {
            TempData.SetHero(6, 99, "Mrs. Molotov");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_tennyy_Start()
        {
            eventComplete(-1);
        }
        static void ev_tennyy_Miss()
        {
            eventMiss();
        }


        //30
        static void ev_spiritman_Update()
        {
            eventMiss();
        }
        static double ev_spiritman_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static int ev_spiritman_ChkCondition(int num)
        {
            // Mood entry 3 must be at least 0.9 and mansionType at least 3.
            if (MyGameData.mansion.shuzokuMood[3] >= 0.9f && MyGameData.mansion.mansionType >= 3 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;

        }
        static void ev_spiritman_Entrance()
        {
            int angelCount = 0;
            int michael = 0;
            int gabrel = 0;
            int farCount = 0;
            // Draws fifteen heroes, and the scan here starts from index 0. The caps are looser
            // than in the angel event: ranged heroes are allowed while farCount is below 7, and
            // index 12 is never a candidate.
            for (int i = 0; i < 15; i++)
            {
                List<int> col = new List<int>();
                for (int j = 0; j < AgentDatas.HeroData.Length; j++)
                {
                    if (AgentDatas.HeroData[j].Spawn() && MyGameData.maouData.HeroSpawn[j])
                    {
                        if (farCount < 7 || AgentDatas.HeroData[j].AttackFar == false)
                        {
                            if (j != 12)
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
                // This fallback is needed for the same reason: Random.Next on an empty list would
                // index col[0] and throw.
                if (col.Count == 0)
                {
                    col.Add(0);
                }
                int in_ = Setting.rand.Next(col.Count);
                // Random.Next(20) gives a strength from 0 to 19 for each of the fifteen heroes.
                TempData.SetHero((byte)col[in_], Setting.rand.Next(20), true);
            }
        }
        static void ev_spiritman_Start()
        {
            eventCountUp();
        }
        static void ev_spiritman_Miss()
        {
            eventMiss();
        }


        //31
        static void ev_meat_Update()
        {
            eventMiss();
        }
        static double ev_meat_Interval()
        {
            return Setting.spawnTime(1f, 1f);
        }
        static void ev_meat_Entrance()
        {
            TempData.SetHero(12, 99, "Hunk of Flesh");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void ev_meat_Start()
        {
            eventComplete(-1);
        }
        static void ev_meat_Miss()
        {
            eventMiss();
        }

    }
}
