/*
 * Builds a menu with one entry for each player setting and the back entry, and fills each entry's
 * text from Maison.MyProperty through SetMenuEntryText. Selecting an entry flips or steps the
 * value it shows and applies any side effect at once: music volume, full-screen state or
 * back-buffer size. It then rebuilds every entry's text. Closing through cancel or the back entry
 * goes through OnCancel, which writes the settings with MyStorageControl before the screen exits.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    /// <summary>
    /// The settings of PropertyData, one entry each; selecting an entry changes its setting at
    /// once, and closing the screen writes them all.
    /// </summary>
    class OptionsMenuScreen : MenuScreen
    {
        private MenuEntry stopAtEnemyMenuEntry;
        private MenuEntry stopAtAllEventMenuEntry;
        private MenuEntry tutorialMenuEntry;
        private MenuEntry bgmVolumeMenuEntry;
        private MenuEntry seVolumeMenuEntry;
        private MenuEntry fullScreenMenuEntry;
        private MenuEntry screenModeMenuEntry;
        private MenuEntry freeWillMenuEntry;

        #region Initialization

        public OptionsMenuScreen()
            : base("")
        {
            // Top-left point where MenuScreen lays out the entries, inside the paper drawn at
            // (142,24).
            Position = new Vector2(240f, 120f);

            // Entries start with empty text; SetMenuEntryText fills them in before the first draw.
            stopAtEnemyMenuEntry = new MenuEntry(string.Empty);
            stopAtAllEventMenuEntry = new MenuEntry(string.Empty);
            tutorialMenuEntry = new MenuEntry(string.Empty);
            bgmVolumeMenuEntry = new MenuEntry(string.Empty);
            seVolumeMenuEntry = new MenuEntry(string.Empty);
            fullScreenMenuEntry = new MenuEntry(string.Empty);
            screenModeMenuEntry = new MenuEntry(string.Empty);
            freeWillMenuEntry = new MenuEntry(string.Empty);
            MenuEntry backMenuEntry = new MenuEntry(Language.Mes_controlInRoomBack);

            stopAtEnemyMenuEntry.Selected += StopAtEnemyMenuEntrySelected;
            stopAtAllEventMenuEntry.Selected += StopAtAllEventMenuEntrySelected;
            tutorialMenuEntry.Selected += TutorialMenuEntrySelected;
            bgmVolumeMenuEntry.Selected += BGMVolumeMenuEntrySelected;
            seVolumeMenuEntry.Selected += SEVolumeMenuEntrySelected;
            fullScreenMenuEntry.Selected += FullScreenMenuEntrySelected;
            screenModeMenuEntry.Selected += ScreenModeMenuEntrySelected;
            freeWillMenuEntry.Selected += FreeWillMenuEntrySelected;
            // The back entry shares OnCancel with the cancel button, so both ways out save the
            // settings.
            backMenuEntry.Selected += OnCancel;

            MenuEntries.Add(stopAtEnemyMenuEntry);
            MenuEntries.Add(stopAtAllEventMenuEntry);
            MenuEntries.Add(tutorialMenuEntry);
            MenuEntries.Add(bgmVolumeMenuEntry);
            MenuEntries.Add(seVolumeMenuEntry);
            MenuEntries.Add(fullScreenMenuEntry);
            MenuEntries.Add(screenModeMenuEntry);
            // Free will is offered only once it has been earned.
            if (Maison.MyProperty.FreeWillCanSelect)
            {
                MenuEntries.Add(freeWillMenuEntry);
            }
            MenuEntries.Add(backMenuEntry);

            // Must run after the entries exist; each handler calls it again so the text always
            // matches MyProperty.
            SetMenuEntryText();
        }

        /// <summary>
        /// Writes the current value of each setting after its name.
        /// </summary>
        private void SetMenuEntryText()
        {
            PropertyData p = Maison.MyProperty;

            stopAtEnemyMenuEntry.Text = Language.Opt_stopAtEnemy + " : " + OnOff(p.StopAtEnemy);
            stopAtAllEventMenuEntry.Text = Language.Opt_stopAtAllEvent + " : " + OnOff(p.StopAtAllEvent);
            tutorialMenuEntry.Text = Language.Opt_tutorial + " : " + OnOff(p.TutorialPlay);
            // Volumes are stored from 0 to 1 and shown from 0 to 10, so 0.7 shows as 7.
            bgmVolumeMenuEntry.Text = Language.Opt_bgmVolume + " : " + Math.Round(p.BGMVolume * 10);
            seVolumeMenuEntry.Text = Language.Opt_seVolume + " : " + Math.Round(p.SEVolume * 10);
            fullScreenMenuEntry.Text = Language.Opt_fullScreen + " : " + OnOff(p.FullScreen);
            // ScreenType indexes Opt_screenType here and ScreenSetting in the handler, so it must
            // stay within both arrays.
            screenModeMenuEntry.Text = Language.Opt_screenMode + " : " + Language.Opt_screenType[p.ScreenType];
            // The free-will text is kept up to date even when its entry is not in the menu.
            freeWillMenuEntry.Text = Language.Opt_freewill + " : " + OnOff(p.FreeWill);
        }

        private static string OnOff(bool flag)
        {
            return flag ? Language.Opt_On : Language.Opt_Off;
        }

        /// <summary>
        /// Volumes go up in steps of 0.1 and wrap from 1 back to 0.
        /// </summary>
        private static float NextVolume(float volume)
        {
            // Rounding to one decimal stops float error from building up over repeated steps.
            // Traced: 0.9 goes to 1.0 and is kept, then 1.0 goes to 1.1, which is over 1, so it
            // becomes 0.
            float next = (float)Math.Round(volume + 0.1f, 1);
            return next > 1f ? 0f : next;
        }

        #endregion

        #region Handle Input

        void StopAtEnemyMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Maison.MyProperty.StopAtEnemy = !Maison.MyProperty.StopAtEnemy;
            SetMenuEntryText();
        }

        void StopAtAllEventMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Maison.MyProperty.StopAtAllEvent = !Maison.MyProperty.StopAtAllEvent;
            SetMenuEntryText();
        }

        void TutorialMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Maison.MyProperty.TutorialPlay = !Maison.MyProperty.TutorialPlay;
            SetMenuEntryText();
        }

        void BGMVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Maison.MyProperty.BGMVolume = NextVolume(Maison.MyProperty.BGMVolume);
            // With true, ChangeVolume sets the music level at once. Sound-effect volume is only
            // stored and takes effect on the next PlaySE.
            Maison.Sound.ChangeVolume(Maison.MyProperty.BGMVolume, true);
            SetMenuEntryText();
        }

        void SEVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Maison.MyProperty.SEVolume = NextVolume(Maison.MyProperty.SEVolume);
            Maison.Sound.ChangeVolume(Maison.MyProperty.SEVolume, false);
            SetMenuEntryText();
        }

        void FullScreenMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Maison.MyProperty.FullScreen = !Maison.MyProperty.FullScreen;
            // ToggleFullScreen flips the state, so it is called only when it differs from the
            // setting.
            if (Maison.graphicsDeviceManager.IsFullScreen != Maison.MyProperty.FullScreen) Maison.graphicsDeviceManager.ToggleFullScreen();
            SetMenuEntryText();
        }

        /// <summary>
        /// Screen modes run from 0 to MaxScreenMode and wrap; the window takes the new size at once.
        /// </summary>
        void ScreenModeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Steps the mode and wraps after MaxScreenMode; for example, if MaxScreenMode were 2,
            // mode 2 would go to 0. The result indexes ScreenSetting, which has three entries.
            Maison.MyProperty.ScreenType = (Maison.MyProperty.ScreenType + 1) % (Maison.MaxScreenMode + 1);
            Maison.graphics.PreferredBackBufferWidth = Setting.ScreenSetting[Maison.MyProperty.ScreenType].Width;
            Maison.graphics.PreferredBackBufferHeight = Setting.ScreenSetting[Maison.MyProperty.ScreenType].Height;
            // The preferred back-buffer sizes take effect only once ApplyChanges runs.
            Maison.graphics.ApplyChanges();
            SetMenuEntryText();
        }

        void FreeWillMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Maison.MyProperty.FreeWill = !Maison.MyProperty.FreeWill;
            SetMenuEntryText();
        }

        /// <summary>
        /// The settings are written when the screen closes, so they are back after a restart.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Saves before ExitScreen, so changes are written even if the screen never finishes
            // its transition.
            Maison.MyStorageControl.SavePropertyData();
            ExitScreen(false);
        }

        #endregion

        #region Drawing

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();
            // The paper fades with TransitionPosition, fully opaque when the screen is fully on;
            // the button hints below are drawn without fading.
            spriteBatch.Draw(ScreenManager.PaperTexture, new Vector2(142f, 24f), Color.White * (1f - TransitionPosition));

            Vector2 pos = new Vector2(788f, 616f);
            // Button hints sit at fixed points in the 1280x720 target: A at x 788, B at x 936,
            // both at y 616.
            spriteBatch.DrawString(ScreenManager.ButtonFont, "A", pos, WindowDrawPos.fColor);
            // The label starts right after the button glyph, 3 pixels lower, at 0.65 scale.
            spriteBatch.DrawString(ScreenManager.Font, Language.Opt_Change,
                    new Vector2(pos.X + ScreenManager.ButtonFont.MeasureString("A").X, pos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

            pos = new Vector2(936f, 616f);
            spriteBatch.DrawString(ScreenManager.ButtonFont, "B", pos, WindowDrawPos.fColor);
            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBack,
                    new Vector2(pos.X + ScreenManager.ButtonFont.MeasureString("B").X, pos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
            spriteBatch.End();

            // Called last, so MenuScreen draws the entries over the paper.
            base.Draw(gameTime);
        }

        #endregion
    }
}
