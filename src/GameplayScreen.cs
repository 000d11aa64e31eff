/*
 * Runs the mansion while it is in play. Update always adds play time, but only while the screen is
 * active does it rebuild the cursor targets, age the messages, move the clock by the game speed,
 * step the construction and push popups for newly spawned monsters or the tutorial. HandleInput
 * turns keys and mouse into a cursor target and a screen to push, and Draw renders DrawMansion
 * once, plus once more into ScreenManager's capture target when a thumbnail is wanted. The
 * positions list that Update fills is shared: HandleInput hit-tests the mouse against it and
 * DrawMansion looks up the cursor's target in it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    /// <summary>
    /// The mansion in play: runs the clock, the weather, the agents and the construction, and
    /// opens the room, ruler's-room, signboard and tutorial popups. Cursor serials: a room index,
    /// MaouRoomSerial for the ruler's room, KanbanSerial for the signboard.
    /// </summary>
    class GameplayScreen : GameScreen
    {
        /// <summary>
        /// HandleInput checks these two serials before the room range, so a room index of 100 or
        /// more would be read as the ruler's room or the signboard.
        /// </summary>
        const int MaouRoomSerial = 100;
        const int KanbanSerial = 101;

        ContentManager content;
        Texture2D blankTex;
        Texture2D backTex;
        Texture2D roomTex;
        Texture2D kanbanTex;
        Texture2D craneTex;
        Texture2D kumoTex;
        Texture2D rainTex;
        Texture2D effectTex;
        Texture2D koujiTex;

        /// <summary>
        /// Passed by ref to every agent's and worker's Update, so agents can act on the same cursor
        /// the player moves.
        /// </summary>
        CursorControl cursorControl = new CursorControl();
        /// <summary>
        /// One entry per room, then the ruler's room, then the signboard, each anchored half a
        /// floor above its door position.
        /// </summary>
        List<PointList> positions = new List<PointList>();
        /// <summary>
        /// A copy of MonsterSpawn taken at load; Update compares the two to spot monsters spawned
        /// since and opens their popup once each.
        /// </summary>
        bool[] monsterSeen;
        /// <summary>
        /// Milliseconds the oldest message has been shown, counted toward ErasePopupTime.
        /// </summary>
        double popupTick;
        /// <summary>
        /// Real milliseconds since the construction began; it ends at 10000.
        /// </summary>
        double koujiTick;
        /// <summary>
        /// Holds the part of a millisecond not yet added to PlayTime.
        /// </summary>
        double playTick;
        /// <summary>
        /// Starts at -1 so the first hour UpdateTime reads counts as a change, unless TimeData.Hour
        /// is -1.
        /// </summary>
        int lastHour = -1;

        public GameplayScreen()
        {
            // With a nonzero off time, ExitScreen sets IsExiting and fades for half a second
            // instead of removing the screen at once.
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
            // The cursor starts on the ruler's room.
            cursorControl.Target = MaouRoomSerial;
        }

        public override void LoadContent()
        {
            // Created only once, so a second LoadContent reuses the same manager.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            ScreenManager.LoadGameContent();
            blankTex = content.Load<Texture2D>("blank");
            backTex = content.Load<Texture2D>("mansion\\mansion");
            roomTex = content.Load<Texture2D>("mansion\\room");
            kanbanTex = content.Load<Texture2D>("mansion\\kanban");
            craneTex = content.Load<Texture2D>("mansion\\crane");
            kumoTex = content.Load<Texture2D>("title\\kumo");
            rainTex = content.Load<Texture2D>("title\\rain");
            effectTex = content.Load<Texture2D>("effect\\effect");
            koujiTex = content.Load<Texture2D>("const\\const_piyomaster");
            // Cloned so that later spawns written to MonsterSpawn do not show up here until Update
            // marks them.
            monsterSeen = (bool[])MyGameData.maouData.MonsterSpawn.Clone();
            Sound.PlayBGM(BGMType.Main);
            // Keeps the time spent loading from arriving as one long first frame.
            ScreenManager.Game.ResetElapsedTime();
        }

        public override void UnloadContent()
        {
            // Frees every texture loaded through this screen's own manager.
            content.Unload();
        }

        int RoomCount
        {
            // Floors times rooms per floor; it grows when construction changes mansionType,
            // widening both the drawn rooms and the valid room targets.
            get { return MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor; }
        }

        /// <summary>
        /// Static, so it is worked out once from Setting and AgentControl.DoorPos.
        /// </summary>
        static readonly Vector2 KanbanPosition = new Vector2(Setting.FloorPosX - 120, AgentControl.DoorPos.Y);

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Runs first so IsActive reflects this frame's focus and transition.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // Play time counts in whole ms, also while a room or menu is open; the rest of a ms
            // waits for the next frame.
            playTick += gameTime.ElapsedGameTime.TotalMilliseconds;
            // Example: playTick 16.7 adds 16 ms and keeps 0.7; the next 16.7 makes 17.4, adding 17
            // and keeping 0.4.
            MyGameData.maouData.PlayTime += (long)playTick;
            playTick -= (long)playTick;
            // Covered, unfocused or fading off: the clock, agents, construction and popups all
            // stand still.
            if (!IsActive)
                return;
            double elapsed = gameTime.ElapsedGameTime.TotalMilliseconds;

            positions.Clear();
            for (int i = 0; i < RoomCount; i++)
                positions.Add(new PointList(AgentControl.RoomPos(i) - new Vector2(0, Setting.FloorHeiY / 2), i));
            positions.Add(new PointList(AgentControl.MaouRoomPos - new Vector2(0, Setting.FloorHeiY / 2), MaouRoomSerial));
            positions.Add(new PointList(KanbanPosition - new Vector2(0, 64), KanbanSerial));
            // The cursor control gets the targets just before its own Update uses them.
            cursorControl.pointList.AddRange(positions);
            cursorControl.Update(elapsed);

            // Thanks to the short-circuit, popupTick only grows while a message waits. Example:
            // ErasePopupTime 3000 drops the oldest message every 3 s, and each next one gets a
            // fresh 3 s.
            if (MyGameData.eventDatas.Count > 0 && (popupTick += elapsed) >= Maison.MyProperty.ErasePopupTime)
            {
                popupTick = 0;
                MyGameData.eventDatas.RemoveAt(0);
            }

            // The clock holds while a message is up or the heroes' coming is told, if the player
            // asked so.
            bool stop = (Maison.MyProperty.StopAtAllEvent && MyGameData.eventDatas.Count > 0)
                || (Maison.MyProperty.StopAtEnemy && MyGameData.mansion.mansionState == MansionState.EnemySpawn && MyGameData.eventDatas.Count > 0);
            // gameSpeed 0, 1 or 2 gives 1x, 2x or 4x; 16 ms at speed 2 moves the clock 64 ms. The
            // construction and TempData.Update below take unscaled time and run even while the
            // clock is held.
            if (!stop)
                UpdateTime(elapsed * (1 << TempData.gameSpeed));
            UpdateKouji(elapsed);
            TempData.Update(ref MyGameData.mansion.money);

            // Only one new monster per frame: the return leaves the rest, and the tutorial check,
            // for later frames.
            for (int i = 0; i < MyGameData.maouData.MonsterSpawn.Length; i++)
            {
                if (MyGameData.maouData.MonsterSpawn[i] && !monsterSeen[i])
                {
                    monsterSeen[i] = true;
                    ScreenManager.AddScreen(new MaouRoomScreen(i), ControllingPlayer);
                    return;
                }
            }
            if (MyGameData.maouData.tutorialScreen != -1)
                ScreenManager.AddScreen(new TutorialScreen(), ControllingPlayer);
            else if (MyGameData.eventDatas.Count == 0 && MyGameData.maouData.StartTutorial >= 0 && MyGameData.maouData.StartTutorial < Language.Mes_Opening.Length)
            {
                // Tutorials turned off end the opening before its next message.
                int opening = MyGameData.maouData.StartTutorial;
                // The index is read before the call because the existing comment below says
                // CheckStartTutorial can end the opening.
                if (MyGameData.maouData.CheckStartTutorial())
                    EventControl.AddScreen(Language.Mes_Opening[opening], 100);
            }
        }

        /// <summary>
        /// Moves the clock, the weather and every agent on by gameTime.
        /// </summary>
        void UpdateTime(double gameTime)
        {
            Mansion mansion = MyGameData.mansion;
            mansion.now += gameTime;
            // A day is TimeHour*24; the overshoot is carried into the new day, not dropped.
            bool newDay = mansion.now >= Setting.TimeHour * 24;
            if (newDay)
            {
                mansion.now -= Setting.TimeHour * 24;
                mansion.day++;
                MyGameData.maouData.CheckEventCanPlay(true);
            }
            // Agent movement gets the scaled time, so it speeds up with gameSpeed.
            AgentControl.Update(gameTime);
            // Daylight runs from 6:00 to 18:00; DrawMansion lights the sky only when sunrise is
            // set and sunset is not.
            TempData.sunrise = mansion.now >= Setting.TimeHour * 6;
            TempData.sunset = mansion.now >= Setting.TimeHour * 18;

            // The weather gets one draw per hour change and none while weatherLock is set.
            if (TimeData.Hour != lastHour)
            {
                lastHour = TimeData.Hour;
                if (!mansion.weatherLock)
                    ChangeWeather(mansion);
            }
            // Fine weather aims for no cloud, cloudy for half, rain and thunder for full.
            float kumoriTarget = mansion.weather == Weather.Hare ? 0f : mansion.weather == Weather.Kumori ? 0.5f : 1f;
            // A fixed step per call, not per millisecond: going from 0 to 1 takes 500 calls at any
            // game speed.
            mansion.kumori += MathHelper.Clamp(kumoriTarget - mansion.kumori, -0.002f, 0.002f);

            foreach (Agent agent in MyGameData.agents)
                agent.Update(gameTime, ref cursorControl);
            // The copy keeps the loop whole if TempData.enemys changes while enemies update.
            foreach (Agent agent in TempData.enemys.ToArray())
                agent.Update(gameTime, ref cursorControl);
            // Tenants added during the loop wait in addAgents, since adding to agents inside its
            // own foreach would throw.
            MyGameData.agents.AddRange(MyGameData.addAgents);
            MyGameData.addAgents.Clear();
            // Removal waits until every agent has had its update.
            MyGameData.agents.RemoveAll(a => a.State.move == AgentMove.Remove);
            TempData.enemys.RemoveAll(a => a.State.move == AgentMove.Remove);
            // The autosave holds the new day's rent and the rest of its update.
            if (newDay)
                Maison.MyStorageControl.SaveGameData(Setting.ContainerNum, null);
        }

        /// <summary>
        /// One draw an hour: fine weather clouds over at KumoriRate, cloud turns to rain at
        /// AmeRate or clears at HareRate, rain turns to thunder or back to cloud.
        /// </summary>
        void ChangeWeather(Mansion mansion)
        {
            double r = Setting.rand.NextDouble();
            switch (mansion.weather)
            {
                // Example with AmeRate 0.2 and HareRate 0.3: r below 0.2 brings rain, 0.2 to 0.5
                // clears, anything else stays cloudy.
                case Weather.Kumori:
                    if (r < TempData.AmeRate) mansion.weather = Weather.Ame;
                    else if (r < TempData.AmeRate + TempData.HareRate) mansion.weather = Weather.Hare;
                    break;
                case Weather.Ame:
                    // With AmeRate 0.2, thunder needs r below 0.05, and 0.05 to 0.35 turns the
                    // rain back to cloud.
                    if (r < TempData.AmeRate / 4) mansion.weather = Weather.Kaminari;
                    else if (r < TempData.AmeRate / 4 + TempData.HareRate) mansion.weather = Weather.Kumori;
                    break;
                case Weather.Kaminari:
                    if (r < TempData.HareRate) mansion.weather = Weather.Ame;
                    break;
                default:
                    if (r < TempData.KumoriRate) mansion.weather = Weather.Kumori;
                    else mansion.weather = Weather.Hare;
                    break;
            }
        }

        /// <summary>
        /// Init puts the workers on the new floor and the crane above it; Kouji lets them work for
        /// a while, then the mansion becomes the target type.
        /// </summary>
        void UpdateKouji(double elapsed)
        {
            if (TempData.koujiState == KoujiState.Init)
            {
                // The top of the new mansion: the door height minus its floor count times the
                // floor height.
                TempData.koujiPosY = AgentControl.DoorPos.Y - Setting.FloorHeiY * MansionDatas.Data[TempData.targetMansionType].Floor;
                // The crane starts above the screen and comes down at 0.05 px per ms.
                TempData.cranePosY = -100f;
                TempData.koujiVectorY = 0.05f;
                TempData.sagyoin.Clear();
                // Five workers with ids 0 to 4 start at the door's X, 68 px below the new top.
                for (byte i = 0; i < 5; i++)
                {
                    KoujiAgent worker = new KoujiAgent(i);
                    worker.State.position = new Vector2(AgentControl.DoorPos.X, TempData.koujiPosY + 68f);
                    TempData.sagyoin.Add(worker);
                }
                koujiTick = 0;
                TempData.koujiState = KoujiState.Kouji;
            }
            else if (TempData.koujiState == KoujiState.Kouji)
            {
                // Math.Min stops the crane 200 px above the new top; at 16 ms a frame it drops 0.8
                // px.
                TempData.cranePosY = Math.Min(TempData.cranePosY + TempData.koujiVectorY * (float)elapsed, TempData.koujiPosY - 200f);
                foreach (Agent worker in TempData.sagyoin)
                    worker.Update(elapsed, ref cursorControl);
                // Unscaled time, so the work lasts 10 real seconds whatever the game speed.
                if ((koujiTick += elapsed) >= 10000)
                {
                    // After the swap, the spawn rates and event checks are worked out again for
                    // the new mansion.
                    MyGameData.mansion.mansionType = TempData.targetMansionType;
                    TempData.sagyoin.Clear();
                    TempData.koujiState = KoujiState.None;
                    TempData.CalkEnemySpawn();
                    TempData.CalkMonsterSpawn();
                    MyGameData.maouData.CheckEventCanPlay(true);
                }
            }
        }

        public override void HandleInput(InputState input)
        {
            PlayerIndex player;
            // ControllingPlayer must be set; Value on a null PlayerIndex? throws.
            KeyboardState keys = input.CurrentKeyboardStates[(int)ControllingPlayer.Value];
            Vector2 direction = Vector2.Zero;
            if (keys.IsKeyDown(Keys.Left)) direction.X -= 1;
            if (keys.IsKeyDown(Keys.Right)) direction.X += 1;
            if (keys.IsKeyDown(Keys.Up)) direction.Y -= 1;
            if (keys.IsKeyDown(Keys.Down)) direction.Y += 1;
            // Keeps diagonals from moving faster: (1, 1) of length 1.414 becomes (0.707, 0.707).
            if (direction.Length() > 1) direction.Normalize();
            cursorControl.targetPosition = direction;

            // With MouseTuibi the cursor follows the pointer; otherwise only a click moves it.
            bool clicked = input.IsNewLeftClick();
            // mouseUse reaches MouseUseDelay only after that many frames of mouse use since the
            // last key press.
            if (clicked || (TempData.mouseUse >= Setting.MouseUseDelay && Maison.MyProperty.MouseTuibi))
            {
                CMouseState mouse = Setting.GetMouseState();
                // A hit box 84 px wide and one floor high around each anchor; Find takes the first
                // match in list order, so rooms come before the ruler's room and the signboard.
                PointList near = positions.Find(p => Math.Abs(mouse.X - p.point.X) < 42 && Math.Abs(mouse.Y - p.point.Y) < Setting.FloorHeiY / 2);
                if (near != null && near.serial != cursorControl.Target)
                {
                    cursorControl.Target = near.serial;
                    Sound.PlaySE("CursorMagnet");
                }
                // A click selects only when it lands on a target; a click on empty space leaves
                // clicked false.
                clicked &= near != null;
            }

            // Tab cycles 1x, 2x, 4x and back to 1x.
            if (input.IsNewKeyPress(Keys.Tab, ControllingPlayer, out player))
                TempData.gameSpeed = (TempData.gameSpeed + 1) % 3;

            if (input.IsMenuKeySelect(ControllingPlayer, out player) || clicked)
            {
                // While construction runs, selecting opens nothing.
                if (TempData.koujiState != KoujiState.None)
                    Sound.PlaySE("SelectMiss");
                else if (cursorControl.Target == MaouRoomSerial)
                    ScreenManager.AddScreen(new MaouRoomScreen(), ControllingPlayer);
                else if (cursorControl.Target == KanbanSerial)
                    ScreenManager.AddScreen(new KanbanMenuScreen(), ControllingPlayer);
                else if (cursorControl.Target >= 0 && cursorControl.Target < RoomCount)
                    ScreenManager.AddScreen(new RoomScreen(cursorControl.Target), ControllingPlayer);
                Sound.PlaySE("Select");
            }
            else if (input.IsMenuCancel(ControllingPlayer, out player))
            {
                MessageBoxScreen box = new MessageBoxScreen(Language.TitleDialogue);
                // Accepting goes back to the main menu through LoadingScreen; declining leaves
                // play as it was.
                box.Accepted += (sender, e) => LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(true));
                ScreenManager.AddScreen(box, ControllingPlayer);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // A save asked for a thumbnail: the play is drawn once more into the capture target.
            if (ScreenManager.ShouldCapture && !ScreenManager.IsCapture)
            {
                // The bound target is kept so the normal draw goes back to it afterwards.
                RenderTarget2D target = (RenderTarget2D)ScreenManager.GraphicsDevice.GetRenderTargets()[0].RenderTarget;
                ScreenManager.GraphicsDevice.SetRenderTarget(ScreenManager.CaptureTarget);
                // Shrinks the full layout to the capture width; a 320 px capture of a 1280 px
                // screen draws at 0.25.
                DrawMansion(Matrix.CreateScale((float)ScreenManager.CaptureTarget.Width / Setting.ScreenWidth));
                ScreenManager.GraphicsDevice.SetRenderTarget(target);
                // Marks the capture done so the extra pass is not repeated.
                ScreenManager.IsCapture = true;
            }
            DrawMansion(Matrix.Identity);
            // TransitionAlpha is 255 - pos*255, so this fades by pos*255; at pos 0.5 the alpha is
            // 127 and the fade 128.
            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
        }

        void DrawMansion(Matrix transform)
        {
            SpriteBatch sb = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            Mansion mansion = MyGameData.mansion;
            // The transform scales every draw, so the capture gets the same scene.
            sb.Begin(SpriteSortMode.Deferred, null, null, null, null, null, transform);
            // Night darkens the sky from 18:00 to 6:00.
            sb.Draw(backTex, new Rectangle(0, 0, Setting.ScreenWidth, Setting.ScreenHeight), TempData.sunrise && !TempData.sunset ? Color.White : Color.Gray);
            // kumori moves each cloud from KumoFrom to KumoTo and fades it in together: at 0.5 the
            // cloud is halfway and half seen.
            for (int i = 0; i < TempData.KumoTo.Length; i++)
                sb.Draw(kumoTex, Vector2.Lerp(TempData.KumoFrom[i], TempData.KumoTo[i], mansion.kumori), Color.White * mansion.kumori);

            sb.Draw(roomTex, new Rectangle((int)AgentControl.MaouRoomPos.X - 120, (int)(AgentControl.MaouRoomPos.Y - Setting.FloorHeiY + 8), 240, (int)Setting.FloorHeiY - 8), Color.DarkRed);
            sb.DrawString(font, Language.MaouBeya, AgentControl.MaouRoomPos - new Vector2(110, Setting.FloorHeiY - 12), Color.White);
            for (int i = 0; i < RoomCount; i++)
            {
                Vector2 p = AgentControl.RoomPos(i);
                // An occupied room is drawn white, an empty one gray.
                sb.Draw(roomTex, new Rectangle((int)p.X - 40, (int)(p.Y - Setting.FloorHeiY + 8), 80, (int)Setting.FloorHeiY - 8), mansion.rooms[i].families.Count > 0 ? Color.White : Color.Gray);
                sb.DrawString(font, mansion.rooms[i].roomName, p - new Vector2(36, Setting.FloorHeiY - 12), Color.White, 0, Vector2.Zero, 0.6f, SpriteEffects.None, 0);
            }
            // The origin is bottom-centre, so KanbanPosition is the signboard's foot.
            sb.Draw(kanbanTex, KanbanPosition, null, Color.White, 0, new Vector2(kanbanTex.Width / 2, kanbanTex.Height), 1, SpriteEffects.None, 0);
            if (TempData.koujiState == KoujiState.Kouji)
                sb.Draw(craneTex, new Vector2(Setting.FloorPosX + 300, TempData.cranePosY), Color.White);

            // Draw order sets stacking: agents, enemies, workers, rain, flash, cursor, then text
            // on top.
            foreach (Agent agent in MyGameData.agents)
                DrawAgent(sb, agent.State);
            foreach (Agent agent in TempData.enemys)
                DrawAgent(sb, agent.State);
            foreach (Agent worker in TempData.sagyoin)
                sb.Draw(koujiTex, worker.State.position, null, Color.White, 0, new Vector2(koujiTex.Width / 2, koujiTex.Height), 0.5f, worker.State.anim.Effect, 0);

            foreach (Vector2 drop in TempData.rains)
                sb.Draw(rainTex, drop, Color.White * 0.6f);
            if (TempData.Kaminari > 0)
                sb.Draw(blankTex, new Rectangle(0, 0, Setting.ScreenWidth, Setting.ScreenHeight), Color.White * TempData.Kaminari);

            // The cursor is drawn only when its target is in positions, which stays empty until
            // the first active Update.
            PointList target = positions.Find(p => p.serial == cursorControl.Target);
            if (target != null)
                sb.Draw(ScreenManager.cursorTex, cursorControl.position - Setting.CursorCenter, Color.White);

            sb.DrawString(font, Language.Win_MyGold + " " + TempData.viewMoney + Language.Win_Gold, new Vector2(24, 16), Color.White);
            // Day 0 shows as day 1, the hour has two digits, and a speed above 1x adds " x2" or "
            // x4".
            sb.DrawString(font, Language.TimeHyouji.Replace("#", (mansion.day + 1).ToString()).Replace("%", TimeData.Hour.ToString("00")) + (TempData.gameSpeed > 0 ? " x" + (1 << TempData.gameSpeed) : ""), new Vector2(24, 44), Color.White);
            // The fight's result stays up while TempData.Update counts afterFightTick to 5.
            if (TempData.fightResult != AfterFightState.None)
            {
                string result = TempData.fightResult == AfterFightState.Win ? Language.EnemyKilled : Language.EnemyRobbed;
                // The alpha falls from 1 to 0 as afterFightTick goes from 0 to 5.
                sb.DrawString(font, result, new Vector2(Setting.ScreenWidth / 2, 240), Color.White * (1f - TempData.afterFightTick / 5f), 0, font.MeasureString(result) / 2, 1.5f, SpriteEffects.None, 0);
            }
            // Each message starts a little below the last line of the one before.
            float msgY = 16;
            // At most four messages, oldest first; index 0 is the one Update drops next.
            for (int i = 0; i < MyGameData.eventDatas.Count && i < 4; i++)
            {
                sb.DrawString(font, MyGameData.eventDatas[i].msg, new Vector2(320, msgY), Color.White, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
                msgY += font.MeasureString(MyGameData.eventDatas[i].msg).Y * 0.8f + 8;
            }
            sb.End();
        }

        void DrawAgent(SpriteBatch sb, AgentState state)
        {
            // The ruler shows in his room.
            if (state.move == AgentMove.Remove || (state.field == AgentField.In && state.vocation != 108))
                return;
            AgentData data = AgentDatas.getData(state.id, state.type);
            // Type 0 uses the monster texture for its id and sex, falling back to sex 0 when that
            // slot is null; type 1 uses the hero texture; anything else uses effectTex.
            Texture2D tex = state.type == 0 ? ScreenManager.monsterTex[state.id, state.sex] ?? ScreenManager.monsterTex[state.id, 0] : state.type == 1 ? ScreenManager.heroTex[state.id] : effectTex;
            // The modulo keeps the frame in range: AnimationId 7 with 4 frames uses frame 3.
            Rectangle frame = data.AnimationPlace[state.anim.AnimationId % data.AnimationPlace.Length];
            // Children are drawn at ChildSize.
            sb.Draw(tex, state.position, frame, Color.White * state.anim.Alpha, state.anim.Rotation, data.Center, state.isChild ? Setting.ChildSize : 1f, state.anim.Effect, 0);
        }
    }
}
