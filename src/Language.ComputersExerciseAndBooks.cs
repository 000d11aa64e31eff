/*
 * Supplies the callbacks for computer, exercise, book and mirror activities. Each activity has
 * four parts. A Name method returns a fixed English phrase. A Score method rates the agent from
 * its atr_ attributes. An Effect method applies one change per call, either through
 * calkKaguManzoku on the room picked by state.roomNum or through AgentControl.addStatus or
 * addCharm. A Finish method ends the activity after a span given as a multiple of
 * Setting.TimeHour, or hands over to FurnitureData.doExercise. Weight methods are named per
 * furniture item and blend the same attributes into one float. None of these methods keep fields;
 * they touch only MyGameData.mansion.rooms, AgentDatas.MonsterData and the AgentState passed in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;


namespace Maison
{
    public static partial class Language
    {
        /// <summary>
        /// Passes a fixed -0.0015 to calkKaguManzoku whatever the agent's attributes. Every other
        /// room effect here passes an attribute-weighted amount, which is never negative while
        /// attributes stay in 0..1.
        /// </summary>
        private static void virusScanEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(-0.0015f, ref state);
            return;
        }

        private static void blogFinish(AgentState state, double gameTime)
        {
            // Ends after Setting.TimeHour / 2.0, computed in double. For example, a TimeHour of 60
            // gives 30.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void imagesFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        private static void emailFinish(AgentState state, double gameTime)
        {
            // Ends after a third of Setting.TimeHour. This is the same span as the other two email
            // finishes, and the shortest in the file.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
            return;
        }

        private static void virusScanFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        private static float laptopWeight(AgentState state)
        {
            // Charm carries 60% and the inverse of atr_brave carries 40%. For example, charm 0.5
            // and brave 0.25 give 0.3 + 0.3 = 0.6. The weights sum to 1, so attributes in 0..1
            // keep the result in 0..1.
            return state.atr_charm * 0.6f + (1 - state.atr_brave) * 0.4f;
        }

        private static string gameDevName(AgentState state)
        {
            // Name methods ignore the agent and return a constant phrase. Different activities can
            // share a phrase, as pcEmailName and supercomputerEmailName do.
            return "developing a game";
        }

        private static string forumName(AgentState state)
        {
            return "posting on a forum";
        }

        private static string pcEmailName(AgentState state)
        {
            return "writing an email";
        }

        private static string pcGameName(AgentState state)
        {
            return "playing a PC game";
        }

        private static string photoEditName(AgentState state)
        {
            return "editing some photos";
        }

        private static float gameDevScore(AgentState state)
        {
            // The result is 100 times a mix whose weights sum to 1, so it falls in 0..100 for
            // attributes in 0..1. For example, active 0.5 and playful 0.8 give 100 * (0.2 + 0.48)
            // = 68.
            return 100f * ((1 - state.atr_active) * 0.4f + state.atr_playful * 0.6f);
        }

        private static float forumScore(AgentState state)
        {
            return 100f * ((1 - state.atr_active) * 0.6f + state.atr_desire * 0.4f);
        }

        private static float pcEmailScore(AgentState state)
        {
            // The scale is 150 instead of 100, so a given mix scores half again as much as the
            // other computer activities. The formula matches supercomputerEmailScore term for
            // term.
            return 150f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f);
        }

        private static float pcGameScore(AgentState state)
        {
            // The terms are those of gameDevScore in the other order, so the two scores are always
            // equal for the same agent.
            return 100f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }

        private static float photoEditScore(AgentState state)
        {
            // The 0.65/0.35 split favours agents with low charm. For example, charm 0.2 and desire
            // 0.6 give 100 * (0.52 + 0.21) = 73.
            return 100f * ((1 - state.atr_charm) * 0.65f + state.atr_desire * 0.35f);
        }

        private static void gameDevEffect(AgentState state)
        {
            // Passes the same mix as gameDevScore, scaled by 0.005 instead of 100. A mix of 0.68
            // therefore sends 0.0034. The two formulas are written separately, so a change to one
            // does not carry over to the other.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_active) * 0.4f + state.atr_playful * 0.6f), ref state);
            return;
        }

        private static void forumEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_active) * 0.6f + state.atr_desire * 0.4f), ref state);
            return;
        }

        private static void pcEmailEffect(AgentState state)
        {
            // The scale is 0.0025, half that of the other computer effects, even though this
            // activity's score scale is the larger one.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f), ref state);
            return;
        }

        private static void pcGameEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f), ref state);
            return;
        }

        private static void photoEditEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_charm) * 0.65f + state.atr_desire * 0.35f), ref state);
            return;
        }

        private static void gameDevFinish(AgentState state, double gameTime)
        {
            // Runs 1.5 × TimeHour. Only simulateUniverseFinish among the computer activities
            // shares this span.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 1.5);
            return;
        }

        private static void forumFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void pcEmailFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
            return;
        }

        private static void pcGameFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        private static void photoEditFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        private static float gamingPcWeight(AgentState state)
        {
            // Inactivity carries 40%, and playfulness and desire carry 30% each. For example,
            // active 0.2, playful 0.5 and desire 0.5 give 0.32 + 0.15 + 0.15 = 0.62.
            return (1 - state.atr_active) * 0.4f + state.atr_playful * 0.3f + state.atr_desire * 0.3f;
        }

        private static string simulateUniverseName(AgentState state)
        {
            return "simulating the universe";
        }

        private static string digitalLifeName(AgentState state)
        {
            return "creating digital life";
        }

        private static string hackGovernmentName(AgentState state)
        {
            return "hacking the government";
        }

        private static string supercomputerEmailName(AgentState state)
        {
            // Returns the same phrase as pcEmailName.
            return "writing an email";
        }

        private static float simulateUniverseScore(AgentState state)
        {
            // All three terms are inverted, so the score rises as active, desire and playful fall.
            // All three at 0 give the maximum of 100.
            return 100f * ((1 - state.atr_active) * 0.4f + (1 - state.atr_desire) * 0.2f + (1 - state.atr_playful) * 0.4f);
        }

        private static float digitalLifeScore(AgentState state)
        {
            // This is the only computer score that reads atr_clean. For example, active 0.5, clean
            // 0.6 and brave 0.4 give 150 * (0.2 + 0.18 + 0.18) = 84.
            return 150f * ((1 - state.atr_active) * 0.4f + state.atr_clean * 0.3f + (1 - state.atr_brave) * 0.3f);
        }

        private static float hackGovernmentScore(AgentState state)
        {
            // Mixes inactivity, desire and seriousness (1 − playful) at 0.4/0.3/0.3 on a 150
            // scale.
            return 150f * ((1 - state.atr_active) * 0.4f + state.atr_desire * 0.3f + (1 - state.atr_playful) * 0.3f);
        }

        private static float supercomputerEmailScore(AgentState state)
        {
            // Identical to pcEmailScore, so both email activities score the same agent equally.
            return 150f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f);
        }

        private static void simulateUniverseEffect(AgentState state)
        {
            // Supercomputer effects scale their mix by 0.01, twice the 0.005 used by the other
            // computer activities, with the email effect as the exception.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + (1 - state.atr_desire) * 0.2f + (1 - state.atr_playful) * 0.4f), ref state);
            return;
        }

        private static void digitalLifeEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + state.atr_clean * 0.3f + (1 - state.atr_brave) * 0.3f), ref state);
            return;
        }

        private static void hackGovernmentEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + state.atr_desire * 0.3f + (1 - state.atr_playful) * 0.3f), ref state);
            return;
        }

        private static void supercomputerEmailEffect(AgentState state)
        {
            // Keeps the 0.0025 scale of pcEmailEffect, so the two emails have the same effect.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f), ref state);
            return;
        }

        private static void simulateUniverseFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 1.5);
            return;
        }

        private static void digitalLifeFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        private static void hackGovernmentFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        private static void supercomputerEmailFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
            return;
        }

        private static float supercomputerWeight(AgentState state)
        {
            // Differs from the simulateUniverseScore mix only in its 0.2 term, which inverts
            // atr_brave instead of atr_desire.
            return (1 - state.atr_active) * 0.4f + (1 - state.atr_brave) * 0.2f + (1 - state.atr_playful) * 0.4f;
        }

        private static string jumpRopeName(AgentState state)
        {
            return "jumping rope";
        }

        private static float jumpRopeScore(AgentState state)
        {
            // Scores only while hitpoint is strictly above a threshold running from half of
            // hitpoint_max (brave 1) up to all of it (brave 0). For example, with max 100 and
            // brave 0.2 the threshold is 50 + 40 = 90. Hitpoint 95 then passes, and playful 0.4
            // with active 0.6 gives 500 * 0.5 = 250. Hitpoint 90 gives 0. The exercise scores
            // below share this gate.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * (state.atr_playful * 0.5f + state.atr_active * 0.5f) : 0f;
        }

        private static void jumpRopeEffect(AgentState state)
        {
            // Adds 0.075 to Status.Fatigue each call. Every addStatus call in the file passes
            // false as its last argument.
            AgentControl.addStatus(ref state, Status.Fatigue, 0.075f, false);
            return;
        }

        private static void jumpRopeFinish(AgentState state, double gameTime)
        {
            // Exercise activities end through doExercise with 0.0005 instead of finishInRoom.
            // gameTime is a value parameter, so any change doExercise makes through the ref stays
            // local to this method.
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float jumpRopeWeight(AgentState state)
        {
            // Same mix as jumpRopeScore, but without the hitpoint gate, so the weight can be
            // nonzero while the score is 0.
            return state.atr_playful * 0.5f + state.atr_active * 0.5f;
        }

        private static string liftWeightsName(AgentState state)
        {
            return "lifting weights";
        }

        private static float liftWeightsScore(AgentState state)
        {
            // Same gate and mix as punchScore, so the two always tie.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * (state.atr_brave * 0.6f + state.atr_active * 0.4f) : 0f;
        }

        private static void liftWeightsEffect(AgentState state)
        {
            // Adds 0.125 Muscle per call. punchEffect adds 0.6, which is 4.8 times as much for the
            // same score.
            AgentControl.addStatus(ref state, Status.Muscle, 0.125f, false);
            return;
        }

        private static void liftWeightsFinish(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float dumbbellsWeight(AgentState state)
        {
            // Equal to punchingBagWeight and to the mix inside liftWeightsScore.
            return state.atr_brave * 0.6f + state.atr_active * 0.4f;
        }

        private static string yogaName(AgentState state)
        {
            return "getting into shape";
        }

        private static float yogaScore(AgentState state)
        {
            // The mix rewards low bravery, but the gate is strictest at low bravery. For example,
            // with brave 0.1 and max 100 the agent needs more than 95 hitpoints. With playful 0.5
            // it then scores 500 * (0.54 + 0.2) = 370.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * ((1 - state.atr_brave) * 0.6f + (1 - state.atr_playful) * 0.4f) : 0f;
        }

        private static void yogaEffect(AgentState state)
        {
            // Adds 0.25 Defense. benchPressEffect adds 0.6.
            AgentControl.addStatus(ref state, Status.Defense, 0.25f, false);
            return;
        }

        private static void yogaFinish(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float yogaMatWeight(AgentState state)
        {
            return (1 - state.atr_brave) * 0.6f + (1 - state.atr_playful) * 0.4f;
        }

        private static string punchName(AgentState state)
        {
            return "practicing punches";
        }

        private static float punchScore(AgentState state)
        {
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * (state.atr_brave * 0.6f + state.atr_active * 0.4f) : 0f;
        }

        private static void punchEffect(AgentState state)
        {
            AgentControl.addStatus(ref state, Status.Muscle, 0.6f, false);
            return;
        }

        private static void punchFinish(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float punchingBagWeight(AgentState state)
        {
            return state.atr_brave * 0.6f + state.atr_active * 0.4f;
        }

        private static string benchPressName(AgentState state)
        {
            return "doing bench presses";
        }

        private static float benchPressScore(AgentState state)
        {
            // All terms are inverted, so the least brave, playful and active agents score highest
            // once past the gate. For example, brave 0.2, playful 0.5 and active 0.5 give 500 *
            // (0.24 + 0.2 + 0.15) = 295.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * ((1 - state.atr_brave) * 0.3f + (1 - state.atr_playful) * 0.4f + (1 - state.atr_active) * 0.3f) : 0f;
        }

        private static void benchPressEffect(AgentState state)
        {
            AgentControl.addStatus(ref state, Status.Defense, 0.6f, false);
            return;
        }

        private static void benchPressFinish(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float benchPressWeight(AgentState state)
        {
            return (1 - state.atr_brave) * 0.3f + (1 - state.atr_playful) * 0.4f + (1 - state.atr_active) * 0.3f;
        }

        private static string treadmillRunName(AgentState state)
        {
            return "running on the treadmill";
        }

        private static float treadmillRunScore(AgentState state)
        {
            // Rewards activity but penalises playfulness and desire. For example, playful 0.5,
            // desire 0.25 and active 0.8 give 500 * (0.15 + 0.3 + 0.24) = 345.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * ((1 - state.atr_playful) * 0.3f + (1 - state.atr_desire) * 0.4f + state.atr_active * 0.3f) : 0f;
        }

        private static void treadmillRunEffect(AgentState state)
        {
            // Adds 1.0 Fatigue per call, the largest addStatus amount in the file and over
            // thirteen times jumpRopeEffect's.
            AgentControl.addStatus(ref state, Status.Fatigue, 1f, false);
            return;
        }

        private static void treadmillRunFinish(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float treadmillWeight(AgentState state)
        {
            return (1 - state.atr_playful) * 0.3f + (1 - state.atr_desire) * 0.4f + state.atr_active * 0.3f;
        }

        private static string smallShelfFanficName(AgentState state)
        {
            return "reading erotic fanfiction";
        }

        private static string smallShelfComicName(AgentState state)
        {
            return "reading a comic book";
        }

        private static float smallShelfFanficScore(AgentState state)
        {
            // Child agents always get 0 here. Adults score 600 × desire, the highest of the three
            // fanfic scales (600, 400, 200). Desire 0.5 gives 300.
            if (state.isChild)
            {
                return 0f;
            }
            else
            {
                return 600f * state.atr_desire;
            }
        }

        private static float smallShelfComicScore(AgentState state)
        {
            // Uses the 0.6/0.4 mix of pcGameScore on a 400 scale.
            return 400f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }

        private static void smallShelfFanficEffect(AgentState state)
        {
            // Reading effects grow with the shelf: 0.001 here, 0.002 on the bookshelf and 0.01 on
            // the forbidden shelf. The fanfic scores shrink over the same steps.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * state.atr_desire, ref state);
            return;
        }

        private static void smallShelfComicEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f), ref state);
            return;
        }

        private static void smallShelfFanficFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void smallShelfComicFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static float smallShelfWeight(AgentState state)
        {
            // The constant 0.3 floor keeps the result in 0.3..1.0 for attributes in 0..1. For
            // example, desire 0.5 and active 0.2 give 0.3 + 0.1 + 0.4 = 0.8. bookshelfWeight and
            // forbiddenShelfWeight use the same formula.
            return 0.3f + 0.2f * state.atr_desire + 0.5f * (1 - state.atr_active);
        }

        private static string bookshelfFanficName(AgentState state)
        {
            return "reading erotic fanfiction";
        }

        private static string bookshelfComicName(AgentState state)
        {
            return "reading a comic book";
        }

        private static string bookshelfSpellsName(AgentState state)
        {
            return "reading up on magical spells";
        }

        private static float bookshelfFanficScore(AgentState state)
        {
            if (state.isChild)
            {
                return 0f;
            }
            else
            {
                return 400f * state.atr_desire;
            }
        }

        private static float bookshelfComicScore(AgentState state)
        {
            return 300f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }

        private static float bookshelfSpellsScore(AgentState state)
        {
            // Monster data with AttackMagic switches the scale from 50 to 300, and the int factor
            // is promoted to float. For example, playful 0.5 and active 0.5 give a mix of 0.4 +
            // 0.1 = 0.5, so the score is 150 or 25. There is no isChild check.
            return (AgentDatas.MonsterData[state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f);
        }

        private static void bookshelfFanficEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * state.atr_desire, ref state);
            return;
        }

        private static void bookshelfComicEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f), ref state);
            return;
        }

        private static void bookshelfSpellsEffect(AgentState state)
        {
            // Reason grows by shelf tier: 0.125 here, 0.25 on the fine bookshelf, 0.32 for wards
            // and 0.85 on the forbidden shelf.
            AgentControl.addStatus(ref state, Status.Reason, 0.125f, false);
            return;
        }

        private static void bookshelfFanficFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void bookshelfComicFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void bookshelfSpellsFinish(AgentState state, double gameTime)
        {
            // Every spell-reading finish in the file runs 2 × TimeHour, longer than any other
            // activity here.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
            return;
        }

        private static float bookshelfWeight(AgentState state)
        {
            return 0.3f + 0.2f * state.atr_desire + 0.5f * (1 - state.atr_active);
        }

        private static string novelName(AgentState state)
        {
            return "reading a well written novel";
        }

        private static string magazineName(AgentState state)
        {
            return "reading a stylish magazine";
        }

        private static string fineBookshelfSpellsName(AgentState state)
        {
            return "reading up on magical spells";
        }

        private static float novelScore(AgentState state)
        {
            return 350f * ((1 - state.atr_active) * 0.5f + (1 - state.atr_brave) * 0.5f);
        }

        private static float magazineScore(AgentState state)
        {
            // Unlike most reading scores, this one rises with atr_active. For example, desire 0.5
            // and active 0.5 give 350 * (0.3 + 0.2) = 175.
            return 350f * (state.atr_desire * 0.6f + state.atr_active * 0.4f);
        }

        private static float fineBookshelfSpellsScore(AgentState state)
        {
            return (AgentDatas.MonsterData[state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f);
        }

        private static void novelEffect(AgentState state)
        {
            // Makes two changes in order: the room call with the score's mix scaled by 0.003, then
            // a fixed 0.0025 charm. magazineEffect and mirrorGazeEffect add the same charm.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.003f * ((1 - state.atr_active) * 0.5f + (1 - state.atr_brave) * 0.5f), ref state);
            AgentControl.addCharm(ref state, 0.0025f);
            return;
        }

        private static void magazineEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.003f * (state.atr_desire * 0.6f + state.atr_active * 0.4f), ref state);
            AgentControl.addCharm(ref state, 0.0025f);
            return;
        }

        private static void fineBookshelfSpellsEffect(AgentState state)
        {
            AgentControl.addStatus(ref state, Status.Reason, 0.25f, false);
            return;
        }

        private static void novelFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void magazineFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void fineBookshelfSpellsFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
            return;
        }

        private static float fineBookshelfWeight(AgentState state)
        {
            // There is no constant floor, and charm carries 60%, so an agent with no charm, full
            // activity and no desire weighs 0.
            return 0.2f * state.atr_desire + 0.2f * (1 - state.atr_active) + 0.6f * state.atr_charm;
        }

        private static string romanceName(AgentState state)
        {
            return "reading a romance novel";
        }

        private static string fairyTaleName(AgentState state)
        {
            return "reading a fairy tale";
        }

        private static string botanyName(AgentState state)
        {
            return "reading about botany";
        }

        private static string wardsName(AgentState state)
        {
            return "reading about magical wards";
        }

        private static float romanceScore(AgentState state)
        {
            // Child agents get 0. Adults score 300 × desire.
            if (state.isChild)
            {
                return 0f;
            }
            else
            {
                return 300f * state.atr_desire;
            }
        }

        private static float fairyTaleScore(AgentState state)
        {
            // Child-gated like romanceScore. Adults mix desire at 40% and timidity at 60% on a 200
            // scale.
            if (state.isChild)
            {
                return 0f;
            }
            else
            {
                return 200f * (state.atr_desire * 0.4f + (1 - state.atr_brave) * 0.6f);
            }
        }

        private static float botanyScore(AgentState state)
        {
            // Also child-gated. Adults score higher the less playful and active they are, at
            // 70/30.
            if (state.isChild)
            {
                return 0f;
            }
            else
            {
                return 200f * ((1 - state.atr_playful) * 0.7f + (1 - state.atr_active) * 0.3f);
            }
        }

        private static float wardsScore(AgentState state)
        {
            // Uses the same AttackMagic scaling and mix as the other spell scores, with no isChild
            // check. libraryShelfWeight returns 0 for children.
            return (AgentDatas.MonsterData[state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f);
        }

        private static void romanceEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * state.atr_desire, ref state);
            return;
        }

        private static void fairyTaleEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_desire * 0.4f + (1 - state.atr_brave) * 0.6f), ref state);
            return;
        }

        private static void botanyEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_playful) * 0.7f + (1 - state.atr_active) * 0.3f), ref state);
            return;
        }

        private static void wardsEffect(AgentState state)
        {
            // Adds 0.32 Reason per call.
            AgentControl.addStatus(ref state, Status.Reason, 0.32f, false);
            return;
        }

        private static void romanceFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void fairyTaleFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void botanyFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void wardsFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
            return;
        }

        private static float libraryShelfWeight(AgentState state)
        {
            // The conditional operator binds loosest, so the whole sum forms the non-child branch.
            // For example, desire 0.5, playful 0.5 and active 0.5 give 0.1 + 0.2 + 0.2 = 0.5. The
            // maximum is 1.0.
            return state.isChild ? 0f : 0.2f * state.atr_desire + (1 - state.atr_playful) * 0.4f + (1 - state.atr_active) * 0.4f;
        }

        private static string forbiddenShelfFanficName(AgentState state)
        {
            return "reading erotic fanfiction";
        }

        private static string historicalFictionName(AgentState state)
        {
            return "reading historical fiction";
        }

        private static string necronomiconName(AgentState state)
        {
            return "reading the Necronomicon";
        }

        private static string devilBiographyName(AgentState state)
        {
            return "reading The Devil's biography";
        }

        private static string forbiddenShelfSpellsName(AgentState state)
        {
            return "reading up on magical spells";
        }

        private static float forbiddenShelfFanficScore(AgentState state)
        {
            // Child agents get 0. Adults score 200 × desire, the smallest of the fanfic scales.
            return state.isChild ? 0f : 200f * state.atr_desire;
        }

        private static float historicalFictionScore(AgentState state)
        {
            // Rewards playfulness at 40% and inactivity at 60%.
            return 200f * (state.atr_playful * 0.4f + (1 - state.atr_active) * 0.6f);
        }

        private static float necronomiconScore(AgentState state)
        {
            // Scores only when the agent's MonsterData Shuzoku equals Mazoku; every other agent
            // gets 0 regardless of attributes. For example, brave 0.25 gives 200 × 0.75 = 150.
            return AgentDatas.MonsterData[state.id].Shuzoku == LimaData.tAgentShuzoku.Mazoku ? 200f * ((1 - state.atr_brave) * 1f) : 0f;
        }

        private static float devilBiographyScore(AgentState state)
        {
            // Mostly rewards low charm. For example, brave 0.5 and charm 0.1 give 200 * (0.1 +
            // 0.72) = 164.
            return 200f * (state.atr_brave * 0.2f + (1 - state.atr_charm) * 0.8f);
        }

        private static float forbiddenShelfSpellsScore(AgentState state)
        {
            return (AgentDatas.MonsterData[state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f);
        }

        private static void forbiddenShelfFanficEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * state.atr_desire, ref state);
            return;
        }

        private static void historicalFictionEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_playful * 0.4f + (1 - state.atr_active) * 0.6f), ref state);
            return;
        }

        private static void necronomiconEffect(AgentState state)
        {
            // This effect does no Shuzoku check of its own; only necronomiconScore applies it.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_brave) * 1f), ref state);
            return;
        }

        private static void devilBiographyEffect(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_brave * 0.2f + (1 - state.atr_charm) * 0.8f), ref state);
            return;
        }

        private static void forbiddenShelfSpellsEffect(AgentState state)
        {
            // At 0.85, this is the largest Reason gain of any shelf.
            AgentControl.addStatus(ref state, Status.Reason, 0.85f, false);
            return;
        }

        private static void forbiddenShelfFanficFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void historicalFictionFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void necronomiconFinish(AgentState state, double gameTime)
        {
            // The Necronomicon reading runs half an hour, unlike the two-hour spell reading on the
            // same shelf.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void devilBiographyFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void forbiddenShelfSpellsFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
            return;
        }

        private static float forbiddenShelfWeight(AgentState state)
        {
            // Uses the same formula as smallShelfWeight and bookshelfWeight.
            return 0.3f + 0.2f * state.atr_desire + 0.5f * (1 - state.atr_active);
        }

        private static string mirrorGazeName(AgentState state)
        {
            return "gazing into the mirror";
        }

        private static float mirrorGazeScore(AgentState state)
        {
            // For example, playful 0.6, clean 0.5 and desire 0.5 give 500 * (0.3 + 0.15 + 0.1) =
            // 275.
            return 500f * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f);
        }

        private static void mirrorGazeEffect(AgentState state)
        {
            // Only adds charm, with no room call, unlike the novel and magazine effects.
            AgentControl.addCharm(ref state, 0.0025f);
            return;
        }

        private static void mirrorGazeFinish(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static float mirrorWeight(AgentState state)
        {
            // Same mix as mirrorGazeScore without the factor of 500, so it stays in 0..1 for
            // attributes in 0..1.
            return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f;
        }
    }
}
