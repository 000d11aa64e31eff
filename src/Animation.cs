/*
 * Holds the drawing state of one animation instance: an id, two tick counters, a state, sprite
 * flip, rotation, alpha, scale and position. All fields are public so callers can read and advance
 * them directly.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
 
 
namespace Maison
{
    public class Animation
    {
        public byte AnimationId;
        public double Tick;
        public double LongTick;
        public AnimationState State;
        public SpriteEffects Effect;
        public float Rotation;
        public float Alpha;
        public float Size;
        public Vector2 Position;

        /// <summary>
        /// Starts fully opaque at scale 1 at the origin, with both counters at zero and no state or
        /// flip.
        /// </summary>
        public Animation()
        {
            this.AnimationId = 0;
            this.Tick = 0;
            this.State = AnimationState.None;
            this.Effect = SpriteEffects.None;
            this.Rotation = 0;
            this.Alpha = 1.0f;
            this.LongTick = 0;
            this.Size = 1.0f;
            this.Position = Vector2.Zero;
        }
    }
}
