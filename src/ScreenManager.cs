/*
 * Stacks game screens, updates them each frame from the topmost down, and draws them into an
 * off-screen target at the fixed Setting.ScreenWidth by Setting.ScreenHeight size before scaling
 * that image onto the back buffer. Update walks a copy of the stack, so that input goes only to
 * the topmost screen that is transitioning on or active, and screens below it are told they are
 * covered. Screens added before Initialize get their content from LoadContent. Screens added
 * afterwards load it in AddScreen. Game sprites are loaded separately by LoadGameContent, which
 * must run before monsterTex, heroTex or cursorTex are read.
 */
namespace Maison
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using System;
    using System.Collections.Generic;

    public class ScreenManager : DrawableGameComponent
    {
        public ScreenManager(Game game) : base(game)
        {
        }

        /// <summary>
        /// Every screen that is not Hidden is drawn into renderTarget in stack order, bottom first,
        /// so later screens paint over earlier ones. The mouse cursor is then drawn on top,
        /// followed by the scaled copy onto the back buffer.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.GraphicsDevice.SetRenderTarget(this.renderTarget);
            base.GraphicsDevice.Clear(Color.Black);
            foreach (GameScreen screen in this.screens)
            {
                if (screen.ScreenState != ScreenState.Hidden)
                {
                    screen.Draw(gameTime);
                }
            }
            // The cursor appears only once Maison.TempData.mouseUse has reached
            // Setting.MouseUseDelay. TempGameData starts mouseUse at that value, so the cursor
            // shows from the start.
            if (Maison.TempData.mouseUse >= Setting.MouseUseDelay)
            {
                CMouseState mouseState = Setting.GetMouseState();
                this.spriteBatch.Begin();
                // mouseCursorType indexes the three textures loaded in LoadContent, so only 0 to 2
                // are valid.
                this.spriteBatch.Draw(this.mouseCursorTex[this.mouseCursorType], new Vector2(mouseState.X, mouseState.Y), Color.White);
                this.spriteBatch.End();
            }
            base.GraphicsDevice.SetRenderTarget(null);
            base.GraphicsDevice.Clear(Color.Black);
            this.spriteBatch.Begin();
            if (Maison.MyProperty.FullScreen)
            {
                // Full screen uses one uniform scale, display width divided by ScreenWidth,
                // applied to both axes from the top-left corner.
                this.spriteBatch.Draw(this.renderTarget, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, ((float) base.GraphicsDevice.DisplayMode.Width) / Setting.ScreenWidth, SpriteEffects.None, 0f);
            }
            else
            {
                // The windowed mode stretches the whole logical image into the destination
                // rectangle stored for the chosen ScreenType.
                this.spriteBatch.Draw(this.renderTarget, Setting.ScreenSetting[Maison.MyProperty.ScreenType], new Rectangle(0, 0, Setting.ScreenWidth, Setting.ScreenHeight), Color.White);
            }
            this.spriteBatch.End();
        }

        /// <summary>
        /// Opens its own Begin/End pair, so it must not be called while spriteBatch is already
        /// between Begin and End. It covers whatever target is currently set, using the viewport's
        /// size.
        /// </summary>
        public void FadeBackBufferToBlack(int alpha)
        {
            Viewport viewport = base.GraphicsDevice.Viewport;
            this.spriteBatch.Begin();
            this.spriteBatch.Draw(this.blankTexture, new Rectangle(0, 0, viewport.Width, viewport.Height), new Color(0, 0, 0, alpha));
            this.spriteBatch.End();
        }

        public GameScreen[] GetScreens()
        {
            // Returns a copy, so callers can loop over it while screens are added or removed.
            return this.screens.ToArray();
        }

        public override void Initialize()
        {
            // The base call runs LoadContent. isInitialized is set only afterwards, so screens
            // already in the list are loaded once, by that loop, and not again by AddScreen.
            base.Initialize();
            this.isInitialized = true;
            this.renderTarget = new RenderTarget2D(base.GraphicsDevice, Setting.ScreenWidth, Setting.ScreenHeight);
            // MonoGame's SaveAsPng does not scale, so the capture is made at the thumbnail's own
            // size, the one StorageControl.SaveGameData writes.
            this.captureTarget = new RenderTarget2D(base.GraphicsDevice, (int)(Setting.ScreenWidth * 0.4414), (int)(Setting.ScreenHeight * 0.4414));
            // The largest allowed screen mode follows the display width: 2 at 1280 pixels or more,
            // 1 at 1024 or more, otherwise 0.
            if (base.GraphicsDevice.DisplayMode.Width >= 0x500)
            {
                Maison.MaxScreenMode = 2;
            }
            else if (base.GraphicsDevice.DisplayMode.Width >= 0x400)
            {
                Maison.MaxScreenMode = 1;
            }
            else
            {
                Maison.MaxScreenMode = 0;
            }
        }

        protected override void LoadContent()
        {
            ContentManager content = base.Game.Content;
            this.spriteBatch = new SpriteBatch(base.GraphicsDevice);
            this.font = content.Load<SpriteFont>("gamefont");
            this.buttonFont = content.Load<SpriteFont>("buttonfont");
            this.blankTexture = content.Load<Texture2D>("blank");
            this.backTexture = content.Load<Texture2D>("title\\title_back");
            this.paperTexture = content.Load<Texture2D>("title\\paper");
            this.mouseCursorTex[0] = content.Load<Texture2D>("winmenu\\cursor_white");
            this.mouseCursorTex[1] = content.Load<Texture2D>("winmenu\\cursor_yellow");
            this.mouseCursorTex[2] = content.Load<Texture2D>("winmenu\\cursor_red");
            foreach (GameScreen screen in this.screens)
            {
                screen.LoadContent();
            }
        }

        /// <summary>
        /// The last MonsterData entry, the one GameData.ClearData uses for the ruler, gets no "_f"
        /// texture, so monsterTex[last, 1] stays null.
        /// </summary>
        public void LoadGameContent()
        {
            ContentManager content = base.Game.Content;
            this.cursorTex = content.Load<Texture2D>("cursor");
            for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
            {
                this.monsterTex[i, 0] = content.Load<Texture2D>(AgentDatas.MonsterData[i].AgentTag);
                if (i < (AgentDatas.MonsterData.Length - 1))
                {
                    this.monsterTex[i, 1] = content.Load<Texture2D>(AgentDatas.MonsterData[i].AgentTag + "_f");
                }
            }
            for (int j = 0; j < AgentDatas.HeroData.Length; j++)
            {
                this.heroTex[j] = content.Load<Texture2D>(AgentDatas.HeroData[j].AgentTag);
            }
        }

        protected override void UnloadContent()
        {
            foreach (GameScreen screen in this.screens)
            {
                screen.UnloadContent();
            }
        }

        private void TraceScreens()
        {
            List<string> list = new List<string>();
            foreach (GameScreen screen in this.screens)
            {
                list.Add(screen.GetType().Name);
            }
        }

        public override void Update(GameTime gameTime)
        {
            // Reset every frame, so Draw shows the first cursor texture unless the public field is
            // changed again before drawing.
            this.mouseCursorType = 0;
            this.input.Update();
            // Screens are updated from a copy of the stack, so a screen may add or remove screens
            // during its Update. RemoveScreen also drops the removed screen from this copy.
            this.screensToUpdate.Clear();
            foreach (GameScreen screen in this.screens)
            {
                this.screensToUpdate.Add(screen);
            }
            // When the game window is inactive, every screen starts out covered and none gets
            // HandleInput this frame.
            bool coveredByOtherScreen = !base.Game.IsActive;
            bool coveredByPopupScreen = false;
            while (this.screensToUpdate.Count > 0)
            {
                // Taking the last element first walks the stack from the top down.
                GameScreen item = this.screensToUpdate[this.screensToUpdate.Count - 1];
                this.screensToUpdate.RemoveAt(this.screensToUpdate.Count - 1);
                item.Update(gameTime, coveredByOtherScreen, coveredByPopupScreen);
                if ((item.ScreenState == ScreenState.TransitionOn) || (item.ScreenState == ScreenState.Active))
                {
                    // Only the first transitioning or active screen met from the top receives
                    // input. Every screen after it sees coveredByOtherScreen as true.
                    if (!coveredByOtherScreen)
                    {
                        item.HandleInput(this.input);
                        coveredByOtherScreen = true;
                    }
                    // Once a non-popup screen is active, every screen beneath it is updated with
                    // coveredByPopupScreen true. A popup leaves that flag unchanged for the
                    // screens below it.
                    if (!item.IsPopup)
                    {
                        coveredByPopupScreen = true;
                    }
                }
            }
            if (this.traceEnabled)
            {
                this.TraceScreens();
            }
        }

        public bool TraceEnabled
        {
            get
            {
                return this.traceEnabled;
            }
            set
            {
                this.traceEnabled = value;
            }
        }

        public void AddScreen(GameScreen screen, PlayerIndex? controllingPlayer)
        {
            // Sets the screen's owner and clears IsExiting before any content loads, so
            // LoadContent can already reach ScreenManager.
            screen.ControllingPlayer = controllingPlayer;
            screen.ScreenManager = this;
            screen.IsExiting = false;
            if (this.isInitialized)
            {
                screen.LoadContent();
            }
            this.screens.Add(screen);
        }

        public void AddScreen(GameScreen screen, PlayerIndex? controllingPlayer, double? initTime, double? goTime)
        {
            // Times are in seconds. A null value keeps the screen's current transition time.
            if (initTime.HasValue)
            {
                screen.TransitionOnTime = TimeSpan.FromSeconds(initTime.Value);
            }
            if (goTime.HasValue)
            {
                screen.TransitionOffTime = TimeSpan.FromSeconds(goTime.Value);
            }
            this.AddScreen(screen, controllingPlayer);
        }

        public void RemoveScreen(GameScreen screen)
        {
            // Content is unloaded only after Initialize, matching the rule AddScreen uses for
            // loading.
            if (this.isInitialized)
            {
                screen.UnloadContent();
            }
            this.screens.Remove(screen);
            this.screensToUpdate.Remove(screen);
        }

        public Texture2D BackTexture
        {
            get
            {
                return this.backTexture;
            }
        }

        public Texture2D PaperTexture
        {
            get
            {
                return this.paperTexture;
            }
        }

        public SpriteBatch SpriteBatch
        {
            get
            {
                return this.spriteBatch;
            }
        }

        public SpriteFont Font
        {
            get
            {
                return this.font;
            }
        }

        public SpriteFont ButtonFont
        {
            get
            {
                return this.buttonFont;
            }
        }

        private SpriteBatch spriteBatch;
        private SpriteFont font;
        private SpriteFont buttonFont;
        private List<GameScreen> screens = new List<GameScreen>();
        private List<GameScreen> screensToUpdate = new List<GameScreen>();
        private InputState input = new InputState();
        private Texture2D blankTexture;
        private Texture2D backTexture;
        private Texture2D paperTexture;
        public Texture2D[,] monsterTex = new Texture2D[AgentDatas.MonsterData.Length, 2];
        public Texture2D[] heroTex = new Texture2D[AgentDatas.HeroData.Length];
        public Texture2D cursorTex;
        public Texture2D[] mouseCursorTex = new Texture2D[3];
        public int mouseCursorType;
        private bool isInitialized;
        private bool traceEnabled;
        private bool shouldCapture;
        private bool isCapture;
        private RenderTarget2D renderTarget;
        private RenderTarget2D captureTarget;

        public bool IsCapture
        {
            get
            {
                return this.isCapture;
            }
            set
            {
                this.isCapture = value;
            }
        }

        public bool ShouldCapture
        {
            get
            {
                return this.shouldCapture;
            }
            set
            {
                this.shouldCapture = value;
            }
        }

        public RenderTarget2D CaptureTarget
        {
            get
            {
                return this.captureTarget;
            }
        }
    }
}
