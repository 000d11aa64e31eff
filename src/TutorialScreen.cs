using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    /// <summary>
    /// Help pages. A page waiting in MaouData.tutorialScreen is shown alone; otherwise the titles
    /// of TutorialMenuMes are listed, and TutorialMenuMes[i] opens page Tutorial[i].
    /// </summary>
    class TutorialScreen : MenuScreen
    {
        /// <summary>
        /// The page of Language.Tutorial on show, or -1 while the list is shown.
        /// </summary>
        private int page;

        /// <summary>
        /// Set for a waiting page: cancel closes the screen instead of going back to the list.
        /// </summary>
        private bool single;

        #region Initialization

        public TutorialScreen()
            : base("")
        {
            page = Maison.MyGameData.maouData.tutorialScreen;
            single = page != -1;

            // The wait is cleared at once, so AddTutorialScreen can take the next page.
            Maison.MyGameData.maouData.tutorialScreen = -1;

            SetMenu();
        }

        private void SetMenu()
        {
            MenuEntries.Clear();

            if (page == -1)
            {
                Position = new Vector2(240f, 120f);
                for (int i = 0; i < Language.TutorialMenuMes.Length; i++)
                {
                    MenuEntry pageMenuEntry = new MenuEntry(Language.TutorialMenuMes[i]);
                    pageMenuEntry.Selected += PageMenuEntrySelected;
                    MenuEntries.Add(pageMenuEntry);
                }
            }
            else
            {
                Position = new Vector2(240f, 600f);
            }

            MenuEntry backMenuEntry = new MenuEntry(Language.Mes_controlInRoomBack);
            backMenuEntry.Selected += OnCancel;
            MenuEntries.Add(backMenuEntry);
        }

        #endregion

        #region Handle Input

        void PageMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            page = MenuEntries.IndexOf((MenuEntry)sender);
            SetMenu();
            SelectedEntry = 0;
        }

        /// <summary>
        /// From a page chosen in the list, cancel goes back to the list on that title.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            if (page != -1 && !single)
            {
                SelectedEntry = page;
                page = -1;
                SetMenu();
            }
            else
            {
                ExitScreen(false);
            }
        }

        #endregion

        #region Drawing

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            float fade = 1f - TransitionPosition;

            spriteBatch.Begin();
            spriteBatch.Draw(ScreenManager.PaperTexture, new Vector2(142f, 24f), Color.White * fade);
            if (page != -1)
            {
                spriteBatch.DrawString(ScreenManager.Font, Language.Tutorial[page], new Vector2(240f, 80f), WindowDrawPos.fColor * fade);
            }
            spriteBatch.End();

            base.Draw(gameTime);
        }

        #endregion
    }
}
