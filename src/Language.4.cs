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
        private static double f00000()
        { return Setting.spawnTime(1.0f, 1.0f); }

        private static void f00001()
        {
            // The first argument is the hero type, the second the level, and the optional third a
            // display name.
            Maison.TempData.SetHero((byte)0, 0, "Guide Douglas");
            Maison.TempData.SetHero((byte)5, 0);
        }

        private static void f00002()
        { Language.eventCountUp(); }

        private static void f00003()
        { Language.eventMiss(); }

        // カエル
        private static double f00004()
        { return Setting.spawnTime(4.0f, 2.0f); }

        private static void f00005()
        {
            Maison.TempData.SetHero((byte)5, 0);
            Maison.TempData.SetHero((byte)3, 0);
            Maison.TempData.SetHero((byte)3, 0);
            // The reward comes from the kanbanEvent entry for the current kanbanTarget. Events
            // ending in eventComplete set enemyMoney this way.
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void f00006()
        {
            Language.eventComplete();
        }

        private static void f00007()
        { Language.eventMiss(); }



        // 命のマンション専用
        private static double f00008()
        { return Setting.spawnTime(5.0f, 4.0f); }
        private static int f00009(int num)
        {
            // Returns 0 (unavailable) for mansionType below 1 or when eventConditionCheck fails.
            // Otherwise returns 1.
            if (Maison.MyGameData.mansion.mansionType < 1 || !eventConditionCheck(num)) return 0;
            return 1;
        }
        private static void f00010()
        {
            // Levels fall in 20 to 29, since Random.Next(10) yields 0 through 9.
            Maison.TempData.SetHero((byte)1, 20 + Setting.rand.Next(10));
            Maison.TempData.SetHero((byte)2, 20 + Setting.rand.Next(10));
        }
        private static void f00011()
        { Language.eventCountUp(); }
        private static void f00012()
        { Language.eventMiss(); }

        // 悪霊
        private static double f00013()
        { return Setting.spawnTime(1.0f, 4.0f); }
        private static void f00014()
        {
            // Levels 10 to 14. The third hero below gets 0 to 9.
            Maison.TempData.SetHero((byte)1, 10 + Setting.rand.Next(5));
            Maison.TempData.SetHero((byte)2, 10 + Setting.rand.Next(5));
            Maison.TempData.SetHero((byte)6, Setting.rand.Next(10));
        }
        private static void f00015()
        { Language.eventCountUp(); }
        private static void f00016()
        { Language.eventMiss(); }

        // レアでない人間
        private static double f00017()
        { return Setting.spawnTime(5.0f, 4.0f); }
        private static void f00018()
        {
            // Random levels give John 0 to 4, the second hero 10 to 19, and Jeff 40 to 49.
            Maison.TempData.SetHero((byte)3, Setting.rand.Next(5), "John");
            Maison.TempData.SetHero((byte)5, 10 + Setting.rand.Next(10), "John's wife");
            Maison.TempData.SetHero((byte)0, 40 + Setting.rand.Next(10), "Jeff");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00019()
        {
            Language.eventComplete();
        }
        private static void f00020()
        { Language.eventMiss(); }

        // キモい魚
        private static double f00021()
        { return Setting.spawnTime(6.0f, 7.0f); }
        private static int f00022(int num)
        {
            if (Maison.MyGameData.mansion.mansionType < 1 || !eventConditionCheck(num)) return 0;
            return 1;
        }
        private static void f00023()
        {
            Maison.TempData.SetHero((byte)3, 5);
            Maison.TempData.SetHero((byte)4, 1);
            Maison.TempData.SetHero((byte)2, 32);
        }
        private static void f00024()
        { Language.eventCountUp(); }
        private static void f00025()
        { Language.eventMiss(); }

        // ワーム
        private static double f00026()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static void f00027()
        {
            Maison.TempData.SetHero((byte)4, 10);
            Maison.TempData.SetHero((byte)5, 10);
            Maison.TempData.SetHero((byte)4, 25);
        }
        private static void f00028()
        { Language.eventCountUp(); }
        private static void f00029()
        { Language.eventMiss(); }

        // しもべ
        private static double f00030()
        { return Setting.spawnTime(4.0f, 6.0f); }
        private static void f00031()
        {
            Maison.TempData.SetHero((byte)3, 12);
            Maison.TempData.SetHero((byte)5, 8);
            Maison.TempData.SetHero((byte)6, 25);
            Maison.TempData.SetHero((byte)1, 15);
             Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
       }
        private static void f00032()
        {
            Language.eventComplete();
        }
        private static void f00033()
        { Language.eventMiss(); }


        // 犬ムカデ
        private static double f00034()
        { return Setting.spawnTime(8.0f, 4.0f); }
        private static int f00035(int num)
        {
            // Also needs EventFlag[20] to still be -1. The ordering of the three tests does not
            // change the result, because each failing test alone returns 0.
            if (!eventConditionCheck(num) || Maison.MyGameData.maouData.EventFlag[20] != -1 ||
                Maison.MyGameData.mansion.mansionType < 1) return 0;
            return 1;
        }
        private static void f00036()
        {
            Maison.TempData.SetHero((byte)1, 55);
            Maison.TempData.SetHero((byte)0, 72);
            Maison.TempData.SetHero((byte)1, 70);
        }
        private static void f00037()
        { Language.eventCountUp(); }
        private static void f00038()
        { Language.eventMiss(); }

        // オタク
        private static double f00039()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static void f00040()
        {
            // Each of the three draws is independent, giving levels 0 to 19.
            Maison.TempData.SetHero((byte)5, Setting.rand.Next(20));
            Maison.TempData.SetHero((byte)5, Setting.rand.Next(20));
            Maison.TempData.SetHero((byte)5, Setting.rand.Next(20));
        }
        private static void f00041()
        { Language.eventCountUp(); }
        private static void f00042()
        { Language.eventMiss(); }

        // インキュバス
        private static double f00043()
        { return Setting.spawnTime(3.0f, 3.0f); }
        private static void f00044()
        {
            Maison.TempData.SetHero((byte)3, 25);
            Maison.TempData.SetHero((byte)6, 35);
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00045()
        {
            Language.eventComplete();
        }
        private static void f00046()
        { Language.eventMiss(); }

        // レア以下
        private static double f00047()
        { return Setting.spawnTime(3.0f, 5.0f); }
        private static int f00048(int num)
        {
            if (Maison.MyGameData.mansion.mansionType < 1 || Maison.MyGameData.maouData.EventFlag[20] != -1 ||
                !eventConditionCheck(num)) return 0;
            return 1;
        }
        private static void f00049()
        {
            Maison.TempData.SetHero((byte)1, 45);
            Maison.TempData.SetHero((byte)2, 50);
            Maison.TempData.SetHero((byte)1, 62);
        }
        private static void f00050()
        { Language.eventCountUp(); }
        private static void f00051()
        { Language.eventMiss(); }

        // マギ
        private static double f00052()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static void f00053()
        {
            Maison.TempData.SetHero((byte)7, 0);
            Maison.TempData.SetHero((byte)7, 0);
        }
        private static void f00054()
        { Language.eventCountUp(); }
        private static void f00055()
        { Language.eventMiss(); }

        // スケルトン
        private static double f00056()
        { return Setting.spawnTime(2.0f, 4.0f); }
        private static void f00057()
        {
            Maison.TempData.SetHero((byte)2, 30, "Lana");
            Maison.TempData.SetHero((byte)4, 42);
            Maison.TempData.SetHero((byte)2, 30, "Lina");
        }
        private static void f00058()
        { Language.eventCountUp(); }
        private static void f00059()
        { Language.eventMiss(); }

        // 人狼
        private static double f00060()
        { return Setting.spawnTime(5.0f, 3.0f); }
        private static void f00061()
        {
            Maison.TempData.SetHero((byte)5, 5, "Luna");
            Maison.TempData.SetHero((byte)6, 35, "Bloody Land Shark");
            Maison.TempData.SetHero((byte)5, 12, "Lena");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00062()
        {
            Language.eventComplete();
        }
        private static void f00063()
        { Language.eventMiss(); }

        // 悪霊２
        private static double f00064()
        { return Setting.spawnTime(4.0f, 6.0f); }

        private static int f00065(int num)
        {
            // The event is blocked when quest 18 is among the last two cleared entries. With Count
            // 6, index 4 or 5 blocks it. An uncleared quest gives IndexOf -1, which never blocks.
            // Only mansionType exactly 1 is allowed here, where several other checks accept any
            // type of 1 or more.
            if (!eventConditionCheck(num) || Maison.MyGameData.maouData.EventFlag[20] != -1 ||
                Maison.MyGameData.mansion.mansionType != 1 ||
                (Maison.MyGameData.maouData.ClearedQuest.IndexOf(18) > Maison.MyGameData.maouData.ClearedQuest.Count - 3))
                return 0;
            return 1;
        }

        private static void f00066()
        {
            Maison.TempData.SetHero((byte)3, 0);
            Maison.TempData.SetHero((byte)3, 5);
            Maison.TempData.SetHero((byte)3, 21, "Leader-Tar");
        }
        private static void f00067()
        { Language.eventCountUp(); }
        private static void f00068()
        { Language.eventMiss(); }

        // 悪霊３
        private static double f00069()
        { return Setting.spawnTime(1.0f, 3.0f); }
        private static void f00070()
        {
            Maison.TempData.SetHero((byte)3, 0);
            Maison.TempData.SetHero((byte)5, 5);
            Maison.TempData.SetHero((byte)5, 5);
            Maison.TempData.SetHero((byte)5, 21, "Leader-Tail");
        }
        private static void f00071()
        { Language.eventCountUp(); }
        private static void f00072()
        { Language.eventMiss(); }

        // 悪霊４
        private static double f00073()
        { return Setting.spawnTime(1.0f, 0.0f); }
        private static void f00074()
        {
            Maison.TempData.SetHero((byte)6, 21);
            Maison.TempData.SetHero((byte)10, 0, "Leader-Merle");
            Maison.TempData.SetHero((byte)6, 21);
        }
        private static void f00075()
        { Language.eventCountUp(); }
        private static void f00076()
        { Language.eventMiss(); }

        // 悪霊５
        private static double f00077()
        { return Setting.spawnTime(1.0f, 0.0f); }
        private static void f00078()
        {
            Maison.TempData.SetHero((byte)3, 21);
            Maison.TempData.SetHero((byte)8, 0, "Leader-Doll");
            Maison.TempData.SetHero((byte)3, 21);
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00079()
        {
            Language.eventComplete();
        }
        private static void f00080()
        { Language.eventMiss(); }

        // 悪霊6
        private static double f00081()
        { return Setting.spawnTime(2.0f, 0.0f); }
        private static int f00082(int num)
        {
            if (!eventConditionCheck(num) || Maison.MyGameData.maouData.EventFlag[25] != -1 ||
                Maison.MyGameData.mansion.mansionType != 1) return 0;
            return 1;
        }
        private static void f00083()
        {
            Maison.TempData.SetHero((byte)2, 0, "Elise");
            // This is the only SetHero call here with a fourth argument, 12.
            Maison.TempData.SetHero((byte)4, 70, "Xiaolong", 12);
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00084()
        {
            // Unlike the other completion handlers, this one passes -99 to eventComplete.
            Language.eventComplete(-99);
        }
        /// <summary>
        /// The outcome depends on enemyDead. With zero deaths, a miss counts as progress through
        /// eventCountUp. Any death takes the normal eventMiss path.
        /// </summary>
        private static void f00085()
        {
            if (Maison.TempData.enemyDead == 0)
                Language.eventCountUp();
            else Language.eventMiss();
        }

        // 悪霊7
        private static double f00086()
        { return Setting.spawnTime(1.0f, 3.0f); }
        private static void f00087()
        {
            Maison.TempData.SetHero((byte)3, 21);
            Maison.TempData.SetHero((byte)3, 12);
            Maison.TempData.SetHero((byte)5, 21);
            Maison.TempData.SetHero((byte)10, 0);
            // A fixed reward of 5000, not the amount kanbanEvent gives for the current
            // kanbanTarget.
            Maison.TempData.enemyMoney = 5000;
        }
        private static void f00088()
        {
            Language.eventComplete();
        }
        private static void f00089()
        { Language.eventMiss(); }

        // 時間外リオン
        private static double f00090()
        { return Setting.spawnTime(0.0f, 0.0f); }
        private static int f00091(int num)
        {
            // Needs both EventFlag[2] and EventFlag[25] still at -1, plus mansionType of 1 or
            // more.
            if (Maison.MyGameData.mansion.mansionType < 1 ||
                Maison.MyGameData.maouData.EventFlag[2] != -1 ||
                Maison.MyGameData.maouData.EventFlag[25] != -1 ||
                !eventConditionCheck(num)) return 0;
            return 1;
        }
        /// <summary>
        /// Spawns 27 type-0 heroes with levels 0, 3, 6 … 78, since the level is i * 3 and i runs
        /// from 0 to 26.
        /// </summary>
        private static void f00092()
        {
            // The count of 27 sets both the group size and the top level, which is 3 * 26 = 78.
            for (int i = 0; i < 27; i++ )
                Maison.TempData.SetHero((byte)0, i * 3);
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00093()
        {
            Language.eventComplete();
        }
        private static void f00094()
        { Language.eventMiss(); }

        // ボンゴレ
        private static double f00095()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static int f00096(int num)
        {
            if (eventConditionCheck(num) && Maison.MyGameData.maouData.EventFlag[6] == -1 &&
                Maison.MyGameData.mansion.mansionType >= 1)
            {
                // Fires when quest 6 is cleared at least two quests back in ClearedQuest, or when
                // EventFlag[39] is -1. With Count 5, IndexOf(6) must be 2 or less. If quest 6 is
                // not cleared, IndexOf returns -1, so this branch passes whenever Count is 2 or
                // more.
                if (Maison.MyGameData.maouData.ClearedQuest.IndexOf(6) <= (Maison.MyGameData.maouData.ClearedQuest.Count - 3)
                    || Maison.MyGameData.maouData.EventFlag[39] == -1)
                    return 1;
            }
            return 0;
        }
        private static void f00097()
        {
            Maison.TempData.SetHero((byte)3, 41, "Vongole");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00098()
        {
            Language.eventComplete();
        }
        private static void f00099()
        { Language.eventMiss(); }

        // ボンゴレ2
        private static double f00100()
        { return Setting.spawnTime(1.0f, 9.0f); }
        private static int f00101(int num)
        {
            // Needs at least two monsters counted across MonsterNum slots 0, 1, 2, 3, 10 and 15.
            // Other slots do not count toward this threshold.
            if (!eventConditionCheck(num) || Maison.MyGameData.mansion.mansionType < 1 ||
                Maison.TempData.MonsterNum[0] + Maison.TempData.MonsterNum[1] + Maison.TempData.MonsterNum[2]
                + Maison.TempData.MonsterNum[3] + Maison.TempData.MonsterNum[10] + Maison.TempData.MonsterNum[15] < 2
                ) return 0;
            return 1;
        }
        /// <summary>
        /// True for hours 6 through 14 inclusive. The upper bound is exclusive, so the event is off
        /// from hour 15 onward.
        /// </summary>
        private static bool f00102()
        {
            if (TimeData.Hour >= 6 && TimeData.Hour < 15) return true;
            return false;
        }
        private static void f00103()
        {
            Maison.TempData.SetHero((byte)0, 75);

            // The levels are 0 to 9, 20 to 29, and 0 to 9, placed between the fixed 75 and 59
            // heroes.
            Maison.TempData.SetHero((byte)5, Setting.rand.Next(10));
            Maison.TempData.SetHero((byte)5, 20 + Setting.rand.Next(10));
            Maison.TempData.SetHero((byte)5, Setting.rand.Next(10));
            Maison.TempData.SetHero((byte)0, 59);
        }
        /// <summary>
        /// Locks the weather before setting it, so the lock holds the Hare weather that is set
        /// next.
        /// </summary>
        private static void f00104()
        {
            MyGameData.mansion.weatherLock = true;
            MyGameData.mansion.weather = Weather.Hare;
        }
        private static void f00105()
        {
            Language.eventCountUp();
        }
        private static void f00106()
        { Language.eventMiss(); }

        // Hello Kitty
        private static double f00107()
        { return Setting.spawnTime(1.0f, 4.0f); }
        private static void f00108()
        {
            Maison.TempData.SetHero((byte)6, Setting.rand.Next(10), "Sunny");
            Maison.TempData.SetHero((byte)6, Setting.rand.Next(10), "Shiny");
            Maison.TempData.SetHero((byte)6, 45, "Passion");
        }
        private static void f00109()
        { Language.eventCountUp(); }
        private static void f00110()
        { Language.eventMiss(); }

        // 満月
        private static double f00111()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static void f00112()
        {
            Maison.TempData.SetHero((byte)9, 25, "Full Moon");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// eventComplete runs first, then the weather is reset to Hare. This is the only completion
        /// handler here that also changes weather.
        /// </summary>
        private static void f00113()
        {
            Language.eventComplete();
            Maison.MyGameData.mansion.weather = Weather.Hare;
        }
        private static void f00114()
        { Language.eventMiss(); }

        // 信者
        private static double f00115()
        { return Setting.spawnTime(8.0f, 6.0f); }
        private static int f00116(int num)
        {
            if (eventConditionCheck(num) && Maison.MyGameData.maouData.EventFlag[8] == -1 &&
                Maison.MyGameData.mansion.mansionType >= 1)
            {
                // Same test as the Vongole check, but the quest must be at least four back. With
                // Count 8, IndexOf(8) must be 3 or less. An uncleared quest gives -1 and passes
                // once Count is 4 or more.
                if (Maison.MyGameData.maouData.ClearedQuest.IndexOf(8) <= (Maison.MyGameData.maouData.ClearedQuest.Count - 5)
                    || Maison.MyGameData.maouData.EventFlag[39] == -1)
                    return 1;
            }
            return 0;
        }

        private static void f00117()
        {
            // The levels are 0 to 9, 10 to 19, and 30 to 39.
            Maison.TempData.SetHero((byte)3, Setting.rand.Next(10), "Faithful Cabin");
            Maison.TempData.SetHero((byte)5, 10 + Setting.rand.Next(10), "Faithful Peace");
            Maison.TempData.SetHero((byte)2, 30 + Setting.rand.Next(10), "Faithful Hope");
        }
        private static void f00118()
        { Language.eventCountUp(); }
        private static void f00119()
        { Language.eventMiss(); }

        // シリーズ信者
        private static double f00120()
        { return Setting.spawnTime(1.0f, 4.0f); }
        private static void f00121()
        {
            Maison.TempData.SetHero((byte)3, 10 + Setting.rand.Next(10), "Faithful Philip");
            Maison.TempData.SetHero((byte)3, 10 + Setting.rand.Next(10), "Faithful Morris");
            Maison.TempData.SetHero((byte)2, 30 + Setting.rand.Next(10), "Faithful Lucky");
            Maison.TempData.SetHero((byte)6, Setting.rand.Next(10), "Faithful Aura");
        }
        private static void f00122()
        { Language.eventCountUp(); }
        private static void f00123()
        { Language.eventMiss(); }

        // 信者最終
        private static double f00124()
        { return Setting.spawnTime(0.0f, 0.0f); }
        private static void f00125()
        {
            // Each of the three gets a level in 20 to 29, drawn separately.
            Maison.TempData.SetHero((byte)3, 20 + Setting.rand.Next(10), "Faithful Camel");
            Maison.TempData.SetHero((byte)3, 20 + Setting.rand.Next(10), "Faithful Lark");
            Maison.TempData.SetHero((byte)11, 20 + Setting.rand.Next(10), "Faithful Capri");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00126()
        {
            Language.eventComplete();
        }
        private static void f00127()
        { Language.eventMiss(); }

        // 洋館風あっしー
        private static double f00128()
        { return Setting.spawnTime(1.0f, 1.0f); }
        /// <summary>
        /// Always returns 0, so this event never passes its availability check here.
        /// </summary>
        private static int f00129(int num)
        { return 0; }
        private static void f00130()
        {
            Maison.TempData.SetHero((byte)1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00131()
        {
            Language.eventComplete();
        }
        private static void f00132()
        { Language.eventMiss(); }

        // 吸血鬼あっしー
        private static double f00133()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static int f00134(int num)
        { return 0; }
        private static void f00135()
        {
            Maison.TempData.SetHero((byte)1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00136()
        {
            Language.eventComplete();
        }
        private static void f00137()
        { Language.eventMiss(); }

        // 人狼風あっしー
        private static double f00138()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static int f00139(int num)
        { return 0; }
        private static void f00140()
        {
            Maison.TempData.SetHero((byte)1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00141()
        {
            Language.eventComplete();
        }
        private static void f00142()
        { Language.eventMiss(); }

        // 廃船風あっしー
        private static double f00143()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static int f00144(int num)
        { return 0; }
        private static void f00145()
        {
            Maison.TempData.SetHero((byte)1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00146()
        {
            Language.eventComplete();
        }
        private static void f00147()
        { Language.eventMiss(); }

        // デーモン風あっしー
        private static double f00148()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static int f00149(int num)
        { return 0; }
        private static void f00150()
        {
            Maison.TempData.SetHero((byte)1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00151()
        {
            Language.eventComplete();
        }
        private static void f00152()
        { Language.eventMiss(); }

        // 戦艦風あっしー
        private static double f00153()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static int f00154(int num)
        { return 0; }
        private static void f00155()
        {
            Maison.TempData.SetHero((byte)1, 35, "ボンゴレ");
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void f00156()
        {
            Language.eventComplete();
        }
        private static void f00157()
        { Language.eventMiss(); }

        // ミミック＠ニッキー
        private static double f00158()
        { return Setting.spawnTime(1.0f, 1.0f); }
        private static int f00159(int num)
        {
            // Blocked once BossKilled[1] is true, when mansionType is not exactly 1, or when
            // EventFlag[25] is not -1.
            if ((Maison.MyGameData.maouData.BossKilled[1]) ||
                Maison.MyGameData.mansion.mansionType != 1 ||
                Maison.MyGameData.maouData.EventFlag[25] != -1 ||
                (!eventConditionCheck(num)))
                return 0;
            return 1;
        }
        private static void f00160()
        {
            // Level 20 to 24.
            Maison.TempData.SetHero((byte)7, 20 + Setting.rand.Next(5), "Mick");
        }
        private static void f00161()
        { Language.eventCountUp(); }
        private static void f00162()
        { Language.eventMiss(); }

        // ニッキー
        private static double f00163()
        { return Setting.spawnTime(2.0f, 4.0f); }
        private static void f00164()
        {
            Maison.TempData.SetHero((byte)8, 21, "Nicky");
        }
        private static void f00165()
        { Language.eventCountUp(); }
        private static void f00166()
        { Language.eventMiss(); }

        // シオン
        private static double f00167()
        { return Setting.spawnTime(2.0f, 4.0f); }

        //      0123456789+123456789+123456789+123456789+123456789+123456789+123456789+123456789+123456789
    }
}
