using System;
using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// One piece of furniture, id = type * 100 + variant. Each use u has a name (UseMes[u]), a
    /// score (SelectUse[u]), a start (StartUse[u]) and a per-tick update (UpdateUse[u]); Weight is
    /// how much a tenant wants the piece as a whole, and some pieces have a weight and no use.
    /// </summary>
    public class Furniture
    {
        public int id;
        public int Type;
        public string Name;
        public string Description;
        public int Nedan;
        public int loveFlag;
        public Func<bool> CanSelect = () => true;
        public Func<AgentState, string>[] UseMes = new Func<AgentState, string>[0];
        public Func<AgentState, float>[] SelectUse = new Func<AgentState, float>[0];
        public Action<AgentState>[] StartUse = new Action<AgentState>[0];
        public Action<AgentState, double>[] UpdateUse = new Action<AgentState, double>[0];
        public Func<AgentState, float> Weight = (AgentState state) => 0f;
    }

    /// <summary>
    /// What tenants get out of furniture.
    /// </summary>
    public static class FurnitureData
    {
        public static string[] furnitureTag = MakeTags();
        public static Rectangle[] iconTexPosition = MakeCells(Setting.FurnitureShurui);
        public static Rectangle[] iconDetailTexPosition = MakeCells(60);

        private static string[] MakeTags()
        {
            string[] tags = new string[Setting.FurnitureShurui];
            for (int i = 0; i < tags.Length; i++)
                tags[i] = "furniture\\furni_" + (i + 1).ToString("00");
            return tags;
        }

        /// <summary>
        /// 70x70 cells, ten to a row.
        /// </summary>
        private static Rectangle[] MakeCells(int count)
        {
            Rectangle[] cells = new Rectangle[count];
            for (int i = 0; i < count; i++)
                cells[i] = new Rectangle(i % 10 * 70, i / 10 * 70, 70, 70);
            return cells;
        }

        /// <summary>
        /// Empties a slot, leaving its type, and the room's value drops.
        /// </summary>
        public static void deleteRoomFurniture(int roomNum, int slot)
        {
            Room room = Maison.MyGameData.mansion.rooms[roomNum];
            room.furnitures[slot] = room.furnitures[slot] / 100 * 100;
            room.calkKati();
        }

        /// <summary>
        /// Room temperature (0 cold, 1 hot) for each variant of the climate unit in slot 4.
        /// </summary>
        static readonly float[] Temperature = { 0.5f, 0.4f, 0.5f, 1f, 0f, 0.5f };

        public static float checkTemperature(ref AgentState state)
        {
            return Temperature[Maison.MyGameData.mansion.rooms[state.roomNum].furnitures[4] % 100];
        }

        static float Tired(AgentState state)
        {
            return 1f - state.hitpoint / state.hitpoint_max;
        }

        /// <summary>
        /// Hungry at meal times (6-9, 11-14, 18-21), the more so when tired.
        /// </summary>
        public static float calcEat(ref AgentState state)
        {
            int hour = TimeData.Hour;
            return hour >= 6 && hour < 9 || hour >= 11 && hour < 14 || hour >= 18 && hour < 21 ? 300f + 300f * Tired(state) : 0f;
        }

        /// <summary>
        /// Sleepy at night (22-6), and the more worn out the sleepier.
        /// </summary>
        public static float calcSleep(ref AgentState state)
        {
            return (TimeData.Hour >= 22 || TimeData.Hour < 6 ? 500f : 0f) + 1500f * Tired(state) * Tired(state);
        }

        /// <summary>
        /// Wants its lover, at home and in the room, by its desire plus the furniture's bonus.
        /// </summary>
        public static float calcLove(ref AgentState state, float bonus)
        {
            AgentState lover = AgentControl.getStateFromSerial(state.lover);
            return !state.isChild && lover != null && lover.field == AgentField.In && lover.roomNum == state.roomNum ? 300f * (state.atr_desire + bonus) : 0f;
        }

        /// <summary>
        /// Below half its hit points, the more the weaker it is and the more the item gives back.
        /// </summary>
        public static float calcRegain(ref AgentState state, float amount)
        {
            return Tired(state) > 0.5f ? amount * Tired(state) * 5f : 0f;
        }

        /// <summary>
        /// How far the tenant's Atr_Hot is from the room temperature, beyond what it can bear.
        /// </summary>
        public static float calcDisease(ref AgentState state, float temperature, float bear)
        {
            return Math.Max(0f, Math.Abs(AgentDatas.MonsterData[state.id].Atr_Hot - temperature) - bear);
        }

        public static void startLove(ref AgentState state)
        {
            AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Love);
        }

        public static void startRegain(ref AgentState state)
        {
            state.inRoomDoing.power = Tired(state);
        }

        public static void startDisease(ref AgentState state)
        {
            EventControl.AddScreen(state.personalName + Language.Mes_eventIll, 1);
        }

        /// <summary>
        /// Wins back rate x 1% of the hit points per game ms; done after half an hour.
        /// </summary>
        public static void doEat(float rate, ref AgentState state, ref double gameTime)
        {
            state.hitpoint = Math.Min(state.hitpoint_max, state.hitpoint + rate * (float)gameTime * state.hitpoint_max * 0.01f);
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        /// <summary>
        /// Wins back rate x 1% of the hit points per game ms; gets up by day once rested.
        /// </summary>
        public static void doSleep(float rate, ref AgentState state, ref double gameTime)
        {
            state.hitpoint = Math.Min(state.hitpoint_max, state.hitpoint + rate * (float)gameTime * state.hitpoint_max * 0.01f);
            if (TimeData.Hour >= 6 && TimeData.Hour < 22 && state.hitpoint >= state.hitpoint_max * 0.9f)
                AgentControl.finishInRoom(ref state, 0);
        }

        /// <summary>
        /// After an hour together a child may come, more likely in a happy room; it goes to school
        /// (vocation 27).
        /// </summary>
        public static void doLove(float rate, ref AgentState state, ref double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
            if (state.inRoomDoing.id >= 0)
                return;
            AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.None);
            Room room = Maison.MyGameData.mansion.rooms[state.roomNum];
            if (Setting.rand.NextDouble() >= rate * 200f * room.mood)
                return;
            if (room.families.Count >= Setting.MaxFamilyPerRoom)
            {
                EventControl.AddScreen(state.personalName + Language.Mes_eventChildBornMiss, 1);
                return;
            }
            MonsterAgent child = new MonsterAgent(state.id);
            child.State.isChild = true;
            child.State.vocation = 27;
            child.State.parent = new int[] { state.serial, state.lover };
            child.State.roomNum = state.roomNum;
            child.State.field = AgentField.In;
            child.State.move = AgentMove.Wait;
            child.State.target = AgentTarget.None;
            child.State.position = state.position;
            room.SetSerial(child.State.serial, true);
            Maison.MyGameData.addAgents.Add(child);
            Maison.MyGameData.maouData.MonsterBornNum++;
            EventControl.AddScreen(state.personalName + Language.Mes_eventChildBorn.Replace("#", child.State.personalName), 1);
        }

        /// <summary>
        /// Wins back amount hit points an hour; done after half an hour.
        /// </summary>
        public static void doRegain(float amount, ref AgentState state, ref double gameTime)
        {
            state.hitpoint = Math.Min(state.hitpoint_max, state.hitpoint + amount * (float)(gameTime / Setting.TimeHour));
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        /// <summary>
        /// Spends rate x 1% of the hit points per game ms; done after half an hour.
        /// </summary>
        public static void doExercise(ref AgentState state, float rate, ref double gameTime)
        {
            state.hitpoint = Math.Max(1f, state.hitpoint - rate * (float)gameTime * state.hitpoint_max * 0.01f);
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        /// <summary>
        /// Illness costs 5% of the hit points an hour for two hours, and kills at zero.
        /// </summary>
        public static void doDisease(ref AgentState state, ref double gameTime)
        {
            state.hitpoint -= state.hitpoint_max * 0.05f * (float)(gameTime / Setting.TimeHour);
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2.0);
            if (state.hitpoint > 0f)
                return;
            EventControl.AddScreen(state.personalName + Language.Mes_eventDead, 1);
            AgentControl.DeleteRoomAgent(ref state, false);
            state.roomNum = -1;
            state.inRoomDoing.id = -1;
            state.move = AgentMove.Dead;
            state.tick = 0;
        }
    }
}
