/*
 * A title screen that needs a storage device and the settings file before it shows a menu. The
 * constructor only sets flags, and Update runs a small state machine each frame. Without a usable
 * device, or on the first pass, it asks StorageControl to show the selector. Once storageFlag
 * reports a ready device, a fresh start reads the settings, applies volume and screen mode, and
 * builds the menu; a return to the title writes the settings instead. SetMenu creates the entries,
 * so the menu stays empty until storage is ready, and Draw shows black while settings are still to
 * be read.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;

namespace Maison
{
    /// <summary>
    /// The main menu screen is the first thing displayed when the game starts up.
    /// </summary>
    internal class MainMenuScreen : MenuScreen
    {
        /// <summary>
        /// True once the menu is usable; Update uses it with storageFlag to tell a lost device from
        /// one still being chosen.
        /// </summary>
        private bool canSelect;

        /// <summary>
        /// Set while settings still have to be read; Draw shows only black while it is set.
        /// </summary>
        private bool loadProp;

        /// <summary>
        /// Set on a return to the title, so Update writes the current settings instead of reading
        /// them.
        /// </summary>
        private bool saveProp;

        /// <summary>
        /// Stops the title music from being restarted on every active frame.
        /// </summary>
        private bool bgmPlay;

        private Texture2D charaTex;

        private Texture2D logoTex;

        /// <summary>
        /// Forces one device selection on the first active update, whatever state the device is in.
        /// </summary>
        private bool firstFlag = true;

        #region Initialization


        /// <summary>
        /// Constructor sets up the storage and property flags.
        /// </summary>
        public MainMenuScreen(bool notfirst)
            : base("")
        {
            // SetMenu replaces this position once the entries exist.
            Position = new Vector2(364f, 500f);

            loadProp = false;

            // A return keeps the chosen device and saves settings; a fresh start drops the device
            // so the player picks one and the settings are then read.
            if (notfirst)
            {
                canSelect = true;
                firstFlag = false;

                saveProp = true;
            }
            else
            {
                Maison.MyStorageControl.storageDevice = null;
                loadProp = true;
                canSelect = false;
                firstFlag = true;

                saveProp = false;
            }
        }




        #endregion

        #region Load / Unload
        public override void LoadContent()
        {
            base.LoadContent();
            charaTex = Content.Load<Texture2D>("title\\chara");
            logoTex = Content.Load<Texture2D>("title\\logo");
        }
        #endregion

        #region Handle Input

        /// <summary>
        /// Update calls this after each settings read or write, so it clears first to avoid doubled
        /// entries.
        /// </summary>
        private void SetMenu()
        {
            MenuEntries.Clear();
            Position = new Vector2(527f, 450f);
            // Create our menu entries.
            MenuEntry playGameMenuEntry = new MenuEntry("title\\start", this);
            MenuEntry loadGameMenuEntry = new MenuEntry("title\\load", this);
            MenuEntry optionsMenuEntry = new MenuEntry("title\\option", this);
            MenuEntry creditMenuEntry = new MenuEntry("title\\credit", this);

            MenuEntry exitMenuEntry = new MenuEntry("title\\exit", this);

            // Hook up menu event handlers.
            playGameMenuEntry.Selected += PlayGameMenuEntrySelected;
            loadGameMenuEntry.Selected += LoadGameMenuEntrySelected;
            optionsMenuEntry.Selected += OptionsMenuEntrySelected;
            creditMenuEntry.Selected += CreditMenuEntrySelected;
            exitMenuEntry.Selected += OnCancel;

            // Add entries to the menu.
            MenuEntries.Add(playGameMenuEntry);
            MenuEntries.Add(loadGameMenuEntry);
            MenuEntries.Add(optionsMenuEntry);
            MenuEntries.Add(creditMenuEntry);
            MenuEntries.Add(exitMenuEntry);
        }

        /// <summary>
        /// Drops the device and asks for settings to be read again, with the pressing pad as the
        /// controlling player. The IsActive and loadProp checks stop a second press from restarting
        /// it.
        /// </summary>
        private void StartGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (IsActive)
            {
                if (!loadProp)
                {
                    Maison.MyStorageControl.storageDevice = null;
                    loadProp = true;

                    ControllingPlayer = e.PlayerIndex;
                }
            }
        }

        /// <summary>
        /// A new game resets both saved and temporary data before monster spawns are computed.
        /// Spawns are computed from the fresh data, and the shown money is copied from it before
        /// GameplayScreen loads.
        /// </summary>
        private void PlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Maison.Sound.StopBGM();

            Maison.MyGameData.ClearData();
            Maison.TempData.ClearData();
            Maison.TempData.CalkMonsterSpawn();
            Maison.TempData.viewMoney = Maison.MyGameData.mansion.money;
            LoadingScreen.Load(ScreenManager, true, e.PlayerIndex,
                               new GameplayScreen());
        }

        private void LoadGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new SaveLoadMenuScreen(Language.Sel_load), e.PlayerIndex);
        }

        private void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen(), e.PlayerIndex);
        }
        private void CreditMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new CreditMenuScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// When the user cancels the main menu, ask if they want to exit the game.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Both the Exit entry and the back button come here; the game ends only if the box is
            // accepted.
            MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(Language.QuitDialogue);

            confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
        }


        /// <summary>
        /// Event handler for when the user selects ok on the "are you sure
        /// you want to exit" message box.
        /// </summary>
        void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.Game.Exit();
        }


        #endregion

        #region Update and Draw

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs first, so the IsActive check below sees this frame's screen
            // state.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive)
            {
                if (!bgmPlay)
                {
                    Maison.Sound.PlayBGM(BGMType.Title);
                    bgmPlay = true;
                }

                if (loadProp || saveProp)
                {
                    // && binds before ||, so this opens the selector on the first pass, or when no
                    // device is connected and either the menu was already usable (device lost) or
                    // no selection has completed.
                    if ((Maison.MyStorageControl.storageDevice == null || !Maison.MyStorageControl.storageDevice.IsConnected) && (canSelect || !Maison.MyStorageControl.storageFlag) || firstFlag)
                    {
                        // The menu is emptied while a device is chosen, so no entry can be picked
                        // meanwhile.
                        MenuEntries.Clear();

                        canSelect = false;
                        firstFlag = false;

                        Maison.MyStorageControl.SelectStorage(ControllingPlayer.Value);
                    }
                    else if (!canSelect && Maison.MyStorageControl.storageFlag && !firstFlag && loadProp)
                    {
                        // Runs once a fresh start has a ready device; flipping canSelect keeps
                        // this branch from running again.
                        canSelect = true;
                        Maison.MyStorageControl.LoadPropertyData();

                        // true applies the BGM volume and false the SE volume.
                        Maison.Sound.ChangeVolume(Maison.MyProperty.BGMVolume, true);
                        Maison.Sound.ChangeVolume(Maison.MyProperty.SEVolume, false);

                        // Clearing this ends the black screen in Draw.
                        loadProp = false;

                        SetMenu();

                        // A saved mode above MaxScreenMode is clamped before it indexes
                        // ScreenSetting; a saved 5 with a maximum of 3 becomes 3.
                        if (Maison.MyProperty.ScreenType > Maison.MaxScreenMode)
                        {
                            Maison.MyProperty.ScreenType = Maison.MaxScreenMode;
                        }
                        Maison.graphics.PreferredBackBufferWidth = Setting.ScreenSetting[Maison.MyProperty.ScreenType].Width;
                        Maison.graphics.PreferredBackBufferHeight = Setting.ScreenSetting[Maison.MyProperty.ScreenType].Height;

                        // ToggleFullScreen flips the mode, so it runs only when the current mode
                        // differs from the saved one.
                        if (Maison.graphicsDeviceManager.IsFullScreen != Maison.MyProperty.FullScreen) Maison.graphicsDeviceManager.ToggleFullScreen();

                        Maison.graphics.ApplyChanges();
                    }
                    else if (saveProp)
                    {
                        // On a return to the title this runs once the device is connected:
                        // settings are written once, then the menu is built.
                        Maison.MyStorageControl.SavePropertyData();
                        saveProp = false;

                        SetMenu();
                    }
                }
            }
        }


        /// <summary>
        /// Draws the main menu screen, which is just some stock menu stuff
        /// (handled by the base class) plus the game logo and some fun backdrops.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            if (loadProp)
            {
                // Nothing but black is drawn until the settings have been read.
                ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);
            }
            else
            {
                SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
                Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
                Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);

                spriteBatch.Begin();

                // Alpha follows the transition: 1 when TransitionPosition is 0, fully clear at 1.
                spriteBatch.Draw(charaTex, fullscreen,
                                 Color.White * (1f - TransitionPosition));

                // ロゴ
                spriteBatch.Draw(logoTex, new Vector2(viewport.Width / 2, 36f),
                                            null, Color.White * (1f - TransitionPosition),
                                            0, new Vector2(logoTex.Width / 2, 0), 1, SpriteEffects.None, 0);

                spriteBatch.End();
            }
            base.Draw(gameTime);
        }
        #endregion
    }
}
