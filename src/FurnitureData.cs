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

        public static void deleteRoomFurniture(int roomNum, int slot)
        {
            Room room = Maison.MyGameData.mansion.rooms[roomNum];
            room.furnitures[slot] = room.furnitures[slot] / 100 * 100;
        }

        public static float checkTemperature(ref AgentState state) { return 0f; }
        public static float calcEat(ref AgentState state) { return 0f; }
        public static float calcSleep(ref AgentState state) { return 0f; }
        public static float calcLove(ref AgentState state, float rate) { return 0f; }
        public static float calcRegain(ref AgentState state, float rate) { return 0f; }
        public static float calcDisease(ref AgentState state, float a, float b) { return 0f; }
        public static void startLove(ref AgentState state) { }
        public static void startRegain(ref AgentState state) { }
        public static void startDisease(ref AgentState state) { }
        public static void doEat(float rate, ref AgentState state, ref double gameTime) { }
        public static void doSleep(float rate, ref AgentState state, ref double gameTime) { }
        public static void doLove(float rate, ref AgentState state, ref double gameTime) { }
        public static void doRegain(float rate, ref AgentState state, ref double gameTime) { }
        public static void doExercise(ref AgentState state, float rate, ref double gameTime) { }
        public static void doDisease(ref AgentState state, ref double gameTime) { }
    }
}
