using System;
using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// What shows a far or magic attack, out of AgentDatas.EffectData. A shot flies at its Speed
    /// to its target and strikes it with the shooter's power once within its AttackRange, leaving
    /// the effect of its AttackId behind; anything else stays AttackTick and goes.
    /// </summary>
    public class EffectAgent : Agent
    {
        public EffectAgent()
        {
        }

        /// <summary>
        /// Effect id at position; a shot when it has a target.
        /// </summary>
        public EffectAgent(int id, Vector2 position, AgentState target, float power)
        {
            State = new AgentState();
            State.type = 2;
            State.id = id;
            State.serial = NewSerial();
            State.position = position;
            State.targetNum = target == null ? -1 : target.serial;
            State.attackpower = power;
        }

        public override void Update(double gameTime, ref CursorControl cursorControl)
        {
            AgentState s = State;
            AgentData d = AgentDatas.EffectData[s.id];
            AgentState foe = AgentControl.getStateFromSerial(s.targetNum);
            s.tick += gameTime;
            if (foe != null && AgentControl.CanFight(foe))
            {
                Vector2 way = foe.position - s.position;
                float step = d.Speed * 0.05f * (float)gameTime;
                if (way.Length() > Math.Max(d.AttackRange, step))
                    s.position += way * (step / way.Length());
                else
                {
                    AgentControl.Hit(foe, s.attackpower, true);
                    Maison.Sound.PlaySE(d.AttackSound);
                    if (d.AttackId < AgentDatas.EffectData.Length)
                        Maison.MyGameData.addAgents.Add(new EffectAgent(d.AttackId, s.position, null, 0f));
                    s.move = AgentMove.Remove;
                }
            }
            else if (s.tick >= d.AttackTick)
                s.move = AgentMove.Remove;
            base.Update(gameTime, ref cursorControl);
        }
    }
}
