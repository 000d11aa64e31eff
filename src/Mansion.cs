using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Maison
{
    public enum Weather
    {
        Tenki,
        Hare,
        Kumori,
        Ame,
        Kaminari,
    }

    public enum MansionState
    {
        Normal,
        EnemySpawn,
        Fighting,
        Ending,
    }

    public enum KoujiState
    {
        None,
        Init,
        Kouji,
    }

    public enum AfterFightState
    {
        None,
        Win,
        Lose,
    }

    /// <summary>
    /// The building: its rooms, money, clock and weather.
    /// </summary>
    public class Mansion
    {
        public Room[] rooms = new Room[0];
        public int mansionType;
        public int kanbanTarget;
        public int kanbanStrong;
        public bool kanbanHighRate;
        public int money;
        public float[] shuzokuMood = new float[7];
        public Weather weather;
        public bool weatherLock;
        public MansionState mansionState;
        public double now;
        public int day;
        public double inori;
        public float harePower;
        public float kumori;

        public void Clear()
        {
            mansionType = 0;
            kanbanTarget = 0;
            kanbanStrong = 0;
            kanbanHighRate = false;
            money = Setting.StartMoney;
            shuzokuMood = new float[7];
            for (int i = 0; i < shuzokuMood.Length; i++)
                shuzokuMood[i] = 0.5f;
            weather = Weather.Hare;
            weatherLock = false;
            mansionState = MansionState.Normal;
            now = Setting.TimeHour * 8.0;
            day = 0;
            inori = 0;
            harePower = 0;
            kumori = 0;
            rooms = new Room[MansionDatas.Data[MansionDatas.Data.Length - 1].Floor * Setting.MaxRoomPerFloor];
            for (int i = 0; i < rooms.Length; i++)
                rooms[i] = new Room(i);
        }

        /// <summary>
        /// How many tenants of this race live here.
        /// </summary>
        public int ShuzokuSearch(int shuzoku)
        {
            int count = 0;
            foreach (Room room in rooms)
                foreach (int serial in room.families)
                {
                    AgentState state = AgentControl.getStateFromSerial(serial);
                    if (state != null && AgentDatas.MonsterData[state.id].Shuzoku == shuzoku)
                        count++;
                }
            return count;
        }
    }

    public class Room
    {
        public List<int> families = new List<int>();
        public int[] furnitures = new int[Setting.FurnitureCanBuy];
        public int money;
        public int money_tainou;
        public int tainouTime;
        public bool kinbaku;
        public string roomName = "";
        public float yatin = 0.5f;
        public float mood = 0.5f;
        public float kati;

        public Room()
        {
        }

        public Room(int num)
        {
            roomName = Language.Heya.Replace("#", (num / Setting.MaxRoomPerFloor + 1).ToString() + (num % Setting.MaxRoomPerFloor + 1).ToString("00"));
        }

        public void calkManzoku(float delta)
        {
            mood = MathHelper.Clamp(mood + delta, 0f, 1f);
        }

        public void calkKaguManzoku(float delta, ref AgentState state)
        {
            calkManzoku(delta);
        }

        public void calkKati()
        {
        }

        public void SetSerial(int serial, bool flag)
        {
            if (!families.Contains(serial))
                families.Add(serial);
        }
    }

    public class MansionData
    {
        public int Floor;
    }

    /// <summary>
    /// Floors of each mansion type.
    /// </summary>
    public static class MansionDatas
    {
        public static MansionData[] Data = {
            new MansionData() { Floor = 1 },
            new MansionData() { Floor = 2 },
            new MansionData() { Floor = 3 },
            new MansionData() { Floor = 4 } };
    }

    public static class TimeData
    {
        /// <summary>
        /// The clock hour, 0 to 23, of mansion.now.
        /// </summary>
        public static int Hour
        {
            get { return (int)(Maison.MyGameData.mansion.now / Setting.TimeHour) % 24; }
        }
    }

    public static class EventControl
    {
        /// <summary>
        /// Shows a message to the player and keeps it in the log.
        /// </summary>
        public static void AddScreen(string message, int type)
        {
            EventScreen screen = new EventScreen();
            screen.SetMsg(message, type);
            Maison.MyGameData.eventDatas.Add(screen);
            Maison.MyGameData.eventLog.Add(screen);
        }
    }

    public static class LimaData
    {
        public static class tAgentShuzoku
        {
            public const int Mazoku = 5;
        }
    }
}
