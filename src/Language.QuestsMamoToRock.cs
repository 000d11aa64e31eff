/*
 * Defines scripted multi-wave events as groups of static hooks that share a name prefix. Each
 * group has a Condition method that reads MyGameData and returns 1 or 0, and for every wave a
 * Spawn method that queues heroes into Maison.TempData through SetHero, a Clear hook and a Miss
 * hook. A Time method forwards two numbers to Setting.spawnTime. Each Spawn whose wave ends in
 * eventComplete also writes TempData.enemyMoney, usually from kanbanEvent indexed by the mansion's
 * kanbanTarget. Earlier waves' Clear hooks call eventCountUp instead, and Miss hooks call
 * eventMiss, with the exceptions noted below.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Maison
{
    /// <summary>
    /// カスタマイズ出来るファイルだよ
    /// </summary>
    public static partial class Language
    {
        //      0123456789+123456789+123456789+123456789+123456789+123456789+123456789+123456789+123456789
        //      0123456789+123456789+123456789+一段目はここまで

        // ハンバーガー
        private static double spawnTimeMamo()
        { return Setting.spawnTime(1.0f, 1.0f); }

        /// <summary>
        /// Second Mamo wave: queues two heroes, both with 0 as the second argument. Only the first
        /// call passes a name, so SetHero has an overload that takes just two arguments.
        /// </summary>
        private static void MamoWave2Spawn()
        {
            Maison.TempData.SetHero(0, 0, "Guide Douglas");
            Maison.TempData.SetHero(5, 0);
        }

        /// <summary>
        /// A third wave follows, so a clear only advances the counter through eventCountUp; compare
        /// MamoWave3Clear, which ends the chain.
        /// </summary>
        private static void MamoWave2Clear()
        { Language.eventCountUp(); }

        /// <summary>
        /// Every Miss hook in this file is this single eventMiss call, except EliseWave1Miss, which
        /// branches on the kill count.
        /// </summary>
        private static void MamoWave2Miss()
        { Language.eventMiss(); }

        // カエル
        private static double MamoWave2Time()
        { return Setting.spawnTime(4.0f, 2.0f); }

        /// <summary>
        /// Final Mamo wave. Two of the three calls are identical (index 3, value 0), so that entry
        /// is requested twice in a row.
        /// </summary>
        private static void MamoWave3Spawn()
        {
            Maison.TempData.SetHero(5, 0);
            Maison.TempData.SetHero(3, 0);
            Maison.TempData.SetHero(3, 0);
            // Reward lookup shared by most final waves: the kanbanTarget field selects an entry of
            // kanbanEvent, and its GetMoney becomes the enemy money. kanbanTarget has to select a
            // valid entry when this runs.
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void MamoWave3Clear()
        {
            // eventComplete, not eventCountUp, because this is the last Mamo wave.
            Language.eventComplete();
        }

        private static void MamoWave3Miss()
        { Language.eventMiss(); }



        // 命のマンション専用
        private static double MamoWave3Time()
        { return Setting.spawnTime(5.0f, 4.0f); }
        /// <summary>
        /// Rejects (0) when mansionType is below 1 or eventConditionCheck fails for num, and
        /// otherwise returns 1. Because || short-circuits, eventConditionCheck is never called when
        /// mansionType is 0 or negative.
        /// </summary>
        private static int MansionOfLifeCondition(int num)
        {
            if (Maison.MyGameData.mansion.mansionType < 1 || !eventConditionCheck(num)) return 0;
            return 1;
        }
        private static void MansionOfLifeWave1Spawn()
        {
            // Setting.rand.Next(10) yields 0 to 9, so each second argument falls in 20..29; a draw
            // of 4 gives 24. The two heroes draw independently and can differ.
            Maison.TempData.SetHero(1, 20 + Setting.rand.Next(10));
            Maison.TempData.SetHero(2, 20 + Setting.rand.Next(10));
        }
        private static void MansionOfLifeWave1Clear()
        { Language.eventCountUp(); }
        private static void MansionOfLifeWave1Miss()
        { Language.eventMiss(); }

        // 悪霊
        private static double MansionOfLifeWave1Time()
        { return Setting.spawnTime(1.0f, 4.0f); }
        private static void MansionOfLifeWave2Spawn()
        {
            // Same pattern at a smaller scale: 10 + Next(5) spans 10..14 for indices 1 and 2, and
            // the index 6 hero gets 0..9.
            Maison.TempData.SetHero(1, 10 + Setting.rand.Next(5));
            Maison.TempData.SetHero(2, 10 + Setting.rand.Next(5));
            Maison.TempData.SetHero(6, Setting.rand.Next(10));
        }
        private static void MansionOfLifeWave2Clear()
        { Language.eventCountUp(); }
        private static void MansionOfLifeWave2Miss()
        { Language.eventMiss(); }

        // レアでない人間
        private static double MansionOfLifeWave2Time()
        { return Setting.spawnTime(5.0f, 4.0f); }
        private static void MansionOfLifeWave3Spawn()
        {
            // Three named heroes with second arguments in 0..4, 10..19 and 40..49. The final wave
            // also sets the reward, on the next line but two.
            Maison.TempData.SetHero(3, Setting.rand.Next(5), "John");
            Maison.TempData.SetHero(5, 10 + Setting.rand.Next(10), "John's wife");
            Maison.TempData.SetHero(0, 40 + Setting.rand.Next(10), "Jeff");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void MansionOfLifeWave3Clear()
        {
            Language.eventComplete();
        }
        private static void MansionOfLifeWave3Miss()
        { Language.eventMiss(); }

        // キモい魚
        private static double MansionOfLifeWave3Time()
        { return Setting.spawnTime(6.0f, 7.0f); }
        /// <summary>
        /// Same gate as MansionOfLifeCondition, in the same order: mansionType at least 1 is tested
        /// before eventConditionCheck(num).
        /// </summary>
        private static int CreepyFishCondition(int num)
        {
            if (Maison.MyGameData.mansion.mansionType < 1 || !eventConditionCheck(num)) return 0;
            return 1;
        }
        /// <summary>
        /// All arguments are fixed, so every run of this wave queues the same three heroes with the
        /// same values (5, 1 and 32).
        /// </summary>
        private static void CreepyFishWave1Spawn()
        {
            Maison.TempData.SetHero(3, 5);
            Maison.TempData.SetHero(4, 1);
            Maison.TempData.SetHero(2, 32);
        }
        private static void CreepyFishWave1Clear()
        { Language.eventCountUp(); }
        private static void CreepyFishWave1Miss()
        { Language.eventMiss(); }

        // ワーム
        private static double CreepyFishWave1Time()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static void CreepyFishWave2Spawn()
        {
            // Index 4 is queued twice, with 10 and 25, around a single index 5 hero.
            Maison.TempData.SetHero(4, 10);
            Maison.TempData.SetHero(5, 10);
            Maison.TempData.SetHero(4, 25);
        }
        private static void CreepyFishWave2Clear()
        { Language.eventCountUp(); }
        private static void CreepyFishWave2Miss()
        { Language.eventMiss(); }

        // しもべ
        private static double CreepyFishWave2Time()
        { return Setting.spawnTime(4.0f, 6.0f); }
        /// <summary>
        /// Final CreepyFish wave: four fixed heroes, then the kanbanEvent reward, because
        /// CreepyFishWave3Clear calls eventComplete.
        /// </summary>
        private static void CreepyFishWave3Spawn()
        {
            Maison.TempData.SetHero(3, 12);
            Maison.TempData.SetHero(5, 8);
            Maison.TempData.SetHero(6, 25);
            Maison.TempData.SetHero(1, 15);
             Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
       }
        private static void CreepyFishWave3Clear()
        {
            Language.eventComplete();
        }
        private static void CreepyFishWave3Miss()
        { Language.eventMiss(); }


        // 犬ムカデ
        private static double CreepyFishWave3Time()
        { return Setting.spawnTime(8.0f, 4.0f); }
        /// <summary>
        /// Adds a flag test: EventFlag[20] must be exactly -1, and any other value rejects.
        /// eventConditionCheck is first here, so it runs even when the flag or the mansion type
        /// would reject anyway.
        /// </summary>
        private static int DogCentipedeCondition(int num)
        {
            if (!eventConditionCheck(num) || Maison.MyGameData.maouData.EventFlag[20] != -1 ||
                Maison.MyGameData.mansion.mansionType < 1) return 0;
            return 1;
        }
        private static void DogCentipedeWave1Spawn()
        {
            Maison.TempData.SetHero(1, 55);
            Maison.TempData.SetHero(0, 72);
            Maison.TempData.SetHero(1, 70);
        }
        private static void DogCentipedeWave1Clear()
        { Language.eventCountUp(); }
        private static void DogCentipedeWave1Miss()
        { Language.eventMiss(); }

        // オタク
        private static double DogCentipedeWave1Time()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static void DogCentipedeWave2Spawn()
        {
            // Three index 5 heroes, each with its own draw in 0..19; equal draws are possible and
            // are not avoided.
            Maison.TempData.SetHero(5, Setting.rand.Next(20));
            Maison.TempData.SetHero(5, Setting.rand.Next(20));
            Maison.TempData.SetHero(5, Setting.rand.Next(20));
        }
        private static void DogCentipedeWave2Clear()
        { Language.eventCountUp(); }
        private static void DogCentipedeWave2Miss()
        { Language.eventMiss(); }

        // インキュバス
        private static double DogCentipedeWave2Time()
        { return Setting.spawnTime(3.0f, 3.0f); }
        private static void DogCentipedeWave3Spawn()
        {
            // Only two heroes in this final wave. The reward is set because DogCentipedeWave3Clear
            // calls eventComplete.
            Maison.TempData.SetHero(3, 25);
            Maison.TempData.SetHero(6, 35);
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void DogCentipedeWave3Clear()
        {
            Language.eventComplete();
        }
        private static void DogCentipedeWave3Miss()
        { Language.eventMiss(); }

        // レア以下
        private static double DogCentipedeWave3Time()
        { return Setting.spawnTime(3.0f, 5.0f); }
        /// <summary>
        /// Same three tests as DogCentipedeCondition but in a different order. Here
        /// eventConditionCheck is reached only after mansionType ≥ 1 and EventFlag[20] == -1 both
        /// hold.
        /// </summary>
        private static int LandSharkCondition(int num)
        {
            if (Maison.MyGameData.mansion.mansionType < 1 || Maison.MyGameData.maouData.EventFlag[20] != -1 ||
                !eventConditionCheck(num)) return 0;
            return 1;
        }
        private static void LandSharkWave1Spawn()
        {
            Maison.TempData.SetHero(1, 45);
            Maison.TempData.SetHero(2, 50);
            Maison.TempData.SetHero(1, 62);
        }
        private static void LandSharkWave1Clear()
        { Language.eventCountUp(); }
        private static void LandSharkWave1Miss()
        { Language.eventMiss(); }

        // マギ
        private static double LandSharkWave1Time()
        { return Setting.spawnTime(1.0f, 1.0f); }
        /// <summary>
        /// Two identical index 7 calls with value 0 and no names.
        /// </summary>
        private static void LandSharkWave2Spawn()
        {
            Maison.TempData.SetHero(7, 0);
            Maison.TempData.SetHero(7, 0);
        }
        private static void LandSharkWave2Clear()
        { Language.eventCountUp(); }
        private static void LandSharkWave2Miss()
        { Language.eventMiss(); }

        // スケルトン
        private static double LandSharkWave2Time()
        { return Setting.spawnTime(2.0f, 4.0f); }
        /// <summary>
        /// Wave 3 of four: it sets no reward, and its Clear hook calls eventCountUp so the chain
        /// continues to LandSharkWave4.
        /// </summary>
        private static void LandSharkWave3Spawn()
        {
            Maison.TempData.SetHero(2, 30, "Lana");
            Maison.TempData.SetHero(4, 42);
            Maison.TempData.SetHero(2, 30, "Lina");
        }
        private static void LandSharkWave3Clear()
        { Language.eventCountUp(); }
        private static void LandSharkWave3Miss()
        { Language.eventMiss(); }

        // 人狼
        private static double LandSharkWave3Time()
        { return Setting.spawnTime(5.0f, 3.0f); }
        /// <summary>
        /// Last LandShark wave. The reward assignment sits here because LandSharkWave4Clear is the
        /// hook that calls eventComplete.
        /// </summary>
        private static void LandSharkWave4Spawn()
        {
            Maison.TempData.SetHero(5, 5, "Luna");
            Maison.TempData.SetHero(6, 35, "Bloody Land Shark");
            Maison.TempData.SetHero(5, 12, "Lena");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void LandSharkWave4Clear()
        {
            Language.eventComplete();
        }
        private static void LandSharkWave4Miss()
        { Language.eventMiss(); }

        // 悪霊２
        private static double LandSharkWave4Time()
        { return Setting.spawnTime(4.0f, 6.0f); }

        /// <summary>
        /// Four rejecting tests: eventConditionCheck fails, EventFlag[20] is not -1, mansionType is
        /// not exactly 1, or quest 18 sits too late in ClearedQuest. IndexOf(18) &gt; Count - 3
        /// rejects when 18 is one of the last two entries. With Count 5, index 3 or 4 rejects and
        /// index 2 passes. When 18 is absent, IndexOf returns -1, which exceeds Count - 3 only if
        /// Count is 0 or 1.
        /// </summary>
        private static int SpiritLeadersCondition(int num)
        {
            if (!eventConditionCheck(num) || Maison.MyGameData.maouData.EventFlag[20] != -1 ||
                Maison.MyGameData.mansion.mansionType != 1 ||
                (Maison.MyGameData.maouData.ClearedQuest.IndexOf(18) > Maison.MyGameData.maouData.ClearedQuest.Count - 3))
                return 0;
            return 1;
        }

        /// <summary>
        /// Each SpiritLeaders wave ends with or includes one named hero. Wave 1 uses index 3 three
        /// times with 0, 5 and 21.
        /// </summary>
        private static void SpiritLeadersWave1Spawn()
        {
            Maison.TempData.SetHero(3, 0);
            Maison.TempData.SetHero(3, 5);
            Maison.TempData.SetHero(3, 21, "Leader-Tar");
        }
        private static void SpiritLeadersWave1Clear()
        { Language.eventCountUp(); }
        private static void SpiritLeadersWave1Miss()
        { Language.eventMiss(); }

        // 悪霊３
        private static double SpiritLeadersWave1Time()
        { return Setting.spawnTime(1.0f, 3.0f); }
        /// <summary>
        /// Wave 2 mixes one index 3 hero with three index 5 heroes; the named one gets 21.
        /// </summary>
        private static void SpiritLeadersWave2Spawn()
        {
            Maison.TempData.SetHero(3, 0);
            Maison.TempData.SetHero(5, 5);
            Maison.TempData.SetHero(5, 5);
            Maison.TempData.SetHero(5, 21, "Leader-Tail");
        }
        private static void SpiritLeadersWave2Clear()
        { Language.eventCountUp(); }
        private static void SpiritLeadersWave2Miss()
        { Language.eventMiss(); }

        // 悪霊４
        private static double SpiritLeadersWave2Time()
        { return Setting.spawnTime(1.0f, 0.0f); }
        /// <summary>
        /// The named hero uses index 10, which appears only here and in EliseWave2Spawn, between
        /// two index 6 heroes with 21.
        /// </summary>
        private static void SpiritLeadersWave3Spawn()
        {
            Maison.TempData.SetHero(6, 21);
            Maison.TempData.SetHero(10, 0, "Leader-Merle");
            Maison.TempData.SetHero(6, 21);
        }
        private static void SpiritLeadersWave3Clear()
        { Language.eventCountUp(); }
        private static void SpiritLeadersWave3Miss()
        { Language.eventMiss(); }

        // 悪霊５
        private static double SpiritLeadersWave3Time()
        { return Setting.spawnTime(1.0f, 0.0f); }
        /// <summary>
        /// Final SpiritLeaders wave: an index 8 named hero between two index 3 heroes, then the
        /// kanbanEvent reward for eventComplete.
        /// </summary>
        private static void SpiritLeadersWave4Spawn()
        {
            Maison.TempData.SetHero(3, 21);
            Maison.TempData.SetHero(8, 0, "Leader-Doll");
            Maison.TempData.SetHero(3, 21);
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void SpiritLeadersWave4Clear()
        {
            Language.eventComplete();
        }
        private static void SpiritLeadersWave4Miss()
        { Language.eventMiss(); }

        // 悪霊6
        private static double SpiritLeadersWave4Time()
        { return Setting.spawnTime(2.0f, 0.0f); }
        /// <summary>
        /// Needs mansionType exactly 1 and EventFlag[25] equal to -1. eventConditionCheck is
        /// evaluated first.
        /// </summary>
        private static int EliseCondition(int num)
        {
            if (!eventConditionCheck(num) || Maison.MyGameData.maouData.EventFlag[25] != -1 ||
                Maison.MyGameData.mansion.mansionType != 1) return 0;
            return 1;
        }
        private static void EliseWave1Spawn()
        {
            Maison.TempData.SetHero(2, 0, "Elise");
            // The only SetHero call here with a fourth argument (12), so an overload takes a name
            // plus a further number.
            Maison.TempData.SetHero(4, 70, "Xiaolong", 12);
            // The reward is set in wave 1 because EliseWave1Clear already calls eventComplete,
            // even though EliseWave2 exists.
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void EliseWave1Clear()
        {
            // The only eventComplete call in this file that passes an argument (-99); all others
            // use the parameterless form.
            Language.eventComplete(-99);
        }
        private static void EliseWave1Miss()
        {
            // Branches on TempData.enemyDead. At 0 the miss is passed to eventCountUp, the same
            // call non-final Clear hooks use. Any other count, such as 1, goes to eventMiss.
            if (Maison.TempData.enemyDead == 0)
                Language.eventCountUp();
            else Language.eventMiss();
        }

        // 悪霊7
        private static double EliseWave1Time()
        { return Setting.spawnTime(1.0f, 3.0f); }
        /// <summary>
        /// Second Elise wave with four heroes, including the index 10 type also used by
        /// SpiritLeadersWave3.
        /// </summary>
        private static void EliseWave2Spawn()
        {
            Maison.TempData.SetHero(3, 21);
            Maison.TempData.SetHero(3, 12);
            Maison.TempData.SetHero(5, 21);
            Maison.TempData.SetHero(10, 0);
            // Unlike every other final wave, the reward is the constant 5000 rather than the
            // kanbanEvent entry.
            Maison.TempData.enemyMoney = 5000;
        }
        private static void EliseWave2Clear()
        {
            Language.eventComplete();
        }
        private static void EliseWave2Miss()
        { Language.eventMiss(); }

        // 時間外リオン
        private static double EliseWave2Time()
        { return Setting.spawnTime(0.0f, 0.0f); }
        /// <summary>
        /// Requires mansionType at least 1 and both EventFlag[2] and EventFlag[25] equal to -1.
        /// eventConditionCheck is tested last and is skipped if any earlier test rejects.
        /// </summary>
        private static int TwentySevenCondition(int num)
        {
            if (Maison.MyGameData.mansion.mansionType < 1 ||
                Maison.MyGameData.maouData.EventFlag[2] != -1 ||
                Maison.MyGameData.maouData.EventFlag[25] != -1 ||
                !eventConditionCheck(num)) return 0;
            return 1;
        }
        private static void TwentySevenSpawn()
        {
            // Queues 27 index 0 heroes whose second argument steps by 3: i = 0 gives 0, i = 1
            // gives 3, and so on up to 26 × 3 = 78.
            for (int i = 0; i < 27; i++ )
                Maison.TempData.SetHero(0, i * 3);
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void TwentySevenClear()
        {
            Language.eventComplete();
        }
        private static void TwentySevenMiss()
        { Language.eventMiss(); }

        // ボンゴレ
        private static double TwentySevenTime()
        { return Setting.spawnTime(1.0f, 1.0f); }
        /// <summary>
        /// Returns 1 only from inside the nested test. The outer test needs eventConditionCheck,
        /// EventFlag[6] == -1 and mansionType ≥ 1. The inner test needs quest 6 to be outside the
        /// last two ClearedQuest entries (Count 6 allows index 0..3), or EventFlag[39] == -1. An
        /// absent quest gives -1, which passes once Count is at least 2.
        /// </summary>
        private static int VongoleReturnsCondition(int num)
        {
            if (eventConditionCheck(num) && Maison.MyGameData.maouData.EventFlag[6] == -1 &&
                Maison.MyGameData.mansion.mansionType >= 1)
            {
                if (Maison.MyGameData.maouData.ClearedQuest.IndexOf(6) <= (Maison.MyGameData.maouData.ClearedQuest.Count - 3)
                    || Maison.MyGameData.maouData.EventFlag[39] == -1)
                    return 1;
            }
            return 0;
        }
        private static void VongoleReturnsSpawn()
        {
            // A single named index 3 hero with the fixed value 41, plus the reward because
            // VongoleReturnsClear calls eventComplete.
            Maison.TempData.SetHero(3, 41, "Vongole");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void VongoleReturnsClear()
        {
            Language.eventComplete();
        }
        private static void VongoleReturnsMiss()
        { Language.eventMiss(); }

        // ボンゴレ2
        private static double VongoleReturnsTime()
        { return Setting.spawnTime(1.0f, 9.0f); }
        /// <summary>
        /// Sums MonsterNum slots 0, 1, 2, 3, 10 and 15, and rejects when the total is below 2. Slot
        /// 0 at 1 with the rest at 0 gives 1 and returns 0. Slots 2 and 15 at 1 each give 2 and
        /// pass, provided eventConditionCheck and mansionType ≥ 1 also hold.
        /// </summary>
        private static int FullMoonCondition(int num)
        {
            if (!eventConditionCheck(num) || Maison.MyGameData.mansion.mansionType < 1 ||
                Maison.TempData.MonsterNum[0] + Maison.TempData.MonsterNum[1] + Maison.TempData.MonsterNum[2]
                + Maison.TempData.MonsterNum[3] + Maison.TempData.MonsterNum[10] + Maison.TempData.MonsterNum[15] < 2
                ) return 0;
            return 1;
        }
        private static bool FullMoonTimeCheck()
        {
            // True for TimeData.Hour from 6 through 14; hour 15 and anything before 6 return
            // false.
            if (TimeData.Hour >= 6 && TimeData.Hour < 15) return true;
            return false;
        }
        /// <summary>
        /// Index 0 heroes with the fixed values 75 and 59 bracket three index 5 heroes drawn in
        /// 0..9, 20..29 and 0..9.
        /// </summary>
        private static void FullMoonWave1Spawn()
        {
            Maison.TempData.SetHero(0, 75);

            Maison.TempData.SetHero(5, Setting.rand.Next(10));
            Maison.TempData.SetHero(5, 20 + Setting.rand.Next(10));
            Maison.TempData.SetHero(5, Setting.rand.Next(10));
            Maison.TempData.SetHero(0, 59);
        }
        /// <summary>
        /// Sets weatherLock and then forces the weather to Weather.Hare for this wave.
        /// </summary>
        private static void FullMoonWave1PreFight()
        {
            MyGameData.mansion.weatherLock = true;
            MyGameData.mansion.weather = Weather.Hare;
        }
        private static void FullMoonWave1Clear()
        {
            Language.eventCountUp();
        }
        private static void FullMoonWave1Miss()
        { Language.eventMiss(); }

        // Hello Kitty
        private static double FullMoonWave1Time()
        { return Setting.spawnTime(1.0f, 4.0f); }
        private static void FullMoonWave2Spawn()
        {
            // Two named index 6 heroes draw 0..9 each; the third is fixed at 45.
            Maison.TempData.SetHero(6, Setting.rand.Next(10), "Sunny");
            Maison.TempData.SetHero(6, Setting.rand.Next(10), "Shiny");
            Maison.TempData.SetHero(6, 45, "Passion");
        }
        private static void FullMoonWave2Clear()
        { Language.eventCountUp(); }
        private static void FullMoonWave2Miss()
        { Language.eventMiss(); }

        // 満月
        private static double FullMoonWave2Time()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static void FullMoonWave3Spawn()
        {
            // Index 9 appears only in this spawn. It is the single hero of the last FullMoon wave,
            // so the reward is set alongside it.
            Maison.TempData.SetHero(9, 25, "Full Moon");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void FullMoonWave3Clear()
        {
            Language.eventComplete();
            // Assigned after eventComplete returns, so the mansion ends with Weather.Hare whatever
            // eventComplete left in weather.
            Maison.MyGameData.mansion.weather = Weather.Hare;
        }
        private static void FullMoonWave3Miss()
        { Language.eventMiss(); }

        // 信者
        private static double FullMoonWave3Time()
        { return Setting.spawnTime(8.0f, 6.0f); }
        /// <summary>
        /// Mirrors VongoleReturnsCondition with quest and flag 8 and a wider window: Count - 5
        /// means quest 8 must be outside the last four ClearedQuest entries. With Count 10, index
        /// 0..5 passes and 6..9 fail unless EventFlag[39] is -1.
        /// </summary>
        private static int FaithfulReturnCondition(int num)
        {
            if (eventConditionCheck(num) && Maison.MyGameData.maouData.EventFlag[8] == -1 &&
                Maison.MyGameData.mansion.mansionType >= 1)
            {
                if (Maison.MyGameData.maouData.ClearedQuest.IndexOf(8) <= (Maison.MyGameData.maouData.ClearedQuest.Count - 5)
                    || Maison.MyGameData.maouData.EventFlag[39] == -1)
                    return 1;
            }
            return 0;
        }

        private static void FaithfulReturnWave1Spawn()
        {
            // Three named heroes with ranges 0..9, 10..19 and 30..39.
            Maison.TempData.SetHero(3, Setting.rand.Next(10), "Faithful Cabin");
            Maison.TempData.SetHero(5, 10 + Setting.rand.Next(10), "Faithful Peace");
            Maison.TempData.SetHero(2, 30 + Setting.rand.Next(10), "Faithful Hope");
        }
        private static void FaithfulReturnWave1Clear()
        { Language.eventCountUp(); }
        private static void FaithfulReturnWave1Miss()
        { Language.eventMiss(); }

        // シリーズ信者
        private static double FaithfulReturnWave1Time()
        { return Setting.spawnTime(1.0f, 4.0f); }
        private static void FaithfulReturnWave2Spawn()
        {
            // Four named heroes: two index 3 heroes in 10..19, one index 2 hero in 30..39 and one
            // index 6 hero in 0..9.
            Maison.TempData.SetHero(3, 10 + Setting.rand.Next(10), "Faithful Philip");
            Maison.TempData.SetHero(3, 10 + Setting.rand.Next(10), "Faithful Morris");
            Maison.TempData.SetHero(2, 30 + Setting.rand.Next(10), "Faithful Lucky");
            Maison.TempData.SetHero(6, Setting.rand.Next(10), "Faithful Aura");
        }
        private static void FaithfulReturnWave2Clear()
        { Language.eventCountUp(); }
        private static void FaithfulReturnWave2Miss()
        { Language.eventMiss(); }

        // 信者最終
        private static double FaithfulReturnWave2Time()
        { return Setting.spawnTime(0.0f, 0.0f); }
        private static void FaithfulReturnWave3Spawn()
        {
            // Final Faithful wave. Index 11 appears only here, and all three values fall in
            // 20..29.
            Maison.TempData.SetHero(3, 20 + Setting.rand.Next(10), "Faithful Camel");
            Maison.TempData.SetHero(3, 20 + Setting.rand.Next(10), "Faithful Lark");
            Maison.TempData.SetHero(11, 20 + Setting.rand.Next(10), "Faithful Capri");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void FaithfulReturnWave3Clear()
        {
            Language.eventComplete();
        }
        private static void FaithfulReturnWave3Miss()
        { Language.eventMiss(); }

        // 洋館風あっしー
        private static double FaithfulReturnWave3Time()
        { return Setting.spawnTime(1.0f, 1.0f); }
        /// <summary>
        /// Returns 0 for every num without reading game state, which is the value the other
        /// conditions give on a failed check. The five other Errand conditions below do the same.
        /// </summary>
        private static int MansionErrandCondition(int num)
        { return 0; }
        /// <summary>
        /// All six Errand events share this spawn body: one index 1 hero with 35 and a fixed name
        /// string, plus the kanbanEvent reward.
        /// </summary>
        private static void MansionErrandSpawn()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void MansionErrandClear()
        {
            Language.eventComplete();
        }
        private static void MansionErrandMiss()
        { Language.eventMiss(); }

        // 吸血鬼あっしー
        private static double MansionErrandTime()
        { return Setting.spawnTime(1.0f, 1.0f); }
        /// <summary>
        /// Same constant 0 result as MansionErrandCondition, whatever num is.
        /// </summary>
        private static int VampireErrandCondition(int num)
        { return 0; }
        private static void VampireErrandSpawn()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void VampireErrandClear()
        {
            Language.eventComplete();
        }
        private static void VampireErrandMiss()
        { Language.eventMiss(); }

        // 人狼風あっしー
        private static double VampireErrandTime()
        { return Setting.spawnTime(1.0f, 1.0f); }
        /// <summary>
        /// Constant 0, like the other Errand conditions.
        /// </summary>
        private static int WerewolfErrandCondition(int num)
        { return 0; }
        private static void WerewolfErrandSpawn()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void WerewolfErrandClear()
        {
            Language.eventComplete();
        }
        private static void WerewolfErrandMiss()
        { Language.eventMiss(); }

        // 廃船風あっしー
        private static double WerewolfErrandTime()
        { return Setting.spawnTime(1.0f, 1.0f); }
        /// <summary>
        /// Constant 0, like the other Errand conditions.
        /// </summary>
        private static int ShipwreckErrandCondition(int num)
        { return 0; }
        private static void ShipwreckErrandSpawn()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void ShipwreckErrandClear()
        {
            Language.eventComplete();
        }
        private static void ShipwreckErrandMiss()
        { Language.eventMiss(); }

        // デーモン風あっしー
        private static double ShipwreckErrandTime()
        { return Setting.spawnTime(1.0f, 1.0f); }
        /// <summary>
        /// Constant 0, like the other Errand conditions.
        /// </summary>
        private static int DemonErrandCondition(int num)
        { return 0; }
        private static void DemonErrandSpawn()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void DemonErrandClear()
        {
            Language.eventComplete();
        }
        private static void DemonErrandMiss()
        { Language.eventMiss(); }

        // 戦艦風あっしー
        private static double DemonErrandTime()
        { return Setting.spawnTime(1.0f, 1.0f); }
        /// <summary>
        /// Constant 0, like the other Errand conditions.
        /// </summary>
        private static int BattleshipErrandCondition(int num)
        { return 0; }
        private static void BattleshipErrandSpawn()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void BattleshipErrandClear()
        {
            Language.eventComplete();
        }
        private static void BattleshipErrandMiss()
        { Language.eventMiss(); }

        // ミミック＠ニッキー
        private static double BattleshipErrandTime()
        { return Setting.spawnTime(1.0f, 1.0f); }
        /// <summary>
        /// Rejects once BossKilled[1] is true, when mansionType is not exactly 1, or when
        /// EventFlag[25] is not -1. eventConditionCheck is tested last, so it runs only when the
        /// other three pass.
        /// </summary>
        private static int RockCondition(int num)
        {
            if ((Maison.MyGameData.maouData.BossKilled[1]) ||
                Maison.MyGameData.mansion.mansionType != 1 ||
                Maison.MyGameData.maouData.EventFlag[25] != -1 ||
                (!eventConditionCheck(num)))
                return 0;
            return 1;
        }
        private static void RockWave1Spawn()
        {
            // One named index 7 hero; 20 + Next(5) gives 20..24.
            Maison.TempData.SetHero(7, 20 + Setting.rand.Next(5), "Mick");
        }
        private static void RockWave1Clear()
        { Language.eventCountUp(); }
        private static void RockWave1Miss()
        { Language.eventMiss(); }

        // ニッキー
        private static double RockWave1Time()
        { return Setting.spawnTime(2.0f, 4.0f); }
        private static void RockWave2Spawn()
        {
            // One named index 8 hero with the fixed value 21.
            Maison.TempData.SetHero(8, 21, "Nicky");
        }
        /// <summary>
        /// Both Rock waves clear through eventCountUp; no Rock hook calls eventComplete or sets
        /// enemyMoney.
        /// </summary>
        private static void RockWave2Clear()
        { Language.eventCountUp(); }
        private static void RockWave2Miss()
        { Language.eventMiss(); }

        // シオン
        private static double RockWave2Time()
        { return Setting.spawnTime(2.0f, 4.0f); }

        //      0123456789+123456789+123456789+123456789+123456789+123456789+123456789+123456789+123456789
    }
}
