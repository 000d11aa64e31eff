/*
 * Lists save slots for loading or for saving, chosen by whether the menu title equals the load
 * title. Update runs a small state machine: until a storage device is ready, it clears the list
 * and asks storage control to select one; once storage reports ready, it builds the entries; after
 * that, whenever the highlighted entry changes, it fetches that slot's screenshot. Choosing a slot
 * either loads it and starts gameplay, or opens a saving dialog whose Drawed event performs the
 * save with the screen manager's capture target. Draw puts the paper and the preview under the
 * menu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;


namespace Maison
{
    class SaveLoadMenuScreen : MenuScreen
    {
        /// <summary>
        /// Set once entries are built for ready storage, and cleared whenever storage is requested
        /// again, so the list is rebuilt after storage is chosen.
        /// </summary>
        bool canSelect;
        /// <summary>
        /// One entry per container plus one extra, which only load mode fills, as the autosave slot
        /// at index ContainerNum.
        /// </summary>
        MenuEntry[] entry = new MenuEntry[Setting.ContainerNum + 1];
        /// <summary>
        /// Forces a storage selection on the first active update, even if storage already looks
        /// ready.
        /// </summary>
        bool firstFlag = true;
        /// <summary>
        /// Starts at -1, so the first update after the entries exist always fetches a screenshot.
        /// </summary>
        int oldSelectedIndex = -1;
        Texture2D scrShotTex;
        Texture2D scrWakuTex;
        /// <summary>
        /// Kept so the Drawed handler can close this dialog after saving.
        /// </summary>
        private MessageBoxScreen onSaveMessageBox;

        public SaveLoadMenuScreen(string str): base(str)
        {
            this.canSelect = false;
            this.firstFlag = true;
        }

                /// <summary>
                /// Load mode loops ContainerNum + 1 times to include autosave, save mode
                /// ContainerNum times. The slot with the latest date is preselected, with autosave
                /// excluded; ties keep the earlier index, and with no dated slot index 0 stays
                /// selected. For example, dates of empty, 10:00 and 09:00 select index 1. The back
                /// entry is added last, so slot indices match MenuEntries indices.
                /// </summary>
                private void MakeEntries()
                {
                    MenuEntries.Clear();
                    int iMaxIndex = 0;
                    DateTime maxDate = DateTime.MinValue;

                    // create our menu entries.
                    for (int i = 0; i < Setting.ContainerNum + ((MenuTitle == Language.Sel_load)? 1 : 0); i++)
                    {
                        this.entry[i] = new MenuEntry(string.Empty);

                        // 最新のファイルを探してインデックスを取っておく
                        if (Maison.MyStorageControl.fileDate[i] > DateTime.MinValue &&
                            Maison.MyStorageControl.fileDate[i] > maxDate && i != Setting.ContainerNum)
                        {
                            maxDate = Maison.MyStorageControl.fileDate[i];
                            iMaxIndex = i;
                        }

                        if (MenuTitle == Language.Sel_load)
                        {
                            // hook up menu event handlers
                            this.entry[i].Selected += LoadData;
                        }
                        else
                        {
                            this.entry[i].Selected += SaveData;
                        }

                        // add entry to the menu
                        this.MenuEntries.Add(this.entry[i]);
                    }

                    this.SelectedEntry = iMaxIndex;

                    // Runs only after the slot entries are added, because it writes their text by
                    // index.
                    this.SetEntryName();
            
                    // create our menu entries.
                    MenuEntry backMenuEntry = new MenuEntry(Language.Mes_controlInRoomBack);

                    // hook up menu event handlers
                    backMenuEntry.Selected += OnCancel;

                    // add entry to the menu
                    this.MenuEntries.Add(backMenuEntry);
                }


        public override void LoadContent()
        {
            base.LoadContent();

            scrWakuTex = Content.Load<Texture2D>("title\\waku_somenail");
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                               bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (this.IsActive)
            {
                // Storage Deviceが確定してないとき
                if (((Maison.MyStorageControl.storageDevice == null ||
                    !Maison.MyStorageControl.storageDevice.IsConnected) &&
                    (canSelect || !Maison.MyStorageControl.storageFlag)) || firstFlag)
                {
                    this.MenuEntries.Clear();
                    canSelect = false;
                    firstFlag = false;
                    Maison.MyStorageControl.SelectStorage(ControllingPlayer.Value);
                }
                // Storage Device確定した直後
                else if (!canSelect &&
                    (Maison.MyStorageControl.storageFlag && !firstFlag))
                {
                    canSelect = true;
                    this.MakeEntries();
                }
                // 変わった際に画像を取ってくる
                else if (oldSelectedIndex != SelectedEntry &&
                    canSelect && (Maison.MyStorageControl.storageFlag && !firstFlag))
                {
                    this.scrShotTex = Maison.MyStorageControl.GetScreenShot(SelectedEntry, this.ScreenManager.GraphicsDevice);
                    oldSelectedIndex = this.SelectedEntry;
                }
            }
        }

        /// <summary>
        /// Formats each dated slot with the sortable "s" pattern, turning T into a space and dashes
        /// into slashes, which gives yyyy/MM/dd HH:mm:ss. The autosave slot also gets a suffix.
        /// Undated slots show a placeholder of the same shape.
        /// </summary>
        private void SetEntryName()
        {
            for (int i = 0; i < Setting.ContainerNum + ((MenuTitle == Language.Sel_load) ? 1 : 0); i++)
            {
                if (Maison.MyStorageControl.fileDate[i] > DateTime.MinValue)
                {
                    this.MenuEntries[i].Text = Maison.MyStorageControl.fileDate[i].ToString("s").Replace("T", " ").Replace("-", "/");
                    if (i == Setting.ContainerNum)
                    {
                        this.MenuEntries[i].Text += Language.Sel_autosave;
                    }
                }
                else
                {
                    this.MenuEntries[i].Text = "----/--/-- --:--:--";
                }
            }
        }

        void LoadData(object sender, PlayerIndexEventArgs e)
        {
            // Selecting an empty slot does nothing.
            if (Maison.MyStorageControl.fileDate[SelectedEntry] > DateTime.MinValue)
            {
                Maison.MyStorageControl.LoadGameData(SelectedEntry);
                // storageFlag is checked after the load so a failed storage step does not start
                // gameplay; storage is then chosen again, which sets it back.
                if (Maison.MyStorageControl.storageFlag)
                {
                    Maison.Sound.StopBGM();
                    this.SetEntryName();
                    LoadingScreen.Load(this.ScreenManager, true, e.PlayerIndex,
                                       new GameplayScreen());
                }
                else
                {
                    Maison.MyStorageControl.SelectStorage(e.PlayerIndex);
                }
            }
        }

        void SaveData(object sender, PlayerIndexEventArgs e)
        {
            // Music pauses while the dialog is up, and the Drawed handler resumes it.
            Maison.Sound.PauseBGM();
            onSaveMessageBox = new MessageBoxScreen(Language.OnSaveDialogue);
            // With both accept and cancel disabled, the player cannot dismiss the dialog; only the
            // save handler closes it.
            onSaveMessageBox.AcceptEnable = false;
            onSaveMessageBox.CancelEnable = false;
            // The save waits for the dialog's Drawed event, so the saving message is on screen
            // before the save runs.
            onSaveMessageBox.Drawed += OnSaveMessageBoxDrawed;
            this.ScreenManager.AddScreen(onSaveMessageBox, this.ControllingPlayer);
        }

        private void OnSaveMessageBoxDrawed(object sender, EventArgs e)
        {
                Maison.MyStorageControl.SaveGameData(SelectedEntry, this.ScreenManager.CaptureTarget);
                // Only when storage still reports ready does the saved message appear; either way
                // the dialog closes and the music resumes, and otherwise the list chooses storage
                // again.
                if (Maison.MyStorageControl.storageFlag)
                {
                    Maison.Sound.PlaySE("Save");
                    this.SetEntryName();
                    MessageBoxScreen message = new MessageBoxScreen(Language.SavedDialogue);
                    message.Accepted += SavedMessageBoxAccepted;
                    message.CancelEnable = false;
                    this.ScreenManager.AddScreen(message, this.ControllingPlayer);
                }
                onSaveMessageBox.ExitScreen(false);
                Maison.Sound.ResumeBGM();
        }

        void SavedMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // Accepting the saved message also backs out of this menu.
            this.OnCancel(e.PlayerIndex);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;

            // The paper fades with the transition. The screenshot and its frame, drawn 2 pixels up
            // and to the left of it, are multiplied by 0 until TransitionPosition reaches exactly
            // 0, so they appear only once the transition finishes.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
            spriteBatch.Draw(this.ScreenManager.PaperTexture, new Microsoft.Xna.Framework.Vector2(142, 24),
                Color.White * (1.0f - this.TransitionPosition));
            if (scrShotTex != null)
            {
                spriteBatch.Draw(scrShotTex, new Microsoft.Xna.Framework.Vector2(495, 123),
                    Color.White * ((this.TransitionPosition == 0)? 1 : 0));
                spriteBatch.Draw(scrWakuTex, new Microsoft.Xna.Framework.Vector2(493, 121),
                    Color.White * ((this.TransitionPosition == 0) ? 1 : 0));
            }
            spriteBatch.End();

            // The base menu draws after the paper and preview, so the entry text lies on top.
            base.Draw(gameTime);
        }
    }
}
