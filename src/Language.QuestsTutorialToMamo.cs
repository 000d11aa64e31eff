/*
 * Event callbacks for the tutorial and quest chain, kept as static members of the partial Language
 * class. Start handlers queue enemies with TempData.SetHero and, for boss-style quests, copy the
 * reward from kanbanEvent at mansion.kanbanTarget into TempData.enemyMoney. Count and miss
 * handlers pass straight to eventCountUp and eventMiss. End-check handlers turn flags in maouData
 * (EventFlag, ClearedQuest, BossKilled, StartTutorial) and mansion.mansionType into an int of 1, 0
 * or -1. The spawnTime handlers return Setting.spawnTime for a fixed pair of floats. Several
 * handlers share mansion.weather and weatherLock: some set a weather and lock it, and later
 * handlers set it back to Hare and unlock it.
 */
using System;
using System.Collections.Generic;

using System.Linq;

namespace Maison
{
    //------------現在言語------------

    public static partial class Language
    {
        /// <summary>
        /// 出現させたい魔物の処理
        /// </summary>
        static void tutorialVocationEasy(AgentState state)
        {
            //なりたてキャラ
            if (Setting.rand.NextDouble() < (1.0f - state.atr_playful) * 0.07 + 0.03)
            {
                // The chance of reaching this loop is (1 - atr_playful) * 0.07 + 0.03. An
                // atr_playful of 0 gives 0.10, 0.5 gives 0.065 and 1 gives 0.03. The loop keeps
                // drawing until it gets an index other than 0, 27, 108 and 109. A vocation whose
                // GetMoney is 200 or more is also thrown away on 99% of draws, so costly vocations
                // get through only about once in a hundred hits. The loop ends only if at least
                // one index outside the fixed exclusions exists.
                do
                {
                    // Next(Length) returns 0 to Length - 1, so every draw is a valid index into
                    // MonsterVocation.
                    state.vocation = Setting.rand.Next(MonsterVocation.Length);
                } while (
                    state.vocation == 0 ||
                    state.vocation == 27 ||
                    state.vocation == 108 ||
                    state.vocation == 109 ||
                    (MonsterVocation[state.vocation].GetMoney >= 200 && Setting.rand.NextDouble() < 0.99)
                    );

                // The "#" in the template is replaced by the new vocation's name, and the
                // character's personalName is put in front. The message is shown only when the
                // vocation actually changed.
                EventControl.AddScreen(state.personalName + Language.Mes_vocChangedFromNone.Replace("#", Language.MonsterVocation[state.vocation].Name), 1);
            }
        }

        /// <summary>
        /// 隣国から傭兵がやってくる処理
        /// </summary>
        static void startEventHeroAttackPopuler()
        {
            // These counters are declared outside the wave loop. The caps on types 10, 11 and 12
            // and the far-attack limit therefore apply across the whole event, not per wave.
            int hero12Count = 0;
            int hero11Count = 0;
            int hero10Count = 0;
            // totalFar goes up when a far-attacking type is added to a candidate list, not when
            // one is picked. If wave one lists three far types, totalFar becomes 3, and every
            // later wave drops all far types even though only one hero was spawned.
            int totalFar = 0;
            // Draws 1 to mansionType + 1 waves, once before the first.
            int waves = Setting.rand.Next(Maison.MyGameData.mansion.mansionType + 1) + 1;
            // Each wave builds a fresh candidate list and spawns exactly one hero from it.
            for (int i = 0; i < waves; i++)
            {
                List<int> avairableHeroType = new List<int>();
                for (var j = 0; j < AgentDatas.HeroData.Length; j++)
                {
                    //平和な国に手練れの勇者はいねぇ！
                    if (!AgentDatas.HeroData[j].Spawn() || !Maison.MyGameData.maouData.HeroSpawn[j])
                        continue;

                    // The limit is checked before the type is added, so the counter can reach 3 at
                    // most. It goes from 2 to 3 on the last far type accepted.
                    if (totalFar > 2 && AgentDatas.HeroData[j].AttackFar)
                        continue;

                    // && binds tighter than ||, so each type has its own clause. Types 10, 11 and
                    // 12 can be candidates only while their counters are still 0. After that they
                    // are left out of every later wave's list.
                    if (j == 12 && hero12Count != 0 || j == 11 && hero11Count >= 1 || j == 10 && hero10Count >= 1)
                        continue;

                    avairableHeroType.Add(j);

                    //追加してから判定
                    if (AgentDatas.HeroData[j].AttackFar)
                        totalFar++;

                    // The counters go up as soon as the type becomes a candidate, so types 10 to
                    // 12 can be listed in at most one wave, whether or not they were picked.
                    if (j == 12)
                        hero12Count++;
                    else if (j == 11)
                        hero11Count++;
                    else if (j == 10)
                        hero10Count++;
                }

                // Falls back to type 0 so the list is never empty. Next on an empty list would
                // give index 0 and the lookup below would throw.
                if (avairableHeroType.Count == 0)
                    avairableHeroType.Add(0);

                int randomN = Setting.rand.Next(avairableHeroType.Count);
                // The index is narrowed to byte for SetHero. HeroData indices are assumed to fit.
                Maison.TempData.SetHero((byte)avairableHeroType[randomN], 0, true);
            }
        }

        /// <summary>
        /// パーマン勇者がやってくる処理
        /// </summary>
        static void startEventHeroAttackParman()
        {
            // Does nothing but call CheckEventCanPlay(true).
            Maison.MyGameData.maouData.CheckEventCanPlay(true);
        }

        /// <summary>
        /// 素勇者がやってくる処理
        /// </summary>
        static void startEventHeroAttackBlank()
        {
        }

        /// <summary>
        /// 勇者が来ない処理
        /// </summary>
        /// <param name="num">arg</param>
        /// <returns>return</returns>
        static int endHeroNotComeDay(int num)
        {
            // Always reports 0, whatever num is.
            return 0;
        }

        /// <summary>
        /// チュートリアル　パーマン勇者対策１
        /// </summary>
        static void startEventTutorialForParman()
        {
            // Chooses the second-to-last entry of HeroData. With 20 entries that is type 18. It is
            // passed with 99 as the second argument.
            Maison.TempData.SetHero((byte)(AgentDatas.HeroData.Length - 2), 99);
        }

        /// <summary>
        /// チュートリアル　911え
        /// </summary>
        static void startEventTutorial911()
        {
            // Thunder is set and then locked. endEventTutorial911 and startEventTutorialTime later
            // put back Hare and clear the lock.
            Maison.MyGameData.mansion.weather = Weather.Kaminari;
            Maison.MyGameData.mansion.weatherLock = true;
        }

        /// <summary>
        /// チュートリアル　タイムリミット設定（なくしたが、消すのがメンドいのでメソッドだけ置いておく）
        /// </summary>
        static void startEventTutorialTime()
        {
            //勇者撃退
            Maison.MyGameData.maouData.BossKilled[3] = true;
            // BossKilled[3] is marked before the defeat message is queued, so anything that reads
            // the flag while the screen is up already sees the boss as beaten.
            EventControl.AddScreen(EnemyYushaKilled, 100);

            // Undoes the thunder lock set by startEventTutorial911.
            Maison.MyGameData.mansion.weather = Weather.Hare;
            Maison.MyGameData.mansion.weatherLock = false;
        }

        /// <summary>
        /// チュートリアル　911え
        /// </summary>
        static void endEventTutorial911()
        {
            // Keeping EventFlag[0] at 0 rather than a negative value stops
            // endEventTutorialCheck(0) from returning -1 because of this flag.
            Maison.MyGameData.maouData.EventFlag[0] = 0;//０のまま
            Maison.MyGameData.maouData.CheckEventCanPlay(true);
            // Sets the weather back to Hare and unlocks it, the reverse of startEventTutorial911.
            Maison.MyGameData.mansion.weather = Weather.Hare;
            Maison.MyGameData.mansion.weatherLock = false;
        }
        /// <summary>
        /// チュートリアル使用判定
        /// </summary>
        static int endEventTutorialCheck(int num)
        {
            // Returns -1 if the event's flag is negative, if TutorialPlay is off, or if
            // StartTutorial is negative. Otherwise it returns 1, and it never returns 0. Once
            // startEventTutorialClear sets StartTutorial to -1, this check gives -1 for every num.
            return Maison.MyGameData.maouData.EventFlag[num] < 0 || !Maison.MyProperty.TutorialPlay || Maison.MyGameData.maouData.StartTutorial < 0 ? -1 : 1;
        }

        /// <summary>
        /// 初めての勇者
        /// </summary>
        static void startEventOrderHero1()
        {
            // Queues a single hero of type 0 with 0 as the second argument.
            Maison.TempData.SetHero(0, 0);
        }

        /// <summary>
        /// チュートリアル１達成
        /// </summary>
        static void startEventOrderHero1Clear()
        {
            // Runs only while the quest board target is 1. The clear and miss handlers both add
            // the same tutorial pages {33, 13}, so the tutorial goes on after either result.
            if (Maison.MyGameData.mansion.kanbanTarget == 1)
            {
                eventCountUp();
                Maison.MyGameData.maouData.AddTutorial(new int[] { 33, 13 });
            }
        }

        /// <summary>
        /// チュートリアル１失敗
        /// </summary>
        static void startEventOrderHero1Miss()
        {
            if (Maison.MyGameData.mansion.kanbanTarget == 1)
            {
                eventCountUp();
                // Unlike the clear path, a miss also queues the failure message before the same
                // counter bump and the same tutorial pages.
                EventControl.AddScreen(Mes_tutorialQuestMiss, 100);
                Maison.MyGameData.maouData.AddTutorial(new int[] { 33, 13 });
            }
        }

        /// <summary>
        /// ターゲット時間計算
        /// </summary>
        static double spawnTimeTo100()
        {
            // Same pair of arguments for every call, so the target time depends only on what
            // Setting.spawnTime does with (1, 0).
            return Setting.spawnTime(1f, 0f);
        }

        /// <summary>
        /// チュートリアルEVENT
        /// </summary>
        static void startTutorial()
        {
            // kanbanTarget must be a valid index into kanbanEvent, because the reward for this
            // fight is read from that entry.
            Maison.TempData.SetHero(2, 0);
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }

        /// <summary>
        /// チュートリアルBOSS撃破
        /// </summary>
        static void startEventTutorialClear()
        {
            if (Maison.MyGameData.mansion.kanbanTarget == 1)
            {
                // Setting StartTutorial to -1 makes endEventTutorialCheck return -1 for every
                // later call. Pages 35 and 36 are then added and the event is completed with 0,
                // where most boss quests here use -1.
                Maison.MyGameData.maouData.StartTutorial = -1;
                Maison.MyGameData.maouData.AddTutorial(new int[] { 35, 36 });
                eventComplete(0);
            }
        }

        /// <summary>
        /// チュートリアルBOSS失敗
        /// </summary>
        static void startEventTutorialMiss()
        {
            if (Maison.MyGameData.mansion.kanbanTarget == 1)
            {
                // A boss miss only shows a message. It adds no tutorial pages and does not call
                // eventMiss or eventCountUp.
                EventControl.AddScreen(Mes_tutorialQuestBossMiss, 100);
            }
        }

        /// <summary>
        /// Tutorial boss timing. It uses (6, 0), where the first tutorial fight uses (1, 0).
        /// </summary>
        static double tutorialSpawnTimeTo100()
        {
            return Setting.spawnTime(6f, 0f);
        }

        /// <summary>
        /// 通常の仲魔の成功終わり処理
        /// </summary>
        static int endNormalMonster(int num)
        {
            // Turns the shared condition check into 1 or 0. This version never returns -1.
            return eventConditionCheck(num) ? 1 : 0;
        }

        /// <summary>
        /// 雑魚モンスターイベント開始の処理
        /// </summary>
        static void startEventMonsterGold()
        {
            // Queues one type-0 hero with 0 as the second argument.
            Maison.TempData.SetHero(0, 0);
        }

        //イベント関数

        /// <summary>
        /// 仲魔クリアカウントアップ
        /// </summary>
        static void eventMonsterGoldCount()
        {
            // Count and miss handlers for this quest hand everything to the shared eventCountUp
            // and eventMiss.
            eventCountUp();
        }
        /// <summary>
        /// 仲魔クリアミス
        /// </summary>
        static void eventMonsterGoldMiss()
        {
            eventMiss();
        }

        /// <summary>
        /// 雑魚モンスター討伐時間の処理
        /// </summary>
        static double spawnTimeMonsterGold()
        {
            // The same (1, 4) timing is reused by the King Frog, Choromu, Rasgoal and boss-monster
            // quests.
            return Setting.spawnTime(1f, 4f);
        }

        /// <summary>
        /// 雑魚モンスター
        /// </summary>
        static void startEventMonsterGold2()
        {
            // Next(5) yields 0 to 4, so the second argument falls in 20 to 24.
            Maison.TempData.SetHero(0, 20 + Setting.rand.Next(5));
        }

        /// <summary>
        /// 雑魚モンスター
        /// </summary>
        static void eventMonsterGoldCount2()
        {
            eventCountUp();
        }
        /// <summary>
        /// 雑魚モンスター
        /// </summary>
        static void eventMonsterGoldMiss2()
        {
            eventMiss();
        }
        /// <summary>
        /// 雑魚モンスター
        /// </summary>
        static double spawnTimeMonsterGold2()
        {
            return Setting.spawnTime(4f, 6f);
        }

        /// <summary>
        /// メタルスライム
        /// </summary>
        static void startEventMetalSlime()
        {
            // Queues two heroes: type 0 with 0 to 4, then type 2 with 0. The quest reward is then
            // copied from the current board entry.
            Maison.TempData.SetHero(0, Setting.rand.Next(5));
            Maison.TempData.SetHero(2, 0);

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventMetalSlime()
        {
            // Boss-style quests here complete with -1. The tutorial boss and the strong-hero quest
            // use 0.
            eventComplete(-1);
        }
        static void missEventMetalSlime()
        {
            eventMiss();
        }
        static double spawnTimeMetalSlime()
        {
            return Setting.spawnTime(10f, 8f);
        }

        /// <summary>
        /// キングフロッグ
        /// </summary>
        static int endEventKingFrog(int num)
        {
            return eventConditionCheck(num) ? 1 : 0;
        }

        static void startEventKingFrog()
        {
            Maison.TempData.SetHero(1, 0);
        }
        static void eventKingFrogCount()
        {
            eventCountUp();
        }

        static void eventKingFrogMiss()
        {
            eventMiss();
        }
        static double spawnTimeKingFrog()
        {
            return Setting.spawnTime(1f, 4f);
        }
        static void startEventKingFrog2()
        {
            // The two ranges, 0 to 4 and 5 to 9, do not overlap, so the second type-1 hero always
            // gets the larger value.
            Maison.TempData.SetHero(1, Setting.rand.Next(5));
            Maison.TempData.SetHero(1, 5 + Setting.rand.Next(5));
        }
        static void eventKingFrogCount2()
        {
            eventCountUp();
        }
        static void eventKingFrogMiss2()
        {
            eventMiss();
        }
        static double spawnTimeKingFrog2()
        {
            return Setting.spawnTime(3f, 6f);
        }
        static void startEventBlueFrog()
        {
            // A single type-4 hero with the board reward. This follows the same start pattern as
            // the other boss-style quests.
            Maison.TempData.SetHero(4, 0);

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventBlueFrog()
        {
            eventComplete(-1);
        }
        static void missEventBlueFrog()
        {
            eventMiss();
        }
        static double spawnTimeBlueFrog()
        {
            return Setting.spawnTime(6f, 5f);
        }

        static int endEventKingFrog3(int num)
        {
            return eventConditionCheck(num) ? 1 : 0;
        }
        static void startEventKingFrog3()
        {
            // The type-2 hero gets 10 to 14, and the type-1 hero is queued after it with 0.
            Maison.TempData.SetHero(2, 10 + Setting.rand.Next(5));
            Maison.TempData.SetHero(1, 0);
        }
        static void eventKingFrogCount3()
        {
            eventCountUp();
        }
        static void eventKingFrogMiss3()
        {
            eventMiss();
        }
        static double spawnTimeKingFrog3()
        {
            return Setting.spawnTime(3f, 4f);
        }
        static void startEventKingFrog4()
        {
            // Three draws, each made separately, so two or all three heroes can get the same value
            // from 0 to 4.
            Maison.TempData.SetHero(2, Setting.rand.Next(5));
            Maison.TempData.SetHero(2, Setting.rand.Next(5));
            Maison.TempData.SetHero(2, Setting.rand.Next(5));
        }
        static void eventKingFrogCount4()
        {
            eventCountUp();
        }
        static void eventKingFrogMiss4()
        {
            eventMiss();
        }
        static double spawnTimeKingFrog4()
        {
            return Setting.spawnTime(6f, 4f);
        }
        /// <summary>
        /// ゼクレ
        /// </summary>
        static void startEventZekre()
        {
            // A single type-6 hero with the fixed value 12.
            Maison.TempData.SetHero(6, 12);

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventZekre()
        {
            eventComplete(-1);
        }
        static void missEventZekre()
        {
            eventMiss();
        }
        static double spawnTimeZekre()
        {
            return Setting.spawnTime(8f, 4f);
        }

        /// <summary>
        /// ボンゴレ
        /// </summary>
        static int endEventVongole(int num)
        {
            // Returns 1 when the shared condition holds and at least two quests are cleared.
            // Otherwise it returns -1 if EventFlag[27] is -1, else 0. With the condition true, one
            // cleared quest and flag 27 at -1, the result is -1.
            return eventConditionCheck(num) && Maison.MyGameData.maouData.ClearedQuest.Count >= 2 ? 1 : (Maison.MyGameData.maouData.EventFlag[27] == -1 ? -1 : 0);
        }

        static void startEventVongole()
        {
            // The third argument attaches a name string to the queued hero.
            Maison.TempData.SetHero(1, 35, "Vongole");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventVongole()
        {
            eventComplete(-1);
        }
        static void missEventVongole()
        {
            eventMiss();
        }
        static double spawnTimeVongole()
        {
            return Setting.spawnTime(1f, 9f);
        }

        /// <summary>
        /// ズッポロ
        /// </summary>
        static int endEventZuppolo(int num)
        {
            // Needs EventFlag[5] == -1 and quest 5 to have at least two clears after it in
            // ClearedQuest. [5, 7, 9] gives IndexOf 0, and 0 <= 3 - 3 passes. [7, 5, 9] gives 1 >
            // 0 and fails. If 5 is absent, IndexOf is -1 and that part passes for any Count of 2
            // or more.
            return eventConditionCheck(num) && Maison.MyGameData.maouData.EventFlag[5] == -1 && (Maison.MyGameData.maouData.ClearedQuest.IndexOf(5) <= Maison.MyGameData.maouData.ClearedQuest.Count - 3) ? 1 : 0;
        }

        static void startEventZuppolo()
        {
            // Uses the same second argument and name string as startEventVongole but hero type 4
            // instead of 1.
            Maison.TempData.SetHero(4, 35, "Vongole");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventZuppolo()
        {
            eventComplete(-1);
        }
        static void missEventZuppolo()
        {
            eventMiss();
        }
        static double spawnTimeZuppolo()
        {
            return Setting.spawnTime(1f, 9f);
        }

        /// <summary>
        /// チョロムー
        /// </summary>
        static int endEventChoromu(int num)
        {
            // Adds up TempData.MonsterNum at five fixed indices and needs a total of at least 2.
            // For example, 1 + 0 + 1 + 0 + 0 = 2 passes.
            return eventConditionCheck(num) && (Maison.TempData.MonsterNum[8] + Maison.TempData.MonsterNum[14] + Maison.TempData.MonsterNum[17] + Maison.TempData.MonsterNum[20] + Maison.TempData.MonsterNum[22]) >= 2 ? 1 : 0;
        }

        static void startEventChoromu()
        {
            // Three type-2 heroes, each with its own draw of 20 to 29.
            Maison.TempData.SetHero(2, 20 + Setting.rand.Next(10));
            Maison.TempData.SetHero(2, 20 + Setting.rand.Next(10));
            Maison.TempData.SetHero(2, 20 + Setting.rand.Next(10));
        }
        static void startEventChoromu2()
        {
            // The lock is set before the weather is changed to rain. Nothing else in this quest's
            // handlers clears it.
            Maison.MyGameData.mansion.weatherLock = true;
            Maison.MyGameData.mansion.weather = Weather.Ame;
        }
        static void eventChoromuCount()
        {
            eventCountUp();
        }
        static void eventChoromuiMiss()
        {
            eventMiss();
        }
        static double spawnTimeChoromu()
        {
            return Setting.spawnTime(1f, 4f);
        }

        /// <summary>
        /// 音楽隣り国
        /// </summary>
        static void startEventNoisyHeroc()
        {
            // Each of the three named heroes gets its own range: 20 to 29 for the type-2 hero, and
            // 0 to 4 and 5 to 9 for the two type-4 heroes.
            Maison.TempData.SetHero(2, 20 + Setting.rand.Next(10), "Musical");
            Maison.TempData.SetHero(4, Setting.rand.Next(5), "Silent");
            Maison.TempData.SetHero(4, 5 + Setting.rand.Next(5), "Talkie");
        }
        static void eventNoisyHerocCount()
        {
            eventCountUp();
        }
        static void eventNoisyHerocMiss()
        {
            eventMiss();
        }
        static double spawnTimeNoisyHeroc()
        {
            return Setting.spawnTime(4f, 4f);
        }
        /// <summary>
        /// ラピス
        /// </summary>
        static void startEventRapis()
        {
            // A single named type-2 hero with the fixed value 99.
            Maison.TempData.SetHero(2, 99, "Lapis-lazuli");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void startEventRapis2()
        {
            // Changes the weather without touching weatherLock.
            Maison.MyGameData.mansion.weather = Weather.Kaminari;
        }
        static void endEventRapis()
        {
            eventComplete(-1);
            // Weather goes back to Hare only after eventComplete on the completion path.
            Maison.MyGameData.mansion.weather = Weather.Hare;
        }
        static void missEventRapis()
        {
            eventMiss();
        }
        static double spawnTimeRapis()
        {
            return Setting.spawnTime(8f, 6f);
        }

        /// <summary>
        /// ラズゴールとマリモ
        /// </summary>
        static int endEventRasgoal(int num)
        {
            // Same shape as endEventVongole, but needs five cleared quests and falls back to -1
            // when EventFlag[27] is -1.
            return eventConditionCheck(num) && Maison.MyGameData.maouData.ClearedQuest.Count >= 5 ? 1 : (Maison.MyGameData.maouData.EventFlag[27] == -1 ? -1 : 0);
        }

        static void startEventRasgoal()
        {
            // Three named type-0 heroes, each with its own draw of 10 to 19.
            Maison.TempData.SetHero(0, 10 + Setting.rand.Next(10), "Faithful Andy");
            Maison.TempData.SetHero(0, 10 + Setting.rand.Next(10), "Faithful Burns");
            Maison.TempData.SetHero(0, 10 + Setting.rand.Next(10), "Faithful Henry");
        }
        static void eventRasgoalCount()
        {
            eventCountUp();
        }
        static void eventRasgoalMiss()
        {
            eventMiss();
        }
        static double spawnTimeRasgoal()
        {
            return Setting.spawnTime(1f, 4f);
        }
        /// <summary>
        /// ラズゴールとマリモ
        /// </summary>

        static void startEventRasgoal2()
        {
            // Four named heroes: two type-0 with 20 to 29, then two type-1 with 0 to 9.
            Maison.TempData.SetHero(0, 20 + Setting.rand.Next(10), "Faithful Dag");
            Maison.TempData.SetHero(0, 20 + Setting.rand.Next(10), "Faithful Harry");
            Maison.TempData.SetHero(1, Setting.rand.Next(10), "Faithful Mike");
            Maison.TempData.SetHero(1, Setting.rand.Next(10), "Faithful Hughes");
        }
        static void eventRasgoalCount2()
        {
            eventCountUp();
        }
        static void eventRasgoalMiss2()
        {
            eventMiss();
        }
        static double spawnTimeRasgoal2()
        {
            // Both Rasgoal follow-up stages pass (0, 0), where the first stage uses (1, 4).
            return Setting.spawnTime(0f, 0f);
        }
        /// <summary>
        /// ラズゴールとマリモ
        /// </summary>
        static void startEventRasgoal3()
        {
            // Four named heroes of mixed types. Only this last Rasgoal stage sets enemyMoney, so
            // only it carries the board reward.
            Maison.TempData.SetHero(1, 10 + Setting.rand.Next(10), "Faithful Barry");
            Maison.TempData.SetHero(0, 20 + Setting.rand.Next(10), "Faithful Palmer");
            Maison.TempData.SetHero(2, 10 + Setting.rand.Next(10), "Faithful Claire");
            Maison.TempData.SetHero(0, 20 + Setting.rand.Next(10), "Faithful Mills");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventRasgoal()
        {
            // endEventRasgoal completes with -1. missEventRasgoal falls through to the shared
            // eventMiss.
            eventComplete(-1);
        }
        static void missEventRasgoal()
        {
            eventMiss();
        }
        static double spawnTimeRasgoal3()
        {
            return Setting.spawnTime(0f, 0f);
        }
        /// <summary>
        /// トゥガルトーガ
        /// </summary>
        static int endEventToguldoga(int num)
        {
            // Always returns 0, with no condition check.
            return 0;
        }

        static void startEventToguldoga()
        {
            // This setup, a type-1 hero with 35 and the same name string plus the board reward, is
            // repeated exactly in the Nefel, Hagen, Arudo, Gool, Baggar, Gabilo, Paruga and
            // Migukirin handlers below.
            Maison.TempData.SetHero(1, 35, "ボンゴレ");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventToguldoga()
        {
            eventComplete(-1);
        }
        static void missEventToguldoga()
        {
            eventMiss();
        }
        static double spawnTimeToguldoga()
        {
            // (1, 1) is the timing shared by every quest that uses the repeated type-1 setup.
            return Setting.spawnTime(1f, 1f);
        }
        /// <summary>
        /// 素勇者
        /// </summary>
        static int endEventNefel(int num)
        {
            // Like the other handlers in this run, it returns 0 for any num.
            return 0;
        }

        static void startEventNefel()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");

            // The reward still depends on kanbanTarget being a valid index into kanbanEvent.
            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventNefel()
        {
            eventComplete(-1);
        }
        static void missEventNefel()
        {
            eventMiss();
        }
        static double spawnTimeNefel()
        {
            return Setting.spawnTime(1f, 1f);
        }
        /// <summary>
        /// 素勇者
        /// </summary>
        static int endEventHagen(int num)
        {
            // Always 0.
            return 0;
        }

        static void startEventHagen()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventHagen()
        {
            eventComplete(-1);
        }
        static void missEventHagen()
        {
            eventMiss();
        }
        static double spawnTimeHagen()
        {
            return Setting.spawnTime(1f, 1f);
        }

        /// <summary>
        /// 素勇者
        /// </summary>
        static int endEventArudo(int num)
        {
            // Always 0.
            return 0;
        }

        static void startEventArudo()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventArudo()
        {
            eventComplete(-1);
        }
        static void missEventArudo()
        {
            eventMiss();
        }
        static double spawnTimeArudo()
        {
            return Setting.spawnTime(1f, 1f);
        }

        /// <summary>
        /// 素勇者
        /// </summary>
        static int endEventGool(int num)
        {
            // Always 0.
            return 0;
        }

        static void startEventGool()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventGool()
        {
            eventComplete(-1);
        }
        static void missEventGool()
        {
            eventMiss();
        }
        static double spawnTimeGool()
        {
            return Setting.spawnTime(1f, 1f);
        }

        /// <summary>
        /// 素勇者
        /// </summary>
        static int endEventBaggar(int num)
        {
            // Always 0.
            return 0;
        }

        static void startEventBaggar()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventBaggar()
        {
            eventComplete(-1);
        }
        static void missEventBaggar()
        {
            eventMiss();
        }
        static double spawnTimeBaggar()
        {
            return Setting.spawnTime(1f, 1f);
        }

        /// <summary>
        /// 素勇者
        /// </summary>
        static int endEventGabilo(int num)
        {
            // Always 0.
            return 0;
        }

        static void startEventGabilo()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventGabilo()
        {
            eventComplete(-1);
        }
        static void missEventGabilo()
        {
            eventMiss();
        }
        static double spawnTimeGabilo()
        {
            return Setting.spawnTime(1f, 1f);
        }

        /// <summary>
        /// 素勇者
        /// </summary>
        static int endEventParuga(int num)
        {
            // Always 0.
            return 0;
        }

        static void startEventParuga()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventParuga()
        {
            eventComplete(-1);
        }
        static void missEventParuga()
        {
            eventMiss();
        }
        static double spawnTimeParuga()
        {
            return Setting.spawnTime(1f, 1f);
        }

        /// <summary>
        /// 素勇者
        /// </summary>
        static int endEventMigukirin(int num)
        {
            // Always 0, the last of the constant end checks in this run.
            return 0;
        }

        static void startEventMigukirin()
        {
            Maison.TempData.SetHero(1, 35, "ボンゴレ");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventMigukirin()
        {
            eventComplete(-1);
        }
        static void missEventMigukirin()
        {
            eventMiss();
        }
        static double spawnTimeMigukirin()
        {
            return Setting.spawnTime(1f, 1f);
        }

        //ここまでイベント
        /// <summary>
        /// ボス勇者の解禁判定
        /// </summary>
        static int endEventHero(int num)
        {
            // Returns 1 only when boss 0 is not yet killed, EventFlag[2] is -1, mansionType is 0
            // and the shared condition holds. Any one of these failing gives 0.
            return (Maison.MyGameData.maouData.BossKilled[0] || Maison.MyGameData.maouData.EventFlag[2] != -1 || Maison.MyGameData.mansion.mansionType != 0 || !eventConditionCheck(num)) ? 0 : 1;
        }
        static void startEventHeroFright()
        {
            // A single type-4 hero with a draw of 0 to 4.
            Maison.TempData.SetHero(4, Setting.rand.Next(5));
        }
        static void eventHeroFrightCount()
        {
            eventCountUp();
        }
        static void eventHeroFrightMiss()
        {
            eventMiss();
        }
        static double spawnTimeHeroFright()
        {
            return Setting.spawnTime(2f, 4f);
        }
        static void startEventHeroOrderZ()
        {
            // Queues a type-1 and a type-0 hero, both with 0, then a type-2 hero with 20 to 24.
            Maison.TempData.SetHero(1, 0);
            Maison.TempData.SetHero(0, 0);
            Maison.TempData.SetHero(2, 20 + Setting.rand.Next(5));
        }
        static void eventHeroOrderZCount()
        {
            eventCountUp();
        }
        static void eventHeroOrderZMiss()
        {
            eventMiss();
        }
        static double spawnTimeHeroOrderZ()
        {
            return Setting.spawnTime(6f, 2f);
        }
        static void startEventTheBoss()
        {
            // A single named type-16 hero with the fixed value 40.
            Maison.TempData.SetHero(16, 40, "Don Key");

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventTheBoss()
        {
            eventComplete(-1);
        }
        static void missEventTheBoss()
        {
            eventMiss();
        }
        static double spawnTimeTheBoss()
        {
            return Setting.spawnTime(8f, 8f);
        }

        /// <summary>
        /// ボスの魔物解禁判定
        /// </summary>
        static int endEventMonsterBoss(int num)
        {
            // With mansionType 1 or more the result is always -1. Otherwise it gives 1 only when
            // the previous event's flag, EventFlag[num - 1], is -1. num must be at least 1 so the
            // index is valid.
            return Maison.MyGameData.mansion.mansionType >= 1 ? -1 : (Maison.MyGameData.maouData.EventFlag[num - 1] != -1 ? 0 : 1);
        }
        /// <summary>
        /// 参加者の選択
        /// </summary>
        static void startEventBossMonster()
        {
            // Two separate picks, each from a freshly built list, so the same hero type can be
            // chosen twice.
            for (int i = 0; i < 2; i++)
            {
                List<int> avairableHeroType = new List<int>();
                for (var j = 0; j < AgentDatas.HeroData.Length; j++)
                {
                    //平和な国に手練れの勇者はいねぇ！
                    if (AgentDatas.HeroData[j].Spawn() && Maison.MyGameData.maouData.HeroSpawn[j])
                    {
                        avairableHeroType.Add(j);
                    }
                }

                // Falls back to type 0 when no type passes both spawn checks, so the random pick
                // always has an entry.
                if (avairableHeroType.Count == 0)
                    avairableHeroType.Add(0);

                int randomN = Setting.rand.Next(avairableHeroType.Count);
                // Both picks use 15 as the second argument and true as the third.
                Maison.TempData.SetHero((byte)avairableHeroType[randomN], 15, true);
            }
        }
        static void eventBossMonsterCount()
        {
            eventCountUp();
        }
        static void eventBossMonsterMiss()
        {
            eventMiss();
        }
        static double spawnTimeBossMonster()
        {
            return Setting.spawnTime(1f, 4f);
        }

        static void startEventStrongHero()
        {
            List<int> avairableHeroType = new List<int>();
            // The loop starts at 1, so type 0 is a candidate only through the fallback below when
            // nothing else qualifies.
            for (var j = 1; j < AgentDatas.HeroData.Length; j++)
            {
                if (AgentDatas.HeroData[j].Spawn() && Maison.MyGameData.maouData.HeroSpawn[j])
                {
                    avairableHeroType.Add(j);
                }
            }

            if (avairableHeroType.Count == 0)
                avairableHeroType.Add(0);

            int randomN = Setting.rand.Next(avairableHeroType.Count);
            // The strong hero uses 35 as the second argument, higher than the 15 used for the
            // boss-monster picks.
            Maison.TempData.SetHero((byte)avairableHeroType[randomN], 35, true);

            Maison.TempData.enemyMoney = kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void endEventStrongHero()
        {
            // Completes with 0, unlike the -1 used by most boss-style quests here.
            eventComplete(0);
        }
        static void missEventStrongHero()
        {
            eventMiss();
        }
        static double spawnTimeStrongHero()
        {
            // (5, 8) timing for the strong-hero quest.
            return Setting.spawnTime(5f, 8f);
        }

        /// <summary>
        /// ボスの魔物解禁判定
        /// </summary>
        static int endEventBossMonster(int num)
        {
            // The reverse of endEventMonsterBoss's mansion gate: it needs mansionType 1 or more
            // plus the shared condition to return 1, and otherwise returns 0.
            return Maison.MyGameData.mansion.mansionType < 1 || !eventConditionCheck(num) ? 0 : 1;
        }
        static void startEventMamo()
        {
            // A single type-3 hero with the fixed value 20.
            Maison.TempData.SetHero(3, 20);
        }
        static void eventMamoCount()
        {
            // Like the other count handlers, it only calls eventCountUp.
            eventCountUp();
        }
        static void eventMamoMiss()
        {
            // The miss goes straight to the shared eventMiss.
            eventMiss();
        }
    }
}
