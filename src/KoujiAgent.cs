/*
 * A worker agent that acts while TempData.koujiState is Kouji, once its accumulated tick passes
 * 1000. The agent with id 0 stays in place and plays a random voice sound. Every other id plays a
 * hammering sound, picks an attack animation and jumps to a random spot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    /// <summary>
    /// 内装工事で必要なエージェントのクラス
    /// </summary>
    public class KoujiAgent : Agent
    {
        public KoujiAgent(byte id) : base()
        {
            // キャラクター情報初期化
            State = new AgentState();

            State.type = 3;
            State.id = id;
            State.serial = NewSerial();

            if (id == 0)
            {
                // Only id 0 starts in the forward wait pose.
                AnimationUpdate.ChangeState(ref State.anim, AnimationState.Wait_Forward);
            }
        }

        public override void Update(double gameTime, ref CursorControl cursorControl)
        {
            State.tick += gameTime;

            // The tick also grows outside Kouji, so the first update after work starts acts at
            // once.
            if (State.tick > 1000 && Maison.TempData.koujiState == KoujiState.Kouji)
            {
                State.tick = 0;

                if (State.id != 0)
                {
                    Maison.Sound.PlaySE("KoujiTuchi");
                    AnimationUpdate.ChangeState(ref State.anim, (Setting.rand.Next(100)) < 50 ? AnimationState.Attack1 : AnimationState.Attack2);

                    // X is FloorPosX + 40 + 85k with k from 1 to 7 (k=3 gives FloorPosX+295). Y
                    // shifts koujiPosY+68 by FloorHeiY per row, for n from -1 to
                    // targetMansionType.
                    State.position = new Vector2(Setting.FloorPosX + 40 + 85 * Setting.rand.Next(1, 8), Maison.TempData.koujiPosY + 68f - Setting.FloorHeiY * Setting.rand.Next(-1, Maison.TempData.targetMansionType + 1));
                }
                else
                {
                    // Next(3) picks the suffix 0, 1 or 2.
                    Maison.Sound.PlaySE("KoujiK" + Setting.rand.Next(3));
                }
            }

            base.Update(gameTime, ref cursorControl);
        }

        
    }
}
