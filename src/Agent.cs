using System.Xml.Serialization;

namespace Maison
{
    /// <summary>
    /// Anything that moves on the mansion view. Its state is all a save keeps of it.
    /// </summary>
    public class Agent
    {
        public AgentState State;

        public Agent()
        {
        }

        /// <summary>
        /// A serial no agent has had in this game.
        /// </summary>
        public static int NewSerial()
        {
            return ++Maison.MyGameData.maouData.tempSerial;
        }

        public virtual void Update(double gameTime, ref CursorControl cursorControl)
        {
            AnimationUpdate.StateAnimUpdate(gameTime, ref State.anim);
            AnimationUpdate.StateAnimUpdate(gameTime, ref State.stateAnim);
        }
    }

    public class MonsterAgent : Agent
    {
        public MonsterAgent()
        {
        }
    }

    public class HeroAgent : Agent
    {
        public HeroAgent()
        {
        }

        public HeroAgent(byte heroid, int level, bool autoLevel)
        {
            State = new AgentState();
            State.type = 1;
            State.id = heroid;
            State.level = level;
            State.serial = NewSerial();
        }
    }

    public class EffectAgent : Agent
    {
        public EffectAgent()
        {
        }
    }

    /// <summary>
    /// A tenant that is gone, kept for the records.
    /// </summary>
    public class ErasedMonster
    {
    }

    public static class AnimationUpdate
    {
        public static void ChangeState(ref Animation anim, AnimationState state)
        {
            anim.State = state;
            anim.Tick = 0;
        }

        public static void StateAnimUpdate(double elapsedMs, ref Animation anim)
        {
            anim.Tick += elapsedMs;
            anim.LongTick += elapsedMs;
        }
    }
}
