using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// Out: away from the mansion. In: in its room. Mansion: on foot in the mansion's halls.
    /// </summary>
    public enum AgentField
    {
        Out,
        In,
        Mansion,
    }

    public enum AgentMove
    {
        Wait,
        Walk,
        DoorIn,
        DoorOut,
        Look,
        Attack,
        Dead,
        Remove,
    }

    /// <summary>
    /// The 0 value is a tenant still looking for a room.
    /// </summary>
    public enum AgentTarget
    {
        Search,
        None,
        Out,
        Room,
        MaouRoom,
        Agent,
        Bed,
    }

    public enum AgentOutDoing
    {
        None,
        Work,
        Play,
        Shopping,
        Escape,
        Attack,
        Back,
        GoAway,
        Yonige,
        Return,
        Bed,
    }

    public enum AgentRoomDoing
    {
        Other,
        Sleep,
        Goout,
        Work,
    }

    public enum AnimationState
    {
        None,
        Wait_Forward,
        Walk_Left,
        Walk_Right,
        Attack_Left,
        Attack1,
        Attack2,
        Sad,
        Burn,
        BigBurn,
        Love,
    }

    /// <summary>
    /// What an agent is doing in its room: the furniture index (-1 idle), which of its uses, and
    /// the power of it.
    /// </summary>
    public class InRoomDoing
    {
        public int id = -1;
        public int useType;
        public float power = 0.5f;
    }

    /// <summary>
    /// Everything about one agent that a save keeps.
    /// </summary>
    public class AgentState
    {
        public byte type;
        public int id;
        public int serial;
        public int level;
        public string personalName = "";
        public byte sex;
        public int roomNum = -1;
        public int roomTNum;
        public int targetNum = -1;
        public int vocation;
        public int lover = -1;
        public int[] parent = { -1, -1 };
        public int wantKagu = -1;
        public float wantKaguLine;
        /// <summary>
        /// Game ms since the current activity or move began.
        /// </summary>
        public double tick;
        /// <summary>
        /// Where the agent stands on the mansion view (1280x720).
        /// </summary>
        public Vector2 position;
        public Animation anim = new Animation();
        public Animation stateAnim = new Animation();
        public float hitpoint;
        public float hitpoint_max;
        public float attackpower;
        public float defence;
        public float defenceFar;
        public float AttackPower;
        public float Defence;
        public float DefenceFar;
        public float atr_active;
        public float atr_brave;
        public float atr_charm;
        public float atr_clean;
        public float atr_desire;
        public float atr_playful;
        public bool isChild;
        public bool escape;
        public bool finished;
        public AgentField field;
        public AgentMove move;
        public AgentTarget target;
        public AgentOutDoing doOut;
        public AgentRoomDoing doRoom;
        public InRoomDoing inRoomDoing = new InRoomDoing();
    }
}
