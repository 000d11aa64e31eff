/*
 * Bathing, heat-status, music, television, study and computer activities are defined here as
 * private static members of the partial Language class. Most activities come as a set of small
 * functions: a display string, a score scaled by a fixed constant, an effect, a finish and a
 * weight. The effect passes an attribute-weighted amount to the current room's calkKaguManzoku, or
 * calls AgentControl.addCharm or addStatus, and the finish calls AgentControl.finishInRoom with a
 * duration in Setting.TimeHour units. The formulas read the agent's atr_ fields, Atr_Hot from
 * AgentDatas.MonsterData by state.id, or the mansion's current day. Several activities share one
 * weight function or repeat the same formula.
 */
using System;

namespace Maison {
    public static partial class Language {
        /// <summary>
        /// The stay is half a TimeHour plus atr_clean times another half. With atr_clean at 0.5 it
        /// comes to 0.75 TimeHour, and for atr_clean between 0 and 1 it runs from half a TimeHour
        /// to a full one. Every bathing activity below repeats this duration.
        /// </summary>
        private static void cleanupFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour / 2.0 + state.atr_clean * (Setting.TimeHour / 2.0));
        }

        /// <summary>
        /// The weight falls as atr_clean rises, so an agent with atr_clean of 0.2 gets 0.8 and one
        /// with atr_clean of 1 gets 0.
        /// </summary>
        private static float cleanupWeight(AgentState state) {
            return 1.0f - state.atr_clean;
        }

        private static string showerName(AgentState state) {
            return "taking a shower";
        }

        /// <summary>
        /// The score grows linearly with atr_clean: atr_clean of 0.5 gives 300, and a value of 0
        /// gives a score of 0.
        /// </summary>
        private static float showerScore(AgentState state) {
            return 600.0f * state.atr_clean;
        }

        /// <summary>
        /// The amount sent to the room is 0.004 per unit of atr_clean, so atr_clean of 0.5 passes
        /// 0.002.
        /// </summary>
        private static void showerEffect(AgentState state) {
            // Calk effect
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(
                0.004f * state.atr_clean, ref state);
        }

        /// <summary>
        /// The duration matches cleanupFinish, so atr_clean alone decides how long the shower
        /// lasts.
        /// </summary>
        private static void showerFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour / 2.0 + state.atr_clean * (Setting.TimeHour / 2.0));
        }

        /// <summary>
        /// The 0.2 floor keeps the weight above zero even when atr_clean is 0, and atr_clean of 1
        /// gives 1.0.
        /// </summary>
        private static float showerWeight(AgentState state) {
            return state.atr_clean * 0.8f + 0.2f;
        }

        private static string springName(AgentState state) {
            return "dunking in the spring";
        }

        /// <summary>
        /// The spring applies only when Atr_Hot is below 0.4, while bath, jacuzzi and hot spring
        /// apply only at 0.4 or above, so each agent falls on exactly one side. Example: atr_clean
        /// 0.5 and atr_active 0.25 give 0.3 + 0.3 = 0.6, which becomes a score of 360.
        /// </summary>
        private static float springScore(AgentState state) {
            return AgentDatas.MonsterData[state.id].Atr_Hot < 0.4f ? 600.0f * (state.atr_clean * 0.6f + (1.0f - state.atr_active) * 0.4f) : 0;
        }
        /// <summary>
        /// Unlike the score, the effect has no Atr_Hot check. It scales the same 0.6/0.4 mix by
        /// 0.0075, so the 0.6 mix from the score example passes 0.0045.
        /// </summary>
        private static void springEffect(AgentState state) {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0075f * (state.atr_clean * 0.6f + (1.0f - state.atr_active) * 0.4f), ref state);
        }

        private static void springFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour / 2.0 + state.atr_clean * (Setting.TimeHour / 2.0));
        }
        /// <summary>
        /// Gives the same Atr_Hot gate and mix as springScore without the 600 factor, so the weight
        /// is the score divided by 600.
        /// </summary>
        private static float springWeight(AgentState state) {
            return AgentDatas.MonsterData[state.id].Atr_Hot < 0.4f ? state.atr_clean * 0.6f + (1.0f - state.atr_active) * 0.4f : 0;
        }

        private static string bathName(AgentState state) {
            return "taking a bath";
        }

        /// <summary>
        /// Mirrors springScore with the branches swapped: Atr_Hot of exactly 0.4 already counts as
        /// hot enough, so it takes the scoring branch here and returns 0 for the spring.
        /// </summary>
        private static float bathScore(AgentState state) {
            return AgentDatas.MonsterData[state.id].Atr_Hot < 0.4f ? 0f : 600.0f * (state.atr_clean * 0.6f + (1.0f - state.atr_active) * 0.4f);
        }

        /// <summary>
        /// Uses the same amount as springEffect for the same attributes; what a bath adds on top is
        /// the charm gain that follows.
        /// </summary>
        private static void bathEffect(AgentState state) {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(
                0.0075f * (state.atr_clean * 0.6f + (1.0f - state.atr_active) * 0.4f), ref state);
            // The bath adds a fixed 0.005 to charm regardless of attributes; the jacuzzi adds
            // three times as much.
            AgentControl.addCharm(ref state, 0.005f);
        }
        private static void bathFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour / 2.0 + state.atr_clean * (Setting.TimeHour / 2.0));
        }

        /// <summary>
        /// Returns the bath score divided by 600, and 0 whenever Atr_Hot is below 0.4.
        /// </summary>
        private static float bathWeight(AgentState state) {
            return AgentDatas.MonsterData[state.id].Atr_Hot < 0.4f ? 0f : state.atr_clean * 0.6f + (1.0f - state.atr_active) * 0.4f;
        }
        private static string jacuzziName(AgentState state) {
            return "relaxing in the jacuzzi";
        }

        /// <summary>
        /// The jacuzzi mix leans on atr_playful (0.5) ahead of atr_clean (0.3) and low atr_active
        /// (0.2). With playful 1, clean 0 and active 0 the mix is 0.7, for a score of 420.
        /// </summary>
        private static float jacuzziScore(AgentState state) {
            return AgentDatas.MonsterData[state.id].Atr_Hot < 0.4f ? 0f : 600.0f * (state.atr_clean * 0.3f + state.atr_playful * 0.5f + (1.0f - state.atr_active) * 0.2f);
        }

        private static void jacuzziEffect(AgentState state) {
            // The room amount is 0.01 times the score's mix, so a mix of 0.7 passes 0.007.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(
                0.01f * (state.atr_clean * 0.3f + state.atr_playful * 0.5f + (1.0f - state.atr_active) * 0.2f), ref state);
            // At 0.015 this is the largest fixed charm gain among the bathing activities.
            AgentControl.addCharm(ref state, 0.015f);
        }
        private static void jacuzziFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour / 2.0 + state.atr_clean * (Setting.TimeHour / 2.0));
        }

        /// <summary>
        /// Returns the jacuzzi score divided by 600, gated on the same Atr_Hot threshold.
        /// </summary>
        private static float jacuzziWeight(AgentState state) {
                return AgentDatas.MonsterData[state.id].Atr_Hot < 0.4f ? 0f : state.atr_clean * 0.3f + state.atr_playful * 0.5f + (1.0f - state.atr_active) * 0.2f;
        }

        private static string hotSpringName(AgentState state) {
            return "chilling at the hot spring";
        }
        /// <summary>
        /// The score formula is identical to bathScore, so the two tie for any agent.
        /// </summary>
        private static float hotSpringScore(AgentState state) {
            return AgentDatas.MonsterData[state.id].Atr_Hot < 0.4f ? 0f : 600.0f * (state.atr_clean * 0.6f + (1.0f - state.atr_active) * 0.4f);
        }

        /// <summary>
        /// The multiplier of 0.02 is the largest room factor among the bathing activities, about
        /// 2.7 times the bath's 0.0075 for the same attributes.
        /// </summary>
        private static void hotSpringEffect(AgentState state) {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(
                0.02f * (state.atr_clean * 0.6f + (1.0f - state.atr_active) * 0.4f), ref state);
            AgentControl.addCharm(ref state, 0.005f);
        }
        private static void hotSpringFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour / 2.0 + state.atr_clean * (Setting.TimeHour / 2.0));
        }

        /// <summary>
        /// The weight splits evenly between atr_clean and low atr_active (0.5 each) rather than the
        /// score's 0.6/0.4. With clean 1 and active 1 it gives 0.5, where the score's mix would
        /// give 0.6.
        /// </summary>
        private static float hotSpringWeight(AgentState state) {
                return AgentDatas.MonsterData[state.id].Atr_Hot < 0.4f ? 0f : state.atr_clean * 0.5f + (1.0f - state.atr_active) * 0.5f;
        }

        /// <summary>
        /// The heat-status groups have empty names, zero scores and empty effect and finish bodies;
        /// only their weight functions compute anything.
        /// </summary>
        private static string heatStatus1Name(AgentState state) {
            return "";
        }
        private static float heatStatus1Score(AgentState state) {
            return 0f;
        }
        private static void heatStatus1Effect(AgentState state) {}
        private static void heatStatus1Finish(AgentState state, double gameTime) {}

        /// <summary>
        /// A nonzero calcDisease result d gives 0.5 - 2d, so d of 0.1 gives 0.3, and any d above
        /// 0.25 makes the weight negative. A zero result instead gives 0.5 plus the distance of
        /// Atr_Hot from 0.4, so Atr_Hot 0.9 gives 1.0 and Atr_Hot 0.4 gives 0.5.
        /// </summary>
        private static float heatStatus1Weight(AgentState state) {
            return FurnitureData.calcDisease(ref state, 0.4f, 0.12f) != 0f ? 0.5f - FurnitureData.calcDisease(ref state, 0.4f, 0.12f) * 2f : 0.5f + Math.Abs(AgentDatas.MonsterData[state.id].Atr_Hot - 0.4f);

        }
        private static string heatStatus2Name(AgentState state) {
            return "";
        }
        private static float heatStatus2Score(AgentState state) {
            return 0f;
        }
        private static void heatStatus2Effect(AgentState state) { }
        private static void heatStatus2Finish(AgentState state, double gameTime) { }
        /// <summary>
        /// Follows the pattern of heatStatus1Weight but passes 0.5 and 0.25 to calcDisease and
        /// measures Atr_Hot's distance from 0.5. Example: no disease and Atr_Hot 0.2 give 0.5 + 0.3
        /// = 0.8.
        /// </summary>
        private static float heatStatus2Weight(AgentState state) {
            return FurnitureData.calcDisease(ref state, 0.5f, 0.25f) != 0f ? 0.5f - FurnitureData.calcDisease(ref state, 0.5f, 0.25f) * 2f : 0.5f + Math.Abs(AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f);
        }
        private static string heatStatus3Name(AgentState state) {
            return "";
        }
        private static float heatStatus3Score(AgentState state) {
            return 0f;
        }
        private static void heatStatus3Effect(AgentState state) { }
        private static void heatStatus3Finish(AgentState state, double gameTime) { }
        /// <summary>
        /// Any nonzero calcDisease result drops the weight straight to 0 instead of scaling it
        /// down. Otherwise the weight is 0.5 plus the distance of Atr_Hot from 0.5, between 0.5 and
        /// 1.0 for Atr_Hot in 0..1.
        /// </summary>
        private static float heatStatus3Weight(AgentState state) {
            return FurnitureData.calcDisease(ref state, 1.0f, 0.25f) != 0f ? 0f : 0.5f + Math.Abs(AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f);
        }
        private static string heatStatus4Name(AgentState state) {
            return "";
        }
        private static float heatStatus4Score(AgentState state) {
            return 0.0f;
        }
        private static void heatStatus4Effect(AgentState state) {

        }
        private static void heatStatus4Finish(AgentState state, double gameTime) {

        }
        /// <summary>
        /// Passes 0 as the first calcDisease argument and, like heatStatus3, returns 0 on a nonzero
        /// result. The operands of the absolute difference are swapped compared with the others,
        /// which gives the same distance.
        /// </summary>
        private static float heatStatus4Weight(AgentState state) {
            return FurnitureData.calcDisease(ref state, 0f, 0.25f) != 0f ? 0f : 0.5f + Math.Abs(0.5f - AgentDatas.MonsterData[state.id].Atr_Hot);

        }
        private static string heatStatus5Name(AgentState state) {
            return "";
        }
        private static float heatStatus5Score(AgentState state) {
            return 0f;
        }
        private static void heatStatus5Effect(AgentState state) { }
        private static void heatStatus5Finish(AgentState state, double gameTime) { }
        /// <summary>
        /// Has no calcDisease check, so the weight depends on Atr_Hot alone. It is 0.25 at Atr_Hot
        /// 0.5 and rises by 1.5 per unit of distance, so Atr_Hot 0.9 gives 0.25 + 0.6 = 0.85.
        /// </summary>
        private static float heatStatus5Weight(AgentState state) {
            return 0.25f + Math.Abs(AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f) * 1.5f;

        }

        private static string dittyName(AgentState state) {
            return "listening to a little ditty";
        }
        /// <summary>
        /// The added 0.1 keeps the score at 50 or more even for a fully active, unplayful agent.
        /// Playful 1 with active 0 reaches the maximum of 500.
        /// </summary>
        private static float dittyScore(AgentState state) {
            return 500.0f * (state.atr_playful * 0.35f + (1.0f - state.atr_active) * 0.55f + 0.1f);
        }
        private static void dittyEffect(AgentState state) {
            // Uses a 0.4/0.6 mix of playful and low activity rather than the score's 0.35/0.55
            // plus floor, scaled by 0.001.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.6f), ref state);
        }
        /// <summary>
        /// Music activities all last a fixed TimeHour, independent of attributes.
        /// </summary>
        private static void dittyFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour);
        }
        /// <summary>
        /// Returns one minus the effect's mix, so the weight falls as playfulness and inactivity
        /// rise. Playful 0.5 and active 0.5 give 1 - (0.2 + 0.3) = 0.5.
        /// </summary>
        private static float dittyWeight(AgentState state) {
            return 1.0f - state.atr_playful * 0.4f - (1.0f - state.atr_active) * 0.6f;

        }
        private static string cdName(AgentState state) {
                return "listening to a CD";
        }
        /// <summary>
        /// Uses the same mix as dittyScore scaled by 400 instead of 500, so the CD always scores 80
        /// percent of the ditty.
        /// </summary>
        private static float cdScore(AgentState state) {
                        return 400.0f * (state.atr_playful * 0.35f + (1.0f - state.atr_active) * 0.55f + 0.1f);

        }
        private static void cdEffect(AgentState state) {
            // The CD weighs low activity more heavily (0.65) than the ditty's effect does (0.6),
            // with a factor of 0.0025.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * (state.atr_playful * 0.35f + (1.0f - state.atr_active) * 0.65f), ref state);
        }
        private static void cdFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour);
        }
        /// <summary>
        /// The weight runs from 0.3 at atr_playful 0 to 1.0 at atr_playful 1; musicWeight uses the
        /// same formula.
        /// </summary>
        private static float cdWeight(AgentState state) {
            return 0.3f + state.atr_playful * 0.7f;

        }
        private static string musicListenName(AgentState state) {
            return "listening to music";
        }
        private static string musicDanceName(AgentState state) {
            return "dancing to music";
        }
        /// <summary>
        /// Listening scores like the ditty and the CD with a 300 factor, so it ranks below both for
        /// any agent.
        /// </summary>
        private static float musicListenScore(AgentState state) {
            return 300.0f * (state.atr_playful * 0.35f + (1.0f - state.atr_active) * 0.55f + 0.1f);
        }
        private static float musicDanceScore(AgentState state) {
            // Dancing favours active agents where listening favours inactive ones. Playful 0.5 and
            // active 1 give 300 * (0.225 + 0.45 + 0.1) = 232.5.
            return 300.0f * (state.atr_playful * 0.45f + state.atr_active * 0.45f + 0.1f);
        }

        private static void musicListenEffect(AgentState state) {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.35f + (1.0f - state.atr_active) * 0.65f), ref state);
        }
        private static void musicDanceEffect(AgentState state) {
            // The dance amount rises with atr_active, mirroring the listening effect's reliance on
            // 1 - atr_active.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.4f + state.atr_active * 0.6f), ref state);
        }
        private static void musicListenFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour);
        }
        private static void musicDanceFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour);
        }
        /// <summary>
        /// Listening and dancing share this weight, so the weight does not separate the two.
        /// </summary>
        private static float musicWeight(AgentState state) {
            return 0.3f + state.atr_playful * 0.7f;

        }

        private static string classicalListenName(AgentState state) {
            return "listening to classical music";
        }
        private static string slowDanceName(AgentState state) {
            return "slow dancing";
        }
        private static float classicalListenScore(AgentState state) {
            // Classical listening favours calm, unplayful agents. Active 0 and playful 0 give the
            // maximum of 300, and it has no floor term, so active 1 and playful 1 give 0.
            return 300.0f * (0.6f * (1.0f - state.atr_active) + 0.4f * (1.0f - state.atr_playful));
        }

        /// <summary>
        /// Slow dancing uses atr_desire, which no other score here reads. Desire 1 and playful 0
        /// give 300.
        /// </summary>
        private static float slowDanceScore(AgentState state) {
            return 300.0f * (0.3f * state.atr_desire + 0.7f * (1.0f - state.atr_playful));
        }

        private static void classicalListenEffect(AgentState state) {
           
            // Passes the score's mix scaled by 0.01, so a mix of 1 passes 0.01.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (0.6f * (1.0f - state.atr_active) + 0.4f * (1.0f - state.atr_playful)), ref state);
        }
        private static void slowDanceEffect(AgentState state) {
            // Passes the slow-dance score's mix scaled by 0.01, matching the classical effect's
            // factor.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (0.3f * state.atr_desire + 0.7f * (1.0f - state.atr_playful)), ref state);
        }
        private static void classicalListenFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour);
        }
        private static void slowDanceFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour);
        }
        /// <summary>
        /// Combines both classical activities into one weight. Playful 0, active 0 and desire 1
        /// give 0.4 + 0.4 + 0.2 = 1.0.
        /// </summary>
        private static float classicalWeight(AgentState state) {
            return 0.4f * (1.0f - state.atr_playful) + 0.4f * (1.0f - state.atr_active) + 0.2f * state.atr_desire;
        }
        private static string basicTvName(AgentState state) {
                    // The name, effect and weight all switch on the mansion's day: before day 40
                    // the set behaves like a normal TV, and from day 40 on it changes to the
                    // second name.
                    return (Maison.MyGameData.mansion.day < 40) ?
                        "watching basic cable" : "kicking the TV";
        }
        private static float basicTvScore(AgentState state) {
            // All TV scores use this formula with a 1000 factor, the largest here. Playful 0 and
            // active 1 still give 100 from the 0.1 floor.
            return 1000.0f * (state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.5f + 0.1f);
        }
        private static void basicTvEffect(AgentState state) {
            // The same day test as basicTvName keeps the name and the effect in step.
            if (Maison.MyGameData.mansion.day < 40) {
                Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.6f), ref state);
            }
            else {
                // From day 40 on the effect calls calkManzoku on the room with a fixed -0.01 and
                // no agent state, instead of calkKaguManzoku.
                Maison.MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.01f);
            }
        }
        /// <summary>
        /// TV stays last half a TimeHour plus atr_playful TimeHours, so playful 0.5 gives one
        /// TimeHour and playful 1 gives 1.5.
        /// </summary>
        private static void basicTvFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour * (0.5f + state.atr_playful));
        }
        private static float basicTvWeight(AgentState state) {
            // From day 40 on the weight is 0, while basicTvScore has no day check and keeps its
            // value.
            return Maison.MyGameData.mansion.day < 40 ? state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.6f : 0f;
        }
        private static string hdTvName(AgentState state) {
            return "watching a movie in HD";
        }
        /// <summary>
        /// The score is the same as every other TV; the TV sets differ only in their effect factor.
        /// </summary>
        private static float hdTvScore(AgentState state) {
            return 1000.0f * (state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.5f + 0.1f);
        }
        private static void hdTvEffect(AgentState state) {
            // At 0.005 this is five times the basic TV's pre-day-40 factor of 0.001 for the same
            // mix.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.6f), ref state);
        }
        private static void hdTvFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour * (0.5f + state.atr_playful));
        }
        private static float hdTvWeight(AgentState state) {
            return state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.6f;
        }
        private static string tv3dName(AgentState state) {
            return "watching TV in 3D!";
        }
        private static float tv3dScore(AgentState state) {
            return 1000.0f * (state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.5f + 0.1f);
        }
        private static void tv3dEffect(AgentState state) {
            // The effect factor is equal to the HD set's, 0.005.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.6f), ref state);
        }
        private static void tv3dFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour * (0.5f + state.atr_playful));
        }
        private static float tv3dWeight(AgentState state) {
            return state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.6f;
        }
        private static string flatscreenName(AgentState state) {
            return "watching the flatscreen";
        }
        private static float flatscreenScore(AgentState state) {
            return 1000.0f * (state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.5f + 0.1f);
        }
        private static void flatscreenEffect(AgentState state) {
            // The flatscreen's factor of 0.0075 sits between the HD and 3D sets and the amazing
            // set.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0075f * (state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.6f), ref state);
        }
        private static void flatscreenFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour * (0.5f + state.atr_playful));
        }
        private static float flatscreenWeight(AgentState state) {
            return state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.6f;
        }
        private static string amazingTvName(AgentState state) {
            return "watching something amazing!";
        }
        private static float amazingTvScore(AgentState state) {
            return 1000.0f * (state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.5f + 0.1f);
        }
        private static void amazingTvEffect(AgentState state) {
            // At 0.01 this is the highest TV factor; a mix of 0.5 passes 0.005.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.6f), ref state);
        }
        private static void amazingTvFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour * (0.5f + state.atr_playful));
        }
        private static float amazingTvWeight(AgentState state) {
            return state.atr_playful * 0.4f + (1.0f - state.atr_active) * 0.6f;
        }
        private static string studySlowlyName(AgentState state) {
            return "studying slowly";
        }
        private static float studySlowlyScore(AgentState state) {
            // Studying favours unplayful (0.7) and unbrave (0.3) agents. All four study groups
            // share this score and their weight, so the score alone cannot tell them apart.
            return 500.0f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);

        }
        private static void studySlowlyEffect(AgentState state) {
            // The study activities differ only in how much Reason is added: 0.1 here, then 0.15,
            // 0.3 and 0.5.
            AgentControl.addStatus(ref state, Status.Reason, 0.1f, false);

        }
        private static void studySlowlyFinish(AgentState state, double gameTime) {
            // All study sessions last two TimeHours, the longest fixed duration here.
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour * 2.0);
        }
        private static float studySlowlyWeight(AgentState state) {
            return (1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f;

        }
        private static string studyHardName(AgentState state) {
            return "studying hard";
        }
        private static float studyHardScore(AgentState state) {
            return 500.0f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);

        }
        private static void studyHardEffect(AgentState state) {
            // Adds 0.15 Reason per call, one and a half times the slow study's amount.
            AgentControl.addStatus(ref state, Status.Reason, 0.15f, false);
        }
        private static void studyHardFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour * 2.0);
        }
        private static float studyHardWeight(AgentState state) {
            return (1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f;

        }
        private static string studyHappilyName(AgentState state) {
            return "studying happily";
        }
        private static float studyHappilyScore(AgentState state) {
            return 500.0f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);

        }
        private static void studyHappilyEffect(AgentState state) {
            // Adds 0.3 Reason per call, three times the slow study's amount.
            AgentControl.addStatus(ref state, Status.Reason, 0.3f, false);
        }
        private static void studyHappilyFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour * 2.0);
        }
        private static float studyHappilyWeight(AgentState state) {
            return (1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f;

        }
        private static string studyDiligentlyName(AgentState state) {
            return "studying diligently";
        }
        private static float studyDiligentlyScore(AgentState state) {
            return 500.0f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);

        }
        private static void studyDiligentlyEffect(AgentState state) {
            // Adds 0.5 Reason per call, the largest Reason gain among the study activities.
            AgentControl.addStatus(ref state, Status.Reason, 0.5f, false);
        }
        private static void studyDiligentlyFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour * 2.0);
        }
        private static float studyDiligentlyWeight(AgentState state) {
            return (1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f;

        }
        private static string calculatorName(AgentState state) {
            return "playing with a calculator";
        }
        private static float calculatorScore(AgentState state) {
            // The score weighs low atr_active and low atr_charm. Active 0 and charm 0 give 500.
            return 500.0f * ((1.0f - state.atr_active) * 0.6f + (1.0f - state.atr_charm) * 0.4f);

        }
        private static void calculatorEffect(AgentState state) {
            // The effect and calculatorWeight mix low atr_active with low atr_brave rather than
            // low atr_charm. The 0.0005 factor is the smallest positive room factor here.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0005f * ((1.0f - state.atr_active) * 0.6f + (1.0f - state.atr_brave) * 0.4f), ref state);
        }
        private static void calculatorFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour);
        }
        private static float calculatorWeight(AgentState state) {
            return (1.0f - state.atr_active) * 0.6f + (1.0f - state.atr_brave) * 0.4f;

        }
        private static string internetName(AgentState state) {
            return "surfing the internet";
        }
        private static string typingName(AgentState state) {
            return "doing some typing practice";
        }
        private static string rebootName(AgentState state) {
            return "rebooting the PC";
        }
        /// <summary>
        /// Internet and typing score at 200, a fifth of the TV level. Internet uses the same
        /// attributes as calculatorScore.
        /// </summary>
        private static float internetScore(AgentState state) {
            return 200.0f * ((1.0f - state.atr_active) * 0.6f + (1.0f - state.atr_charm) * 0.4f);

        }
        private static float typingScore(AgentState state) {
            // Typing favours unplayful, unbrave agents: playful 0 and brave 0 give 200.
            return 200.0f * ((1.0f - state.atr_playful) * 0.6f + (1.0f - state.atr_brave) * 0.4f);

        }
        private static float rebootScore(AgentState state) {
            // Rebooting favours playful and brave agents, the opposite of typing, with a 100
            // factor.
            return 100.0f * (state.atr_playful * 0.4f + state.atr_brave * 0.6f);

        }
        private static void internetEffect(AgentState state) {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0015f * ((1.0f - state.atr_active) * 0.6f + (1.0f - state.atr_charm) * 0.4f), ref state);
        }
        private static void typingEffect(AgentState state) {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0015f * ((1.0f - state.atr_playful) * 0.6f + (1.0f - state.atr_brave) * 0.4f), ref state);
        }
        private static void rebootEffect(AgentState state) {
            // The reboot passes a fixed negative amount regardless of attributes.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(-0.0015f, ref state);
        }
        private static void internetFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour);
        }
        private static void typingFinish(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour);
        }
        private static void rebootFinish(AgentState state, double gameTime) {
            // A reboot lasts a third of a TimeHour, the shortest stay in this file.
            AgentControl.finishInRoom(ref state,
                Setting.TimeHour / 3.0);
        }
        /// <summary>
        /// Internet, typing and reboot share this weight, which matches calculatorWeight.
        /// </summary>
        private static float pcWeight(AgentState state) {
            return (1.0f - state.atr_active) * 0.6f + (1.0f - state.atr_brave) * 0.4f;

        }

        private static string blogName(AgentState state) {
            return "updating their blog";
        }
        private static string imagesName(AgentState state) {
            return "surfing the internet for images";
        }
        private static string emailName(AgentState state) {
            return "writing email";
        }
        private static string virusScanName(AgentState state) {
            return "running a virus scan";
        }
        /// <summary>
        /// These computer scores use a 150 factor. The blog rewards active, charming agents: active
        /// 1 and charm 1 give 150.
        /// </summary>
        private static float blogScore(AgentState state) {
            return 150.0f * (state.atr_active * 0.6f + state.atr_charm * 0.4f);
        }
        private static float imagesScore(AgentState state) {
            // Images favour playful, inactive agents: playful 1 and active 0 give 150.
            return 150.0f * (state.atr_playful * 0.6f + (1.0f - state.atr_active) * 0.4f);
        }
        private static float emailScore(AgentState state) {
            // Email favours unbrave, charming agents: brave 0 and charm 1 give 150.
            return 150.0f * ((1.0f - state.atr_brave) * 0.6f + state.atr_charm * 0.4f);
        }
        private static float virusScanScore(AgentState state) {
            // The virus scan uses rebootScore's mix with a 50 factor, half of the reboot's.
            return 50.0f * (state.atr_playful * 0.4f + state.atr_brave * 0.6f);
        }
        private static void blogEffect(AgentState state) {
            // Each of these computer effects passes its score's mix scaled by 0.0025, so a mix of
            // 1 passes 0.0025.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * (state.atr_active * 0.6f + state.atr_charm * 0.4f), ref state);
        }
        private static void imagesEffect(AgentState state) {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * (state.atr_playful * 0.6f + (1.0f - state.atr_active) * 0.4f), ref state);
        }
        private static void emailEffect(AgentState state) {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((1.0f - state.atr_brave) * 0.6f + state.atr_charm * 0.4f), ref state);
        }
    }
}
