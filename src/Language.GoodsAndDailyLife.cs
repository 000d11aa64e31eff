/*
 * Callbacks for agent actions, grouped per action as a name (the status text), a score, an effect
 * that sets the action up (as startRegain and startDisease show), a finish step that uses tick or
 * gameTime, a weight and, for some, a CanSelect gate. The goods items (love charms, potion,
 * Herb-Elix, flower) come first, then the daily-life actions: work, going out, shopping,
 * daydreaming, leaving home, sickness, running away and seeking a partner. Scores read the agent's
 * attributes, the clock in TimeData and the agent's room in Maison.MyGameData.mansion. Effects
 * change the passed AgentState and that shared mansion data by charging room money, emptying rooms
 * or moving agents between rooms.
 */
namespace Maison
{
    public static partial class Language
    {
        private static string loveCharmUseName(AgentState state)
        {
            return "";
        }

        private static float loveCharmUseScore(AgentState state)
        {
            return 0f;
        }

        private static void loveCharmUseEffect(AgentState state)
        {
        }

        private static void loveCharmUseFinish(AgentState state, double gameTime)
        {
        }

        /// <summary>
        /// Only an adult with no partner (lover below 0) gets a weight, and it falls as charm
        /// rises: atr_charm 0.3 gives 0.7, while a child or a paired agent gets 0.
        /// </summary>
        private static float loveCharmWeight(AgentState state)
        {
            return !state.isChild && state.lover < 0 ? 1f - state.atr_charm : 0f;
        }

        private static bool loveCharmCanSelect()
        {
            // The three charm tiers split on mansionType: this one needs type 0, loveCharmPlus
            // needs type 1 and loveCharmEx needs type 2 or higher, so at most one of them is
            // selectable at a time.
            if (Maison.MyGameData.mansion.mansionType != 0)
            {
                return false;
            }
            return true;
        }

        private static string potionUseName(AgentState state)
        {
            return "drinking a potion";
        }

        private static float potionUseScore(AgentState state)
        {
            // The score comes from calcRegain with the amount 200, the same amount potionUseFinish
            // later passes to doRegain.
            return FurnitureData.calcRegain(ref state, 200f);
        }

        private static void potionUseEffect(AgentState state)
        {
            FurnitureData.startRegain(ref state);
        }

        private static void potionUseFinish(AgentState state, double gameTime)
        {
            FurnitureData.doRegain(200f, ref state, ref gameTime);
        }

        private static float potionWeight(AgentState state)
        {
            return 0f;
        }

        private static string cupidsArrowUseName(AgentState state)
        {
            return "";
        }

        private static float cupidsArrowUseScore(AgentState state)
        {
            return 0f;
        }

        private static void cupidsArrowUseEffect(AgentState state)
        {
        }

        private static void cupidsArrowUseFinish(AgentState state, double gameTime)
        {
        }

        private static float cupidsArrowWeight(AgentState state)
        {
            // Same weight rule as loveCharmWeight: unpaired adults only, scaled by 1 - atr_charm.
            return !state.isChild && state.lover < 0 ? 1f - state.atr_charm : 0f;
        }

        private static string loveCharmPlusUseName(AgentState state)
        {
            return "";
        }

        private static float loveCharmPlusUseScore(AgentState state)
        {
            return 0f;
        }

        private static void loveCharmPlusUseEffect(AgentState state)
        {
        }

        private static void loveCharmPlusUseFinish(AgentState state, double gameTime)
        {
        }

        private static float loveCharmPlusWeight(AgentState state)
        {
            // Same weight rule as loveCharmWeight.
            return !state.isChild && state.lover < 0 ? 1f - state.atr_charm : 0f;
        }

        private static bool loveCharmPlusCanSelect()
        {
            // Blocked when furniture id 1702 is in CannotBuyFurniture, a check
            // loveCharmExCanSelect repeats, or when the mansion type is anything but 1.
            if (Maison.MyGameData.maouData.CannotBuyFurniture.Contains(1702) || Maison.MyGameData.mansion.mansionType != 1)
            {
                return false;
            }
            return true;
        }

        private static string herbElixUseName(AgentState state)
        {
            return "drinking an Herb-Elix";
        }

        private static float herbElixUseScore(AgentState state)
        {
            // Scored with 300, while herbElixUseFinish regains with 999, so the score and the
            // amount applied are set apart.
            return FurnitureData.calcRegain(ref state, 300f);
        }

        private static void herbElixUseEffect(AgentState state)
        {
            // Unlike the potion, this also applies addStatus with 5, 1.5f and true before the
            // regain starts.
            AgentControl.addStatus(ref state, 5, 1.5f, true);
            FurnitureData.startRegain(ref state);
        }

        private static void herbElixUseFinish(AgentState state, double gameTime)
        {
            FurnitureData.doRegain(999f, ref state, ref gameTime);
        }

        private static float herbElixWeight(AgentState state)
        {
            return 0f;
        }

        private static string loveCharmExUseName(AgentState state)
        {
            return "";
        }

        private static float loveCharmExUseScore(AgentState state)
        {
            return 0f;
        }

        private static void loveCharmExUseEffect(AgentState state)
        {
        }

        private static void loveCharmExUseFinish(AgentState state, double gameTime)
        {
        }

        private static float loveCharmExWeight(AgentState state)
        {
            // Same weight rule as loveCharmWeight.
            return !state.isChild && state.lover < 0 ? 1f - state.atr_charm : 0f;
        }

        private static bool loveCharmExCanSelect()
        {
            // Needs a mansion type of at least 2, the tier above loveCharmPlus.
            if (Maison.MyGameData.maouData.CannotBuyFurniture.Contains(1702) || Maison.MyGameData.mansion.mansionType < 2)
            {
                return false;
            }
            return true;
        }

        private static string flowerUseName(AgentState state)
        {
            return "looking at a \"Flower\"...";
        }

        private static float flowerUseScore(AgentState state)
        {
            // A fixed 2000, higher than any other score in this file except work, which ranges
            // from 1000 to 6000.
            return 2000f;
        }

        private static void flowerUseEffect(AgentState state)
        {
            // Passes -0.03 to calkManzoku on the agent's own room, found by state.roomNum.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.03f);
        }

        private static void flowerUseFinish(AgentState state, double gameTime)
        {
            // Hands off to finishInRoom with one TimeHour as the span, where futureFinish uses a
            // quarter of that.
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float flowerWeight(AgentState state)
        {
            // The only negative weight in this file, and flowerCanSelect below returns false.
            return -1f;
        }

        private static bool flowerCanSelect()
        {
            return false;
        }

        /// <summary>
        /// Every category weight here returns 0, as dailyLifeWeight does at the end of the class.
        /// </summary>
        private static float exerciseCategoryWeight(AgentState state)
        {
            return 0f;
        }

        private static float booksCategoryWeight(AgentState state)
        {
            return 0f;
        }

        private static float dressingCategoryWeight(AgentState state)
        {
            return 0f;
        }

        private static float gardenCategoryWeight(AgentState state)
        {
            return 0f;
        }

        private static float altarCategoryWeight(AgentState state)
        {
            return 0f;
        }

        private static float hobbyCategoryWeight(AgentState state)
        {
            return 0f;
        }

        private static float totemCategoryWeight(AgentState state)
        {
            return 0f;
        }

        private static float goodsCategoryWeight(AgentState state)
        {
            return 0f;
        }

        private static string workName(AgentState state)
        {
            // An outside vocation shows a preparing message (school for a child, work for an
            // adult). Otherwise power picks the message: below 0.1 gives WorkMes3, 0.1 up to 0.4
            // gives WorkMes2, and 0.4 and above gives WorkMes1, so power 0.25 shows WorkMes2.
            return MonsterVocation[state.vocation].IsOut ? !state.isChild ? "preparing for work" : "preparing for school" : !(state.inRoomDoing.power < 0.1f) ? !(state.inRoomDoing.power < 0.4f) ? MonsterVocation[state.vocation].WorkMes1 : MonsterVocation[state.vocation].WorkMes2 : MonsterVocation[state.vocation].WorkMes3;
        }

        private static string goOutName(AgentState state)
        {
            return "going out on the town";
        }

        private static string shoppingName(AgentState state)
        {
            return "going shopping";
        }

        private static string daydreamName(AgentState state)
        {
            return "daydreaming";
        }

        private static string leaveHomeName(AgentState state)
        {
            return "leaving home...";
        }

        private static string sickName(AgentState state)
        {
            return "feeling sick...";
        }

        private static string runAwayName(AgentState state)
        {
            return "running away...!";
        }

        private static string futureName(AgentState state)
        {
            // A desire above 0.7 switches the text, so exactly 0.7 still reads as thinking about
            // the future.
            return !(state.atr_desire > 0.7f) ? "thinking about the future" : "looking for love...";
        }

        private static float workScore(AgentState state)
        {
            // Scores only while shouldWork holds and any required furniture (NeedObject other than
            // 0) is in the room; playful 0.2 gives 1000 + 5000 * 0.8 = 5000. A missing required
            // object falls through to 0.
            if (AgentControl.shouldWork(state.vocation))
            {
                if (MonsterVocation[state.vocation].NeedObject != 0)
                {
                    if (AgentControl.checkFurnitureExist(state.roomNum, MonsterVocation[state.vocation].NeedObject))
                    {
                        return 1000f + 5000f * (1f - state.atr_playful);
                    }
                }
                else
                {
                    return 1000f + 5000f * (1f - state.atr_playful);
                }
            }
            return 0f;
        }

        private static float goOutScore(AgentState state)
        {
            // Allowed from hour 0 to 2 or from hour 12 on, never while the room is kinbaku, and
            // only if the room can pay calcPlayMoney. Active 0.6 and playful 0.5 give (0.3 + 0.2 +
            // 0.1) * 500 = 300, with 500 as the ceiling.
            if (TimeData.Hour <= 2 || TimeData.Hour >= 12)
            {
                if (!Maison.MyGameData.mansion.rooms[state.roomNum].kinbaku && Maison.MyGameData.mansion.rooms[state.roomNum].money >= AgentControl.calcPlayMoney(ref state))
                {
                    return (state.atr_active * 0.5f + state.atr_playful * 0.4f + 0.1f) * 500f;
                }
            }
            return 0f;
        }

        private static float shoppingScore(AgentState state)
        {
            // Zero outside hours 10 to 18 inclusive, for children, in a kinbaku room or when money
            // is below calcShoppingMoney. Active 0.5 and desire 0.2 give (0.2 + 0.4 + 0.1) * 500 =
            // 350.
            return TimeData.Hour < 10 || TimeData.Hour > 18 || state.isChild || Maison.MyGameData.mansion.rooms[state.roomNum].kinbaku || Maison.MyGameData.mansion.rooms[state.roomNum].money < AgentControl.calcShoppingMoney(ref state) ? 0f : (state.atr_active * 0.4f + (1f - state.atr_desire) * 0.5f + 0.1f) * 500f;
        }

        private static float daydreamScore(AgentState state)
        {
            // Has no time or room gate, so it scores above 0 unless active is 1 and desire is 0.
            // Active 0.5 and desire 0.5 give (0.3 + 0.2) * 500 = 250.
            return ((1f - state.atr_active) * 0.6f + state.atr_desire * 0.4f) * 500f;
        }

        private static float leaveHomeScore(AgentState state)
        {
            // Applies only when room mood is below 0.2 and the room is not kinbaku, rising
            // linearly as mood falls: mood 0.1 gives 250 and mood 0 gives 500.
            return !(Maison.MyGameData.mansion.rooms[state.roomNum].mood < 0.2f) || Maison.MyGameData.mansion.rooms[state.roomNum].kinbaku ? 0f : (0.2f - Maison.MyGameData.mansion.rooms[state.roomNum].mood) * 2500f;
        }

        private static float sickScore(AgentState state)
        {
            // The last two digits of furnitures[4] pick the calcDisease arguments: 0 gives (0.5,
            // 0), 1 gives (0.4, 0.12), 2 gives (0.5, 0.25), 3 gives (1, 0.25) and 4 gives (0,
            // 0.25). Any other value scores 0, and each result is scaled by 500.
            return Maison.MyGameData.mansion.rooms[state.roomNum].furnitures[4] % 100 != 0 ? (Maison.MyGameData.mansion.rooms[state.roomNum].furnitures[4] % 100 != 1 ? (Maison.MyGameData.mansion.rooms[state.roomNum].furnitures[4] % 100 != 2 ? (Maison.MyGameData.mansion.rooms[state.roomNum].furnitures[4] % 100 != 3 ? (Maison.MyGameData.mansion.rooms[state.roomNum].furnitures[4] % 100 != 4 ? 0f : 500f * FurnitureData.calcDisease(ref state, 0f, 0.25f)) : 500f * FurnitureData.calcDisease(ref state, 1f, 0.25f)) : 500f * FurnitureData.calcDisease(ref state, 0.5f, 0.25f)) : 500f * FurnitureData.calcDisease(ref state, 0.4f, 0.12f)) : 500f * FurnitureData.calcDisease(ref state, 0.5f, 0f);
        }

        private static float runAwayScore(AgentState state)
        {
            // Needs tainouTime of at least TainouEscapeDay, hours 22 to 4 and a room that is not
            // kinbaku. The score grows with tainouTime without a cap: 10 with playful 0.5 gives 10
            // * 0.1 * 0.55 * 250 = 137.5.
            if (Maison.MyGameData.mansion.rooms[state.roomNum].tainouTime >= Setting.TainouEscapeDay)
            {
                if (TimeData.Hour <= 4 || TimeData.Hour >= 22)
                {
                    if (!Maison.MyGameData.mansion.rooms[state.roomNum].kinbaku)
                    {
                        return Maison.MyGameData.mansion.rooms[state.roomNum].tainouTime * 0.1f * (0.1f + state.atr_playful * 0.9f) * 250f;
                    }
                }
            }
            return 0f;
        }

        private static float futureScore(AgentState state)
        {
            // Tests lover == -1 exactly, where the charm weights accept any negative lover.
            if (state.lover == -1 && !state.isChild)
            {
                int childCount = 0;
                int otherAdultCount = 0;
                // Counts the room's children and its adults other than this agent, so a lone
                // parent living with children is excluded by the check below.
                for (int i = 0; i < Maison.MyGameData.mansion.rooms[state.roomNum].families.Count; i++)
                {
                    AgentState member = AgentControl.getStateFromSerial(Maison.MyGameData.mansion.rooms[state.roomNum].families[i]);
                    if (member.isChild)
                    {
                        childCount++;
                    }
                    else if (member.serial != state.serial)
                    {
                        otherAdultCount++;
                    }
                }
                if (childCount == 0 || otherAdultCount > 0)
                {
                    // Active 0.4 and desire 0.8 give (0.18 + 0.56) * 300 = 222.
                    return ((1f - state.atr_active) * 0.3f + state.atr_desire * 0.7f) * 300f;
                }
            }
            return 0f;
        }

        private static void workEffect(AgentState state)
        {
            // An outside vocation clears finished and sends the agent out with doOut Work;
            // otherwise the agent stays and doRoom becomes Work.
            if (MonsterVocation[state.vocation].IsOut)
            {
                state.finished = false;
                state.doOut = AgentOutDoing.Work;
                state.doRoom = AgentRoomDoing.Goout;
                return;
            }
            state.doRoom = AgentRoomDoing.Work;
        }

        private static void goOutEffect(AgentState state)
        {
            // The charge is recomputed here and the room's money is clamped at 0 if it would go
            // negative.
            Maison.MyGameData.mansion.rooms[state.roomNum].money -= AgentControl.calcPlayMoney(ref state);
            if (Maison.MyGameData.mansion.rooms[state.roomNum].money < 0)
            {
                Maison.MyGameData.mansion.rooms[state.roomNum].money = 0;
            }
            state.finished = false;
            state.doRoom = AgentRoomDoing.Goout;
            state.doOut = AgentOutDoing.Play;
        }

        private static void shoppingEffect(AgentState state)
        {
            // Same pattern as goOutEffect, with calcShoppingMoney and doOut Shopping.
            Maison.MyGameData.mansion.rooms[state.roomNum].money -= AgentControl.calcShoppingMoney(ref state);
            if (Maison.MyGameData.mansion.rooms[state.roomNum].money < 0)
            {
                Maison.MyGameData.mansion.rooms[state.roomNum].money = 0;
            }
            state.finished = false;
            state.doRoom = AgentRoomDoing.Goout;
            state.doOut = AgentOutDoing.Shopping;
        }

        private static void daydreamEffect(AgentState state)
        {
        }

        private static void leaveHomeEffect(AgentState state)
        {
            // The message is built from the room name before the room is emptied.
            EventControl.AddScreen(Mes_eventGoOut.Replace("#", Maison.MyGameData.mansion.rooms[state.roomNum].roomName), 1);
            // Kept in a local so the loop keeps addressing this room even if removing the agent
            // changes state.roomNum.
            int roomNum = state.roomNum;
            // The loop reads families[0] before any check, so the room must hold at least one
            // member. It ends only once OutRoomAgent has removed every member, and each removal
            // counts once in MonsterGoneNum.
            do
            {
                AgentControl.OutRoomAgent(Maison.MyGameData.mansion.rooms[roomNum].families[0], 0);
                Maison.MyGameData.maouData.MonsterGoneNum++;
            } while (Maison.MyGameData.mansion.rooms[roomNum].families.Count > 0);
            Maison.Sound.PlaySE("Taikyo");
        }

        private static void sickEffect(AgentState state)
        {
            FurnitureData.startDisease(ref state);
        }

        private static void runAwayEffect(AgentState state)
        {
            // Mirrors leaveHomeEffect, but passes 1 to OutRoomAgent and counts each removal in
            // MonsterEscapeNum.
            EventControl.AddScreen(Mes_eventYonige.Replace("#", Maison.MyGameData.mansion.rooms[state.roomNum].roomName), 1);
            int roomNum = state.roomNum;
            do
            {
                AgentControl.OutRoomAgent(Maison.MyGameData.mansion.rooms[roomNum].families[0], 1);
                Maison.MyGameData.maouData.MonsterEscapeNum++;
            } while (Maison.MyGameData.mansion.rooms[roomNum].families.Count > 0);
            Maison.Sound.PlaySE("Taikyo");
        }

        private static void futureEffect(AgentState state)
        {
            // Scans every room on all floors. A candidate room is neither empty nor full, is not
            // the agent's own room, and its first member has the same id as the agent.
            for (int roomIndex = 0; roomIndex < MansionDatas.Data[Maison.MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor; roomIndex++)
            {
                if (Maison.MyGameData.mansion.rooms[roomIndex].families.Count < Setting.MaxFamilyPerRoom && Maison.MyGameData.mansion.rooms[roomIndex].families.Count > 0 && roomIndex != state.roomNum && AgentControl.getStateFromSerial(Maison.MyGameData.mansion.rooms[roomIndex].families[0]).id == state.id)
                {
                    bool noLoverInRoom = true;
                    int partnerSerial = -1;
                    for (int j = 0; j < Maison.MyGameData.mansion.rooms[roomIndex].families.Count; j++)
                    {
                        AgentState member = AgentControl.getStateFromSerial(Maison.MyGameData.mansion.rooms[roomIndex].families[j]);
                        // A possible partner is an unpaired adult of the other sex who is not the
                        // agent's parent and shares neither parent slot, checked position by
                        // position. No pairing happens while a tutorial is running (StartTutorial
                        // not -1).
                        if (member.sex != state.sex && !member.isChild && member.lover == -1 && state.parent[0] != member.serial && state.parent[1] != member.serial && state.parent[0] != member.parent[0] && state.parent[1] != member.parent[1] && Maison.MyGameData.maouData.StartTutorial == -1)
                        {
                            // A furniture piece with loveFlag 1 in the room pairs at once and is
                            // deleted. This runs for each qualifying member, so a later member can
                            // replace an earlier choice.
                            for (int slot = 0; slot < Setting.FurnitureCanBuy; slot++)
                            {
                                if (Maison.MyGameData.mansion.rooms[roomIndex].furnitures[slot] % 100 > 0 && furniture[Maison.TempData.furnitureDict[Maison.MyGameData.mansion.rooms[roomIndex].furnitures[slot]]].loveFlag == 1)
                                {
                                    partnerSerial = member.serial;
                                    FurnitureData.deleteRoomFurniture(roomIndex, slot);
                                    break;
                                }
                            }
                            // Without such furniture a random roll decides: chance = LoveRate *
                            // min(charm sum, 1)^2 * mood * 2. A charm sum of 0.5 with mood 0.5
                            // gives 0.25 * LoveRate.
                            if (partnerSerial == -1 && Setting.rand.NextDouble() < Setting.LoveRate * System.Math.Pow(System.Math.Min(member.atr_charm + AgentDatas.MonsterData[(int)member.id].Atr_Charm + MonsterVocation[member.vocation].Atr_Charm * 0.5, 1.0), 2.0) * (double)(Maison.MyGameData.mansion.rooms[member.roomNum].mood * 2f))
                            {
                                partnerSerial = member.serial;
                            }
                        }
                        else if (member.lover != -1)
                        {
                            // Any member already paired blocks the move into this room, even after
                            // a partner was picked.
                            noLoverInRoom = false;
                        }
                    }
                    if (partnerSerial >= 0 && noLoverInRoom)
                    {
                        // Removal runs while state.roomNum still names the old room, and the new
                        // room number is set only afterwards.
                        AgentControl.DeleteRoomAgent(ref state, true);
                        state.roomNum = roomIndex;
                        Maison.MyGameData.mansion.rooms[roomIndex].SetSerial(state.serial, true);
                        state.finished = false;
                        state.doRoom = AgentRoomDoing.Goout;
                        state.doOut = AgentOutDoing.Back;
                        AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Love);
                        // Links both agents as each other's lover and clears wantKagu, then
                        // returns, so the first room that qualifies wins.
                        AgentControl.getStateFromSerial(partnerSerial).lover = state.serial;
                        state.lover = partnerSerial;
                        state.wantKagu = -1;
                        state.wantKaguLine = 0;
                        Maison.Sound.PlaySE("FindLove");
                        EventControl.AddScreen(AgentControl.getStateFromSerial(partnerSerial).personalName + Mes_eventDoukyo.Replace("#", state.personalName), 1);
                        return;
                    }
                }
            }
        }

        private static void workFinish(AgentState state, double gameTime)
        {
            // The check runs once each time tick passes an hour; tick resets either way. When work
            // time is over, the activity ends, the room earns GetMoney and vocChange runs.
            if (state.tick > Setting.TimeHour)
            {
                if (!AgentControl.shouldWork(state.vocation))
                {
                    state.inRoomDoing.id = -1;
                    state.doRoom = AgentRoomDoing.Other;
                    Maison.MyGameData.mansion.rooms[state.roomNum].money += MonsterVocation[state.vocation].GetMoney;
                    AgentControl.vocChange(ref state);
                }
                state.tick = 0.0;
            }
        }

        private static void goOutFinish(AgentState state, double gameTime)
        {
        }

        private static void shoppingFinish(AgentState state, double gameTime)
        {
        }

        private static void daydreamFinish(AgentState state, double gameTime)
        {
            // Every third of an hour, the daydream ends with chance 1 - active * 0.5, so active
            // 0.6 stops it 70% of the time.
            if (state.tick > Setting.TimeHour / 3.0)
            {
                if (Setting.rand.NextDouble() > state.atr_active * 0.5)
                {
                    state.inRoomDoing.id = -1;
                }
                state.tick = 0.0;
            }
        }

        private static void leaveHomeFinish(AgentState state, double gameTime)
        {
        }

        private static void sickFinish(AgentState state, double gameTime)
        {
            // Each finish call hands the agent to doDisease along with gameTime.
            FurnitureData.doDisease(ref state, ref gameTime);
        }

        private static void runAwayFinish(AgentState state, double gameTime)
        {
        }

        private static void futureFinish(AgentState state, double gameTime)
        {
            // Hands off to finishInRoom with a quarter of TimeHour as the span.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 4.0);
        }

        private static float dailyLifeWeight(AgentState state)
        {
            return 0f;
        }
    }
}
