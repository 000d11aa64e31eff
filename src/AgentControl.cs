namespace Maison
{
    /// <summary>
    /// Stats that AgentControl.addStatus raises.
    /// </summary>
    public static class Status
    {
        public const int Fatigue = 0;
        public const int Muscle = 1;
        public const int Defense = 2;
        public const int Reason = 3;
        public const int Speed = 4;
        public const int Life = 5;
    }

    /// <summary>
    /// The tenants' life.
    /// </summary>
    public static class AgentControl
    {
        /// <summary>
        /// The state of the agent with this serial, or null.
        /// </summary>
        public static AgentState getStateFromSerial(int serial)
        {
            foreach (Agent agent in Maison.MyGameData.agents)
                if (agent.State.serial == serial)
                    return agent.State;
            foreach (Agent agent in Maison.MyGameData.addAgents)
                if (agent.State.serial == serial)
                    return agent.State;
            foreach (Agent agent in Maison.TempData.enemys)
                if (agent.State.serial == serial)
                    return agent.State;
            return null;
        }

        public static void finishInRoom(ref AgentState state, double duration) { }
        public static void addStatus(ref AgentState state, int status, float amount, bool flag) { }
        public static void addCharm(ref AgentState state, float amount) { }
        public static float calcMood(ref AgentState state, int roomNum) { return 0f; }
        public static int calcMoodStatus(int roomNum) { return 0; }
        public static float calcWeatherStatus(int id) { return 1f; }
        public static bool checkFurnitureExist(int roomNum, int need) { return false; }
        public static void OutRoomAgent(int serial, int reason) { }
        public static void DeleteRoomAgent(ref AgentState state, bool flag) { }
        public static bool shouldWork(int vocation) { return false; }
        public static int calcPlayMoney(ref AgentState state) { return 0; }
        public static int calcShoppingMoney(ref AgentState state) { return 0; }
        public static void vocChange(ref AgentState state) { }
    }
}
