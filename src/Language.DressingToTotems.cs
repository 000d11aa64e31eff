/*
 * Defines tenant activities tied to furniture as groups of static methods. Each group has a Name
 * that gives the label and a Score that multiplies a trait mix by a per-activity factor. An Effect
 * applies a small gain through calkKaguManzoku, addCharm or fields on MyGameData.mansion, and a
 * Finish ends the activity, mostly through AgentControl.finishInRoom with a span measured in
 * Setting.TimeHour. Each furniture piece also has a Weight that returns a trait mix without the
 * factor. Traits come from AgentState and species data from AgentDatas.MonsterData indexed by
 * state.id, while the rooms, weather, harePower and inori on the mansion are shared by every
 * activity. Many Score, Effect and Weight groups repeat one formula inline, so changing a mix
 * means editing every copy.
 */
namespace Maison
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;

    public static partial class Language
    {
        private static string changeClothesName(AgentState state) {
            return "changing clothes";
        }

        /// <summary>
        /// The three trait weights add up to 1, so for traits in 0 to 1 the score ranges from 0 to
        /// 500. For example, playful 1, clean 0 and desire 0 give 500 × 0.5 = 250.
        /// </summary>
        private static float changeClothesScore(AgentState state) {
            return 500f * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f);
        }

        /// <summary>
        /// Changing clothes adds 0.005 charm, half the 0.01 that chooseClothesEffect adds, even
        /// though both activities score identically.
        /// </summary>
        private static void changeClothesEffect(AgentState state) {
            AgentControl.addCharm(ref state, 0.005f);
        }

        /// <summary>
        /// The gameTime argument is ignored here. The activity ends after half of Setting.TimeHour.
        /// </summary>
        private static void changeClothesFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        /// <summary>
        /// This is the same trait mix as changeClothesScore without the 500 scale. The other unscaled score
        /// methods in this file follow the same pattern.
        /// </summary>
        private static float clothesRackWeight(AgentState state) {
            return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f;
        }

        private static string perfumeName(AgentState state) {
            return "spraying on perfume";
        }

        /// <summary>
        /// This score falls as charm rises. Charm 0.2 gives 400 × 0.8 = 320, and charm 1 gives 0.
        /// </summary>
        private static float perfumeScore(AgentState state) {
            return 400f * (1f - state.atr_charm);
        }

        private static void perfumeEffect(AgentState state) {
            // Charm is raised only while it is below 0.5. A tenant at charm 0.6 can still score
            // 400 × 0.4 = 160 for this activity but gains nothing from it.
            if (state.atr_charm < 0.5f) {
                AgentControl.addCharm(ref state, 0.025f);
            }
        }
        /// <summary>
        /// Like the other half-hour finishes, this passes Setting.TimeHour / 2.0 to finishInRoom
        /// and ignores gameTime.
        /// </summary>
        private static void perfumeFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        /// <summary>
        /// This equals perfumeScore divided by 400.
        /// </summary>
        private static float perfumeStandWeight(AgentState state) {
            return 1f - state.atr_charm;
        }

        private static string chooseClothesName(AgentState state) {
            return "choosing what to wear";
        }

        /// <summary>
        /// This formula is the same as changeClothesScore, so the two activities always tie on
        /// score and differ only in charm gain and label.
        /// </summary>
        private static float chooseClothesScore(AgentState state) {
            return 500f * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f);
        }

        private static void chooseClothesEffect(AgentState state) {
            AgentControl.addCharm(ref state, 0.01f);
        }

        /// <summary>
        /// The duration matches changeClothesFinish.
        /// </summary>
        private static void chooseClothesFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float wardrobeWeight(AgentState state) {
            return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f;
        }

        private static string treeStareName(AgentState state) {
            return "staring at a tree";
        }

        /// <summary>
        /// Low playful and low active both raise this score. Playful 0 and active 0 give the full
        /// 250, and playful 1 with active 1 gives 0.
        /// </summary>
        private static float treeStareScore(AgentState state) {
            return 250f * ((1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f);
        }

        private static void treeStareEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            // The satisfaction gain reuses the weight formula from treeStareScore, scaled by 0.001 instead of
            // 250.
            mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f), ref state);
        }

        /// <summary>
        /// This is the shorter finish: a third of Setting.TimeHour rather than a half.
        /// </summary>
        private static void treeStareFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        private static float pottedTreeWeight(AgentState state) {
            return (1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f;
        }

        private static string sunPrayerName(AgentState state) {
            // The label is picked from the weather at the moment Name is called. Tenki gives the
            // enjoying label and any other weather gives the praying label.
            return MyGameData.mansion.weather != Weather.Tenki ? "praying for a nice day" : "enjoying the weather";
        }

        private static float sunPrayerScore(AgentState state) {
            // The species gate passes if the tenant likes sun more than neutral (Wea_Taiyo above
            // 1) or likes rain less (Wea_Rain below 1). A tenant with exactly 1 for both fails
            // here and in rainDanceScore. A tenant with Wea_Taiyo 1.5 and Wea_Rain 1.5 passes both
            // gates.
            if (AgentDatas.MonsterData[state.id].Wea_Taiyo > 1f || AgentDatas.MonsterData[state.id].Wea_Rain < 1f) {
                if (MyGameData.mansion.weather != Weather.Tenki) {
                    // With brave 0 and active 0 this gives 250 × (0.7 + 0.3) = 250. Brave 1 and
                    // active 1 give 0.
                    return 250f * ((1f - state.atr_brave) * 0.7f + (1f - state.atr_active) * 0.3f);
                }
            }
            return 0f;
        }

        private static void sunPrayerEffect(AgentState state) {
            // harePower is changed directly on the shared mansion, and no bound is applied at this
            // point.
            MyGameData.mansion.harePower += 0.025f;
        }

        private static void sunPrayerFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        /// <summary>
        /// This applies the same monster-data test as sunPrayerScore but ignores the current weather, so it
        /// gives 1 even on a Tenki day, when sunPrayerScore gives 0.
        /// </summary>
        private static float sunshineDollWeight(AgentState state) {
            // The test uses strict comparisons, so Wea_Taiyo 1 and Wea_Rain 1 give 0, while
            // Wea_Taiyo 1.01 alone gives 1.
            return (!(AgentDatas.MonsterData[state.id].Wea_Taiyo > 1f) && !(AgentDatas.MonsterData[state.id].Wea_Rain < 1f)) ? 0f : 1f;
        }

        private static string rainDanceName(AgentState state) {
            // Both Ame and Kaminari count as rainy for the label. Every other weather, Tenki
            // included, gives the rain dance label.
            return (MyGameData.mansion.weather != Weather.Ame && MyGameData.mansion.weather != Weather.Kaminari) ? "performing a rain dance" : "enjoying a rainy day";
        }

        /// <summary>
        /// This mirrors sunPrayerScore for tenants that favour rain (Wea_Taiyo below 1 or Wea_Rain above 1).
        /// The weight is non-zero only while the weather is neither Ame nor Kaminari.
        /// </summary>
        private static float rainDanceScore(AgentState state) {
            if (AgentDatas.MonsterData[state.id].Wea_Taiyo < 1f || AgentDatas.MonsterData[state.id].Wea_Rain > 1f) {
                if (MyGameData.mansion.weather != Weather.Ame && MyGameData.mansion.weather != Weather.Kaminari) {
                    // The trait mix is the same as in sunPrayerScore, so a tenant that passes both
                    // gates in non-rainy, non-Tenki weather scores equally for praying and
                    // dancing.
                    return 250f * ((1f - state.atr_brave) * 0.7f + (1f - state.atr_active) * 0.3f);
                }
            }
            return 0f;
        }

        /// <summary>
        /// This is the opposite of sunPrayerEffect: a rain dance lowers harePower by the same 0.025 that
        /// praying for a nice day adds.
        /// </summary>
        private static void rainDanceEffect(AgentState state) {
            MyGameData.mansion.harePower -= 0.025f;
        }

        private static void rainDanceFinish(AgentState state, double gameTime) {
            // The duration matches sunPrayerFinish.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        /// <summary>
        /// This applies the same monster-data test as rainDanceScore without the weather check.
        /// </summary>
        private static float rainDrumWeight(AgentState state) {
            // Wea_Taiyo 1 and Wea_Rain 1 give 0. Wea_Rain 1.2 gives 1 whatever the sun value is.
            return (!(AgentDatas.MonsterData[state.id].Wea_Taiyo < 1f) && !(AgentDatas.MonsterData[state.id].Wea_Rain > 1f)) ? 0f : 1f;
        }

        private static string tendGardenName(AgentState state) {
            return "tending to the garden";
        }

        private static string harvestName(AgentState state) {
            return "harvesting crops";
        }

        /// <summary>
        /// Tending (tendGardenScore) is weighted twice as heavily as harvesting (harvestScore) for the same traits.
        /// </summary>
        private static float tendGardenScore(AgentState state) {
            // Playful 0 and active 1 give 200 × (0.6 + 0.4) = 200, against 100 for harvestScore
            // with the same traits.
            return 200f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f);
        }

        private static float harvestScore(AgentState state) {
            return 100f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f);
        }
        /// <summary>
        /// Tending passes 0.001 × mix to calkKaguManzoku, while harvestEffect passes 0.002 × mix.
        /// That is the reverse of the 2:1 ratio between their scores.
        /// </summary>
        private static void tendGardenEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f), ref state);
        }
        private static void harvestEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            // For playful 0 and active 1 the value passed is 0.002 × 1 = 0.002.
            mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f), ref state);
        }
        private static void tendGardenFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }
        private static void harvestFinish(AgentState state, double gameTime) {
            // Harvesting does not end through finishInRoom. It calls FurnitureData.doEat with
            // 0.0015 and passes both state and gameTime by ref.
            FurnitureData.doEat(0.0015f, ref state, ref gameTime);
        }

        private static float vegetablePatchWeight(AgentState state) {
            // This is tendGardenScore divided by 200 and harvestScore divided by 100.
            return (1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f;
        }

        private static string torchFlowerGazeName(AgentState state) {
            return "gazing at the torch flower";
        }

        private static float torchFlowerGazeScore(AgentState state) {
            // Only species with Atr_Hot above 0.5 score at all. Atr_Hot 0.9 and brave 0.4 give 250
            // × (0.4 × 1.5 + 0.1) = 175. Atr_Hot 1 and brave 1 give 250 × (0.75 + 0.25) = 250.
            return (AgentDatas.MonsterData[state.id].Atr_Hot > 0.5f) ? (250f * ((AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f)) : 0f;
        }

        private static void torchFlowerGazeEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            // This formula has no Atr_Hot gate. For example, Atr_Hot 0.2 and brave 0 make the mix
            // (−0.3 × 1.5) = −0.45, so the value passed is 0.0025 × −0.45.
            mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f), ref state);
        }

        private static void torchFlowerGazeFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        private static float torchFlowerWeight(AgentState state) {
            // The weight also has no Atr_Hot gate. Atr_Hot 0.5 and brave 0 give exactly 0.
            return (AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f;
        }

        private static string biotopePeekName(AgentState state) {
            return "peeking into the biotope";
        }

        private static string feedGoldfishName(AgentState state) {
            return "feeding the goldfish";
        }

        private static float biotopePeekScore(AgentState state) {
            // Peeking scores twice as high as feeding the goldfish, but biotopePeekEffect and
            // feedGoldfishEffect pass the same 0.0035 × mix.
            return 200f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f);
        }

        private static float feedGoldfishScore(AgentState state) {
            // Brave 0 and playful 0 give 100 × (0.65 + 0.35) = 100.
            return 100f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f);
        }

        private static void biotopePeekEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.0035f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f), ref state);
        }

        private static void feedGoldfishEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.0035f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f), ref state);
        }

        private static void biotopePeekFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        /// <summary>
        /// The duration is a third of an hour, as in biotopePeekFinish.
        /// </summary>
        private static void feedGoldfishFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        private static float biotopeWeight(AgentState state) {
            return (1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f;
        }

        private static string captivityName(AgentState state) {
            return "growing depressed in captivity";
        }

        private static float captivityScore(AgentState state) {
            // The 0.4 constant keeps a floor under this score. Brave 0 and active 0 still give 500
            // × 0.4 = 200, and brave 1 with active 1 give 500.
            return 500f * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f);
        }

        private static void captivityEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            // This uses calkManzoku with a negative amount and without the state reference that
            // the other effects pass. For brave 1 and active 1 the amount is −0.02 × 1 = −0.02.
            mansion.rooms[state.roomNum].calkManzoku(-0.02f * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f));
        }

        private static void captivityFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float cageWeight(AgentState state) {
            // This weight is always negative for traits in 0 to 1. It ranges from −0.2 (brave 0,
            // active 0) to −0.5 (brave 1, active 1).
            return -0.5f * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f);
        }

        private static string admireFlowersName(AgentState state) {
            return "admiring the flowers";
        }

        private static string teaTimeName(AgentState state) {
            return "having tea time in the garden";
        }

        /// <summary>
        /// The garden pair uses different mixes: admireFlowersScore and admireFlowersEffect weigh brave at 0.7, while teaTimeScore and teaTimeEffect
        /// weigh active at 0.7. The unscaled score flowerGardenWeight uses 0.4 and 0.6.
        /// </summary>
        private static float admireFlowersScore(AgentState state) {
            // Active 0 and brave 0 give 200. Active 1 and brave 0 give 200 × 0.7 = 140, while
            // teaTimeScore gives 100 × 0.3 = 30 for the same tenant.
            return 200f * ((1f - state.atr_active) * 0.3f + (1f - state.atr_brave) * 0.7f);
        }

        private static float teaTimeScore(AgentState state) {
            return 100f * ((1f - state.atr_active) * 0.7f + (1f - state.atr_brave) * 0.3f);
        }

        private static void admireFlowersEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.3f + (1f - state.atr_brave) * 0.7f), ref state);
        }

        private static void teaTimeEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            // Both garden effects use the same 0.005 factor, and each keeps its own score's mix.
            mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.7f + (1f - state.atr_brave) * 0.3f), ref state);
        }

        private static void admireFlowersFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static void teaTimeFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float flowerGardenWeight(AgentState state) {
            // For active 0 and brave 0 this gives 1, the same as both scores before scaling.
            return (1f - state.atr_active) * 0.4f + (1f - state.atr_brave) * 0.6f;
        }

        private static string fountainRestName(AgentState state) {
            return "resting by the fountain";
        }

        private static float fountainRestScore(AgentState state) {
            // Desire counts inverted here. Playful 0.5, desire 0.5 and clean 1 give 250 × (0.15 +
            // 0.15 + 0.4) = 175.
            return 250f * (state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f);
        }

        private static void fountainRestEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            // The factor is 0.0075, so the 175-score tenant above passes 0.0075 × 0.7 = 0.00525.
            mansion.rooms[state.roomNum].calkKaguManzoku(0.0075f * (state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f), ref state);
        }

        private static void fountainRestFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float fountainWeight(AgentState state) {
            return state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f;
        }

        private static string idolPrayerName(AgentState state) {
            return "praying to the Old Ones";
        }

        /// <summary>
        /// This weight is zero for every id except 20. The same gate appears in idolWeight, shrinePrayerScore, shrineWeight, colorfulAltarPrayerScore,
        /// colorfulAltarWeight, bloodOfferingScore and abyssAltarWeight.
        /// </summary>
        private static float idolPrayerScore(AgentState state) {
            // For id 20, brave 0 and desire 1 give 750 × (0.4 + 0.6) = 750. The 750 factor is the
            // largest score factor in the file.
            return (state.id == 20) ? (750f * ((1f - state.atr_brave) * 0.4f + state.atr_desire * 0.6f)) : 0f;
        }

        private static void idolPrayerEffect(AgentState state) {
            // The four altar effects add fixed amounts to inori: 6 for the idol, 12 for the
            // shrine, 25 for the colorful altar and 64 for the blood offering. The field is
            // incremented as a double.
            MyGameData.mansion.inori += 6.0;
        }

        private static void idolPrayerFinish(AgentState state, double gameTime) {
            // The altar prayers last a full Setting.TimeHour.
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float idolWeight(AgentState state) {
            return (state.id == 20) ? 1f : 0f;
        }

        private static string shrinePrayerName(AgentState state) {
            return "praying to the Old Ones";
        }

        private static float shrinePrayerScore(AgentState state) {
            // This is the same as idolPrayerScore except that low clean replaces low brave in the
            // 0.4 term.
            return (state.id == 20) ? (750f * ((1f - state.atr_clean) * 0.4f + state.atr_desire * 0.6f)) : 0f;
        }

        private static void shrinePrayerEffect(AgentState state) {
            MyGameData.mansion.inori += 12.0;
        }

        private static void shrinePrayerFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float shrineWeight(AgentState state) {
            return (state.id == 20) ? 1f : 0f;
        }

        private static string colorfulAltarPrayerName(AgentState state) {
            return "praying to the colorful altar";
        }

        private static float colorfulAltarPrayerScore(AgentState state) {
            // Playful replaces low brave here. Id 20 with playful 1 and desire 1 scores 750.
            return (state.id == 20) ? (750f * (state.atr_playful * 0.4f + state.atr_desire * 0.6f)) : 0f;
        }

        private static void colorfulAltarPrayerEffect(AgentState state) {
            MyGameData.mansion.inori += 25.0;
        }

        private static void colorfulAltarPrayerFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float colorfulAltarWeight(AgentState state) {
            return (state.id == 20) ? 1f : 0f;
        }

        private static string bloodOfferingName(AgentState state) {
            return "offering blood to the Abyss";
        }

        private static float bloodOfferingScore(AgentState state) {
            // Beyond the id check, hit points must strictly exceed hitpoint_max × (0.5 + 0.5 × (1
            // − brave)). With hitpoint_max 100 and brave 0.4 the bar is 50 + 30 = 80, so 81 passes
            // and 80 fails. With brave 1 the bar is half of max. With brave 0 it is the full max,
            // so hitpoint must exceed hitpoint_max.
            return (state.id == 20 && state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave))
                ? (750f * (state.atr_active * 0.4f + state.atr_desire * 0.6f)) : 0f;
        }

        private static void bloodOfferingEffect(AgentState state) {
            MyGameData.mansion.inori += 64.0;
        }

        private static void bloodOfferingFinish(AgentState state, double gameTime) {
            // The offering ends through FurnitureData.doExercise with 0.002 rather than
            // finishInRoom. Unlike doEat, state is passed before the amount.
            FurnitureData.doExercise(ref state, 0.002f, ref gameTime);
        }

        private static float abyssAltarWeight(AgentState state) {
            return (state.id == 20) ? 1f : 0f;
        }

        private static string coloringName(AgentState state) {
            return "coloring a picture";
        }

        private static float coloringScore(AgentState state) {
            // Only children score. The 0.7 constant gives every child at least 500 × 0.7 = 350
            // when traits are in 0 to 1, for example active 1 and playful 0.
            return state.isChild ? (500f * (0.7f + (1f - state.atr_active) * 0.2f + state.atr_playful * 0.1f)) : 0f;
        }

        private static void coloringEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            // The factor of 0.005 means a child with active 0 and playful 1 passes 0.005 × 1 =
            // 0.005.
            mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (0.7f + (1f - state.atr_active) * 0.2f + state.atr_playful * 0.1f), ref state);
        }

        private static void coloringFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float crayonsWeight(AgentState state) {
            return state.isChild ? 0.7f + (1f - state.atr_active) * 0.2f + state.atr_playful * 0.1f : 0f;
        }

        private static string cardsName(AgentState state) {
            return "playing cards";
        }

        private static float cardsScore(AgentState state) {
            // Cards have no age gate, unlike coloring and snuggling. Active 0.5 and playful 1 give
            // 300 × (0.2 + 0.6) = 240.
            return 300f * (state.atr_active * 0.4f + state.atr_playful * 0.6f);
        }

        private static void cardsEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * (state.atr_active * 0.4f + state.atr_playful * 0.6f), ref state);
        }

        private static void cardsFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float cardTableWeight(AgentState state) {
            return state.atr_active * 0.4f + state.atr_playful * 0.6f;
        }

        private static string snuggleName(AgentState state) {
            return "snuggling with a stuffed toy";
        }

        private static float snuggleScore(AgentState state) {
            // This is for children only. Active 0 and desire 1 give the maximum of 500.
            return state.isChild ? (500f * ((1f - state.atr_active) * 0.6f + state.atr_desire * 0.4f)) : 0f;
        }

        private static void snuggleEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.6f + state.atr_desire * 0.4f), ref state);
        }

        private static void snuggleFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float stuffedToyWeight(AgentState state) {
            return state.isChild ? (1f - state.atr_active) * 0.6f + state.atr_desire * 0.4f : 0f;
        }

        private static string portableGamePlayName(AgentState state) {
            return "playing a portable game";
        }

        private static float portableGamePlayScore(AgentState state) {
            // There is no age gate here. Active 0, desire 0 and playful 0 still give 500 × 0.4 =
            // 200.
            return 500f * ((1f - state.atr_active) * 0.4f + state.atr_desire * 0.3f + state.atr_playful * 0.3f);
        }

        private static void portableGamePlayEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.4f + state.atr_desire * 0.3f + state.atr_playful * 0.3f), ref state);
        }

        private static void portableGamePlayFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float portableGameWeight(AgentState state) {
            return (1f - state.atr_active) * 0.4f + state.atr_desire * 0.3f + state.atr_playful * 0.3f;
        }

        private static string oilPaintingName(AgentState state) {
            return "painting with oils";
        }

        private static float oilPaintingScore(AgentState state) {
            // This is for adults only, and the same gate is repeated in easelWeight. Piano (pianoScore and grandPianoWeight)
            // and rock (guitarScore and electricGuitarWeight) follow the same rule.
            return !state.isChild ? 400f * ((1f - state.atr_playful) * 0.35f + (1f - state.atr_brave) * 0.65f) : 0f;
        }

        private static void oilPaintingEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            // The 0.01 factor is shared with guitarEffect and pianoEffect.
            mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1f - state.atr_playful) * 0.35f + (1f - state.atr_brave) * 0.65f), ref state);
        }

        private static void oilPaintingFinish(AgentState state, double gameTime) {
            // Painting lasts a full Setting.TimeHour, twice as long as the piano.
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float easelWeight(AgentState state) {
            return !state.isChild ? (1f - state.atr_playful) * 0.35f + (1f - state.atr_brave) * 0.65f : 0f;
        }

        private static string guitarName(AgentState state) {
            return "rockin' out!!!";
        }

        private static float guitarScore(AgentState state) {
            // Brave carries 0.7 of the weight. Active 1 and brave 1 give 500, and active 1 with
            // brave 0 gives 150.
            return !state.isChild ? 500f * (state.atr_active * 0.3f + state.atr_brave * 0.7f) : 0f;
        }

        private static void guitarEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_active * 0.3f + state.atr_brave * 0.7f), ref state);
        }

        private static void guitarFinish(AgentState state, double gameTime) {
            // Guitar, like oil painting, lasts a full Setting.TimeHour.
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float electricGuitarWeight(AgentState state) {
            return !state.isChild ? state.atr_active * 0.3f + state.atr_brave * 0.7f : 0f;
        }

        private static string videoGameName(AgentState state) {
            return "playing a video game";
        }

        /// <summary>
        /// The two video game variants share a label. This one weighs desire at 0.5, while newVideoGameScore
        /// weighs playful at 0.5 and gains 0.015 instead of 0.02.
        /// </summary>
        private static float videoGameScore(AgentState state) {
            return 500f * ((1f - state.atr_active) * 0.2f + state.atr_desire * 0.5f + state.atr_playful * 0.3f);
        }

        private static void videoGameEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            // The factor is 0.02, the largest calkKaguManzoku factor in the file.
            mansion.rooms[state.roomNum].calkKaguManzoku(0.02f * ((1f - state.atr_active) * 0.2f + state.atr_desire * 0.5f + state.atr_playful * 0.3f), ref state);
        }

        private static void videoGameFinish(AgentState state, double gameTime) {
            // Both video game finishes use twice Setting.TimeHour, the longest span in the file.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
        }

        private static float gameConsoleWeight(AgentState state) {
            return (1f - state.atr_active) * 0.2f + state.atr_desire * 0.5f + state.atr_playful * 0.3f;
        }

        private static string newVideoGameName(AgentState state) {
            return "playing a video game";
        }

        private static float newVideoGameScore(AgentState state) {
            // Active 0, desire 0 and playful 1 give 500 × (0.2 + 0.5) = 350, against 250 from
            // videoGameScore for the same tenant.
            return 500f * ((1f - state.atr_active) * 0.2f + state.atr_desire * 0.3f + state.atr_playful * 0.5f);
        }

        private static void newVideoGameEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.015f * ((1f - state.atr_active) * 0.2f + state.atr_desire * 0.3f + state.atr_playful * 0.5f), ref state);
        }

        private static void newVideoGameFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
        }

        private static float newGameConsoleWeight(AgentState state) {
            return (1f - state.atr_active) * 0.2f + state.atr_desire * 0.3f + state.atr_playful * 0.5f;
        }

        private static string pianoName(AgentState state) {
            return "playing the piano";
        }

        private static float pianoScore(AgentState state) {
            // This is for adults only. Brave 0 and playful 0 give 500, and playful alone carries
            // 0.6 of the weight.
            return !state.isChild ? 500f * ((1f - state.atr_brave) * 0.4f + (1f - state.atr_playful) * 0.6f) : 0f;
        }

        private static void pianoEffect(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1f - state.atr_brave) * 0.4f + (1f - state.atr_playful) * 0.6f), ref state);
            // On top of the calkKaguManzoku gain, the piano adds 0.075 charm. That is the largest
            // charm gain here, compared with 0.005, 0.01 and 0.025 in the other charm activities.
            AgentControl.addCharm(ref state, 0.075f);
        }

        private static void pianoFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float grandPianoWeight(AgentState state) {
            return !state.isChild ? (1f - state.atr_brave) * 0.4f + (1f - state.atr_playful) * 0.6f : 0f;
        }

        /// <summary>
        /// Each of piyoTotemWeight to beastsTotemWeight returns 0.75 for exactly one Shuzoku value (0 through 6) and 0 for
        /// all others.
        /// </summary>
        private static float piyoTotemWeight(AgentState state) {
            // A Shuzoku outside 0 to 6 gets 0 from all seven totem weights.
            return (AgentDatas.MonsterData[state.id].Shuzoku != 0) ? 0f : 0.75f;
        }

        private static float undeadTotemWeight(AgentState state) {
            return (AgentDatas.MonsterData[state.id].Shuzoku != 1) ? 0f : 0.75f;
        }

        private static float elementsTotemWeight(AgentState state) {
            return (AgentDatas.MonsterData[state.id].Shuzoku != 2) ? 0f : 0.75f;
        }

        private static float deepTotemWeight(AgentState state) {
            return (AgentDatas.MonsterData[state.id].Shuzoku != 3) ? 0f : 0.75f;
        }

        private static float demiTotemWeight(AgentState state) {
            return (AgentDatas.MonsterData[state.id].Shuzoku != 4) ? 0f : 0.75f;
        }

        private static float demonsTotemWeight(AgentState state) {
            return (AgentDatas.MonsterData[state.id].Shuzoku != 5) ? 0f : 0.75f;
        }

        private static float beastsTotemWeight(AgentState state) {
            return (AgentDatas.MonsterData[state.id].Shuzoku != 6) ? 0f : 0.75f;
        }

        private static string vitaminDrinkUseName(AgentState state) {
            return "chugging a vitamin drink";
        }

        private static float vitaminDrinkUseScore(AgentState state) {
            // The score is whatever FurnitureData.calcRegain returns for an amount of 100. The
            // same 100 is passed to doRegain when the activity finishes.
            return FurnitureData.calcRegain(ref state, 100f);
        }

        private static void vitaminDrinkUseEffect(AgentState state) {
            // Regain is started here in the effect and completed in vitaminDrinkUseFinish. The
            // finish passes state and gameTime by ref rather than calling finishInRoom.
            FurnitureData.startRegain(ref state);
        }

        private static void vitaminDrinkUseFinish(AgentState state, double gameTime) {
            FurnitureData.doRegain(100f, ref state, ref gameTime);
        }

        private static float vitaminDrinkWeight(AgentState state) {
            // This weight returns 0 for every tenant and ignores the state.
            return 0f;
        }
    }
}
