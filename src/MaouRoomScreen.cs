/*
 * Shows a popup screen with a seven-entry menu. Entries 3 to 6 open another screen on top. Entries
 * 0 to 2 switch this screen, through selectState, to a floor-extension offer, to a list of monster
 * and hero groups that drills down into a character grid with an info panel, or to a table of play
 * records. HandleInput changes views and keeps in oldCursorSerial where cancel returns to. Update
 * hands each view's targets to the shared CursorControl and resolves mouse hovering, and Draw
 * renders the view. Targets share one integer space: 0–6 menu, 200+ monster groups, 250+ hero
 * groups, 2000 plus a character index for grid slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Maison
{
    /// <summary>
    /// The second constructor opens the character grid directly. In that mode, cancelling out of
    /// the grid returns to the group list, and cancelling again closes the screen instead of
    /// showing the menu.
    /// </summary>
    class MaouRoomScreen : GameScreen
    {
        #region 変数

        /// <summary>
        /// Created in LoadContent only if it does not exist yet, and unloaded in UnloadContent. It
        /// owns every texture loaded below except tempTex.
        /// </summary>
        ContentManager content;

        /// <summary>
        /// A 1×1 white texture built in code at load time. It does not come from the content
        /// manager, so UnloadContent disposes it separately.
        /// </summary>
        Texture2D tempTex;

        Texture2D fukidashiTex;

        Texture2D desTex;

        /// <summary>
        /// Sprite sheet for the group status animations; StateAnimData.AnimPlace supplies each
        /// frame's source rectangle by animation id.
        /// </summary>
        Texture2D stateAnimTex;

        Texture2D roomBackTex;
        Texture2D piyoTex;
        /// <summary>
        /// Info panel frames: the monster frame is used for a character grid opened from a group
        /// serial below 250, the hero frame for the others.
        /// </summary>
        Texture2D monsterWindowTex;
        Texture2D heroWindowTex;
        /// <summary>
        /// The attack icons are chosen by two flags of the agent's data: AttackMagic picks magic or
        /// physical, and AttackFar picks the far or close variant.
        /// </summary>
        Texture2D iconMagicFTex;
        Texture2D iconButuriFTex;
        Texture2D iconMagicKTex;
        Texture2D iconButuriKTex;

        /// <summary>
        /// Shared cursor. Each frame Update adds the current view's PointList entries to its
        /// pointList. Target holds the serial of the highlighted entry, or -1 when nothing is
        /// highlighted.
        /// </summary>
        CursorControl cursorControl;

        /// <summary>
        /// The menu entries, with serials 0–6, filled once by setinit.
        /// </summary>
        List<PointList> selPosition = new List<PointList>();
        /// <summary>
        /// The group list: seven monster groups with serials 200–206, followed by three hero
        /// entries whose serials are 250 plus an offset.
        /// </summary>
        List<PointList> chrPosition = new List<PointList>();
        /// <summary>
        /// The character grid now shown, rebuilt whenever a group is opened; each serial is 2000
        /// plus the character's index.
        /// </summary>
        List<PointList> chdPosition = new List<PointList>();
        /// <summary>
        /// Eight fixed slot positions in a 4×2 grid. chdPosition takes them in order, so a
        /// character list must fit in eight slots. Its Count is also passed to getHeroList and used
        /// to number the hero entries.
        /// </summary>
        List<Vector2> chdVector = new List<Vector2>();

        /// <summary>
        /// One status animation per monster group, indexed like the first seven chrPosition
        /// entries.
        /// </summary>
        Animation[] stateAnim = new Animation[7];

        /// <summary>
        /// The current view: 0 menu, 1 floor-extension offer, 2 group list or character grid, 3
        /// records. Views 1–3 are entered as the menu Target plus one.
        /// </summary>
        int selectState;

        /// <summary>
        /// In views opened from the menu it holds the chosen menu entry, so 1 means the group list.
        /// Inside a character grid it holds the opened group's serial, 200 or more, which is how
        /// cancel tells the two levels apart. It starts at -1.
        /// </summary>
        int oldCursorSerial;

        /// <summary>
        /// Mood rank of a monster group. The constructor and HandleInput store a 0–4 rank, and Draw
        /// overwrites it with a 0–19 rank while a group is hovered.
        /// </summary>
        int tLove;

        /// <summary>
        /// True only for the constructor that opens the grid directly. It keeps the first-visit
        /// tutorial from being queued and makes cancel close the screen instead of returning to the
        /// menu.
        /// </summary>
        bool startZukan;

        /// <summary>
        /// Multiplier for the pulsing menu highlight. Update raises it from 0 to 1 over a quarter
        /// second, and the direct-grid constructor starts it at 1.
        /// </summary>
        float selectionFade;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MaouRoomScreen()
        {
            // Must be assigned before setinit, which reads it to decide whether to queue the
            // tutorial.
            startZukan = false;

            setinit();
        }

        /// <summary>
        /// 強制ずかんスタート
        /// </summary>
        /// <param name="checkMonster"></param>
        public MaouRoomScreen(int checkMonster)
        {
            // Assigned before setinit so that the first-visit tutorial is not queued when the grid
            // is opened directly.
            startZukan = true;

            selectionFade = 1.0f;

            // setinit must run first. It creates cursorControl, the slot lists and the animations
            // used below, and it resets selectState and oldCursorSerial, which are overwritten
            // right after it.
            setinit();

            // Skips the menu and opens view 2. Because oldCursorSerial is set to 200 or more
            // below, Draw shows the character grid rather than the group list.
            selectState = 2;

            // Group serial of the checked character: 200 plus its Shuzoku, the same serial the
            // group list gives that group. For Shuzoku 3 this is 203, which takes the monster
            // branch below.
            oldCursorSerial = (200 + AgentDatas.MonsterData[checkMonster].Shuzoku);

            List<int> monsDrawList;

            if (oldCursorSerial < 250)
            {
                // Subtracting the 200 base, done with % 200, gives the group number used to index
                // getMonsterList and shuzokuMood.
                monsDrawList = AgentDatas.getMonsterList(oldCursorSerial % 200);

                // Mood rank in 0.2 steps: the first i whose bound (i + 1) × 0.2 exceeds the mood
                // wins, and a mood of 0.8 or more keeps 4. A mood of 0.35 fails 0.2 at i = 0 and
                // passes 0.4 at i = 1, giving 1.
                tLove = 4;

                for (int i = 0; i < 4; i++)
                {
                    if (MyGameData.mansion.shuzokuMood[oldCursorSerial % 200] < (i + 1) * 0.2f)
                    {
                        tLove = i;

                        break;
                    }
                }
            }
            else
            {
                // Hero branch: getHeroList receives the offset past 250, the slot count of eight,
                // and whether that offset equals the boss number.
                monsDrawList = AgentDatas.getHeroList(oldCursorSerial % 250, chdVector.Count, (oldCursorSerial % 250 == AgentDatas.getBossNumber() ? true : false));
            }

            // Highlights the checked character with the same 2000-based serial that the grid
            // entries receive below.
            cursorControl.Target = 2000 + checkMonster;

            //チビキャラリスト作成
            chdPosition.Clear();
            // Fills the chdVector slots in list order; a list longer than the eight slots would
            // run past chdVector.
            for (int i = 0; i < monsDrawList.Count; i++)
            {
                chdPosition.Add(new PointList(chdVector[i], 2000 + monsDrawList[i]));
                if (monsDrawList[i] == checkMonster)
                {
                    // Moves the mouse pointer onto the checked character's slot, so the hover test
                    // in Update keeps that slot highlighted when the mouse is in use.
                    Setting.SetMousePosition((int)chdVector[i].X, (int)chdVector[i].Y);
                }
            }

            //属領のアニメ
            for (int i = 0; i < 7; i++)
            {
                // Same mapping that HandleInput applies when the group list opens. Below 0.2 gives
                // Attack_Left and below 0.4 gives Sad. 0.8 or more gives Burn, and 0.6 up to 0.8
                // gives BigBurn. Anything else gives None. The 0.8 test comes before the 0.6 test,
                // which keeps the two upper bands apart.
                if (MyGameData.mansion.shuzokuMood[i] < 0.2f)
                {
                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Attack_Left);
                }
                else if (MyGameData.mansion.shuzokuMood[i] < 0.4f)
                {
                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Sad);
                }
                else if (MyGameData.mansion.shuzokuMood[i] >= 0.8f)
                {
                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Burn);
                }
                else if (MyGameData.mansion.shuzokuMood[i] >= 0.6f)
                {
                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.BigBurn);
                }
                else
                {
                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.None);
                }
            }
            
        }

        /// <summary>
        /// Setup shared by both constructors; it builds the three position lists once. chdVector
        /// must be filled before chrPosition, because chrPosition's hero serials use
        /// chdVector.Count.
        /// </summary>
        void setinit()
        {
            // Popup, so the screens beneath stay in place and Draw only dims them.
            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);

            selectState = 0;

            oldCursorSerial = -1;

            cursorControl = new CursorControl();

            cursorControl.Target = 0;

            selPosition.Clear();

            for (int i = 0; i < 7; i++)
            {
                // Entries are stacked maouRoomSelHeight apart, with one extra gap before entry 3:
                // entry 2 sits at Y + 2h and entry 3 at Y + 4h.
                selPosition.Add(
                    new PointList(
                        new Vector2(
                            WindowDrawPos.maouRoomSelPos.X,
                            WindowDrawPos.maouRoomSelPos.Y
                            + WindowDrawPos.maouRoomSelHeight * i
                            + (i >= 3 ? WindowDrawPos.maouRoomSelHeight : 0)),
                        i));
            }

            for (int y = 0; y < 2; y++)
            {
                for (int x = 0; x < 4; x++)
                {
                    // Slots are 110 px apart across and 80 px apart down, from (640, 140) to (970,
                    // 220).
                    chdVector.Add(new Vector2(640 + 110 * x, 140 + 80 * y));
                }
            }

            // Ten group-list entries in two columns 250 px apart and rows 100 px apart; the index
            // i × 2 + h runs 0–9 row by row.
            for (int i = 0; i < 5; i++)
            {
                for (int h = 0; h < 2; h++)
                {
                    if (i * 2 + h < 7)
                    {
                        // Indices 0–6 are the monster groups, with serials 200–206.
                        chrPosition.Add(new PointList(new Vector2(620 + 250 * h, 180 + 100 * i), 200 + i * 2 + h));
                    }
                    else if (i * 2 + h == 9)
                    {
                        // Index 9 is the boss entry: 250 plus the boss number.
                        chrPosition.Add(new PointList(new Vector2(620 + 250 * h, 180 + 100 * i), 250 + AgentDatas.getBossNumber()));
                    }
                    else
                    {
                        // Indices 7 and 8 get 250 + 8 × (index − 7), that is 250 and 258, because
                        // chdVector already holds eight slots here. Draw maps them back to hero
                        // texture indices 0 and 8 with % 250.
                        chrPosition.Add(new PointList(new Vector2(620 + 250 * h, 180 + 100 * i), 250 + chdVector.Count * (i * 2 + h - 7)));
                    }
                }
            }

            // The animations must exist before the constructors call ChangeState on them.
            for (int i = 0; i < 7; i++)
            {
                stateAnim[i] = new Animation();
            }

            //初回チュートリアル
            if (!startZukan)
            {
                MyGameData.maouData.AddTutorialScreen(4);
            }
        }

        #endregion

        #region ゲームループ

        public override void LoadContent()
        {
            // Kept if the screen loads again; created on the game's services with the Content root
            // directory.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            tempTex = new Texture2D(ScreenManager.GraphicsDevice, 1, 1);
            tempTex.SetData(new[] { Color.White });

            desTex = content.Load<Texture2D>("window\\sel_des");

            fukidashiTex = content.Load<Texture2D>("inroom\\room_fukidashi");

            piyoTex = content.Load<Texture2D>("const\\const_piyomaster");

            roomBackTex = content.Load<Texture2D>("inroom\\room_window");

            monsterWindowTex = content.Load<Texture2D>("window\\window_zukan_mon");
            heroWindowTex = content.Load<Texture2D>("window\\window_zukan_bra");

            iconButuriFTex = content.Load<Texture2D>("window\\attack_be");
            iconButuriKTex = content.Load<Texture2D>("window\\attack_bk");
            iconMagicFTex = content.Load<Texture2D>("window\\attack_me");
            iconMagicKTex = content.Load<Texture2D>("window\\attack_mk");

            stateAnimTex = content.Load<Texture2D>(StateAnimData.AnimTag);

            // Resets the game clock after loading, so the next update does not count the load time
            // as elapsed time.
            ScreenManager.Game.ResetElapsedTime();
        }


        public override void UnloadContent()
        {
            // The content manager unloads the textures it loaded; tempTex was created directly and
            // needs its own Dispose.
            content.Unload();
            tempTex.Dispose();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Everything below runs only while this screen has focus. A save, load, options or
            // help screen on top therefore freezes the cursor, the animations and TempData.Update.
            if (IsActive)
            {
                // A help page this screen queued on its first visit opens over it.
                if (MyGameData.maouData.tutorialScreen != -1)
                    ScreenManager.AddScreen(new TutorialScreen(), ControllingPlayer);
                double elapsedTime = gameTime.ElapsedGameTime.TotalMilliseconds;
                // Fade rate of 4 per second, so selectionFade climbs from 0 to 1 in 0.25 s.
                float fadeSpeed = (float)gameTime.ElapsedGameTime.TotalSeconds * 4;

                selectionFade = Math.Min(selectionFade + fadeSpeed, 1);

                // Target before this frame's changes, so the menu hover plays its sound only when
                // the hovered entry changes.
                int oldT = cursorControl.Target;

                CMouseState ms = Setting.GetMouseState();

                bool mouseFind = false;

                //属領のアニメ
                for (int i = 0; i < 7; i++)
                {
                    AnimationUpdate.StateAnimUpdate(elapsedTime, ref stateAnim[i]);
                }

                // Menu view: the entries are given to the cursor for keyboard movement, and then
                // the mouse test may override Target.
                if (selectState == 0)
                {
                    foreach (var p in selPosition) cursorControl.pointList.Add(p);

                    cursorControl.Update(elapsedTime);

                    // The mouse drives Target only once TempData.mouseUse reaches
                    // Setting.MouseUseDelay. Until then, the Target chosen through cursorControl
                    // stands.
                    if (TempData.mouseUse >= Setting.MouseUseDelay)
                    {
                        for (int i = 0; i < selPosition.Count; i++)
                        {
                            // Hit box for each entry: from the entry's X across its text width at
                            // the 0.8 draw scale, and 15 px above and below its Y. This matches
                            // the (0, 15) origin Draw uses to center the text vertically on that
                            // point.
                            if (ms.X >= selPosition[i].point.X
                                && ms.X <= selPosition[i].point.X + ScreenManager.Font.MeasureString(Language.Mes_InRoomMaouSel[i]).X * 0.8f
                                && ms.Y >= selPosition[i].point.Y - 15
                                && ms.Y <= selPosition[i].point.Y + 15)
                            {
                                if (oldT != i)
                                {
                                    cursorControl.Target = i;
                                    Sound.PlaySE("CursorMagnet");
                                }
                                mouseFind = true;
                                break;
                            }
                        }

                        if (!mouseFind)
                        {
                            // With the mouse in use but over no entry, nothing is highlighted,
                            // which also hides the help box in Draw.
                            cursorControl.Target = -1;
                        }
                    }
                }
                else if (selectState == 2)
                {
                    // The group list is shown when the stored menu choice is 1. Otherwise
                    // oldCursorSerial holds a group serial, and the character grid's slots are
                    // offered.
                    if (oldCursorSerial == 1)
                    {
                        foreach (var p in chrPosition)
                            cursorControl.pointList.Add(p);
                    }
                    else
                    {
                        foreach (var p in chdPosition)
                            cursorControl.pointList.Add(p);
                    }

                    if (TempData.mouseUse >= Setting.MouseUseDelay)
                    {
                        // The nearest point within 40 units wins. Each closer hit lowers the
                        // limit, so after the loop Target is the closest point.
                        float nearestDis = 40.0f;
                        bool findFlag = false;
                        // X is scaled by 1.2 on both sides, so the reach is about 33 px sideways
                        // and 40 px vertically. The mouse Y is shifted by 35, which centers the
                        // reach 35 px above the point. For a slot at (640, 140) and the mouse at
                        // (640, 110), the distance is 5 and the slot is picked.
                        Vector2 msPos = new Vector2(ms.X * 1.2f, ms.Y + 35);

                        foreach (var p in cursorControl.pointList)
                        {
                            float thisDis = Vector2.Distance(new Vector2(p.point.X * 1.2f, p.point.Y), msPos);
                            if (thisDis < nearestDis)
                            {
                                nearestDis = thisDis;
                                findFlag = true;
                                // The sound plays only when the highlighted serial changes, not on
                                // every frame the mouse stays over it.
                                if (cursorControl.Target != p.serial)
                                {
                                    cursorControl.Target = p.serial;
                                    Sound.PlaySE("CursorMagnet");
                                }
                            }
                        }

                        if (!findFlag)
                        {
                            cursorControl.Target = -1;
                        }
                    }


                    cursorControl.Update(elapsedTime);
                }
                else
                {
                    // The records and floor-extension views offer no targets; the cursor is still
                    // updated.
                    cursorControl.Update(elapsedTime);
                }

                //動かすのは毎回
                TempData.Update(ref MyGameData.mansion.money);
            }
        }

        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            // ControllingPlayer is cast to an index into the per-player keyboard states, so it
            // must be set when this screen is added.
            int playerNo = (int)ControllingPlayer;
            PlayerIndex playerIndex;

            KeyboardState ks = input.CurrentKeyboardStates[playerNo];

            Vector2 difK = Vector2.Zero;

            if (ks.IsKeyDown(Keys.Left)) difK.X -= 1;
            if (ks.IsKeyDown(Keys.Right)) difK.X += 1;
            if (ks.IsKeyDown(Keys.Up)) difK.Y -= 1;
            if (ks.IsKeyDown(Keys.Down)) difK.Y += 1;
            // Diagonals are normalized, so two arrow keys together give length 1, for example
            // (0.707, 0.707), not √2. The result becomes cursorControl's movement direction.
            if (difK.Length() > 1) difK.Normalize();

            cursorControl.targetPosition = difK;

            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                // Menu choices 3–6 add a background screen and another screen above this one;
                // choices 0–2 switch this screen's view.
                if (selectState == 0)
                {
                    if (cursorControl.Target == 3)
                    {
                        //セーブ
                        ScreenManager.IsCapture = false;
                        ScreenManager.ShouldCapture = true;

                        ScreenManager.AddScreen(new BackgroundScreen(), ControllingPlayer);
                        ScreenManager.AddScreen(new SaveLoadMenuScreen(Language.Sel_save), ControllingPlayer);
                        // With zero transition-on time, this screen reappears at once, without the
                        // 0.2 s fade, when the screens on top close.
                        TransitionOnTime = TimeSpan.Zero;

                        Sound.PlaySE("Select");
                    }
                    else if (cursorControl.Target == 4)
                    {
                        //ロード
                        ScreenManager.AddScreen(new BackgroundScreen(), ControllingPlayer);
                        ScreenManager.AddScreen(new SaveLoadMenuScreen(Language.Sel_load), ControllingPlayer);
                        TransitionOnTime = TimeSpan.Zero;

                        Sound.PlaySE("Select");
                    }
                    else if (cursorControl.Target == 5)
                    {
                        //オプション
                        ScreenManager.AddScreen(new BackgroundScreen(), ControllingPlayer);
                        ScreenManager.AddScreen(new OptionsMenuScreen(), ControllingPlayer);
                        TransitionOnTime = TimeSpan.Zero;

                        Sound.PlaySE("Select");
                    }
                    else if (cursorControl.Target == 6)
                    {
                        //ヘルプ
                        ScreenManager.AddScreen(new BackgroundScreen(), ControllingPlayer);
                        ScreenManager.AddScreen(new TutorialScreen(), ControllingPlayer);
                        TransitionOnTime = TimeSpan.Zero;

                        Sound.PlaySE("Select");
                    }
                    else if (cursorControl.Target >= 0)
                    {
                        // Stores the menu entry so cancel can return to it, then opens view Target
                        // + 1: entry 0 opens the floor-extension offer, 1 the group list and 2 the
                        // records.
                        oldCursorSerial = cursorControl.Target;
                        selectState = cursorControl.Target + 1;

                        Sound.PlaySE("Select");

                        if (cursorControl.Target == 1)
                        {
                            // With the keyboard, the first monster group (serial 200) is
                            // preselected. After a mouse click, Target stays -1 until the hover
                            // test in Update finds a group.
                            if (!input.IsNewLeftClick())
                            {
                                cursorControl.Target = 200;
                            }
                            else
                            {
                                cursorControl.Target = -1;
                            }

                            // Animations are set from the moods at the moment the group list
                            // opens.
                            for (int i = 0; i < 7; i++)
                            {
                                if (MyGameData.mansion.shuzokuMood[i] < 0.2f)
                                {
                                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Attack_Left);
                                }
                                else if (MyGameData.mansion.shuzokuMood[i] < 0.4f)
                                {
                                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Sad);
                                }
                                else if (MyGameData.mansion.shuzokuMood[i] >= 0.8f)
                                {
                                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Burn);
                                }
                                else if (MyGameData.mansion.shuzokuMood[i] >= 0.6f)
                                {
                                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.BigBurn);
                                }
                                else
                                {
                                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.None);
                                }
                            }
                        }
                    }
                }
                else if (selectState == 1 && CheckBuild() == 4)
                {
                    //工事
                    TempData.targetMansionType = MyGameData.mansion.mansionType + 1;
                    TempData.koujiState = KoujiState.Init;
                    // The fee for the current type is charged at once. With koujiState at Init and
                    // targetMansionType one above the current type, CheckBuild now returns 1
                    // instead of 4, so this screen cannot charge the fee again.
                    MyGameData.mansion.money -= Setting.ZoutikuMoney[MyGameData.mansion.mansionType];
                    MyGameData.mansion.kanbanTarget = 0;
                    MyGameData.mansion.weatherLock = false;

                    // Closes this whole screen.
                    ExitScreen(false);
                }
                else if (selectState == 2 && oldCursorSerial == 1 && cursorControl.Target >= 200)
                {
                    // Drill down: the hovered group's serial replaces menu choice 1. This switches
                    // Draw from the group list to the character grid and makes cancel return to
                    // the group list.
                    oldCursorSerial = cursorControl.Target;

                    Sound.PlaySE("Select");

                    List<int> monsDrawList;

                    if (oldCursorSerial < 250)
                    {
                        //モンスター
                        monsDrawList = AgentDatas.getMonsterList(oldCursorSerial % 200);
                        // Same 0.2-step rank as in the constructor that opens the grid directly.
                        tLove = 4;
                        for (int i = 0; i < 4; i++)
                        {
                            if (MyGameData.mansion.shuzokuMood[oldCursorSerial % 200] < (i + 1) * 0.2f)
                            {
                                tLove = i;

                                break;
                            }
                        }
                    }
                    else
                    {
                        //ヒーロー
                        monsDrawList = AgentDatas.getHeroList(oldCursorSerial % 250, chdVector.Count, (oldCursorSerial % 250 == AgentDatas.getBossNumber() ? true : false));
                    }

                    //チビキャラリスト作成
                    chdPosition.Clear();
                    for (int i = 0; i < monsDrawList.Count; i++)
                    {
                        chdPosition.Add(new PointList(chdVector[i], 2000 + monsDrawList[i]));
                    }
                    // The keyboard preselects the first character, while a mouse click leaves
                    // nothing highlighted; monsDrawList needs at least one entry here.
                    if (!input.IsNewLeftClick())
                    {
                        cursorControl.Target = 2000 + monsDrawList[0];
                    }
                    else
                    {
                        cursorControl.Target = -1;
                    }
                }
            }

            if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                // oldCursorSerial below 100 marks a view opened from the menu (view 1, view 3 or
                // the group list), which cancel leaves for the menu. A character grid holds a
                // group serial of 200 or more and falls to the next branch.
                if (selectState > 0 && oldCursorSerial < 100)
                {
                    if (startZukan)
                    {
                        // In direct-grid mode the menu is never shown, so backing out of a
                        // menu-level view closes the screen.
                        ExitScreen(false);
                    }
                    else
                    {
                        selectState = 0;
                        if (!input.IsNewRightClick())
                        {
                            // A keyboard cancel re-highlights the menu entry that opened the view;
                            // a right-click leaves nothing highlighted.
                            cursorControl.Target = oldCursorSerial;

                        }
                        else
                        {
                            cursorControl.Target = -1;
                        }

                    }
                }
                else if (selectState == 2)
                {
                    // Goes back from a character grid to the group list and highlights the group
                    // just left; setting oldCursorSerial to 1 turns Draw back to the group list.
                    // In direct-grid mode this is the first cancel, and the second closes the
                    // screen through the branch above.
                    if (!input.IsNewRightClick())
                    {
                        cursorControl.Target = oldCursorSerial;

                    }
                    else
                    {
                        cursorControl.Target = -1;
                    }
                    oldCursorSerial = 1;
                }
                else
                {
                    // Cancel in the menu closes the screen.
                    ExitScreen(false);
                }
                Sound.PlaySE("Cancel");
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // Dims the screens beneath to two thirds of the transition alpha, so they stay visible
            // behind this popup.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();

            // While another screen has focus, nothing but the dimming is drawn.
            if (IsActive)
            {
                double time = gameTime.TotalGameTime.TotalSeconds;

                // pulsate runs from 0 to 2 with a period of 2π/6, about 1.05 s. At full
                // selectionFade, the highlighted entry's scale swings between 0.8 and 0.9.
                float pulsate = (float)Math.Sin(time * 6) + 1;
                float selectedScale = .8f + pulsate * 0.05f * selectionFade;

                spriteBatch.Draw(
                    roomBackTex,
                    new Vector2(116, 0),
                    Color.White);

                // An origin at half the text width centers the title horizontally on inRoomNumPos.
                spriteBatch.DrawString(
                    ScreenManager.Font,
                    Language.MaouBeya,
                    WindowDrawPos.inRoomNumPos,
                    WindowDrawPos.fColor,
                    0.0f,
                    new Vector2(ScreenManager.Font.MeasureString(Language.MaouBeya).X / 2, 0),
                    .85f,
                    0, 0);

                for (int i = 0; i < selPosition.Count; i++)
                {
                    if (selectState == 0 && cursorControl.Target == i)
                    {
                        spriteBatch.DrawString(
                            ScreenManager.Font,
                            Language.Mes_InRoomMaouSel[i],
                            selPosition[i].point,
                            new Color(255, 255, 100),
                        0.0f,
                            new Vector2(0, 15),
                            selectedScale,
                            0, 0);
                    }
                    else
                    {
                        // Unhighlighted entries are drawn in full white while the menu is shown,
                        // and for the entry whose view is open (selectState − 1 == i). The rest
                        // are drawn at half alpha.
                        spriteBatch.DrawString(
                            ScreenManager.Font,
                            Language.Mes_InRoomMaouSel[i],
                            selPosition[i].point,
                            Color.White * (selectState - 1 == i || selectState == 0 ? 1.0f : 0.5f),
                            0.0f,
                            new Vector2(0, 15),
                            0.8f,
                            0, 0);
                    }

                }

                spriteBatch.DrawString(
                    ScreenManager.ButtonFont,
                    "B",
                    WindowDrawPos.controlInRoomRtextPos,
                    Color.White);

                spriteBatch.DrawString(
                    ScreenManager.Font,
                    Language.Mes_controlInRoomBack,
                    new Vector2(
                        WindowDrawPos.controlInRoomRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X,
                        WindowDrawPos.controlInRoomRtextPos.Y + 3),
                    WindowDrawPos.fColor,
                    0.0f,
                    new Vector2(0, 0),
                    0.65f,
                    0, 0);

                //ヘルプ
                if (selectState == 0 && cursorControl.Target >= 0)
                {
                    // The description is indexed by Target, so this box relies on Target being a
                    // menu entry from 0 to 6 while the menu is shown.
                    spriteBatch.Draw(desTex, WindowDrawPos.inRoomDesPos, Color.White);

                    int fSpace = ScreenManager.Font.LineSpacing;
                    // The font's LineSpacing is shared by every string drawn with it, so it is
                    // saved, changed for this text and restored right after; otherwise later text
                    // would inherit the spacing.
                    ScreenManager.Font.LineSpacing = 50;

                    spriteBatch.DrawString(
                        ScreenManager.Font,
                        Language.Mes_InRoomMaouDesc[cursorControl.Target],
                        WindowDrawPos.inRoomHelpPos,
                        WindowDrawPos.fColor,
                        0.0f,
                        new Vector2(0, 0),
                        0.65f,
                        0, 0);

                    ScreenManager.Font.LineSpacing = fSpace;

                    spriteBatch.DrawString(
                        ScreenManager.ButtonFont,
                        "A",
                        WindowDrawPos.controlInRoomCtextPos,
                        Color.White);

                    spriteBatch.DrawString(
                        ScreenManager.Font,
                        Language.Mes_controlInRoomBuySelect,
                        new Vector2(
                            WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X,
                            WindowDrawPos.controlInRoomCtextPos.Y + 3),
                        WindowDrawPos.fColor,
                        0.0f,
                        new Vector2(0, 0),
                        0.65f,
                        0, 0);
                }
                else if (selectState > 0)
                {
                    if (selectState == 1)
                    {
                        spriteBatch.Draw(piyoTex, new Vector2(698, 313), Color.White);

                        // The CheckBuild code chooses the message, whether the confirm hint is
                        // drawn and whether the fee line appears.
                        int build = CheckBuild();

                        if (build == 4)
                        {
                            spriteBatch.DrawString(
                                ScreenManager.ButtonFont,
                                "A",
                                WindowDrawPos.controlInRoomCtextPos,
                                Color.White);

                            spriteBatch.DrawString(
                                ScreenManager.Font,
                                Language.Mes_controlMaouRoomZoutiku,
                                new Vector2(
                                    WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X,
                                    WindowDrawPos.controlInRoomCtextPos.Y + 3),
                                WindowDrawPos.fColor,
                                0.0f,
                                new Vector2(0, 0),
                                0.65f,
                                0, 0);
                        }

                        spriteBatch.Draw(fukidashiTex, WindowDrawPos.inRoomFukidashiPos, Color.White);


                        // Message template for the code. When extension is possible, an extra
                        // sentence is appended, chosen by whether the current type is 0. '#'
                        // becomes the fee for the current type, and '%' becomes the name of the
                        // last party of the kanban event whose BossType is the current type. First
                        // throws if no such event exists.
                        StringBuilder sb = new StringBuilder(Language.Mes_ZouchikuMes[build]);

                        if (build == 4)
                        {
                            if (MyGameData.mansion.mansionType == 0)
                            {
                                sb.Append(Language.Mes_ZouchikuMesAdd[1]);
                            }
                            else
                            {
                                sb.Append(Language.Mes_ZouchikuMesAdd[0]);
                            }
                        }
                        sb.Replace("#", Setting.ZoutikuMoney[MyGameData.mansion.mansionType].ToString());
                        KanbanEvent kevent = Language.kanbanEvent.First(p => p.BossType == MyGameData.mansion.mansionType);
                        sb.Replace("%", kevent.Partys[kevent.Partys.Count - 1].Name);

                        int fSpace = ScreenManager.Font.LineSpacing;
                        ScreenManager.Font.LineSpacing = 40;

                        spriteBatch.DrawString(
                            ScreenManager.Font,
                            sb,
                            WindowDrawPos.inRoomFukidashiMesPos,
                            WindowDrawPos.fColor,
                            0.0f,
                            new Vector2(0, 0),
                            0.65f,
                            0, 0);

                        ScreenManager.Font.LineSpacing = fSpace;

                        spriteBatch.DrawString(
                            ScreenManager.Font,
                            Language.Win_MyGold,
                            new Vector2(840, 80),
                            WindowDrawPos.fColor,
                            0.0f,
                            new Vector2(0, 0),
                            0.8f,
                            0, 0);

                        Color tColor;
                        // While TempData.viewMoney differs from the stored money, it is drawn blue
                        // when below that amount and orange when above it.
                        if (TempData.viewMoney < MyGameData.mansion.money)
                        {
                            tColor = new Color(0, 137, 190);
                        }
                        else if (TempData.viewMoney > MyGameData.mansion.money)
                        {
                            tColor = new Color(217, 83, 10);
                        }
                        else
                        {
                            tColor = WindowDrawPos.fColor;
                        }

                        // An origin at the full text width right-aligns the amount at x = 1040, in
                        // line with the fee below.
                        spriteBatch.DrawString(
                            ScreenManager.Font,
                            TempData.viewMoney + Language.Win_Gold,
                            new Vector2(1040, 80),
                            tColor,
                            0.0f,
                            new Vector2(ScreenManager.Font.MeasureString(TempData.viewMoney + Language.Win_Gold).X, 0),
                            0.8f,
                            0, 0);

                        //金足りず
                        if (build >= 3)
                        {
                            // The fee line appears only for codes 3 and 4, where the boss and
                            // pending-extension checks have passed. It is orange for 3, when money
                            // is short, and in the normal text color for 4.
                            int zmon = Setting.ZoutikuMoney[MyGameData.mansion.mansionType];
                            Color feeColor;
                            if (build == 3)
                            {
                                feeColor = new Color(217, 83, 10);
                            }
                            else
                            {
                                feeColor = WindowDrawPos.fColor;
                            }

                            spriteBatch.DrawString(
                                ScreenManager.Font,
                                Language.Mes_InRoomBuy,
                                new Vector2(781, 110),
                                feeColor,
                                0.0f,
                                new Vector2(0, 0),
                                0.8f,
                                0, 0);

                            spriteBatch.DrawString(
                                ScreenManager.Font,
                                zmon + Language.Win_Gold,
                                new Vector2(1040, 110),
                                feeColor,
                                0.0f,
                                new Vector2(ScreenManager.Font.MeasureString(zmon + Language.Win_Gold).X, 0),
                                0.8f,
                                0, 0);
                        }
                    }
                    else if (selectState == 2)
                    {
                        if (oldCursorSerial == 1)
                        {
                            //属領選択
                            for (int i = 0; i < chrPosition.Count; i++)
                            {
                                if (i < 7)
                                {
                                    // Serials 200–206 give group numbers 0–6; getNumber's result
                                    // then indexes monsterTex and MonsterData for the face sprite.
                                    int thisNum = AgentDatas.getNumber(chrPosition[i].serial % 200);

                                    spriteBatch.Draw(
                                        ScreenManager.monsterTex[thisNum, 0],
                                        chrPosition[i].point,
                                        AgentDatas.MonsterData[thisNum].AnimationPlace[0],
                                        Color.White,
                                        0.0f,
                                        AgentDatas.MonsterData[thisNum].Center,
                                        1.0f * AgentDatas.MonsterData[thisNum].FaceSize,
                                        0, 0);

                                    spriteBatch.DrawString(
                                        ScreenManager.Font,
                                        Language.ShuzokuName[chrPosition[i].serial % 200],
                                        new Vector2(chrPosition[i].point.X + 40, chrPosition[i].point.Y - 40),
                                        WindowDrawPos.fColor,
                                        0.0f,
                                        new Vector2(0, 0),
                                        0.65f,
                                        0, 0);

                                    // Status animation for group i, drawn with its origin at the
                                    // bottom center of the frame at the monster's StateAnimCenter
                                    // height, using the animation's alpha, rotation and size.
                                    spriteBatch.Draw(
                                        stateAnimTex,
                                        new Vector2(
                                            chrPosition[i].point.X,
                                            chrPosition[i].point.Y + AgentDatas.MonsterData[thisNum].StateAnimCenter.Y),
                                        StateAnimData.AnimPlace[stateAnim[i].AnimationId],
                                        Color.White * stateAnim[i].Alpha,
                                        stateAnim[i].Rotation,
                                        new Vector2(StateAnimData.AnimPlace[stateAnim[i].AnimationId].Width / 2, StateAnimData.AnimPlace[stateAnim[i].AnimationId].Height),
                                        0.8f * stateAnim[i].Size,
                                        0, 0);
                                }
                                else
                                {
                                    // Hero entries: serials 250, 258 and 250 plus the boss number
                                    // give hero texture indices 0, 8 and the boss number. Their
                                    // labels come from Mes_InRoomMaouEnemy at indices 0–2.
                                    int thisNum = chrPosition[i].serial % 250;

                                    spriteBatch.Draw(
                                        ScreenManager.heroTex[thisNum],
                                        chrPosition[i].point,
                                        AgentDatas.HeroData[thisNum].AnimationPlace[0],
                                        Color.White,
                                        0.0f,
                                        AgentDatas.HeroData[thisNum].Center,
                                        1.0f * AgentDatas.HeroData[thisNum].FaceSize,
                                        0, 0);

                                    spriteBatch.DrawString(
                                        ScreenManager.Font,
                                        Language.Mes_InRoomMaouEnemy[i - 7],
                                        new Vector2(chrPosition[i].point.X + 40, chrPosition[i].point.Y - 40),
                                        WindowDrawPos.fColor,
                                        0.0f,
                                        new Vector2(0, 0),
                                        0.65f,
                                        0, 0);
                                }
                            }


                            // Mood text appears only while a monster group, with a serial from 200
                            // to 249, is hovered.
                            if (cursorControl.Target < 250 && cursorControl.Target >= 200)
                            {
                                StringBuilder sbb = new StringBuilder();

                                int shuzoku = cursorControl.Target % 200;

                                // Finer rank in 0.05 steps, from 0 to 19. A mood of 0.33 first
                                // falls below (i + 1) × 0.05 at i = 6, giving 6, and a mood of
                                // 0.95 or more keeps 19. This replaces the stored tLove.
                                tLove = 19;
                                for (int i = 0; i < 19; i++)
                                {
                                    if (MyGameData.mansion.shuzokuMood[shuzoku] < (i + 1) * 0.05f)
                                    {
                                        tLove = i;

                                        break;
                                    }
                                }

                                // '#' in the rank sentence becomes the group name; AppendLine plus
                                // "\n" ends the text with two line breaks.
                                sbb.AppendLine(Language.Mes_MaouLoveRank[tLove].Replace("#", Language.ShuzokuName[shuzoku]) + "\n");

                                //居住区のせいで、下に行っちゃう
                                Vector2 desOffset = new Vector2(0, shuzoku < 4 ? 250 : -70);

                                // Groups 0–3 sit in the top two rows (Y 180 and 280), so their box
                                // moves 250 down. Groups 4–6 sit lower, so theirs moves 70 up.
                                // Either way, the box stays off the hovered face.
                                spriteBatch.Draw(desTex, WindowDrawPos.inRoomDesPos + desOffset, Color.White);

                                int fSpace = ScreenManager.Font.LineSpacing;
                                ScreenManager.Font.LineSpacing = 42;

                                spriteBatch.DrawString(
                                    ScreenManager.Font,
                                    sbb,
                                    WindowDrawPos.inRoomHelpPos + desOffset + new Vector2(0,-8),
                                    WindowDrawPos.fColor,
                                    0.0f,
                                    new Vector2(0, 0),
                                    0.65f,
                                    0, 0);

                                spriteBatch.DrawString(
                                ScreenManager.Font,
                                Language.ShuzokuDescription[shuzoku],
                                WindowDrawPos.inRoomHelpPos + desOffset + new Vector2(0, 36),
                                WindowDrawPos.fColor,
                                0.0f,
                                new Vector2(0, 0),
                                0.65f,
                                0, 0);

                                ScreenManager.Font.LineSpacing = fSpace;
                            }

                            if (cursorControl.Target >= 0)
                            {
                                spriteBatch.DrawString(
                                ScreenManager.ButtonFont,
                                "A",
                                WindowDrawPos.controlInRoomCtextPos,
                                Color.White);

                                spriteBatch.DrawString(
                                    ScreenManager.Font,
                                    Language.Mes_controlInRoomBuySelect,
                                    new Vector2(
                                        WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X,
                                        WindowDrawPos.controlInRoomCtextPos.Y + 3),
                                    WindowDrawPos.fColor,
                                    0.0f,
                                    new Vector2(0, 0),
                                    0.65f,
                                    0, 0);
                            }
                        }
                        else if (oldCursorSerial < 250)
                        {
                            for (int i = 0; i < chdPosition.Count; i++)
                            {
                                // Taking the serial % 2000 removes the 2000 base, leaving the
                                // monster index used for textures, data and spawn flags.
                                int charaNum = chdPosition[i].serial % 2000;

                                // Characters that have not spawned are drawn as black silhouettes.
                                Color tColor = MyGameData.maouData.MonsterSpawn[charaNum] ? Color.White : Color.Black;

                                spriteBatch.Draw(
                                    ScreenManager.monsterTex[charaNum, 0],
                                    chdPosition[i].point,
                                    AgentDatas.MonsterData[charaNum].AnimationPlace[0],
                                    tColor,
                                    0.0f,
                                    AgentDatas.MonsterData[charaNum].Center,
                                    1.0f * AgentDatas.MonsterData[charaNum].FaceSize,
                                    0, 0);

                                if (chdPosition[i].serial == cursorControl.Target)
                                {
                                    // Info level: 0 if not spawned, 1 if spawned, and 2 if spawned
                                    // with a MonsterJoin count above zero. Level 2 adds the second
                                    // description.
                                    DrawMonsterInfo(
                                        ref spriteBatch,
                                        charaNum,
                                        MyGameData.maouData.MonsterSpawn[charaNum] ? MyGameData.maouData.MonsterJoin[charaNum] > 0 ? 2 : 1 : 0
                                    );
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < chdPosition.Count; i++)
                            {
                                int charaNum = chdPosition[i].serial % 2000;

                                Color tColor = MyGameData.maouData.HeroSpawn[charaNum] ? Color.White : Color.Black;

                                // Hero faces in the grid are drawn at scale 1.0, without FaceSize.
                                spriteBatch.Draw(
                                    ScreenManager.heroTex[charaNum],
                                    chdPosition[i].point,
                                    AgentDatas.HeroData[charaNum].AnimationPlace[0],
                                    tColor,
                                    0.0f,
                                    AgentDatas.HeroData[charaNum].Center,
                                    1.0f,
                                    0, 0);

                                if (chdPosition[i].serial == cursorControl.Target)
                                {
                                    // Info level: 0 if not spawned, 1 if spawned, and 2 if spawned
                                    // with HeroKilled above zero. DrawHeroInfo only tells 0 apart
                                    // from the others.
                                    DrawHeroInfo(
                                        ref spriteBatch,
                                        charaNum,
                                        MyGameData.maouData.HeroSpawn[charaNum] ? MyGameData.maouData.HeroKilled[charaNum] > 0 ? 2 : 1 : 0
                                    );
                                }
                            }
                        }
                    }
                    else if (selectState == 3)
                    {
                        //戦績
                        for (int i = 0; i < 15; i++)
                        {
                            // Fifteen rows, one per Mes_MaouRecord label and switch case. Labels
                            // are right-aligned at maouRoomTxtPos + i × maouRoomTxtHeight, and
                            // values start 26 px to the right of that point.
                            spriteBatch.DrawString(
                                    ScreenManager.Font,
                                    Language.Mes_MaouRecord[i],
                                    WindowDrawPos.maouRoomTxtPos + WindowDrawPos.maouRoomTxtHeight * i,
                                    WindowDrawPos.fColor,
                                    0.0f,
                                    new Vector2(ScreenManager.Font.MeasureString(Language.Mes_MaouRecord[i]).X, 0),
                                    0.65f,
                                    0, 0);

                            StringBuilder sb = new StringBuilder();

                            switch (i)
                            {
                                case 0:
                                    // PlayTime is in milliseconds. Whole hours come first, then
                                    // Win_Time with '#' set to minutes and '%' to seconds.
                                    // 3,723,000 ms gives 1 hour, 2 minutes and 3 seconds, and 30
                                    // hours stays 30 because TotalHours does not wrap at a day.
                                    TimeSpan ts = TimeSpan.FromMilliseconds(MyGameData.maouData.PlayTime);
                                    sb.Append((int)ts.TotalHours);
                                    sb.Append(Language.Win_Time);
                                    sb.Replace("#", ts.Minutes.ToString());
                                    sb.Replace("%", ts.Seconds.ToString());
                                    break;
                                case 1:
                                    // The remaining rows each append one maouData counter and its
                                    // unit string: Win_Nin for rows 1–6, Win_Hiki for 7–8,
                                    // Win_Gold for 9–13 and Win_Ko for 14.
                                    sb.Append(MyGameData.maouData.MonsterJoinNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 2:
                                    sb.Append(MyGameData.maouData.MonsterKilledNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 3:
                                    sb.Append(MyGameData.maouData.MonsterBornNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 4:
                                    sb.Append(MyGameData.maouData.MonsterSentNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 5:
                                    sb.Append(MyGameData.maouData.MonsterGoneNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 6:
                                    sb.Append(MyGameData.maouData.MonsterEscapeNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 7:
                                    sb.Append(MyGameData.maouData.HeroKilledNum);
                                    sb.Append(Language.Win_Hiki);
                                    break;
                                case 8:
                                    sb.Append(MyGameData.maouData.HeroEscapeNum);
                                    sb.Append(Language.Win_Hiki);
                                    break;
                                case 9:
                                    sb.Append(MyGameData.maouData.MoneyMax);
                                    sb.Append(Language.Win_Gold);
                                    break;
                                case 10:
                                    sb.Append(MyGameData.maouData.MoneyYatin);
                                    sb.Append(Language.Win_Gold);
                                    break;
                                case 11:
                                    sb.Append(MyGameData.maouData.MoneyFromHero);
                                    sb.Append(Language.Win_Gold);
                                    break;
                                case 12:
                                    sb.Append(MyGameData.maouData.MoneyToHero);
                                    sb.Append(Language.Win_Gold);
                                    break;
                                case 13:
                                    sb.Append(MyGameData.maouData.MoneyTaino);
                                    sb.Append(Language.Win_Gold);
                                    break;
                                case 14:
                                    sb.Append(MyGameData.maouData.KaguBuyNum);
                                    sb.Append(Language.Win_Ko);
                                    break;
                            }

                            spriteBatch.DrawString(
                                ScreenManager.Font,
                                sb,
                                WindowDrawPos.maouRoomTxtPos + WindowDrawPos.maouRoomTxtHeight * i + new Vector2(26, 0),
                                WindowDrawPos.fColor,
                                0.0f,
                                new Vector2(0, 0),
                                0.65f,
                                0, 0);


                        }
                    }
                }

                if (selectState == 2 && cursorControl.Target >= 0)
                {
                    // The cursor sprite is drawn only in view 2 with something highlighted, offset
                    // from cursorControl.position by CursorCenter.
                    spriteBatch.Draw(
                        ScreenManager.cursorTex,
                        cursorControl.position - Setting.CursorCenter,
                        Color.White);
                }
            }

            spriteBatch.End();
        }

        /// <summary>
        /// Fills the info panel for monster num. spawn 0 blacks out both portraits and hides the
        /// name, ranks and description behind Mes_Hatena. 1 shows them, and 2 also appends
        /// MonsterDesc2. The caller passes the SpriteBatch it has already begun.
        /// </summary>
        void DrawMonsterInfo(ref SpriteBatch spriteBatch, int num, int spawn)
        {
            spriteBatch.Draw(
                monsterWindowTex,
                WindowDrawPos.maouRoomWindowPos,
                Color.White);

            // Portraits are drawn in Color.Black for spawn 0, which renders the sprite as a
            // silhouette, at 1.2 times FaceSize.
            spriteBatch.Draw(
                        ScreenManager.monsterTex[num, 0],
                        WindowDrawPos.zkn_monsPos + WindowDrawPos.maouRoomWindowPos,
                        AgentDatas.MonsterData[num].AnimationPlace[0],
                        spawn == 0 ? Color.Black : Color.White,
                        0.0f,
                        AgentDatas.MonsterData[num].Center,
                        1.2f * AgentDatas.MonsterData[num].FaceSize,
                        0, 0);

            // The second sprite, monsterTex[num, 1], is drawn 107 px right of the first, cut with
            // the same source rectangle and center.
            spriteBatch.Draw(
                        ScreenManager.monsterTex[num, 1],
                        WindowDrawPos.zkn_monsPos + WindowDrawPos.maouRoomWindowPos + new Vector2(107, 0),
                        AgentDatas.MonsterData[num].AnimationPlace[0],
                        spawn == 0 ? Color.Black : Color.White,
                        0.0f,
                        AgentDatas.MonsterData[num].Center,
                        1.2f * AgentDatas.MonsterData[num].FaceSize,
                        0, 0);

            spriteBatch.DrawString(
                ScreenManager.Font,
                spawn == 0 ? Language.Mes_Hatena + Language.Mes_Hatena + Language.Mes_Hatena : Language.MonsterTypeName[num],
                WindowDrawPos.maouRoomWindowPos + WindowDrawPos.zkn_namePos,
                WindowDrawPos.fColor,
                0.0f,
                new Vector2(0, 0),
                .8f,
                0, 0);

            // Range text index: 0 for close attackers. For far attackers it is 3 at AttackRange
            // 300 or more, 2 at 200 or more, and otherwise 1. A far attacker with range 250 gets
            // 2. The attack-type word is appended next.
            StringBuilder sb = new StringBuilder(
                Language.Mes_AttackKyori[
                AgentDatas.MonsterData[num].AttackFar ?
                    AgentDatas.MonsterData[num].AttackRange >= 300 ? 3 :
                    AgentDatas.MonsterData[num].AttackRange >= 200 ? 2 : 1
                    : 0]);

            if (AgentDatas.MonsterData[num].AttackMagic)
            {
                sb.Append(Language.Mes_AttackType[1]);
                spriteBatch.Draw(
                    AgentDatas.MonsterData[num].AttackFar ? iconMagicFTex : iconMagicKTex,
                    WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos,
                    Color.White);
            }
            else
            {
                sb.Append(Language.Mes_AttackType[0]);
                spriteBatch.Draw(
                    AgentDatas.MonsterData[num].AttackFar ? iconButuriFTex : iconButuriKTex,
                    WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos,
                    Color.White);
            }

            spriteBatch.DrawString(
                ScreenManager.Font,
                sb,
                WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos + new Vector2(38, 6),
                WindowDrawPos.fColor,
                0.0f,
                new Vector2(0, 0),
                .58f,
                0, 0);

            // Six ranks in two rows of three. The stat number is i × 3 + v, in the order
            // FightPower reads them: hit points, speed, attack tick, attack power, defence, far
            // defence. Type 0 makes FightPower read monster data.
            for (int i = 0; i < 2; i++)
            {
                for (int v = 0; v < 3; v++)
                {
                    spriteBatch.DrawString(
                    ScreenManager.Font,
                    spawn == 0 ? Language.Mes_Hatena : FightPower(num, i * 3 + v, 0),
                    WindowDrawPos.zkn_rankPos + WindowDrawPos.maouRoomWindowPos + new Vector2(WindowDrawPos.zkn_rankXY.X * v, WindowDrawPos.zkn_rankXY.Y * i),
                    WindowDrawPos.fColor,
                    0.0f,
                    new Vector2(0, 0),
                    1.0f,
                    0, 0);

                }
            }

            int fSpace = ScreenManager.Font.LineSpacing;
            ScreenManager.Font.LineSpacing = 36;
            // For spawn 2, MonsterDesc2 is appended to the description; for 0 and 1 only
            // MonsterDescription is shown.
            spriteBatch.DrawString(
                    ScreenManager.Font,
                    spawn == 0 ? Language.Mes_Hatena + Language.Mes_Hatena + Language.Mes_Hatena
                    : Language.MonsterDescription[num] + (spawn == 2 ? Language.MonsterDesc2[num] : ""),
                    WindowDrawPos.zkn_bikoPos + WindowDrawPos.maouRoomWindowPos,
                    WindowDrawPos.fColor,
                    0.0f,
                    new Vector2(0, 0),
                    0.65f,
                    0, 0);
            ScreenManager.Font.LineSpacing = fSpace;
        }

        /// <summary>
        /// Hero version of DrawMonsterInfo: one portrait, HeroTypeName and HeroDescription, with
        /// type 1 for FightPower. Only spawn 0 changes what this panel shows.
        /// </summary>
        void DrawHeroInfo(ref SpriteBatch spriteBatch, int num, int spawn)
        {
            spriteBatch.Draw(
                heroWindowTex,
                WindowDrawPos.maouRoomWindowPos,
                Color.White);

            spriteBatch.Draw(
                        ScreenManager.heroTex[num],
                        WindowDrawPos.zkn_heroPos + WindowDrawPos.maouRoomWindowPos,
                        AgentDatas.HeroData[num].AnimationPlace[0],
                        spawn == 0 ? Color.Black : Color.White,
                        0.0f,
                        AgentDatas.HeroData[num].Center,
                        1.2f * AgentDatas.HeroData[num].FaceSize,
                        0, 0);

            spriteBatch.DrawString(
                ScreenManager.Font,
                spawn == 0 ? Language.Mes_Hatena + Language.Mes_Hatena + Language.Mes_Hatena : Language.HeroTypeName[num],
                WindowDrawPos.maouRoomWindowPos + WindowDrawPos.zkn_namePos,
                WindowDrawPos.fColor,
                0.0f,
                new Vector2(0, 0),
                .8f,
                0, 0);

            // Same range index rule as for monsters: 0 for close attackers, and 1 to 3 by
            // AttackRange for far ones.
            StringBuilder sb = new StringBuilder(
                Language.Mes_AttackKyori[
                AgentDatas.HeroData[num].AttackFar ?
                    AgentDatas.HeroData[num].AttackRange >= 300 ? 3 :
                    AgentDatas.HeroData[num].AttackRange >= 200 ? 2 : 1
                    : 0]);

            if (AgentDatas.HeroData[num].AttackMagic)
            {
                sb.Append(Language.Mes_AttackType[1]);
                spriteBatch.Draw(
                    AgentDatas.HeroData[num].AttackFar ? iconMagicFTex : iconMagicKTex,
                    WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos,
                    Color.White);
            }
            else
            {
                sb.Append(Language.Mes_AttackType[0]);
                spriteBatch.Draw(
                    AgentDatas.HeroData[num].AttackFar ? iconButuriFTex : iconButuriKTex,
                    WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos,
                    Color.White);
            }

            spriteBatch.DrawString(
                ScreenManager.Font,
                sb,
                WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos + new Vector2(38, 6),
                WindowDrawPos.fColor,
                0.0f,
                new Vector2(0, 0),
                0.65f,
                0, 0);

            for (int i = 0; i < 2; i++)
            {
                for (int v = 0; v < 3; v++)
                {
                    spriteBatch.DrawString(
                    ScreenManager.Font,
                    spawn == 0 ? Language.Mes_Hatena : FightPower(num, i * 3 + v, 1),
                    WindowDrawPos.zkn_rankPos + WindowDrawPos.maouRoomWindowPos + new Vector2(WindowDrawPos.zkn_rankXY.X * v, WindowDrawPos.zkn_rankXY.Y * i),
                    WindowDrawPos.fColor,
                    0.0f,
                    new Vector2(0, 0),
                    1.0f,
                    0, 0);

                }
            }

            int fSpace = ScreenManager.Font.LineSpacing;
            ScreenManager.Font.LineSpacing = 36;
            spriteBatch.DrawString(
                    ScreenManager.Font,
                    spawn == 0 ? Language.Mes_Hatena + Language.Mes_Hatena + Language.Mes_Hatena : Language.HeroDescription[num],
                    WindowDrawPos.zkn_bikoPos + WindowDrawPos.maouRoomWindowPos,
                    WindowDrawPos.fColor,
                    0.0f,
                    new Vector2(0, 0),
                    0.65f,
                    0, 0);
            ScreenManager.Font.LineSpacing = fSpace;
        }

        /// <summary>
        /// Turns one stat into a rank string. sel 0–5 picks hit points, speed, negated AttackTick,
        /// attack power, defence or far defence from AgentDatas.getData(num, type), and any other
        /// sel leaves the value at 0. The value is compared with row sel of Setting.MonsterRank.
        /// </summary>
        string FightPower(int num, int sel, byte type)
        {
            AgentData ad = AgentDatas.getData(num, type);
            float value = 0;

            switch (sel)
            {
                case 0:
                    value = ad.HitPoint;
                    break;
                case 1:
                    value = ad.Speed;
                    break;
                case 2:
                    // Negated, so this row of MonsterRank is compared with -AttackTick, and a
                    // longer tick gives a smaller value.
                    value = (float)ad.AttackTick * -1;
                    break;
                case 3:
                    value = ad.AttackPower;
                    break;
                case 4:
                    value = ad.Defence;
                    break;
                case 5:
                    value = ad.DefenceFar;
                    break;
                default:
                    break;
            }

            int rank = 0;
            // The first threshold the value falls below sets the rank to 5 − i: below the first
            // gives 5, and below only the fifth gives 1. At or above all five, the rank stays 0.
            // With a row of 10, 20, 30, 40, 50, a value of 25 first falls below 30 at i = 2 and
            // gets rank 3.
            for (int i = 0; i < 5; i++)
            {
                if (value < Setting.MonsterRank[sel, i])
                {
                    rank = 5 - i;
                    break;
                }
                if (i == 4) rank = 0;
            }

            // Mes_Rank is indexed 0–5 by the rank found above.
            return Language.Mes_Rank[rank].ToString();
        }

        #endregion

        /// <summary>
        /// 整地が可能かどうか
        /// </summary>
        int CheckBuild()
        {
            // Checks run in order and the first match wins. 0 means the last floor type. 1 means
            // an extension to the next type is already set up. 2 means BossKilled is false for the
            // current type. 3 means money is below the fee. 4 means extension can start. Draw uses
            // the code to index Mes_ZouchikuMes.
            if (MyGameData.mansion.mansionType >= Setting.MaxFloor - 1)
            {
                return 0;
            }
            else if (TempData.koujiState == KoujiState.Init
                && TempData.targetMansionType == MyGameData.mansion.mansionType + 1)
            {
                // Matches the state HandleInput leaves after charging the fee, so an extension
                // already paid for is not offered or charged again.
                return 1;
            }
            else if (!MyGameData.maouData.BossKilled[MyGameData.mansion.mansionType])
            {
                return 2;
            }
            else if (MyGameData.mansion.money < Setting.ZoutikuMoney[MyGameData.mansion.mansionType])
            {
                // Holding exactly the fee is enough; only money strictly below it returns 3.
                return 3;
            }
            else
            {
                return 4;
            }
        }
    }
}
