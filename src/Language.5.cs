using System;
using System.Collections.Generic;

namespace Maison
{
    public static partial class Language
    {
        static void bww()
        {
            TempData.SetHero(3, 41, "Bill");
            TempData.SetHero(3, 41, "Steve");
        }

        static void bwx()
        {
            eventCountUp();
        }

        static void bwy()
        {
            eventMiss();
        }

        static double bwz()
        {
            return Setting.spawnTime(2,4);
        }

        static void bxa()
        {
            TempData.SetHero(17, 60, "Rock");
            // The reward comes from the kanbanEvent entry selected by the mansion's current
            // kanbanTarget. That means kanbanTarget must be a valid index into kanbanEvent when
            // this party is built.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void bxb()
        {
            // The argument passed to eventComplete differs between handlers. It is -1 here, while
            // bxk passes 0.
            eventComplete(-1);
        }

        static void bxc()
        {
            eventMiss();
        }

        static double bxd()
        {
            return Setting.spawnTime(8,8);
        }

        static int bxe(int num)
        {
            // This check runs before the flag lookup. For mansionType 2 and above, the result is
            // -1 even when the raid's flag is still unset.
            if (MyGameData.mansion.mansionType >= 2)
            {
                return -1;
            }
            // A return of 0 means this raid's own EventFlag slot (num-1) is already set; only -1
            // there lets the raid be offered. mansionType 2 or above returns -1 first, a separate
            // result from 0.
            if (MyGameData.maouData.EventFlag[num-1] != -1)
            {
                return 0;
            }
            return 1;
        }

        static void bxf()
        {
            // Each of the three passes rebuilds the candidate list and draws on its own, so the
            // same hero type can be picked more than once.
            for (int i = 0; i < 3; i++)
            {
                List<int> spawnAgent = new List<int>();
                // Only the first seven HeroData entries (0 to 6) are considered. An index is a
                // candidate only when HeroData reports Spawn() and the save's HeroSpawn flag is
                // also set.
                for (int k = 0; k < 7; k++)
                {
                    if (AgentDatas.HeroData[k].Spawn() && MyGameData.maouData.HeroSpawn[k])
                    {
                        spawnAgent.Add(k);
                    }
                }
                // An empty list would make rand.Next(0) return 0 and then fail on spawnAgent[0].
                // Falling back to type 0 keeps the party at three members.
                if (spawnAgent.Count == 0)
                {
                    spawnAgent.Add(0);
                }
                int index = Setting.rand.Next(spawnAgent.Count);
                // The byte cast assumes every HeroData index fits in 0 to 255.
                TempData.SetHero((byte)spawnAgent[index], 15, true);
            }
        }

        static void bxg()
        {
            eventCountUp();
        }

        static void bxh()
        {
            eventMiss();
        }

        static double bxi()
        {
            return Setting.spawnTime(1,4);
        }

        static void bxj()
        {
            List<int> spawnAgent = new List<int>();
            // This scans from index 3 to the end of HeroData, which is the complement of the 0 to
            // 6 range in bxf except for the overlap at 3 to 6.
            for (int i = 3; i < AgentDatas.HeroData.Length; i++)
            {
                if (AgentDatas.HeroData[i].Spawn() && MyGameData.maouData.HeroSpawn[i])
                {
                    spawnAgent.Add(i);
                }
            }
            // This is the same fallback to type 0 as in bxf, so the draw below always has at least
            // one entry.
            if (spawnAgent.Count == 0)
            {
                spawnAgent.Add(0);
            }
            int num = Setting.rand.Next(spawnAgent.Count);
            TempData.SetHero((byte)spawnAgent[num], 35, true);
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void bxk()
        {
            eventComplete(0);
        }

        static void bxl()
        {
            eventMiss();
        }

        static double bxm()
        {
            return Setting.spawnTime(5,8);
        }

        static int bxn(int num)
        {
            // Only mansionType exactly 2 qualifies. Types 0, 1 and 3 or higher all return 0.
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

        static void bxo()
        {
            // Each rand.Next(10) adds 0 to 9. Example: 20 + Next(10) gives a value from 20 to 29,
            // with the upper bound exclusive.
            TempData.SetHero(3, 20 + Setting.rand.Next(10), "Tomeo");
            // The byte cast selects the SetHero overload without a name argument. The two unnamed
            // members each get their own random roll.
            TempData.SetHero((byte)1, 40 + Setting.rand.Next(10));
            TempData.SetHero((byte)1, 40 + Setting.rand.Next(10));
            TempData.SetHero(6, 30 + Setting.rand.Next(10), "Juliet");
        }

        static void bxp()
        {
            eventCountUp();
        }

        static void bxq()
        {
            eventMiss();
        }

        static double bxr()
        {
            return Setting.spawnTime(1,2);
        }

        static void bxs()
        {
            TempData.SetHero(1, 60 + Setting.rand.Next(10), "Member No.9");
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Member No.6");
            TempData.SetHero(7, 25 + Setting.rand.Next(10), "Member No.2");
            TempData.SetHero(1, 60 + Setting.rand.Next(10), "Member No.8");
        }

        static void bxt()
        {
            eventCountUp();
        }

        static void bxu()
        {
            eventMiss();
        }

        static double bxv()
        {
            return Setting.spawnTime(6,3);
        }

        static void bxw()
        {
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "Lover Lan");
            TempData.SetHero(3, 20 + Setting.rand.Next(10), "Don Juan");
            TempData.SetHero(5, 40 + Setting.rand.Next(10), "Lover Len");
        }

        static void bxx()
        {
            eventCountUp();
        }

        static void bxy()
        {
            eventMiss();
        }

        static double bxz()
        {
            return Setting.spawnTime(4,4);
        }

        static void bya()
        {
            TempData.SetHero(3, 25 + Setting.rand.Next(10), "Mr. Asterisk");
            // rand.Next(5) yields 0 to 4, with no base added.
            TempData.SetHero(10, Setting.rand.Next(5), "Goods-A");
            TempData.SetHero(11, 20 + Setting.rand.Next(10), "Goods-B");
            TempData.SetHero(15, 40 + Setting.rand.Next(10), "Conert");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void byb()
        {
            eventComplete(-1);
        }

        static void byc()
        {
            eventMiss();
        }

        static double byd()
        {
            return Setting.spawnTime(5,2);
        }

        static int bye(int num)
        {
            // This is the counterpart of bxe: mansionType must be 2 or above, and
            // eventConditionCheck must accept num.
            if (MyGameData.mansion.mansionType >= 2 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        static void byf()
        {
            // The six calls each draw separately, giving values from 0 to 19.
            TempData.SetHero(9, Setting.rand.Next(20));
            TempData.SetHero(9, Setting.rand.Next(20));
            TempData.SetHero(9, Setting.rand.Next(20));
            TempData.SetHero(9, Setting.rand.Next(20));
            TempData.SetHero(9, Setting.rand.Next(20));
            TempData.SetHero(9, Setting.rand.Next(20));
        }

        static void byg()
        {
            eventCountUp();
        }

        static void byh()
        {
            eventMiss();
        }

        static double byi()
        {
            return Setting.spawnTime(1,4);
        }

        static void byj()
        {
            TempData.SetHero(9, 40 + Setting.rand.Next(5), "Sunshine");
            TempData.SetHero(9, 40 + Setting.rand.Next(5), "Moonlight");
        }

        static void byk()
        {
            eventCountUp();
        }

        static void byl()
        {
            eventMiss();
        }

        static double bym()
        {
            return Setting.spawnTime(4,2);
        }

        static void byn()
        {
            TempData.SetHero(9, 70, "Master Monk Yao");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void byo()
        {
            eventComplete(-1);
        }

        static void byp()
        {
            eventMiss();
        }

        static double byq()
        {
            return Setting.spawnTime(8,4);
        }

        static int byr(int num)
        {
            // This delegates to bye, so any change to bye's rules changes this raid's availability
            // too.
            return bye(num);
        }

        static void bys()
        {
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Sailor Kadan");
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Sailor Kiki");
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Sailor Kulku");
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Sailor Kenneth");
            TempData.SetHero(4, 40 + Setting.rand.Next(10), "Sailor Coggey");
        }

        static void byt()
        {
            eventCountUp();
        }

        static void byu()
        {
            eventMiss();
        }

        static double byv()
        {
            return Setting.spawnTime(1,1);
        }

        static void byw()
        {
            TempData.SetHero(1, 65 + Setting.rand.Next(10), "Swindler Sam");
            TempData.SetHero(7, 40 + Setting.rand.Next(10), "Dr. Sid");
            TempData.SetHero(1, 65 + Setting.rand.Next(10), "Pickpocket S");
        }

        static void byx()
        {
            eventCountUp();
        }

        static void byy()
        {
            eventMiss();
        }

        static double byz()
        {
            return Setting.spawnTime(3,4);
        }

        static void bza()
        {
            TempData.SetHero(12, 40, "Rashard");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void bzb()
        {
            eventComplete(-1);
        }

        static void bzc()
        {
            eventMiss();
        }

        static double bzd()
        {
            return Setting.spawnTime(5,5);
        }

        static int bze(int num)
        {
            // ClearedQuest.IndexOf returns -1 when quest 24 is absent, and -1 is never greater
            // than Count-3, so a list without it always passes this test. When quest 24 is
            // present, it must sit at least two entries before the end. Example: Count 5 allows
            // indexes 0 to 2, so at least two other quests were cleared after it. Otherwise the
            // raid is allowed only while EventFlag[49] is still -1.
            if (MyGameData.mansion.mansionType >= 2 && eventConditionCheck(num) && MyGameData.maouData.EventFlag[24] == -1 && (MyGameData.maouData.ClearedQuest.IndexOf(24) <= MyGameData.maouData.ClearedQuest.Count-3 || MyGameData.maouData.EventFlag[49] == -1))
            {
                return 1;
            }
            return 0;
        }

        static void bzf()
        {
            TempData.SetHero(1, 69 + Setting.rand.Next(10));
            TempData.SetHero(1, 69 + Setting.rand.Next(10));
            TempData.SetHero(1, 69 + Setting.rand.Next(10));
        }

        static void bzg()
        {
            eventCountUp();
        }

        static void bzh()
        {
            eventMiss();
        }

        static double bzi()
        {
            return Setting.spawnTime(1,2);
        }

        static void bzj()
        {
            TempData.SetHero(6, 40+ Setting.rand.Next(10));
            // The value 60 is fixed with no random part, unlike the type-6 members around it.
            TempData.SetHero((byte)4, 60);
            TempData.SetHero(6, 40 + Setting.rand.Next(10));
            TempData.SetHero((byte)4, 60);
        }

        static void bzk()
        {
            eventCountUp();
        }

        static void bzl()
        {
            eventMiss();
        }

        static double bzm()
        {
            return Setting.spawnTime(3,4);
        }

        static void bzn()
        {
            TempData.SetHero(11, 10 + Setting.rand.Next(10));
            TempData.SetHero(11, 10 + Setting.rand.Next(10));
            TempData.SetHero(11, 10 + Setting.rand.Next(10));
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void bzo()
        {
            eventComplete(-1);
        }

        static void bzp()
        {
            eventMiss();
        }

        static double bzq()
        {
            return Setting.spawnTime(4,6);
        }

        static int bzr(int num)
        {
            // This has the same shape as the check on slot 24, but uses quest and flag 28. Flag 28
            // must still be -1, and quest 28 must be absent or at least two clears old unless
            // EventFlag[49] is -1.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[28] == -1 && MyGameData.mansion.mansionType >= 2 && (MyGameData.maouData.ClearedQuest.IndexOf(28) <= MyGameData.maouData.ClearedQuest.Count - 3 || MyGameData.maouData.EventFlag[49] == -1))
            {
                return 1;
            }
            return 0;
        }

        static void bzs()
        {
            TempData.SetHero(8, 69, "Vongole");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void bzt()
        {
            eventComplete(-1);
        }

        static void bzu()
        {
            eventMiss();
        }

        static double bzv()
        {
            return Setting.spawnTime(1,9);
        }

        static int bzw(int num)
        {
            // This always returns 0, so the rules here never make this raid available.
            return 0;
        }

        static void bzx()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void bzy()
        {
            eventComplete(-1);
        }

        static void bzz()
        {
            eventMiss();
        }

        static double caa()
        {
            return Setting.spawnTime(1,1);
        }

        static int cab(int num)
        {
            return 0;
        }

        static void cac()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void cad()
        {
            eventComplete(-1);
        }

        static void cae()
        {
            eventMiss();
        }

        static double caf()
        {
            return Setting.spawnTime(1,1);
        }

        static int cag(int num)
        {
            return 0;
        }

        static void cah()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void cai()
        {
            eventComplete(-1);
        }

        static void caj()
        {
            eventMiss();
        }

        static double cak()
        {
            return Setting.spawnTime(1,1);
        }

        static int cal(int num)
        {
            return 0;
        }

        static void cam()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void can()
        {
            eventComplete(-1);
        }

        static void cao()
        {
            eventMiss();
        }

        static double cap()
        {
            return Setting.spawnTime(1,1);
        }

        static int caq(int num)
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
            // This is the inverse of the "at least two clears ago" rule used elsewhere. Quest 38
            // found among the last two cleared entries blocks the raid. Example: Count 4 blocks
            // indexes 2 and 3. An absent quest gives IndexOf -1, which never blocks.
            if (MyGameData.maouData.ClearedQuest.IndexOf(38) > MyGameData.maouData.ClearedQuest.Count-3)
            {
                return 0;
            }
            return 1;
        }

        static void car()
        {
            TempData.SetHero(8, 5 + Setting.rand.Next(10), "Jose");
            TempData.SetHero(8, 5 + Setting.rand.Next(10), "Horn");
            TempData.SetHero(8, 5 + Setting.rand.Next(10), "Berga");
        }

        static void cas()
        {
            eventCountUp();
        }

        static void cat()
        {
            eventMiss();
        }

        static double cau()
        {
            return Setting.spawnTime(1,2);
        }

        static void cav()
        {
            TempData.SetHero(8, 10 + Setting.rand.Next(5), "Deliana");
            TempData.SetHero(6, 45 + Setting.rand.Next(10), "Rureip");
            TempData.SetHero(6, 45 + Setting.rand.Next(10), "Toronto");
            TempData.SetHero(8, 10 + Setting.rand.Next(5), "Siberia");
        }

        static void caw()
        {
            eventCountUp();
        }

        static void cax()
        {
            eventMiss();
        }

        static double cay()
        {
            return Setting.spawnTime(5,4);
        }

        static void caz()
        {
            TempData.SetHero(11, 40 + Setting.rand.Next(5), "Parade");
            TempData.SetHero(8, 20 + Setting.rand.Next(5), "Royal");
            TempData.SetHero(11, 40 + Setting.rand.Next(5), "Present");
        }

        static void cba()
        {
            eventCountUp();
        }

        static void cbb()
        {
            eventMiss();
        }

        static double cbc()
        {
            return Setting.spawnTime(6,3);
        }

        static void cbd()
        {
            TempData.SetHero(18, 60, "Princess Lily");
            TempData.SetHero(5, 65, "Maid Daisy");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void cbe()
        {
            eventComplete(-1);
        }

        static void cbf()
        {
            eventMiss();
        }

        static double cbg()
        {
            return Setting.spawnTime(7,3);
        }

        static int cbh(int num)
        {
            // Besides mansionType 2 or above, EventFlag[49] must still be -1.
            if (MyGameData.mansion.mansionType >= 2 && MyGameData.maouData.EventFlag[49] == -1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        static bool cbi()
        {
            // This returns true only outside 04:00 to 21:59, which means from hour 22 through hour
            // 3. It assumes Hour wraps at 24.
            if (TimeData.Hour >= 4 && TimeData.Hour < 22)
            {
                return false;
            }
            return true;
        }

        static void cbj()
        {
            // A single member with a value from 0 to 4.
            TempData.SetHero(13, Setting.rand.Next(5));
        }

        static void cbk()
        {
            eventCountUp();
        }

        static void cbl()
        {
            eventMiss();
        }

        static double cbm()
        {
            return Setting.spawnTime(1,2);
        }

        static void cbn()
        {
            // The three members each draw a value from 0 to 4 separately.
            TempData.SetHero(0, Setting.rand.Next(5), "Mike?");
            TempData.SetHero(0, Setting.rand.Next(5), "Dave?");
            TempData.SetHero(0, Setting.rand.Next(5), "Tom?");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void cbo()
        {
            eventComplete(-1);
        }

        static void cbp()
        {
            eventMiss();
        }

        static double cbq()
        {
            return Setting.spawnTime(4,2);
        }

        static int cbr(int num)
        {
            if (MyGameData.mansion.mansionType >= 2 && MyGameData.maouData.EventFlag[49] == -1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        static bool cbs()
        {
            // The window is wider than cbi's: true from hour 18 through hour 3.
            if (TimeData.Hour >= 4 && TimeData.Hour < 18)
            {
                return false;
            }
            return true;
        }

        static void cbt()
        {
            TempData.SetHero(6, 20 + Setting.rand.Next(20), "Witch Isabella");
            TempData.SetHero(2, 40 + Setting.rand.Next(20), "Witch Magda");
            TempData.SetHero(2, 40 + Setting.rand.Next(20), "Witch Millet");
            TempData.SetHero(6, 20 + Setting.rand.Next(20), "Witch Mary");
        }

        static void cbu()
        {
            eventCountUp();
        }

        static void cbv()
        {
            eventMiss();
        }

        static double cbw()
        {
            // The spawnTime arguments vary from raid to raid, and each handler passes its own
            // pair.
            return Setting.spawnTime(0,1);
        }

        static void cbx()
        {
            TempData.SetHero(0, 60 + Setting.rand.Next(20), "Rob's body");
            TempData.SetHero(2, 40 + Setting.rand.Next(20), "Witch Catelyn");
            TempData.SetHero(10, 10 + Setting.rand.Next(5), "Witch Jeyne");
            TempData.SetHero(2, 40 + Setting.rand.Next(20), "Witch Roslin");
            TempData.SetHero(0, 60 + Setting.rand.Next(20), "Umber's body");
        }

        static void cby()
        {
            eventCountUp();
        }

        static void cbz()
        {
            eventMiss();
        }

        static double cca()
        {
            return Setting.spawnTime(1,0);
        }

        static void ccb()
        {
            TempData.SetHero(17, 60, "Rock's body");
            TempData.SetHero(10, 35, "Witch Bathory");
            TempData.SetHero(16, 75, "Don Key's body");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void ccc()
        {
            eventComplete(-1);
        }

        static void ccd()
        {
            eventMiss();
        }

        static double cce()
        {
            return Setting.spawnTime(1,0);
        }

        static int ccf(int num)
        {
            // This uses EventFlag[50] instead of the slot-49 flag checked by cbh and cbr.
            if (MyGameData.mansion.mansionType >= 2 && MyGameData.maouData.EventFlag[50] == -1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        static void ccg()
        {
            TempData.SetHero(1, 20 + Setting.rand.Next(10), "Offender Effy");
            TempData.SetHero(1, 40 + Setting.rand.Next(10), "Officer Erick");
            TempData.SetHero(1, 60 + Setting.rand.Next(10), "Lawyer Ed");
            TempData.SetHero(7, 40 + Setting.rand.Next(5), "Bank Clerk Fay");
        }

        static void cch()
        {
            eventCountUp();
        }

        static void cci()
        {
            eventMiss();
        }

        static double ccj()
        {
            return Setting.spawnTime(1,1);
        }

        static void cck()
        {
            TempData.SetHero(12, Setting.rand.Next(5), "Redin");
            TempData.SetHero(12, 20 + Setting.rand.Next(5), "Ulugi");
        }

        static void ccl()
        {
            eventCountUp();
        }

        static void ccm()
        {
            eventMiss();
        }

        static double ccn()
        {
            return Setting.spawnTime(5,3);
        }

        static void cco()
        {
            TempData.SetHero(0, 20 + Setting.rand.Next(5), "Sawney");
            TempData.SetHero(4, 70 + Setting.rand.Next(10), "Jeffrey");
            TempData.SetHero(4, 70 + Setting.rand.Next(10), "Joachim");
            TempData.SetHero(6, 60 + Setting.rand.Next(10), "Lizzie");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        static void ccp()
        {
            eventComplete(-1);
        }

        static void ccq()
        {
            eventMiss();
        }

        static double ccr()
        {
            return Setting.spawnTime(7,3);
        }

        static int ccs(int num)
        {
            // Flags 43 and 49 must both still be -1. Quest 43 must also be absent or at least two
            // clears old, unless EventFlag[58] is -1. Unlike several sibling checks, there is no
            // mansionType test here.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[43] == -1 && MyGameData.maouData.EventFlag[49] == -1 && (MyGameData.maouData.ClearedQuest.IndexOf(43) <= MyGameData.maouData.ClearedQuest.Count-3 || MyGameData.maouData.EventFlag[58] == -1))
            {
                return 1;
            }
            return 0;
        }
    }
}
