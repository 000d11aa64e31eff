/*
 * Shows the credits as text on a paper backdrop that fades with the screen transition, and offers
 * a single back entry that closes the screen through OnCancel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    /// <summary>
    /// The credits on the paper, with one entry to go back.
    /// </summary>
    class CreditMenuScreen : MenuScreen
    {
        #region Initialization

        public CreditMenuScreen()
            : base("")
        {
            Position = new Vector2(240f, 600f);

            MenuEntry backMenuEntry = new MenuEntry(Language.Mes_controlInRoomBack);
            backMenuEntry.Selected += OnCancel;
            MenuEntries.Add(backMenuEntry);
        }

        #endregion

        #region Drawing

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Opacity falls as the transition moves on; at a TransitionPosition of 0.25, the paper
            // and text draw at 75%.
            float fade = 1f - TransitionPosition;

            spriteBatch.Begin();
            spriteBatch.Draw(ScreenManager.PaperTexture, new Vector2(142f, 24f), Color.White * fade);
            spriteBatch.DrawString(ScreenManager.Font, Language.CreditMes, new Vector2(240f, 80f), WindowDrawPos.fColor * fade);
            spriteBatch.End();

            // Runs after End, so the menu entries draw on top of the paper.
            base.Draw(gameTime);
        }

        #endregion
    }
}
