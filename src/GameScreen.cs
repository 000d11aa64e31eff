using System;
using Microsoft.Xna.Framework;

namespace Maison
{
    public enum ScreenState
    {
        TransitionOn,
        Active,
        TransitionOff,
        Hidden,
    }

    /// <summary>
    /// One layer of the ScreenManager's stack: it fades on when added and fades off before it is
    /// removed, and it reaches the game's shared data through the inherited getters.
    /// </summary>
    public abstract class GameScreen
    {
        public bool IsPopup { get; protected set; }
        public TimeSpan TransitionOnTime { get; set; } = TimeSpan.Zero;
        public TimeSpan TransitionOffTime { get; set; } = TimeSpan.Zero;
        /// <summary>
        /// 0 is fully on, 1 fully off.
        /// </summary>
        public float TransitionPosition { get; protected set; } = 1;
        public byte TransitionAlpha { get { return (byte)(255 - TransitionPosition * 255); } }
        public ScreenState ScreenState { get; protected set; } = ScreenState.TransitionOn;
        public bool IsExiting { get; set; }
        public bool IsActive { get { return !otherScreenHasFocus && (ScreenState == ScreenState.TransitionOn || ScreenState == ScreenState.Active); } }
        public ScreenManager ScreenManager { get; set; }
        public PlayerIndex? ControllingPlayer { get; set; }

        public GameData MyGameData { get { return Maison.MyGameData; } }
        public TempGameData TempData { get { return Maison.TempData; } }
        public SoundControl Sound { get { return Maison.Sound; } }

        private bool otherScreenHasFocus;

        public virtual void LoadContent() { }

        public virtual void UnloadContent() { }

        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            this.otherScreenHasFocus = otherScreenHasFocus;
            if (IsExiting)
            {
                ScreenState = ScreenState.TransitionOff;
                if (!UpdateTransition(gameTime, TransitionOffTime, 1))
                    ScreenManager.RemoveScreen(this);
            }
            else if (coveredByOtherScreen)
            {
                ScreenState = UpdateTransition(gameTime, TransitionOffTime, 1) ? ScreenState.TransitionOff : ScreenState.Hidden;
            }
            else
            {
                ScreenState = UpdateTransition(gameTime, TransitionOnTime, -1) ? ScreenState.TransitionOn : ScreenState.Active;
            }
        }

        /// <summary>
        /// Moves TransitionPosition toward its end; false once it is there.
        /// </summary>
        private bool UpdateTransition(GameTime gameTime, TimeSpan time, int direction)
        {
            float delta = time == TimeSpan.Zero ? 1 : (float)(gameTime.ElapsedGameTime.TotalMilliseconds / time.TotalMilliseconds);
            TransitionPosition += delta * direction;
            if ((direction < 0 && TransitionPosition <= 0) || (direction > 0 && TransitionPosition >= 1))
            {
                TransitionPosition = MathHelper.Clamp(TransitionPosition, 0, 1);
                return false;
            }
            return true;
        }

        public virtual void HandleInput(InputState input) { }

        public virtual void Draw(GameTime gameTime) { }

        /// <summary>
        /// Fades the screen off and removes it; with no off time it goes at once. The flag is not
        /// read.
        /// </summary>
        public void ExitScreen(bool flag)
        {
            if (TransitionOffTime == TimeSpan.Zero)
                ScreenManager.RemoveScreen(this);
            else
                IsExiting = true;
        }
    }

    public class PlayerIndexEventArgs : EventArgs
    {
        public PlayerIndexEventArgs(PlayerIndex playerIndex)
        {
            PlayerIndex = playerIndex;
        }

        public PlayerIndex PlayerIndex { get; private set; }
    }
}
