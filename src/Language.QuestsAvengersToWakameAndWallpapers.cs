/*
 * Supplies the per-event and per-furniture callbacks of the static Language class as small private
 * static methods grouped by name prefix. Each event has an At step that fills TempData with
 * heroes, Up and Miss steps, and a Happen timing taken from Setting.spawnTime; many also have a
 * Frequency gate that returns 1 or 0. The gates read mood values, mansion type, flags and
 * eventConditionCheck. Every event whose At calls setEnemyMoney finishes through eventComplete,
 * and every other event finishes through eventCountUp. Furniture and mood activities each have
 * Text, Power, Enter, Update and Weight methods driven by an AgentState's attribute values.
 */
namespace Maison
{
    public static partial class Language
    {
        #region Event
        /// <summary>
        /// Copies the GetMoney value of the kanbanEvent entry chosen by the mansion's current
        /// kanbanTarget into TempData.enemyMoney, so kanbanTarget must already point at the right
        /// entry; the At methods call this once their heroes are placed.
        /// </summary>
        private static void setEnemyMoney()
        {
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        /// <summary>
        /// Returns the spawn timing for this wave from Setting.spawnTime with its own pair of
        /// arguments; the Happen methods below use the same call with other pairs.
        /// </summary>
        private static double FleshWave2Time()
        {
            return Setting.spawnTime(4f, 8f);
        }

        #region Avenger
        /// <summary>
        /// Yields 1 only when slot 4 of shuzokuMood is at least 0.75, mansionType is 1 or more and
        /// eventConditionCheck passes; because &amp;&amp; short-circuits, eventConditionCheck(num)
        /// runs only after both other checks hold. Example: mood 0.8 with mansionType 2 gives 1
        /// here, while phantomThiefFrequency gives 0 for the same mansion because it also needs 0.9
        /// and type 3.
        /// </summary>
        private static int avengerFrequency(int num)
        {
            return MyGameData.mansion.shuzokuMood[4] >= 0.75f && MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num) ? 1 : 0;
        }

        private static void avengerAt()
        {
            // Each SetHero call adds one hero: the first argument selects the hero entry, the
            // second is a fixed base plus a random spread, and the optional string names it. If
            // rand is a System.Random, Next(5) adds 0 to 4, so this hero gets 60 to 64.
            TempData.SetHero(4, 60 + Setting.rand.Next(5), "Al the Clown");
            TempData.SetHero(4, 30 + Setting.rand.Next(5), "Kahn the Clown");
            TempData.SetHero(5, 30 + Setting.rand.Next(10), "Sniper Luka");
            TempData.SetHero(6, 40 + Setting.rand.Next(10), "Burner Lulu");
            TempData.SetHero(15, 40 + Setting.rand.Next(10), "Gedo The Leader");
            // Sets the money after the party is placed; every event that calls this ends through
            // eventComplete in its Up step.
            setEnemyMoney();
        }

        private static void avengerUp()
        {
            // Completes with -1, the argument used by every completing event in this file except
            // the first mate.
            eventComplete(-1);
        }

        private static void avengerMiss()
        {
            eventMiss();
        }

        private static double avengerHappen()
        {
            // Both arguments are 1 here, the same pair used by phantom thief, pirate, maid, eagle,
            // minotaur and first mate.
            return Setting.spawnTime(1f, 1f);
        }
        #endregion

        #region Phantom thief
        private static int phantomThiefFrequency(int num)
        {
            // The stricter gate on mood slot 4: it also needs EventFlag[86] still at -1 and
            // mansionType 3 or more, and it tests eventConditionCheck last, so that check runs
            // only when every game-state check passes.
            return MyGameData.maouData.EventFlag[86] == -1 && MyGameData.mansion.shuzokuMood[4] >= 0.9f && MyGameData.mansion.mansionType >= 3 && eventConditionCheck(num) ? 1 : 0;
        }

        private static void phantomThiefAt()
        {
            // Eight unnamed heroes of entry 7 with widely spread values; with System.Random
            // semantics the first ranges 0 to 19 and the fourth 0 to 79. No setEnemyMoney call
            // follows, so this event finishes through eventCountUp.
            TempData.SetHero(7, Setting.rand.Next(20));
            TempData.SetHero(7, 20 + Setting.rand.Next(40));
            TempData.SetHero(7, 20 + Setting.rand.Next(20));
            TempData.SetHero(7, Setting.rand.Next(80));
            TempData.SetHero(7, Setting.rand.Next(40));
            TempData.SetHero(7, 20 + Setting.rand.Next(20));
            TempData.SetHero(7, 20 + Setting.rand.Next(60));
            TempData.SetHero(7, Setting.rand.Next(40));
        }

        private static void phantomThiefUp()
        {
            // Counts the event up instead of completing it, which is the pattern of every event
            // here whose At leaves enemyMoney unset.
            eventCountUp();
        }

        private static void phantomThiefMiss()
        {
            eventMiss();
        }

        private static double phantomThiefHappen()
        {
            return Setting.spawnTime(1f, 1f);
        }
        #endregion

        #region Chief
        private static void chiefAt()
        {
            // A single hero with the fixed value 75 and no random spread.
            TempData.SetHero(19, 75, "Chief-Tick");
            setEnemyMoney();
        }

        private static void chiefUp()
        {
            eventComplete(-1);
        }

        private static void chiefMiss()
        {
            eventMiss();
        }

        private static double chiefHappen()
        {
            return Setting.spawnTime(6f, 4f);
        }
        #endregion

        #region Doctor
        private static int doctorFrequency(int num)
        {
            // Uses mood slot 5 with the highest threshold in this file, 0.95, and also needs
            // mansionType 3 or more.
            return MyGameData.mansion.shuzokuMood[5] >= 0.95f && MyGameData.mansion.mansionType >= 3 && eventConditionCheck(num) ? 1 : 0;
        }

        private static void doctorAt()
        {
            // Fixed value 99, the same value the serpent hero gets.
            TempData.SetHero(7, 99, "Doctor K");
        }

        private static void doctorUp()
        {
            eventCountUp();
        }

        private static void doctorMiss()
        {
            eventMiss();
        }

        private static double doctorHappen()
        {
            return Setting.spawnTime(4f, 4f);
        }
        #endregion

        #region Thug
        private static void thugAt()
        {
            // Five unnamed heroes in a mirrored order of entries (3, 5, 14, 5, 3), each with a
            // base of 40 or 60 plus a spread of up to 20.
            TempData.SetHero(3, 60 + Setting.rand.Next(20));
            TempData.SetHero(5, 60 + Setting.rand.Next(10));
            TempData.SetHero(14, 40 + Setting.rand.Next(5));
            TempData.SetHero(5, 60 + Setting.rand.Next(10));
            TempData.SetHero(3, 60 + Setting.rand.Next(20));
        }

        private static void thugUp()
        {
            eventCountUp();
        }

        private static void thugMiss()
        {
            eventMiss();
        }

        private static double thugHappen()
        {
            return Setting.spawnTime(4f, 5f);
        }
        #endregion

        #region Judge
        private static void judgeAt()
        {
            TempData.SetHero(0, 60 + Setting.rand.Next(10), "Pious Kato");
            TempData.SetHero(0, 60 + Setting.rand.Next(10), "Pious Dylan");
            // Fixed at 79, which is above the 60 to 69 range the two heroes before it can reach.
            TempData.SetHero(0, 79, "Pious  Gary");
            TempData.SetHero(10, 40 + Setting.rand.Next(10), "Examiner Anne");
            TempData.SetHero(10, 60 + Setting.rand.Next(5), "Examiner Sarah");
            TempData.SetHero(10, 40 + Setting.rand.Next(10), "Examiner Mary");
            setEnemyMoney();
        }

        private static void judgeUp()
        {
            eventComplete(-1);
        }

        private static void judgeMiss()
        {
            eventMiss();
        }

        private static double judgeHappen()
        {
            return Setting.spawnTime(7f, 5f);
        }
        #endregion

        #region Pirate
        private static int pirateFrequency(int num)
        {
            // Mood slot 6 at 0.75 with mansionType 2 or more; maidFrequency is the stricter gate
            // on the same slot.
            return MyGameData.mansion.shuzokuMood[6] >= 0.75f && MyGameData.mansion.mansionType >= 2 && eventConditionCheck(num) ? 1 : 0;
        }

        private static void pirateAt()
        {
            TempData.SetHero(4, 20 + Setting.rand.Next(5), "Sailor Kelp");
            TempData.SetHero(4, 20 + Setting.rand.Next(5), "Sailor Mozuku");
            TempData.SetHero(2, 60 + Setting.rand.Next(10), "Firstmate Waka");
            // Next(5) with no base, so this hero's value is only 0 to 4, below every other member
            // of the crew.
            TempData.SetHero(12, Setting.rand.Next(5), "Captain Seaweed");
        }

        private static void pirateUp()
        {
            eventCountUp();
        }

        private static void pirateMiss()
        {
            eventMiss();
        }

        private static double pirateHappen()
        {
            return Setting.spawnTime(1f, 1f);
        }
        #endregion

        #region Food crew
        private static void foodCrewAt()
        {
            TempData.SetHero(5, 40 + Setting.rand.Next(5), "Miss Broccoli");
            TempData.SetHero(12, 20 + Setting.rand.Next(5), "Captain Meat");
            TempData.SetHero(5, 40 + Setting.rand.Next(5), "Mrs. Cucumber");
        }

        private static void foodCrewUp()
        {
            eventCountUp();
        }

        private static void foodCrewMiss()
        {
            eventMiss();
        }

        private static double foodCrewHappen()
        {
            return Setting.spawnTime(6f, 2f);
        }
        #endregion

        #region Reality crew
        private static void realityCrewAt()
        {
            // Seven named heroes followed by money, so this event completes through eventComplete
            // rather than counting up.
            TempData.SetHero(0, 60 + Setting.rand.Next(10), "Michael");
            TempData.SetHero(2, 40 + Setting.rand.Next(5), "Angelina");
            TempData.SetHero(1, 60 + Setting.rand.Next(10), "Paul");
            TempData.SetHero(5, 20 + Setting.rand.Next(5), "Jennifer");
            TempData.SetHero(9, Setting.rand.Next(5), "Vinny");
            TempData.SetHero(6, 20 + Setting.rand.Next(5), "Nicole");
            TempData.SetHero(12, 40 + Setting.rand.Next(5), "Captain Reality");
            setEnemyMoney();
        }

        private static void realityCrewUp()
        {
            eventComplete(-1);
        }

        private static void realityCrewMiss()
        {
            eventMiss();
        }

        private static double realityCrewHappen()
        {
            return Setting.spawnTime(5f, 4f);
        }
        #endregion

        #region Maid
        private static int maidFrequency(int num)
        {
            // Requires EventFlag[89] at -1, mood slot 6 at 0.9 or more and mansionType 3 or more;
            // for example, mood 0.85 in a type 3 mansion passes pirateFrequency but gives 0 here.
            return MyGameData.maouData.EventFlag[89] == -1 && MyGameData.mansion.shuzokuMood[6] >= 0.9f && MyGameData.mansion.mansionType >= 3 && eventConditionCheck(num) ? 1 : 0;
        }

        private static void maidAt()
        {
            // Three fixed values (25, 65, 75) and no random spread, so this party is the same on
            // every spawn.
            TempData.SetHero(1, 25, "Bare Byron");
            TempData.SetHero(9, 65, "Grizzly Kristi");
            TempData.SetHero(6, 75, "Kunoichi Fiona");
        }

        private static void maidUp()
        {
            eventCountUp();
        }

        private static void maidMiss()
        {
            eventMiss();
        }

        private static double maidHappen()
        {
            return Setting.spawnTime(1f, 1f);
        }
        #endregion

        #region Second thug
        private static void secondThugAt()
        {
            // Mirrored like thugAt, but with entry 14 in the second and fourth slots and a
            // narrower spread of up to 10 on the entry 3 heroes.
            TempData.SetHero(3, 60 + Setting.rand.Next(10));
            TempData.SetHero(14, 40 + Setting.rand.Next(5));
            TempData.SetHero(5, 60 + Setting.rand.Next(10));
            TempData.SetHero(14, 40 + Setting.rand.Next(5));
            TempData.SetHero(3, 60 + Setting.rand.Next(10));
        }

        private static void secondThugUp()
        {
            eventCountUp();
        }

        private static void secondThugMiss()
        {
            eventMiss();
        }

        private static double secondThugHappen()
        {
            return Setting.spawnTime(5f, 5f);
        }
        #endregion

        #region Dentist
        private static void dentistAt()
        {
            // Two fixed-value heroes, then the money.
            TempData.SetHero(16, 95, "Plaque");
            TempData.SetHero(11, 75, "Prata");
            setEnemyMoney();
        }

        private static void dentistUp()
        {
            eventComplete(-1);
        }

        private static void dentistMiss()
        {
            eventMiss();
        }

        private static double dentistHappen()
        {
            return Setting.spawnTime(7f, 4f);
        }
        #endregion

        #region Gentleman
        private static int gentlemanFrequency(int num)
        {
            // eventConditionCheck runs first here, so it is called on every query whatever the
            // quest count; the gate returns 1 once ClearedQuest holds two or more entries.
            return eventConditionCheck(num) && MyGameData.maouData.ClearedQuest.Count >= 2 ? 1 : 0;
        }

        private static void gentlemanAt()
        {
            // Value 0 with no spread.
            TempData.SetHero(15, 0, "Tonerico");
            setEnemyMoney();
        }

        private static void gentlemanUp()
        {
            eventComplete(-1);
        }

        private static void gentlemanMiss()
        {
            eventMiss();
        }

        private static double gentlemanHappen()
        {
            // The 4 and 12 pair is shared with cheater, trickster and casino.
            return Setting.spawnTime(4f, 12f);
        }
        #endregion

        #region Cheater
        private static int cheaterFrequency(int num)
        {
            return eventConditionCheck(num) && MyGameData.mansion.mansionType >= 1 ? 1 : 0;
        }

        private static void cheaterAt()
        {
            // The two unnamed entry 3 heroes flank the named one, and both get the value 0.
            TempData.SetHero(3, 0);
            TempData.SetHero(15, 20 + Setting.rand.Next(5), "Terneco");
            TempData.SetHero(3, 0);
            setEnemyMoney();
        }

        private static void cheaterUp()
        {
            eventComplete(-1);
        }

        private static void cheaterMiss()
        {
            eventMiss();
        }

        private static double cheaterHappen()
        {
            return Setting.spawnTime(4f, 12f);
        }
        #endregion

        #region Trickster
        private static int tricksterFrequency(int num)
        {
            return eventConditionCheck(num) && MyGameData.mansion.mansionType >= 2 ? 1 : 0;
        }

        private static void tricksterAt()
        {
            TempData.SetHero(15, 40 + Setting.rand.Next(10), "Kosteorne");
            TempData.SetHero(7, 20 + Setting.rand.Next(10), "Retail Staff");
            TempData.SetHero(7, 40 + Setting.rand.Next(10), "Support Team");
            setEnemyMoney();
        }

        private static void tricksterUp()
        {
            eventComplete(-1);
        }

        private static void tricksterMiss()
        {
            eventMiss();
        }

        private static double tricksterHappen()
        {
            return Setting.spawnTime(4f, 12f);
        }
        #endregion

        #region Casino
        private static int casinoFrequency(int num)
        {
            // Returns 1 only while EventFlag[49] is still -1, checked after eventConditionCheck.
            return eventConditionCheck(num) && MyGameData.maouData.EventFlag[49] == -1 ? 1 : 0;
        }

        private static void casinoAt()
        {
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "Abby");
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "Tess");
            TempData.SetHero(8, 40 + Setting.rand.Next(10), "Zoe");
            TempData.SetHero(5, 40 + Setting.rand.Next(10), "Coco");
            TempData.SetHero(6, 40 + Setting.rand.Next(10), "Ruby");
            TempData.SetHero(10, 20 + Setting.rand.Next(10), "Chloe");
            TempData.SetHero(15, 70 + Setting.rand.Next(10), "Nertco");
            setEnemyMoney();
        }

        private static void casinoUp()
        {
            eventComplete(-1);
        }

        private static void casinoMiss()
        {
            eventMiss();
        }

        private static double casinoHappen()
        {
            return Setting.spawnTime(4f, 12f);
        }
        #endregion

        #region Eagle
        private static int eagleFrequency(int num)
        {
            // Always reports 0 whatever num is; the minotaur, shopman and first mate gates below
            // do the same.
            return 0;
        }

        private static void eagleAt()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            setEnemyMoney();
        }

        private static void eagleUp()
        {
            eventComplete(-1);
        }

        private static void eagleMiss()
        {
            eventMiss();
        }

        private static double eagleHappen()
        {
            return Setting.spawnTime(1f, 1f);
        }
        #endregion

        #region Minotaur
        private static int minotaurFrequency(int num)
        {
            return 0;
        }

        private static void minotaurAt()
        {
            // Alternating unnamed heroes with fixed values, symmetric around the 50 in the middle.
            TempData.SetHero(11, 30);
            TempData.SetHero(3, 10);
            TempData.SetHero(11, 50);
            TempData.SetHero(3, 10);
            TempData.SetHero(11, 30);
            setEnemyMoney();
        }

        private static void minotaurUp()
        {
            eventComplete(-1);
        }

        private static void minotaurMiss()
        {
            eventMiss();
        }

        private static double minotaurHappen()
        {
            return Setting.spawnTime(1f, 1f);
        }
        #endregion

        #region Shopman
        private static int shopmanFrequency(int num)
        {
            return 0;
        }

        private static void shopmanAt()
        {
            TempData.SetHero(15, 0, "トラネコ");
            setEnemyMoney();
        }

        private static void shopmanUp()
        {
            eventComplete(-1);
            // After completing, queues the EnemyFreewillGet screen with 100 and then enables
            // free-will selection in MyProperty; no other event here takes these two steps.
            EventControl.AddScreen(EnemyFreewillGet, 100);
            MyProperty.FreeWillCanSelect = true;
        }

        private static void shopmanMiss()
        {
            eventMiss();
        }

        private static double shopmanHappen()
        {
            return Setting.spawnTime(1f, 4f);
        }
        #endregion

        #region Serpent
        private static int serpentFrequency(int num)
        {
            // The only gate here that needs mansionType to equal 3 exactly instead of being at
            // least a value. It also needs BossKilled[3] false and EventFlag[69] at -1, and
            // eventConditionCheck runs first.
            return eventConditionCheck(num) && !MyGameData.maouData.BossKilled[3] && MyGameData.maouData.EventFlag[69] == -1 && MyGameData.mansion.mansionType == 3 ? 1 : 0;
        }

        private static void serpentAt()
        {
            // Picks the second-to-last HeroData entry, so the choice follows the table's length:
            // with 20 entries it passes index 18. The byte cast matches the type of the first
            // SetHero argument.
            TempData.SetHero((byte)(AgentDatas.HeroData.Length - 2), 99);
            setEnemyMoney();
        }

        private static void serpentUp()
        {
            eventComplete(-1);
        }

        private static void serpentMiss()
        {
            eventMiss();
        }

        private static double serpentHappen()
        {
            return Setting.spawnTime(1f, 4f);
        }
        #endregion

        #region First mate
        private static int firstMateFrequency(int num)
        {
            return 0;
        }

        private static bool firstMateCondition()
        {
            // True for every hour from 0 through 23, so it can only fail when TimeData.Hour lies
            // outside that range.
            return TimeData.Hour >= 0 && TimeData.Hour < 24;
        }

        /// <summary>
        /// Has no body, so nothing is prepared before firstMateAt runs.
        /// </summary>
        private static void firstMateBegin()
        {
        }

        private static void firstMateAt()
        {
            TempData.SetHero(1, 0, "First Mate Wakame");
            setEnemyMoney();
        }

        private static void firstMateUp()
        {
            // This completes the event with 0 instead of -1.
            eventComplete(0);
        }

        private static void firstMateMiss()
        {
            eventMiss();
        }

        private static double firstMateHappen()
        {
            return Setting.spawnTime(1f, 1f);
        }
        #endregion
        #endregion

        #region Furniture
        #region Dirty wall
        private static string dirtyWallText(AgentState state)
        {
            return "fretting over the dirty walls";
        }

        private static float dirtyWallPower(AgentState state)
        {
            // Zero at atr_clean 0.55 or below, otherwise 500 times atr_clean: 0.8 gives 400, while
            // 0.5 gives 0.
            return state.atr_clean > 0.55f ? 500f * state.atr_clean : 0f;
        }

        private static void dirtyWallEnter(AgentState state)
        {
            // Lowers the room's value through calkManzoku by one hundredth of atr_clean, for
            // example -0.008 at atr_clean 0.8, so cleaner agents pull it down more.
            MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.01f * state.atr_clean);
        }

        private static void dirtyWallUpdate(AgentState state, double gameTime)
        {
            // Ends the stay after half of Setting.TimeHour, which is half as long as the dragon
            // wallpaper stay.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2d);
        }

        private static float dirtyWallWeight(AgentState state)
        {
            // Moves in the opposite direction from dirtyWallPower: atr_clean 0.8 gives weight 0.2
            // but power 400.
            return 1f - state.atr_clean;
        }
        #endregion

        #region Calm
        private static string calmText(AgentState state)
        {
            // Returns empty text, and like every other mood entry down to Serious it has zero
            // power and empty Enter and Update bodies, so only the weights differ between them.
            return "";
        }

        private static float calmPower(AgentState state)
        {
            return 0f;
        }

        private static void calmEnter(AgentState state)
        {
        }

        private static void calmUpdate(AgentState state, double gameTime)
        {
        }

        private static float calmWeight(AgentState state)
        {
            // Lies between 0.35 and 0.65 for atr_playful in 0 to 1; atr_playful 0.2 gives 0.35 +
            // 0.8 × 0.3 = 0.59.
            return 0.35f + (1f - state.atr_playful) * 0.3f;
        }
        #endregion

        #region Playful
        private static string playfulText(AgentState state)
        {
            return "";
        }

        private static float playfulPower(AgentState state)
        {
            return 0f;
        }

        private static void playfulEnter(AgentState state)
        {
        }

        private static void playfulUpdate(AgentState state, double gameTime)
        {
        }

        private static float playfulWeight(AgentState state)
        {
            // Zero up to 0.6, then the attribute itself, so the weight jumps from 0 straight to
            // just above 0.6.
            return state.atr_playful > 0.6f ? state.atr_playful : 0f;
        }
        #endregion

        #region Brave
        private static string braveText(AgentState state)
        {
            return "";
        }

        private static float bravePower(AgentState state)
        {
            return 0f;
        }

        private static void braveEnter(AgentState state)
        {
        }

        private static void braveUpdate(AgentState state, double gameTime)
        {
        }

        private static float braveWeight(AgentState state)
        {
            // Agents at atr_brave 0.6 or below get 0.
            if (state.atr_brave <= 0.6f)
                return 0f;
            // Blends the monster's Atr_Hot at 40% with bravery at 60%: Atr_Hot 0.5 and atr_brave
            // 0.8 give 0.2 + 0.48 = 0.68.
            return AgentDatas.MonsterData[state.id].Atr_Hot * 0.4f + state.atr_brave * 0.6f;
        }
        #endregion

        #region Clean
        private static string cleanText(AgentState state)
        {
            return "";
        }

        private static float cleanPower(AgentState state)
        {
            return 0f;
        }

        private static void cleanEnter(AgentState state)
        {
        }

        private static void cleanUpdate(AgentState state, double gameTime)
        {
        }

        private static float cleanWeight(AgentState state)
        {
            // Has the same threshold shape as playfulWeight, applied to atr_clean.
            return state.atr_clean > 0.6f ? state.atr_clean : 0f;
        }
        #endregion

        #region Rest
        private static string restText(AgentState state)
        {
            return "";
        }

        private static float restPower(AgentState state)
        {
            return 0f;
        }

        private static void restEnter(AgentState state)
        {
        }

        private static void restUpdate(AgentState state, double gameTime)
        {
        }

        private static float restWeight(AgentState state)
        {
            float lazy = 1f - state.atr_active;
            float calm = 1f - state.atr_desire;
            // Monsters with Shuzoku 2 get a 0.4 floor and smaller factors: with atr_active 0.2 and
            // atr_desire 0.4 they score 0.4 + 0.28 + 0.15 = 0.83, while others score 0.48 + 0.24 =
            // 0.72.
            if (AgentDatas.MonsterData[state.id].Shuzoku == 2)
                return 0.4f + lazy * 0.35f + calm * 0.25f;
            return lazy * 0.6f + calm * 0.4f;
        }
        #endregion

        #region Desire
        private static string desireText(AgentState state)
        {
            return "";
        }

        private static float desirePower(AgentState state)
        {
            return 0f;
        }

        private static void desireEnter(AgentState state)
        {
        }

        private static void desireUpdate(AgentState state, double gameTime)
        {
        }

        private static float desireWeight(AgentState state)
        {
            // Children always get 0, and adults need atr_desire above 0.7.
            return !state.isChild && state.atr_desire > 0.7f ? state.atr_desire : 0f;
        }
        #endregion

        #region Night
        private static string nightText(AgentState state)
        {
            return "";
        }

        private static float nightPower(AgentState state)
        {
            return 0f;
        }

        private static void nightEnter(AgentState state)
        {
        }

        private static void nightUpdate(AgentState state, double gameTime)
        {
        }

        private static float nightWeight(AgentState state)
        {
            // Monsters with Wea_Yoru above 1 score 0.5 plus half their charm, so charm 0.6 gives
            // 0.8. Others mix charm with inactivity, so the same charm with atr_active 0.5 gives
            // 0.42 + 0.15 = 0.57.
            if (AgentDatas.MonsterData[state.id].Wea_Yoru > 1f)
                return 0.5f + state.atr_charm * 0.5f;
            return state.atr_charm * 0.7f + (1f - state.atr_active) * 0.3f;
        }
        #endregion

        #region Serious
        private static string seriousText(AgentState state)
        {
            return "";
        }

        private static float seriousPower(AgentState state)
        {
            return 0f;
        }

        private static void seriousEnter(AgentState state)
        {
        }

        private static void seriousUpdate(AgentState state, double gameTime)
        {
        }

        private static float seriousWeight(AgentState state)
        {
            // Only agents with atr_playful under 0.3 qualify: 0.1 gives 0.9, and exactly 0.3 gives
            // 0.
            return state.atr_playful < 0.3f ? 1f - state.atr_playful : 0f;
        }
        #endregion

        #region Dragon wallpaper
        private static string dragonWallpaperText(AgentState state)
        {
            return "gazing at the dragon wallpaper";
        }

        private static float dragonWallpaperPower(AgentState state)
        {
            // Scales linearly with bravery, so atr_brave 0.5 gives 150.
            return state.atr_brave * 300f;
        }

        private static void dragonWallpaperEnter(AgentState state)
        {
            // Applies addStatus once, on entry, with the arguments 5, 0.5 and true.
            AgentControl.addStatus(ref state, 5, 0.5f, true);
        }

        private static void dragonWallpaperUpdate(AgentState state, double gameTime)
        {
            // Lasts a full Setting.TimeHour, twice as long as the dirty wall stay.
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float dragonWallpaperWeight(AgentState state)
        {
            return state.atr_brave;
        }
        #endregion

        #region Futon
        private static string futonSleepText(AgentState state)
        {
            // During the first hour of the stay the plain text is used whatever the agent's state.
            if (state.tick < Setting.TimeHour)
                return "sleeping on the futon";
            // After that first hour, hitpoints under 40% of the maximum override every power-based
            // text.
            if (state.hitpoint < state.hitpoint_max * 0.4f)
                return "passed out tired";

            // The attribute checks run in order and the first match wins, so an agent with
            // atr_clean 0.9 and atr_brave 0.9 at power 0.1 gets the grimace text.
            float power = state.inRoomDoing.power;
            if (power < 0.25f)
            {
                if (state.atr_clean >= 0.8f)
                    return "sleeping with a grimace";
                if (state.atr_clean <= 0.2f)
                    return "sleeping naked";
                if (state.atr_brave >= 0.8f)
                    return "grinding teeth while sleeping";
                if (state.atr_brave <= 0.2f)
                    return "sleeping under a futon";
                if (state.atr_playful >= 0.8f)
                    return "wrapped in a futon";
            }
            if (power > 0.75f)
            {
                if (state.atr_clean >= 0.8f)
                    return "this futon smells";
                if (state.atr_clean <= 0.2f)
                    return "drooling in their sleep";
                if (state.atr_brave <= 0.2f)
                    return "curled up on the futon";
                if (state.atr_desire >= 0.8f)
                    return "having a wet dream";
                if (state.atr_active <= 0.2f)
                    return "having a hard time sleeping";
                if (state.atr_playful <= 0.2f)
                    return "sleepwalking";
            }
            // Reached when no attribute matched in the bands above: power 0.1 gives the nightmare
            // text, 0.22 falls to the plain text, and 0.8 gives the tossing text.
            if (power < 0.2f)
                return "having a nightmare";
            if (power > 0.7f)
                return "tossing and turning";
            return "sleeping on the futon";
        }

        private static string futonLoveText(AgentState state)
        {
            return "engaging in pillowtalk";
        }

        private static float futonSleepPower(AgentState state)
        {
            return FurnitureData.calcSleep(ref state);
        }

        private static float futonLovePower(AgentState state)
        {
            return FurnitureData.calcLove(ref state, 0f);
        }

        private static void futonSleepEnter(AgentState state)
        {
            // Marks the agent as sleeping, whereas futonLoveEnter hands the start off to
            // FurnitureData.startLove.
            state.doRoom = AgentRoomDoing.Sleep;
        }

        private static void futonLoveEnter(AgentState state)
        {
            FurnitureData.startLove(ref state);
        }

        private static void futonSleepUpdate(AgentState state, double gameTime)
        {
            // gameTime is a by-value double parameter, so any change doSleep makes through its ref
            // stays local to this method.
            FurnitureData.doSleep(0.00045f, ref state, ref gameTime);
        }
        #endregion
        #endregion
    }
}
