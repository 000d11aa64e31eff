namespace Maison
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;

    public static partial class Language
    {
        private static string dkt(AgentState state) {
            return "changing clothes";
        }

        /// <summary>
        /// The trait weights sum to 1, so with traits in 0 to 1 the weight ranges from 0 to 500.
        /// Example: playful 1, clean 0 and desire 0.5 give 500 * 0.6 = 300.
        /// </summary>
        private static float dku(AgentState state) {
            return 500f * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f);
        }

        private static void dkv(AgentState state) {
            AgentControl.addCharm(ref state, 0.005f);
        }

        private static void dkw(AgentState state, double gameTime) {
            // Durations here are fractions or multiples of Setting.TimeHour: half an hour for
            // most, a third for the tree, torch flower and biotope, and a full hour for prayers
            // and painting.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        /// <summary>
        /// This is the same trait mix as dku without the 500 scale. The other unscaled score
        /// methods in this file follow the same pattern.
        /// </summary>
        private static float dkx(AgentState state) {
            return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f;
        }

        private static string dky(AgentState state) {
            return "spraying on perfume";
        }

        /// <summary>
        /// Tenants with less charm want this more. Example: charm 0.25 gives 400 * 0.75 = 300, and
        /// full charm gives 0.
        /// </summary>
        private static float dkz(AgentState state) {
            return 400f * (1f - state.atr_charm);
        }

        private static void dla(AgentState state) {
            // The charm boost applies only below 0.5, so repeating the activity does not push
            // charm past that point through this path.
            if (state.atr_charm < 0.5f) {
                AgentControl.addCharm(ref state, 0.025f);
            }
        }
        private static void dlb(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float dlc(AgentState state) {
            return 1f - state.atr_charm;
        }

        private static string dld(AgentState state) {
            return "choosing what to wear";
        }

        private static float dle(AgentState state) {
            return 500f * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f);
        }

        private static void dlf(AgentState state) {
            AgentControl.addCharm(ref state, 0.01f);
        }

        private static void dlg(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float dlh(AgentState state) {
            return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f;
        }

        private static string dli(AgentState state) {
            return "staring at a tree";
        }

        private static float dlj(AgentState state) {
            return 250f * ((1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f);
        }

        private static void dlk(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            // The satisfaction gain reuses the weight formula from dlj, scaled by 0.001 instead of
            // 250.
            mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f), ref state);
        }

        private static void dll(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        private static float dlm(AgentState state) {
            return (1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f;
        }

        private static string dln(AgentState state) {
            return MyGameData.mansion.weather != Weather.Tenki ? "praying for a nice day" : "enjoying the weather";
        }

        /// <summary>
        /// The tenant takes this activity only when its monster data favours sun over rain
        /// (Wea_Taiyo above 1 or Wea_Rain below 1), and only while the weather is not Tenki.
        /// Otherwise the weight is zero. Example: brave 0.2 and active 0.5 give 250 * (0.8*0.7 +
        /// 0.5*0.3) = 177.5.
        /// </summary>
        private static float dlo(AgentState state) {
            if (AgentDatas.MonsterData[(int)state.id].Wea_Taiyo > 1f || AgentDatas.MonsterData[(int)state.id].Wea_Rain < 1f) {
                if (MyGameData.mansion.weather != Weather.Tenki) {
                    return 250f * ((1f - state.atr_brave) * 0.7f + (1f - state.atr_active) * 0.3f);
                }
            }
            return 0f;
        }

        private static void dlp(AgentState state) {
            MyGameData.mansion.harePower += 0.025f;
        }

        private static void dlq(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        /// <summary>
        /// This applies the same monster-data test as dlo but ignores the current weather, so it
        /// gives 1 even on a Tenki day, when dlo gives 0.
        /// </summary>
        private static float dlr(AgentState state) {
            return (!(AgentDatas.MonsterData[(int)state.id].Wea_Taiyo > 1f) && !(AgentDatas.MonsterData[(int)state.id].Wea_Rain < 1f)) ? 0f : 1f;
        }

        private static string dls(AgentState state) {
            return (MyGameData.mansion.weather != Weather.Ame && MyGameData.mansion.weather != Weather.Kaminari) ? "performing a rain dance" : "enjoying a rainy day";
        }

        /// <summary>
        /// This mirrors dlo for tenants that favour rain (Wea_Taiyo below 1 or Wea_Rain above 1).
        /// The weight is non-zero only while the weather is neither Ame nor Kaminari.
        /// </summary>
        private static float dlt(AgentState state) {
            if (AgentDatas.MonsterData[(int)state.id].Wea_Taiyo < 1f || AgentDatas.MonsterData[(int)state.id].Wea_Rain > 1f) {
                if (MyGameData.mansion.weather != Weather.Ame && MyGameData.mansion.weather != Weather.Kaminari) {
                    return 250f * ((1f - state.atr_brave) * 0.7f + (1f - state.atr_active) * 0.3f);
                }
            }
            return 0f;
        }

        /// <summary>
        /// This is the opposite of dlp: a rain dance lowers harePower by the same 0.025 that
        /// praying for a nice day adds.
        /// </summary>
        private static void dlu(AgentState state) {
            MyGameData.mansion.harePower -= 0.025f;
        }

        private static void dlv(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        /// <summary>
        /// This applies the same monster-data test as dlt without the weather check.
        /// </summary>
        private static float dlw(AgentState state) {
            return (!(AgentDatas.MonsterData[(int)state.id].Wea_Taiyo < 1f) && !(AgentDatas.MonsterData[(int)state.id].Wea_Rain > 1f)) ? 0f : 1f;
        }

        private static string dlx(AgentState state) {
            return "tending to the garden";
        }

        private static string dly(AgentState state) {
            return "harvesting crops";
        }

        /// <summary>
        /// Tending (dlz) is weighted twice as heavily as harvesting (dma) for the same traits.
        /// </summary>
        private static float dlz(AgentState state) {
            return 200f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f);
        }

        private static float dma(AgentState state) {
            return 100f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f);
        }
        private static void dmb(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f), ref state);
        }
        private static void dmc(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            // Harvesting gives twice the gain of tending (0.002 against 0.001).
            mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f), ref state);
        }
        private static void dmd(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }
        /// <summary>
        /// This finishes through doEat rather than finishInRoom, and gameTime is passed by
        /// reference to it.
        /// </summary>
        private static void dme(AgentState state, double gameTime) {
            FurnitureData.doEat(0.0015f, ref state, ref gameTime);
        }

        private static float dmf(AgentState state) {
            return (1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f;
        }

        private static string dmg(AgentState state) {
            return "gazing at the torch flower";
        }

        /// <summary>
        /// The weight is zero unless Atr_Hot is above 0.5. Example: Atr_Hot 0.9 and brave 0.4 give
        /// 250 * (0.4*1.5 + 0.4*0.25) = 175.
        /// </summary>
        private static float dmh(AgentState state) {
            return (AgentDatas.MonsterData[(int)state.id].Atr_Hot > 0.5f) ? (250f * ((AgentDatas.MonsterData[(int)state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f)) : 0f;
        }

        private static void dmi(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((AgentDatas.MonsterData[(int)state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f), ref state);
        }

        private static void dmj(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        /// <summary>
        /// This has no Atr_Hot gate, so it goes negative when Atr_Hot is below about 0.5 and brave
        /// is low.
        /// </summary>
        private static float dmk(AgentState state) {
            return (AgentDatas.MonsterData[(int)state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f;
        }

        private static string dml(AgentState state) {
            return "peeking into the biotope";
        }

        private static string dmm(AgentState state) {
            return "feeding the goldfish";
        }

        /// <summary>
        /// The biotope weight is 200 and feeding is 100, but both effects use the same 0.0035 gain.
        /// </summary>
        private static float dmn(AgentState state) {
            return 200f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f);
        }

        private static float dmo(AgentState state) {
            return 100f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f);
        }

        private static void dmp(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.0035f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f), ref state);
        }

        private static void dmq(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.0035f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f), ref state);
        }

        private static void dmr(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        private static void dms(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        private static float dmt(AgentState state) {
            return (1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f;
        }

        private static string dmu(AgentState state) {
            return "growing depressed in captivity";
        }

        /// <summary>
        /// The 0.4 base keeps the weight at 200 or more even when brave and active are both 0.
        /// </summary>
        private static float dmv(AgentState state) {
            return 500f * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f);
        }

        /// <summary>
        /// This is the only effect here that passes a negative amount, and it uses calkManzoku
        /// without the state. A braver or more active tenant loses more: brave 1 and active 1 give
        /// -0.02.
        /// </summary>
        private static void dmw(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkManzoku(-0.02f * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f));
        }

        private static void dmx(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        /// <summary>
        /// This is negative for all traits in 0 to 1, ranging from -0.2 to -0.5.
        /// </summary>
        private static float dmy(AgentState state) {
            return -0.5f * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f);
        }

        private static string dmz(AgentState state) {
            return "admiring the flowers";
        }

        private static string dna(AgentState state) {
            return "having tea time in the garden";
        }

        /// <summary>
        /// The garden pair uses different mixes: dnb and dnd weigh brave at 0.7, while dnc and dne
        /// weigh active at 0.7. The unscaled score dnh uses 0.4 and 0.6.
        /// </summary>
        private static float dnb(AgentState state) {
            return 200f * ((1f - state.atr_active) * 0.3f + (1f - state.atr_brave) * 0.7f);
        }

        private static float dnc(AgentState state) {
            return 100f * ((1f - state.atr_active) * 0.7f + (1f - state.atr_brave) * 0.3f);
        }

        private static void dnd(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.3f + (1f - state.atr_brave) * 0.7f), ref state);
        }

        private static void dne(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.7f + (1f - state.atr_brave) * 0.3f), ref state);
        }

        private static void dnf(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static void dng(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float dnh(AgentState state) {
            return (1f - state.atr_active) * 0.4f + (1f - state.atr_brave) * 0.6f;
        }

        private static string dni(AgentState state) {
            return "resting by the fountain";
        }

        private static float dnj(AgentState state) {
            return 250f * (state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f);
        }

        private static void dnk(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.0075f * (state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f), ref state);
        }

        private static void dnl(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float dnm(AgentState state) {
            return state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f;
        }

        private static string dnn(AgentState state) {
            return "praying to the Old Ones";
        }

        /// <summary>
        /// This weight is zero for every id except 20. The same gate appears in dnr, dnt, dnw, dny,
        /// dob, dod and dog.
        /// </summary>
        private static float dno(AgentState state) {
            return (state.id == 20) ? (750f * ((1f - state.atr_brave) * 0.4f + state.atr_desire * 0.6f)) : 0f;
        }

        /// <summary>
        /// This adds to a mansion-wide total, not to the praying tenant.
        /// </summary>
        private static void dnp(AgentState state) {
            MyGameData.mansion.inori += 6.0;
        }

        private static void dnq(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float dnr(AgentState state) {
            return (state.id == 20) ? 1f : 0f;
        }

        private static string dns(AgentState state) {
            return "praying to the Old Ones";
        }

        private static float dnt(AgentState state) {
            return (state.id == 20) ? (750f * ((1f - state.atr_clean) * 0.4f + state.atr_desire * 0.6f)) : 0f;
        }

        private static void dnu(AgentState state) {
            MyGameData.mansion.inori += 12.0;
        }

        private static void dnv(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float dnw(AgentState state) {
            return (state.id == 20) ? 1f : 0f;
        }

        private static string dnx(AgentState state) {
            return "praying to the colorful altar";
        }

        private static float dny(AgentState state) {
            return (state.id == 20) ? (750f * (state.atr_playful * 0.4f + state.atr_desire * 0.6f)) : 0f;
        }

        private static void dnz(AgentState state) {
            MyGameData.mansion.inori += 25.0;
        }

        private static void doa(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float dob(AgentState state) {
            return (state.id == 20) ? 1f : 0f;
        }

        private static string doc(AgentState state) {
            return "offering blood to the Abyss";
        }

        /// <summary>
        /// Only id 20 can do this, and only while hitpoint is above hitpoint_max * (0.5 + 0.5 * (1
        /// - brave)). Example: with hitpoint_max 100 and brave 0.2 the threshold is 50 + 40 = 90,
        /// so hitpoint must exceed 90. At brave 1 the threshold drops to 50.
        /// </summary>
        private static float dod(AgentState state) {
            return (state.id == 20 && state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave))
                ? (750f * (state.atr_active * 0.4f + state.atr_desire * 0.6f)) : 0f;
        }

        /// <summary>
        /// This is the largest inori step among the id 20 prayers, which add 6, 12, 25 and 64 in
        /// turn.
        /// </summary>
        private static void doe(AgentState state) {
            MyGameData.mansion.inori += 64.0;
        }

        /// <summary>
        /// Unlike most activities here, this ends through doExercise rather than finishInRoom.
        /// </summary>
        private static void dof(AgentState state, double gameTime) {
            FurnitureData.doExercise(ref state, 0.002f, ref gameTime);
        }

        private static float dog(AgentState state) {
            return (state.id == 20) ? 1f : 0f;
        }

        private static string doh(AgentState state) {
            return "coloring a picture";
        }

        /// <summary>
        /// This is for children only. The 0.7 base gives every child a weight of at least 350.
        /// </summary>
        private static float doi(AgentState state) {
            return state.isChild ? (500f * (0.7f + (1f - state.atr_active) * 0.2f + state.atr_playful * 0.1f)) : 0f;
        }

        private static void doj(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (0.7f + (1f - state.atr_active) * 0.2f + state.atr_playful * 0.1f), ref state);
        }

        private static void dok(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float dol(AgentState state) {
            return state.isChild ? 0.7f + (1f - state.atr_active) * 0.2f + state.atr_playful * 0.1f : 0f;
        }

        private static string dom(AgentState state) {
            return "playing cards";
        }

        private static float don(AgentState state) {
            return 300f * (state.atr_active * 0.4f + state.atr_playful * 0.6f);
        }

        private static void doo(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * (state.atr_active * 0.4f + state.atr_playful * 0.6f), ref state);
        }

        private static void dop(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float doq(AgentState state) {
            return state.atr_active * 0.4f + state.atr_playful * 0.6f;
        }

        private static string dor(AgentState state) {
            return "snuggling with a stuffed toy";
        }

        private static float dos(AgentState state) {
            return state.isChild ? (500f * ((1f - state.atr_active) * 0.6f + state.atr_desire * 0.4f)) : 0f;
        }

        private static void dot(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.6f + state.atr_desire * 0.4f), ref state);
        }

        private static void dou(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float dov(AgentState state) {
            return state.isChild ? (1f - state.atr_active) * 0.6f + state.atr_desire * 0.4f : 0f;
        }

        private static string dow(AgentState state) {
            return "playing a portable game";
        }

        private static float dox(AgentState state) {
            return 500f * ((1f - state.atr_active) * 0.4f + state.atr_desire * 0.3f + state.atr_playful * 0.3f);
        }

        private static void doy(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.4f + state.atr_desire * 0.3f + state.atr_playful * 0.3f), ref state);
        }

        private static void doz(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float dpa(AgentState state) {
            return (1f - state.atr_active) * 0.4f + state.atr_desire * 0.3f + state.atr_playful * 0.3f;
        }

        private static string dpb(AgentState state) {
            return "painting with oils";
        }

        private static float dpc(AgentState state) {
            // This is for adults only, and the same gate is repeated in dpf. Piano (dpw and dpz)
            // and rock (dph and dpk) follow the same rule.
            return !state.isChild ? 400f * ((1f - state.atr_playful) * 0.35f + (1f - state.atr_brave) * 0.65f) : 0f;
        }

        private static void dpd(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1f - state.atr_playful) * 0.35f + (1f - state.atr_brave) * 0.65f), ref state);
        }

        private static void dpe(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float dpf(AgentState state) {
            return !state.isChild ? (1f - state.atr_playful) * 0.35f + (1f - state.atr_brave) * 0.65f : 0f;
        }

        private static string dpg(AgentState state) {
            return "rockin' out!!!";
        }

        private static float dph(AgentState state) {
            return !state.isChild ? 500f * (state.atr_active * 0.3f + state.atr_brave * 0.7f) : 0f;
        }

        private static void dpi(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_active * 0.3f + state.atr_brave * 0.7f), ref state);
        }

        private static void dpj(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float dpk(AgentState state) {
            return !state.isChild ? state.atr_active * 0.3f + state.atr_brave * 0.7f : 0f;
        }

        private static string dpl(AgentState state) {
            return "playing a video game";
        }

        /// <summary>
        /// The two video game variants share a label. This one weighs desire at 0.5, while dpr
        /// weighs playful at 0.5 and gains 0.015 instead of 0.02.
        /// </summary>
        private static float dpm(AgentState state) {
            return 500f * ((1f - state.atr_active) * 0.2f + state.atr_desire * 0.5f + state.atr_playful * 0.3f);
        }

        private static void dpn(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.02f * ((1f - state.atr_active) * 0.2f + state.atr_desire * 0.5f + state.atr_playful * 0.3f), ref state);
        }

        private static void dpo(AgentState state, double gameTime) {
            // The two video game variants run two hours, the longest duration set here.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
        }

        private static float dpp(AgentState state) {
            return (1f - state.atr_active) * 0.2f + state.atr_desire * 0.5f + state.atr_playful * 0.3f;
        }

        private static string dpq(AgentState state) {
            return "playing a video game";
        }

        private static float dpr(AgentState state) {
            return 500f * ((1f - state.atr_active) * 0.2f + state.atr_desire * 0.3f + state.atr_playful * 0.5f);
        }

        private static void dps(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.015f * ((1f - state.atr_active) * 0.2f + state.atr_desire * 0.3f + state.atr_playful * 0.5f), ref state);
        }

        private static void dpt(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
        }

        private static float dpu(AgentState state) {
            return (1f - state.atr_active) * 0.2f + state.atr_desire * 0.3f + state.atr_playful * 0.5f;
        }

        private static string dpv(AgentState state) {
            return "playing the piano";
        }

        private static float dpw(AgentState state) {
            return !state.isChild ? 500f * ((1f - state.atr_brave) * 0.4f + (1f - state.atr_playful) * 0.6f) : 0f;
        }

        private static void dpx(AgentState state) {
            Mansion mansion = MyGameData.mansion;
            mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1f - state.atr_brave) * 0.4f + (1f - state.atr_playful) * 0.6f), ref state);
            // Piano is the only activity here that raises both room satisfaction and charm.
            AgentControl.addCharm(ref state, 0.075f);
        }

        private static void dpy(AgentState state, double gameTime) {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float dpz(AgentState state) {
            return !state.isChild ? (1f - state.atr_brave) * 0.4f + (1f - state.atr_playful) * 0.6f : 0f;
        }

        /// <summary>
        /// Each of dqa to dqg returns 0.75 for exactly one Shuzoku value (0 through 6) and 0 for
        /// all others.
        /// </summary>
        private static float dqa(AgentState state) {
            return (AgentDatas.MonsterData[(int)state.id].Shuzoku != 0) ? 0f : 0.75f;
        }

        private static float dqb(AgentState state) {
            return (AgentDatas.MonsterData[(int)state.id].Shuzoku != 1) ? 0f : 0.75f;
        }

        private static float dqc(AgentState state) {
            return (AgentDatas.MonsterData[(int)state.id].Shuzoku != 2) ? 0f : 0.75f;
        }

        private static float dqd(AgentState state) {
            return (AgentDatas.MonsterData[(int)state.id].Shuzoku != 3) ? 0f : 0.75f;
        }

        private static float dqe(AgentState state) {
            return (AgentDatas.MonsterData[(int)state.id].Shuzoku != 4) ? 0f : 0.75f;
        }

        private static float dqf(AgentState state) {
            return (AgentDatas.MonsterData[(int)state.id].Shuzoku != 5) ? 0f : 0.75f;
        }

        private static float dqg(AgentState state) {
            return (AgentDatas.MonsterData[(int)state.id].Shuzoku != 6) ? 0f : 0.75f;
        }

        private static string dqh(AgentState state) {
            return "chugging a vitamin drink";
        }

        /// <summary>
        /// Weight, start, finish and score for this activity come from the shared regain helpers
        /// instead of trait formulas. 100 is passed to both calcRegain and doRegain.
        /// </summary>
        private static float dqi(AgentState state) {
            return FurnitureData.calcRegain(ref state, 100f);
        }

        private static void dqj(AgentState state) {
            FurnitureData.startRegain(ref state);
        }

        private static void dqk(AgentState state, double gameTime) {
            FurnitureData.doRegain(100f, ref state, ref gameTime);
        }

        /// <summary>
        /// The score is fixed at zero for every tenant.
        /// </summary>
        private static float dql(AgentState state) {
            return 0f;
        }
    }
}
