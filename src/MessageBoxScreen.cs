/*
 * Holds three screens for the screen stack, each driven by ScreenManager through Update,
 * HandleInput and Draw and faded by TransitionAlpha. MessageBoxScreen dims what lies below it,
 * shows a centred message on paper with button hints, and reports the player's answer through its
 * events before closing. BackgroundScreen draws the title art over the whole 1280x720 target and
 * closes once no screen is left above it. LoadingScreen.Load first tells every screen on the stack
 * to exit and then pushes a LoadingScreen. That screen notes in Draw when it is active and alone,
 * and then in Update replaces itself with the screens it was given.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    /// <summary>
    /// A popup message: select raises Accepted, cancel raises Cancelled, each only while enabled,
    /// and the box closes. Drawed is raised in the update after each frame the box has drawn,
    /// until it begins to close.
    /// </summary>
    public class MessageBoxScreen : GameScreen
    {
        /// <summary>
        /// Text shown in the box; it is measured in Draw to size and centre the paper.
        /// </summary>
        private string message;
        /// <summary>
        /// Set at the end of each Draw, so Update raises Drawed only after at least one frame has
        /// been drawn.
        /// </summary>
        private bool drawn;

        public event EventHandler<PlayerIndexEventArgs> Accepted;
        public event EventHandler<PlayerIndexEventArgs> Cancelled;
        public event EventHandler Drawed;

        /// <summary>
        /// When false, select is ignored and the A hint is left out of the box.
        /// </summary>
        public bool AcceptEnable { get; set; } = true;
        public bool CancelEnable { get; set; } = true;

        public MessageBoxScreen(string message)
        {
            this.message = message;
            // As a popup, the box is drawn over the screen that opened it.
            IsPopup = true;
            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // Checking IsExiting keeps Drawed from firing during the fade-out that follows an
            // answer.
            if (drawn && !IsExiting && Drawed != null)
                Drawed(this, EventArgs.Empty);
        }

        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex = ControllingPlayer ?? PlayerIndex.One;
            // Select is tested first, so if select and cancel arrive in the same frame only
            // Accepted is raised. The out argument replaces playerIndex with the player who
            // pressed, and that player is passed on in the event.
            if (AcceptEnable && input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                Sound.PlaySE("Select");
                // The handlers run before ExitScreen, so they see the box before it starts
                // closing.
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));
                ExitScreen(false);
            }
            else if (CancelEnable && input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                Sound.PlaySE("Cancel");
                if (Cancelled != null)
                    Cancelled(this, new PlayerIndexEventArgs(playerIndex));
                ExitScreen(false);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            // Darkens the screens below by two thirds of the transition alpha, so they stay partly
            // visible behind the box.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            // Each hint is added only when its action is enabled, so with both disabled the hint
            // line is empty.
            string hint = (AcceptEnable ? "A " + Language.Mes_controlOK + "   " : "") + (CancelEnable ? "B " + Language.Mes_controlNG : "");
            Vector2 size = font.MeasureString(message);
            Vector2 position = (new Vector2(Setting.ScreenWidth, Setting.ScreenHeight) - size) / 2;
            // The hint is drawn at 0.65 scale, so only its scaled width competes with the message
            // width. For example, a hint measuring 500 counts as 325 and does not widen a message
            // that is 400 wide.
            float width = System.Math.Max(size.X, font.MeasureString(hint).X * 0.65f);
            // Pads the paper by 32 on each side and 16 above, with room for one extra line for the
            // hint. For example, a 400x60 message with LineSpacing 30 is placed at (440,330) and
            // gets a paper rectangle of (408,314,464,138).
            Rectangle back = new Rectangle((int)position.X - 32, (int)position.Y - 16, (int)width + 64, (int)(size.Y + font.LineSpacing) + 48);
            Color color = Color.White * (TransitionAlpha / 255f);

            spriteBatch.Begin();
            spriteBatch.Draw(ScreenManager.PaperTexture, back, color);
            spriteBatch.DrawString(font, message, position, WindowDrawPos.fColor * (TransitionAlpha / 255f));
            // The hint sits 16 pixels under the message, at the same left edge and at 0.65 scale.
            spriteBatch.DrawString(font, hint, new Vector2(position.X, position.Y + size.Y + 16), WindowDrawPos.fColor * (TransitionAlpha / 255f), 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
            spriteBatch.End();
            drawn = true;
        }
    }

    /// <summary>
    /// The title art behind the menus.
    /// </summary>
    public class BackgroundScreen : GameScreen
    {
        public BackgroundScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Passes false for coveredByOtherScreen, so the base update is never told the art is
            // covered while menus sit above it.
            base.Update(gameTime, otherScreenHasFocus, false);
            // Put under a menu, it goes once the menu above it has gone.
            GameScreen[] screens = ScreenManager.GetScreens();
            if (screens.Length > 0 && screens[screens.Length - 1] == this)
                ExitScreen(false);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            spriteBatch.Begin();
            spriteBatch.Draw(ScreenManager.BackTexture, new Rectangle(0, 0, Setting.ScreenWidth, Setting.ScreenHeight), Color.White * (TransitionAlpha / 255f));
            spriteBatch.End();
        }
    }

    /// <summary>
    /// Takes the place of every screen on the stack, waits until they have gone, then adds the
    /// screens to load.
    /// </summary>
    public class LoadingScreen : GameScreen
    {
        private bool loadingIsSlow;
        private bool otherScreensAreGone;
        private GameScreen[] screensToLoad;

        private LoadingScreen(bool loadingIsSlow, GameScreen[] screensToLoad)
        {
            this.loadingIsSlow = loadingIsSlow;
            this.screensToLoad = screensToLoad;
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
        }

        public static void Load(ScreenManager screenManager, bool loadingIsSlow, PlayerIndex? controllingPlayer, params GameScreen[] screensToLoad)
        {
            // Every screen is told to exit, so the old stack transitions off while the loading
            // screen fades in above it.
            foreach (GameScreen screen in screenManager.GetScreens())
                screen.ExitScreen(false);
            screenManager.AddScreen(new LoadingScreen(loadingIsSlow, screensToLoad), controllingPlayer);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // The flag is set in Draw, so the switch happens in the first Update after a frame was
            // drawn with the loading screen alone and fully on.
            if (otherScreensAreGone)
            {
                ScreenManager.RemoveScreen(this);
                foreach (GameScreen screen in screensToLoad)
                {
                    // Null entries in screensToLoad are skipped.
                    if (screen != null)
                        ScreenManager.AddScreen(screen, ControllingPlayer);
                }
                // Resets the elapsed time so the time spent loading is not counted as one long
                // frame by the next update.
                ScreenManager.Game.ResetElapsedTime();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // The check is done in Draw, so a frame of the loading screen alone has been shown
            // before the new screens are added.
            if (ScreenState == ScreenState.Active && ScreenManager.GetScreens().Length == 1)
                otherScreensAreGone = true;
            if (loadingIsSlow)
            {
                const string message = "Loading...";
                Vector2 size = ScreenManager.Font.MeasureString(message);
                ScreenManager.SpriteBatch.Begin();
                // "Loading..." is drawn only for slow loads, 32 pixels in from the bottom-right
                // corner of the 1280x720 target.
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Font, message, new Vector2(Setting.ScreenWidth, Setting.ScreenHeight) - size - new Vector2(32, 32), Color.White * (TransitionAlpha / 255f));
                ScreenManager.SpriteBatch.End();
            }
        }
    }
}
