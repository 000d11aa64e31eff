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
        private static void dew(AgentState state)
        {
            // The rate here is negative, so each call lowers furniture satisfaction in the
            // resident's room. state.roomNum must index an existing room.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(-0.0015f, ref state);
            return;
        }

        private static void dex(AgentState state, double gameTime)
        {
            // Ends the in-room activity after half of Setting.TimeHour.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void dey(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        private static void dez(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
            return;
        }

        private static void dfa(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        /// <summary>
        /// This weight is not scaled by 100 or 150 like the desire scores beside it. If the
        /// attributes stay in 0..1, the weights 0.6 and 0.4 keep it in 0..1.
        /// </summary>
        private static float dfb(AgentState state)
        {
            return state.atr_charm * 0.6f + (1 - state.atr_brave) * 0.4f;
        }

        private static string dfc(AgentState state)
        {
            return "developing a game";
        }

        private static string dfd(AgentState state)
        {
            return "posting on a forum";
        }

        private static string dfe(AgentState state)
        {
            return "writing an email";
        }

        private static string dff(AgentState state)
        {
            return "playing a PC game";
        }

        private static string dfg(AgentState state)
        {
            return "editing some photos";
        }

        private static float dfh(AgentState state)
        {
            // The weights inside the bracket sum to 1, so with attributes in 0..1 the desire is at
            // most 100. Example: atr_active 0.5 and atr_playful 1 give 100 * (0.2 + 0.6) = 80.
            return 100f * ((1 - state.atr_active) * 0.4f + state.atr_playful * 0.6f);
        }

        private static float dfi(AgentState state)
        {
            return 100f * ((1 - state.atr_active) * 0.6f + state.atr_desire * 0.4f);
        }

        private static float dfj(AgentState state)
        {
            // Scaled by 150 rather than 100, so this pastime outweighs its neighbours for shy,
            // charming residents.
            return 150f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f);
        }

        private static float dfk(AgentState state)
        {
            return 100f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }

        private static float dfl(AgentState state)
        {
            // Low charm raises this desire: atr_charm 0 and atr_desire 0 still give 65.
            return 100f * ((1 - state.atr_charm) * 0.65f + state.atr_desire * 0.35f);
        }

        private static void dfm(AgentState state)
        {
            // The per-call satisfaction gain reuses the desire formula from above at rate 0.005.
            // Change both together, or the resident's wish and its payoff drift apart.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_active) * 0.4f + state.atr_playful * 0.6f), ref state);
            return;
        }

        private static void dfn(AgentState state)
        {
            // Rate 0.005 times the same bracket as its desire function.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_active) * 0.6f + state.atr_desire * 0.4f), ref state);
            return;
        }

        private static void dfo(AgentState state)
        {
            // Half the rate of its siblings (0.0025), although its desire is scaled by 150.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f), ref state);
            return;
        }

        private static void dfp(AgentState state)
        {
            // Same formula as the game-playing gain with the terms swapped; it pays the same
            // amount.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f), ref state);
            return;
        }

        private static void dfq(AgentState state)
        {
            // Gain mirrors the photo-editing desire bracket at rate 0.005.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_charm) * 0.65f + state.atr_desire * 0.35f), ref state);
            return;
        }

        private static void dfr(AgentState state, double gameTime)
        {
            // This computer activity lasts one and a half Setting.TimeHour, the longest of this
            // group.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 1.5);
            return;
        }

        private static void dfs(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void dft(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
            return;
        }

        private static void dfu(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        private static void dfv(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        private static float dfw(AgentState state)
        {
            // Unscaled weight. The weights 0.4, 0.3 and 0.3 sum to 1.
            return (1 - state.atr_active) * 0.4f + state.atr_playful * 0.3f + state.atr_desire * 0.3f;
        }

        private static string dfx(AgentState state)
        {
            return "simulating the universe";
        }

        private static string dfy(AgentState state)
        {
            return "creating digital life";
        }

        private static string dfz(AgentState state)
        {
            return "hacking the government";
        }

        private static string dga(AgentState state)
        {
            return "writing an email";
        }

        private static float dgb(AgentState state)
        {
            // Every term is inverted, so a calm, serious, undemanding resident scores the full
            // 100.
            return 100f * ((1 - state.atr_active) * 0.4f + (1 - state.atr_desire) * 0.2f + (1 - state.atr_playful) * 0.4f);
        }

        private static float dgc(AgentState state)
        {
            // Scaled by 150. Only atr_clean is used directly here.
            return 150f * ((1 - state.atr_active) * 0.4f + state.atr_clean * 0.3f + (1 - state.atr_brave) * 0.3f);
        }

        private static float dgd(AgentState state)
        {
            return 150f * ((1 - state.atr_active) * 0.4f + state.atr_desire * 0.3f + (1 - state.atr_playful) * 0.3f);
        }

        private static float dge(AgentState state)
        {
            // Identical to the earlier 150-scaled shy and charming desire. The two are separate
            // copies.
            return 150f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f);
        }

        private static void dgf(AgentState state)
        {
            // Satisfaction for this group uses rate 0.01, twice that of the ordinary computer set,
            // with the same bracket as its desire.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + (1 - state.atr_desire) * 0.2f + (1 - state.atr_playful) * 0.4f), ref state);
            return;
        }

        private static void dgg(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + state.atr_clean * 0.3f + (1 - state.atr_brave) * 0.3f), ref state);
            return;
        }

        private static void dgh(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + state.atr_desire * 0.3f + (1 - state.atr_playful) * 0.3f), ref state);
            return;
        }

        private static void dgi(AgentState state)
        {
            // Rate 0.0025, matching the other shy and charming gain.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f), ref state);
            return;
        }

        private static void dgj(AgentState state, double gameTime)
        {
            // Lasts 1.5 * Setting.TimeHour.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 1.5);
            return;
        }

        private static void dgk(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        private static void dgl(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            return;
        }

        private static void dgm(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
            return;
        }

        private static float dgn(AgentState state)
        {
            // Unscaled weight. The inverted terms make it largest for inactive, timid, serious
            // residents.
            return (1 - state.atr_active) * 0.4f + (1 - state.atr_brave) * 0.2f + (1 - state.atr_playful) * 0.4f;
        }

        private static string dgo(AgentState state)
        {
            return "jumping rope";
        }

        private static float dgp(AgentState state)
        {
            // Exercise only appeals when hitpoint is strictly above a threshold between half and
            // all of hitpoint_max; less brave residents need more health. With hitpoint_max 100
            // and atr_brave 0.2 the bar is 50 + 50 * 0.8 = 90, and at atr_brave 1 it drops to 50.
            // At atr_brave 0 the bar equals hitpoint_max, so the resident needs hitpoint above its
            // maximum.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * (state.atr_playful * 0.5f + state.atr_active * 0.5f) : 0f;
        }

        private static void dgq(AgentState state)
        {
            // The stat changes from these exercise entries go through AgentControl.addStatus with
            // false as the last argument. Sizes range from 0.075 here to 1 on the treadmill.
            AgentControl.addStatus(ref state, Status.Fatigue, 0.075f, false);
            return;
        }

        private static void dgr(AgentState state, double gameTime)
        {
            // Every exercise uses the same 0.0005 amount. gameTime is passed by ref, so doExercise
            // may change the caller's copy.
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float dgs(AgentState state)
        {
            return state.atr_playful * 0.5f + state.atr_active * 0.5f;
        }

        private static string dgt(AgentState state)
        {
            return "lifting weights";
        }

        private static float dgu(AgentState state)
        {
            // Same health gate as jumping rope, so lifting weights shuts off at low health.
            // Example at full gate pass: atr_brave 0.5 and atr_active 0.5 give 500 * 0.5 = 250.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * (state.atr_brave * 0.6f + state.atr_active * 0.4f) : 0f;
        }

        private static void dgv(AgentState state)
        {
            AgentControl.addStatus(ref state, Status.Muscle, 0.125f, false);
            return;
        }

        private static void dgw(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float dgx(AgentState state)
        {
            return state.atr_brave * 0.6f + state.atr_active * 0.4f;
        }

        private static string dgy(AgentState state)
        {
            return "getting into shape";
        }

        private static float dgz(AgentState state)
        {
            // Shares the health gate. The weights favour timid, serious residents, and the gate is
            // strictest for exactly those low-brave residents.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * ((1 - state.atr_brave) * 0.6f + (1 - state.atr_playful) * 0.4f) : 0f;
        }

        private static void dha(AgentState state)
        {
            AgentControl.addStatus(ref state, Status.Defense, 0.25f, false);
            return;
        }

        private static void dhb(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float dhc(AgentState state)
        {
            return (1 - state.atr_brave) * 0.6f + (1 - state.atr_playful) * 0.4f;
        }

        private static string dhd(AgentState state)
        {
            return "practicing punches";
        }

        private static float dhe(AgentState state)
        {
            // Same gate and formula as lifting weights. Keep them in step if either changes, or
            // one exercise will crowd out the other.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * (state.atr_brave * 0.6f + state.atr_active * 0.4f) : 0f;
        }

        private static void dhf(AgentState state)
        {
            // Bench presses add Muscle 0.6, nearly five times the 0.125 from lifting weights.
            AgentControl.addStatus(ref state, Status.Muscle, 0.6f, false);
            return;
        }

        private static void dhg(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float dhh(AgentState state)
        {
            return state.atr_brave * 0.6f + state.atr_active * 0.4f;
        }

        private static string dhi(AgentState state)
        {
            return "doing bench presses";
        }

        private static float dhj(AgentState state)
        {
            // Health gate as above. All three terms are inverted attributes, so atr_brave,
            // atr_playful and atr_active of 0 give the full 500.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * ((1 - state.atr_brave) * 0.3f + (1 - state.atr_playful) * 0.4f + (1 - state.atr_active) * 0.3f) : 0f;
        }

        private static void dhk(AgentState state)
        {
            // Defense 0.6 here, against 0.25 for punch practice.
            AgentControl.addStatus(ref state, Status.Defense, 0.6f, false);
            return;
        }

        private static void dhl(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float dhm(AgentState state)
        {
            return (1 - state.atr_brave) * 0.3f + (1 - state.atr_playful) * 0.4f + (1 - state.atr_active) * 0.3f;
        }

        private static string dhn(AgentState state)
        {
            return "running on the treadmill";
        }

        private static float dho(AgentState state)
        {
            // Health gate as above. Mixes an inverted atr_desire with a direct atr_active term.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 500f * ((1 - state.atr_playful) * 0.3f + (1 - state.atr_desire) * 0.4f + state.atr_active * 0.3f) : 0f;
        }

        private static void dhp(AgentState state)
        {
            // The treadmill adds Fatigue 1, the largest exercise stat change in this file.
            AgentControl.addStatus(ref state, Status.Fatigue, 1f, false);
            return;
        }

        private static void dhq(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
            return;
        }

        private static float dhr(AgentState state)
        {
            return (1 - state.atr_playful) * 0.3f + (1 - state.atr_desire) * 0.4f + state.atr_active * 0.3f;
        }

        private static string dhs(AgentState state)
        {
            return "reading erotic fanfiction";
        }

        private static string dht(AgentState state)
        {
            return "reading a comic book";
        }

        private static float dhu(AgentState state)
        {
            // Children never want this title: the score is 0 whatever their attributes.
            if (state.isChild)
            {
                return 0f;
            }
            else
            {
                // For adults the score is linear in atr_desire alone, so 0.5 gives 300.
                return 600f * state.atr_desire;
            }
        }

        private static float dhv(AgentState state)
        {
            // Scaled by 400, so for playful, inactive residents the comic book usually beats the
            // adult title.
            return 400f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }

        private static void dhw(AgentState state)
        {
            // Reading gains are small (0.001) next to the computer ones.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * state.atr_desire, ref state);
            return;
        }

        private static void dhx(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f), ref state);
            return;
        }

        private static void dhy(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void dhz(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static float dia(AgentState state)
        {
            // Has a floor of 0.3, so even an active resident with atr_desire 0 gets 0.3. The most
            // it reaches is 1.0.
            return 0.3f + 0.2f * state.atr_desire + 0.5f * (1 - state.atr_active);
        }

        private static string dib(AgentState state)
        {
            return "reading erotic fanfiction";
        }

        private static string dic(AgentState state)
        {
            return "reading a comic book";
        }

        private static string did(AgentState state)
        {
            return "reading up on magical spells";
        }

        private static float die(AgentState state)
        {
            // Child gate again. The adult scale here is 400, not 600.
            if (state.isChild)
            {
                return 0f;
            }
            else
            {
                return 400f * state.atr_desire;
            }
        }

        private static float dif(AgentState state)
        {
            return 300f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }

        private static float dig(AgentState state)
        {
            // Residents whose MonsterData entry has AttackMagic get a base of 300 instead of 50
            // for magic reading. With atr_playful 0.5 and atr_active 0.5 the factor is 0.5, so 150
            // against 25. state.id is cast to int to index MonsterData and must be a valid index.
            return (AgentDatas.MonsterData[(int)state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f);
        }

        private static void dih(AgentState state)
        {
            // Rate 0.002, double the first shelf's.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * state.atr_desire, ref state);
            return;
        }

        private static void dii(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f), ref state);
            return;
        }

        private static void dij(AgentState state)
        {
            // Reason 0.125 per call. Magic reading on later shelves gives 0.25, 0.32 and 0.85.
            AgentControl.addStatus(ref state, Status.Reason, 0.125f, false);
            return;
        }

        private static void dik(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void dil(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void dim(AgentState state, double gameTime)
        {
            // Magic reading lasts 2 * Setting.TimeHour, four times the other titles on this shelf.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
            return;
        }

        private static float din(AgentState state)
        {
            return 0.3f + 0.2f * state.atr_desire + 0.5f * (1 - state.atr_active);
        }

        private static string dio(AgentState state)
        {
            return "reading a well written novel";
        }

        private static string dip(AgentState state)
        {
            return "reading a stylish magazine";
        }

        private static string diq(AgentState state)
        {
            return "reading up on magical spells";
        }

        private static float dis(AgentState state)
        {
            // Equal weights: atr_active 0 and atr_brave 0 give the full 350.
            return 350f * ((1 - state.atr_active) * 0.5f + (1 - state.atr_brave) * 0.5f);
        }

        private static float dit(AgentState state)
        {
            return 350f * (state.atr_desire * 0.6f + state.atr_active * 0.4f);
        }

        private static float diu(AgentState state)
        {
            // Same magic-reading weight as the shelf above: 300 or 50 times the same factor.
            return (AgentDatas.MonsterData[(int)state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f);
        }

        private static void div(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.003f * ((1 - state.atr_active) * 0.5f + (1 - state.atr_brave) * 0.5f), ref state);
            // Unlike the other shelves, this one also adds charm alongside satisfaction.
            AgentControl.addCharm(ref state, 0.0025f);
            return;
        }

        private static void diw(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.003f * (state.atr_desire * 0.6f + state.atr_active * 0.4f), ref state);
            // Same charm bonus for the stylish magazine.
            AgentControl.addCharm(ref state, 0.0025f);
            return;
        }

        private static void dix(AgentState state)
        {
            AgentControl.addStatus(ref state, Status.Reason, 0.25f, false);
            return;
        }

        private static void diy(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void diz(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void dja(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
            return;
        }

        private static float djb(AgentState state)
        {
            // The 0.6 weight on atr_charm makes charming residents favour this shelf.
            return 0.2f * state.atr_desire + 0.2f * (1 - state.atr_active) + 0.6f * state.atr_charm;
        }

        private static string djc(AgentState state)
        {
            return "reading a romance novel";
        }

        private static string djd(AgentState state)
        {
            return "reading a fairy tale";
        }

        private static string dje(AgentState state)
        {
            return "reading about botany";
        }

        private static string djf(AgentState state)
        {
            return "reading about magical wards";
        }

        private static float djg(AgentState state)
        {
            // Child gate. Adults score 300 * atr_desire.
            if (state.isChild)
            {
                return 0f;
            }
            else
            {
                return 300f * state.atr_desire;
            }
        }

        private static float djh(AgentState state)
        {
            // Also child-gated, though it is not the adult title. Children score 0 here too.
            if (state.isChild)
            {
                return 0f;
            }
            else
            {
                return 200f * (state.atr_desire * 0.4f + (1 - state.atr_brave) * 0.6f);
            }
        }

        private static float dji(AgentState state)
        {
            // Child-gated as well. Only the magic title on this shelf stays open to children.
            if (state.isChild)
            {
                return 0f;
            }
            else
            {
                return 200f * ((1 - state.atr_playful) * 0.7f + (1 - state.atr_active) * 0.3f);
            }
        }

        private static float djj(AgentState state)
        {
            // Same magic-reading weight again. Keep these copies in step.
            return (AgentDatas.MonsterData[(int)state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f);
        }

        private static void djk(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * state.atr_desire, ref state);
            return;
        }

        private static void djl(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_desire * 0.4f + (1 - state.atr_brave) * 0.6f), ref state);
            return;
        }

        private static void djm(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_playful) * 0.7f + (1 - state.atr_active) * 0.3f), ref state);
            return;
        }

        private static void djn(AgentState state)
        {
            // Reason 0.32 per call.
            AgentControl.addStatus(ref state, Status.Reason, 0.32f, false);
            return;
        }

        private static void djo(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void djp(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void djq(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void djr(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
            return;
        }

        private static float djs(AgentState state)
        {
            // Children get 0. For adults, 0.2 * atr_desire plus 0.8 from inverted playful and
            // active, so the most is 1.
            return state.isChild ? 0f : 0.2f * state.atr_desire + (1 - state.atr_playful) * 0.4f + (1 - state.atr_active) * 0.4f;
        }

        private static string djt(AgentState state)
        {
            return "reading erotic fanfiction";
        }

        private static string dju(AgentState state)
        {
            return "reading historical fiction";
        }

        private static string djv(AgentState state)
        {
            return "reading the Necronomicon";
        }

        private static string djw(AgentState state)
        {
            return "reading The Devil's biography";
        }

        private static string djx(AgentState state)
        {
            return "reading up on magical spells";
        }

        private static float djy(AgentState state)
        {
            // Child gate with adult scale 200.
            return state.isChild ? 0f : 200f * state.atr_desire;
        }

        private static float djz(AgentState state)
        {
            return 200f * (state.atr_playful * 0.4f + (1 - state.atr_active) * 0.6f);
        }

        private static float dka(AgentState state)
        {
            // Only residents whose Shuzoku is Mazoku want this title; every other race gets 0. For
            // them the score is 200 * (1 - atr_brave), so atr_brave 0.25 gives 150.
            return AgentDatas.MonsterData[(int)state.id].Shuzoku == LimaData.tAgentShuzoku.Mazoku ? 200f * ((1 - state.atr_brave) * 1f) : 0f;
        }

        private static float dkb(AgentState state)
        {
            // The inverted atr_charm carries 0.8, so plain residents prefer this title.
            return 200f * (state.atr_brave * 0.2f + (1 - state.atr_charm) * 0.8f);
        }

        private static float dkc(AgentState state)
        {
            // Same magic-reading weight again.
            return (AgentDatas.MonsterData[(int)state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f);
        }

        private static void dkd(AgentState state)
        {
            // Gains on this shelf use rate 0.01, the largest reading rate.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * state.atr_desire, ref state);
            return;
        }

        private static void dke(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_playful * 0.4f + (1 - state.atr_active) * 0.6f), ref state);
            return;
        }

        private static void dkf(AgentState state)
        {
            // Satisfaction matches the Mazoku-only desire's bracket. It is not gated by race
            // itself.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_brave) * 1f), ref state);
            return;
        }

        private static void dkg(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_brave * 0.2f + (1 - state.atr_charm) * 0.8f), ref state);
            return;
        }

        private static void dkh(AgentState state)
        {
            // Reason 0.85, the largest Reason gain here.
            AgentControl.addStatus(ref state, Status.Reason, 0.85f, false);
            return;
        }

        private static void dki(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void dkj(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void dkk(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void dkl(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static void dkm(AgentState state, double gameTime)
        {
            // The magic book runs 2 * Setting.TimeHour; the other four titles run half an hour of
            // Setting.TimeHour each.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
            return;
        }

        private static float dkn(AgentState state)
        {
            // Same 0.3-floor formula as the first two shelves.
            return 0.3f + 0.2f * state.atr_desire + 0.5f * (1 - state.atr_active);
        }

        private static string dko(AgentState state)
        {
            return "gazing into the mirror";
        }

        private static float dkp(AgentState state)
        {
            // Playfulness carries half the weight. Example: atr_playful 1, atr_clean 0, atr_desire
            // 0 give 250.
            return 500f * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f);
        }

        private static void dkq(AgentState state)
        {
            // The mirror changes only charm, not room satisfaction, by the same 0.0025 as the
            // magazine shelf.
            AgentControl.addCharm(ref state, 0.0025f);
            return;
        }

        private static void dkr(AgentState state, double gameTime)
        {
            // The mirror lasts half of Setting.TimeHour.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
            return;
        }

        private static float dks(AgentState state)
        {
            return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f;
        }
    }
}
