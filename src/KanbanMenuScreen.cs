using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace Maison
{
    /// <summary>
    /// この部屋を襲撃
    /// </summary>
    class KanbanMenuScreen : MenuScreen
    {
        private Texture2D tex;

        private MenuEntry[] Menus = new MenuEntry[7];

        #region Initialization
        public KanbanMenuScreen()
            : base("Kanban")
        {
            // Flag that there is no need for the game to transition
            // off when the pause menu is on top of it.
            IsPopup = true;
            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);

            TitleColor = Color.White;
            // Entries 0 to 5 are always listed. Entry 6 (Boss) is left out once the boss of the
            // current mansion type has been killed, so the index order of Menus is fixed.
            Position = new Vector2(260f, 180f);

            Menus[0] = new MenuEntry("Normal");
            Menus[1] = new MenuEntry("HighRate");
            Menus[2] = new MenuEntry("Strong");
            Menus[3] = new MenuEntry("HighRate-MoreStrong");
            Menus[4] = new MenuEntry("VeryStrong");
            Menus[5] = new MenuEntry("HighRate-VeryStrong");
            Menus[6] = new MenuEntry("Boss");

            MenuEntry backMenuEntry = new MenuEntry(Language.Mes_controlInRoomBack);

            for (int i = 0; i < Menus.Length; i++)
            {
                Menus[i].Selected += KanbanMenuEntrySelected;
                Menus[i].MenuColor = Color.White;
            }
            backMenuEntry.Selected += OnCancel;
            backMenuEntry.MenuColor = Color.White;


            for (int i = 0; i < Menus.Length; i++)
            {
                // The list of entries is built once in the constructor, so a boss killed while
                // this screen is open still shows until the screen is made again.
                if (i != 6 || !Maison.MyGameData.maouData.BossKilled[Maison.MyGameData.mansion.mansionType])
                {
                    MenuEntries.Add(Menus[i]);
                }
            }

            // Open quests follow the strengths; each is taken by its own entry.
            for (int i = 1; i < Language.kanbanEvent.Length; i++)
            {
                if (Maison.MyGameData.maouData.EventFlag[i] == 0)
                {
                    MenuEntry quest = new MenuEntry(Language.kanbanEvent[i].Name);
                    int num = i;
                    quest.Selected += (sender, e) => TakeQuest(num, e.PlayerIndex);
                    quest.MenuColor = Color.White;
                    quests.Add(quest, num);
                    MenuEntries.Insert(MenuEntries.Count - 1, quest);
                }
            }

            MenuEntries.Add(backMenuEntry);
        }

        private Dictionary<MenuEntry, int> quests = new Dictionary<MenuEntry, int>();

        /// <summary>
        /// Taking a quest in place of a running one asks first.
        /// </summary>
        void TakeQuest(int num, PlayerIndex playerIndex)
        {
            if (Maison.MyGameData.mansion.kanbanTarget == 0 || Maison.MyGameData.mansion.kanbanTarget == num)
            {
                Maison.MyGameData.mansion.kanbanTarget = num;
                ExitScreen(false);
                return;
            }
            MessageBoxScreen box = new MessageBoxScreen(Language.ChangeEventDialogue);
            box.Accepted += (sender, e) => { Maison.MyGameData.mansion.kanbanTarget = num; ExitScreen(false); };
            ScreenManager.AddScreen(box, playerIndex);
        }

        public override void LoadContent()
        {
            base.LoadContent();
            tex = Content.Load<Texture2D>("title\\kanban_window");
        }

        #endregion

        #region Handle Input


        /// <summary>
        /// All difficulty entries share one handler. Entries come in pairs of one strength, the
        /// second of each at the higher rate; Boss takes the boss quest of this mansion type.
        /// </summary>
        void KanbanMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            int num = Array.IndexOf(Menus, sender);
            if (num == 6)
            {
                // The boss quest is taken like any other, once it is open.
                int boss = Array.FindIndex(Language.kanbanEvent, p => p.BossType == Maison.MyGameData.mansion.mansionType);
                if (Maison.MyGameData.maouData.EventFlag[boss] >= 0)
                    TakeQuest(boss, e.PlayerIndex);
                else
                    Maison.Sound.PlaySE("SelectMiss");
                return;
            }
            Maison.MyGameData.mansion.kanbanStrong = num / 2;
            Maison.MyGameData.mansion.kanbanHighRate = num % 2 == 1;
            Maison.TempData.CalkEnemySpawn();
            // Closes the popup and goes back to the room screen under it.
            ExitScreen(false);
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Draws the window and the button hints, and then chains to the
        /// base MenuScreen.Draw.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();

            //説明
            spriteBatch.Draw(tex, new Vector2(127f, 22f), Color.White * (1f - TransitionPosition));

            // Button hints sit at fixed pixel positions; the label starts after the width of the
            // glyph and is drawn 3 px lower at 0.65 scale.
            Vector2 pos = new Vector2(788f, 616f);
            spriteBatch.DrawString(ScreenManager.ButtonFont, "A", pos, Color.White);
            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuySelect,
                    new Vector2(pos.X + ScreenManager.ButtonFont.MeasureString("A").X, pos.Y + 3), Color.White, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

            pos = new Vector2(936f, 616f);
            spriteBatch.DrawString(ScreenManager.ButtonFont, "B", pos, Color.White);
            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBack,
                    new Vector2(pos.X + ScreenManager.ButtonFont.MeasureString("B").X, pos.Y + 3), Color.White, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

            // The quest under the cursor: its description, difficulty and reward.
            int quest;
            if (SelectedEntry < MenuEntries.Count && quests.TryGetValue(MenuEntries[SelectedEntry], out quest))
            {
                KanbanEvent k = Language.kanbanEvent[quest];
                spriteBatch.DrawString(ScreenManager.Font, k.Description + "\n" + Language.Win_Gold + " " + k.GetMoney + "G  " + new string('*', k.Difficulty),
                    new Vector2(640f, 180f), Color.White * (1f - TransitionPosition), 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }
        #endregion
    }
}
