/*
 * Provides a base for list menus. MenuScreen keeps the entries and moves the selection by keys or
 * by mouse hover. On select it raises the chosen entry's Selected event, while cancel goes to the
 * overridable OnCancel. Each frame, Update advances every entry's highlight fade, and Draw lays
 * out the title and entries. MenuEntry.Bounds gives the same rectangles for drawing and for mouse
 * hit tests. Texture entries load through the screen's ContentManager, which exists only after
 * LoadContent has run.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    /// <summary>
    /// A list of entries under a title, chosen with the arrow keys and select, or by pointing and
    /// clicking with the mouse; cancel calls OnCancel.
    /// </summary>
    public abstract class MenuScreen : GameScreen
    {
        private List<MenuEntry> menuEntries = new List<MenuEntry>();
        private ContentManager content;

        public MenuScreen(string menuTitle)
        {
            MenuTitle = menuTitle;
            TitleColor = WindowDrawPos.fColor;
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public string MenuTitle { get; private set; }
        public Color TitleColor { get; set; }
        /// <summary>
        /// This is the top-left of the first entry; the title sits above it and each further entry
        /// sits one row lower.
        /// </summary>
        public Vector2 Position { get; set; } = new Vector2(200f, 120f);
        public int SelectedEntry { get; set; }
        public IList<MenuEntry> MenuEntries { get { return menuEntries; } }
        public ContentManager Content { get { return content; } }

        public override void LoadContent()
        {
            // The manager is created once and kept across reloads. A MenuEntry built from a
            // texture name reads Content, so such entries can only be made after this has run.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        public override void UnloadContent()
        {
            // This frees every asset loaded through Content, including entry textures.
            content.Unload();
        }

        public override void HandleInput(InputState input)
        {
            // With no entries, the modulo steps below would divide by zero and select would index
            // past the end, so input is ignored until entries exist.
            if (menuEntries.Count == 0)
                return;
            if (input.IsMenuUp(ControllingPlayer))
            {
                // Adding Count - 1 instead of subtracting 1 keeps the result non-negative: with
                // three entries, moving up from 0 gives (0 + 2) % 3 = 2, the last entry.
                SelectedEntry = (SelectedEntry + menuEntries.Count - 1) % menuEntries.Count;
                Sound.PlaySE("CursorMagnet");
            }
            if (input.IsMenuDown(ControllingPlayer))
            {
                SelectedEntry = (SelectedEntry + 1) % menuEntries.Count;
                Sound.PlaySE("CursorMagnet");
            }

            PlayerIndex playerIndex;
            bool clicked = false;
            // The mouse is read only once mouseUse has reached MouseUseDelay; before that, only
            // keys move the selection.
            if (TempData.mouseUse >= Setting.MouseUseDelay)
            {
                CMouseState mouse = Setting.GetMouseState();
                for (int i = 0; i < menuEntries.Count; i++)
                {
                    // Hovering selects the entry even without a click, and clicked is taken from
                    // whichever hovered entry is checked last.
                    if (menuEntries[i].Bounds(this, i).Contains(mouse.X, mouse.Y))
                    {
                        if (SelectedEntry != i)
                            Sound.PlaySE("CursorMagnet");
                        SelectedEntry = i;
                        clicked = input.IsNewLeftClick();
                    }
                }
            }

            if (input.IsMenuKeySelect(ControllingPlayer, out playerIndex) || clicked)
            {
                // A click carries no player index, so ControllingPlayer is used, or player one
                // when none is set.
                if (clicked)
                    playerIndex = ControllingPlayer ?? PlayerIndex.One;
                Sound.PlaySE("Select");
                menuEntries[SelectedEntry].OnSelectEntry(playerIndex);
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                // Cancel is only checked on frames with no select, so one frame never does both.
                Sound.PlaySE("Cancel");
                OnCancel(playerIndex);
            }
        }

        protected virtual void OnCancel(PlayerIndex playerIndex)
        {
            ExitScreen(false);
        }

        /// <summary>
        /// This matches EventHandler&lt;PlayerIndexEventArgs&gt;, so an entry's Selected event can
        /// be wired straight to cancelling the menu.
        /// </summary>
        protected void OnCancel(object sender, PlayerIndexEventArgs e)
        {
            OnCancel(e.PlayerIndex);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // Entries can be removed between frames, so an index past the end resets to the first
            // entry.
            if (SelectedEntry >= menuEntries.Count)
                SelectedEntry = 0;
            for (int i = 0; i < menuEntries.Count; i++)
                menuEntries[i].Update(IsActive && i == SelectedEntry, gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            float fade = 1f - TransitionPosition;
            spriteBatch.Begin();
            if (!string.IsNullOrEmpty(MenuTitle))
            {
                Vector2 size = ScreenManager.Font.MeasureString(MenuTitle);
                // The title's top sits one and a half title heights above Position.
                spriteBatch.DrawString(ScreenManager.Font, MenuTitle, new Vector2(Position.X, Position.Y - size.Y * 1.5f), TitleColor * fade);
            }
            for (int i = 0; i < menuEntries.Count; i++)
                menuEntries[i].Draw(this, i, i == SelectedEntry, fade);
            spriteBatch.End();
        }
    }

    /// <summary>
    /// One menu line: a text, or a texture loaded through its owner's Content.
    /// </summary>
    public class MenuEntry
    {
        private Texture2D texture;
        private float selectionFade;

        public MenuEntry(string text)
        {
            Text = text;
            MenuColor = WindowDrawPos.fColor;
        }

        public MenuEntry(string textureAsset, MenuScreen owner)
            : this(string.Empty)
        {
            texture = owner.Content.Load<Texture2D>(textureAsset);
        }

        public string Text { get; set; }
        public Color MenuColor { get; set; }

        public event EventHandler<PlayerIndexEventArgs> Selected;

        public virtual void OnSelectEntry(PlayerIndex playerIndex)
        {
            // With no handler attached, selecting this entry does nothing beyond the screen's
            // select sound.
            if (Selected != null)
                Selected(this, new PlayerIndexEventArgs(playerIndex));
        }

        public void Update(bool isSelected, GameTime gameTime)
        {
            float step = (float)gameTime.ElapsedGameTime.TotalSeconds * 4;
            // The fade moves four units per second, so the highlight takes a quarter second to
            // fill or clear, and it is held within 0 to 1.
            selectionFade = isSelected ? Math.Min(selectionFade + step, 1) : Math.Max(selectionFade - step, 0);
        }

        /// <summary>
        /// Entries stand one under the other from the screen's Position.
        /// </summary>
        public Rectangle Bounds(MenuScreen screen, int index)
        {
            // An empty text is measured as a space, so it still gets a hit box for the mouse.
            Vector2 size = texture != null ? new Vector2(texture.Width, texture.Height) : screen.ScreenManager.Font.MeasureString(Text.Length > 0 ? Text : " ");
            // The row pitch is the line or texture height plus 4: with LineSpacing 20 and
            // Position.Y 120, entry 2 sits at 120 + 24 * 2 = 168.
            float height = texture != null ? texture.Height + 4 : screen.ScreenManager.Font.LineSpacing + 4;
            return new Rectangle((int)screen.Position.X, (int)(screen.Position.Y + height * index), (int)size.X, (int)size.Y);
        }

        public void Draw(MenuScreen screen, int index, bool isSelected, float fade)
        {
            Rectangle r = Bounds(screen, index);
            // The scale grows to 1.1 as selectionFade reaches 1, but the box from Bounds is not
            // scaled, so the mouse area keeps the unscaled size.
            float scale = 1 + selectionFade * 0.1f;
            Color color = (isSelected ? Color.Yellow : MenuColor) * fade;
            if (texture != null)
                screen.ScreenManager.SpriteBatch.Draw(texture, new Vector2(r.X, r.Y), null, isSelected ? Color.White * fade : Color.Gray * fade, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            else
                screen.ScreenManager.SpriteBatch.DrawString(screen.ScreenManager.Font, Text, new Vector2(r.X, r.Y), color, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
        }
    }
}
