using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// A hero of a party: it comes in from the street, goes for the tenants in the halls and, with
    /// none to fight, for the ruler's room; nearly beaten it flees to the street.
    /// </summary>
    public class HeroAgent : Agent
    {
        public HeroAgent()
        {
        }

        /// <summary>
        /// A hero of type heroid whose stats grow with its level by the Hero_*AddPerLevel fields;
        /// with autoLevel the level rises by the signboard's enemyLevel and up to enemyRandLevel
        /// more. It waits in line on the street behind the heroes before it.
        /// </summary>
        public HeroAgent(byte heroid, int level, bool autoLevel)
        {
            AgentData d = AgentDatas.HeroData[heroid];
            if (autoLevel)
                level += Maison.TempData.enemyLevel + Setting.rand.Next(Maison.TempData.enemyRandLevel);
            State = new AgentState();
            State.type = 1;
            State.id = heroid;
            State.level = level;
            State.serial = NewSerial();
            State.personalName = Language.HeroNameHead[heroid][Setting.rand.Next(Language.HeroNameHead[heroid].Count)] + Language.HeroNameLast[heroid][Setting.rand.Next(Language.HeroNameLast[heroid].Count)];
            State.hitpoint = State.hitpoint_max = d.HitPoint + d.Hero_HPAddPerLevel * level;
            State.AttackPower = State.attackpower = d.AttackPower + d.Hero_AttackAddPerLevel * level;
            // Defences stop at 0.9, as the tenants' do.
            State.Defence = State.defence = MathHelper.Min(0.9f, d.Defence + d.Hero_DefenceAddPerLevel * level);
            State.DefenceFar = State.defenceFar = MathHelper.Min(0.9f, d.DefenceFar + d.Hero_DefenceFarAddPerLevel * level);
            State.field = AgentField.Mansion;
            State.move = AgentMove.Walk;
            State.position = AgentControl.StreetPos - new Vector2(40f * Maison.TempData.enemys.Count, 0f);
        }

        public override void Update(double gameTime, ref CursorControl cursorControl)
        {
            AgentState s = State;
            s.tick += gameTime;
            if (s.move == AgentMove.Dead)
            {
                if (s.tick > Setting.TimeHour / 2.0)
                    s.move = AgentMove.Remove;
            }
            else if (s.move == AgentMove.Remove)
            {
            }
            else if (s.target == AgentTarget.Out)
            {
                if (AgentControl.WalkTo(s, AgentControl.StreetPos, gameTime))
                    s.move = AgentMove.Remove;
            }
            else if (!AgentControl.Fight(s, gameTime))
            {
                s.target = AgentTarget.MaouRoom;
                s.move = AgentMove.Walk;
                if (AgentControl.WalkTo(s, AgentControl.MaouRoomPos, gameTime))
                    AgentControl.EndFight(false);
            }
            base.Update(gameTime, ref cursorControl);
        }
    }
}
