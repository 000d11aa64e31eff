/*
 * Shows one room of the mansion as a popup, with its tenant monsters, furniture slots, a rent bar
 * and a mood bar, and lets the player evict tenants, buy, replace or sell furniture, change the
 * rent and move to the previous or next room. LoadContent builds three parallel tenant lists plus
 * the slot and catalogue grids, and it is called again whenever the room number changes. Update
 * hands the current grid to the cursor controller and turns mouse hover into a cursor target and a
 * selectMenu hover code. HandleInput acts on those values and edits the shared game data directly,
 * and Draw and DrawInfo render from the same state. A single integer cursor target encodes
 * everything selectable: 0 to 9 is a tenant index, 10 upward is a room slot plus 10, and 101
 * upward is a furniture serial made of type × 100 + variant. selectState is 0 in the room view and
 * otherwise names the furniture type whose catalogue calcFurnitureDetailPos has filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Maison
{
    /// <summary>
    /// Only the room number and the cursor mode belong to this screen. Rooms, money and tenants are
    /// read and written through the static MyGameData, AgentControl and TempData, so each change
    /// made here takes effect in the game at once.
    /// </summary>
    class RoomScreen : GameScreen
    {
        ContentManager content;
        /// <summary>
        /// This texture is made by hand rather than loaded through content, so UnloadContent
        /// disposes it separately after content.Unload.
        /// </summary>
        Texture2D tempTex;

        Texture2D monsterWindowTex;
        Texture2D mesWindowTex;
        Texture2D desTex;
        Texture2D fukidashiTex;

        Texture2D iconMaleTex;
        Texture2D iconFemaleTex;
        Texture2D iconMagicFTex, iconButuriFTex;
        Texture2D iconMagicKTex, iconButuriKTex;
        Texture2D iconDMagicTex, iconDButuriTex;

        Texture2D roomBackTex;
        Texture2D roomContentTex;
        Texture2D roomStarTex;
        Texture2D roomFurnitureTitleTex;
        Texture2D roomFurnitureWindowTex;
        Texture2D furnitureIconTex;
        /// <summary>
        /// Holds one detail sheet per furniture type, indexed by type - 1. Each sheet holds every
        /// variant of its type, cut out with FurnitureData.iconDetailTexPosition[variant - 1].
        /// </summary>
        Texture2D[] furnitureDetailTex = new Texture2D[Setting.FurnitureShurui];
        CursorControl cursorControl;
        /// <summary>
        /// 0 means the room view; any other value is the furniture type whose catalogue is listed
        /// on the right. The catalogue of type Setting.FurnitureShurui lists sub-catalogues, which
        /// are the values above Setting.FurnitureChoiceNum and below Setting.FurnitureShurui.
        /// </summary>
        int selectState;
        /// <summary>
        /// Index into MyGameData.mansion.rooms. The room arrows and the 1 and 3 keys step it and
        /// wrap around Floor × MaxRoomPerFloor rooms.
        /// </summary>
        int roomNum;
        /// <summary>
        /// Holds the slot target (slot + 10) that opened the catalogue, so oldCursorSerial - 10 is
        /// the slot being edited. Buying returns the cursor here, and every catalogue-state read of
        /// the edited slot goes through this value. A room switch resets it to -1.
        /// </summary>
        int oldCursorSerial;
        /// <summary>
        /// Mouse hover code, rebuilt in Update only in the room view: 10 and 11 are the room
        /// arrows, 20 and 21 the rent minus and plus buttons, 22 the rent bar, 0 to 9 a hovered
        /// tenant, and -1 nothing.
        /// </summary>
        int selectMenu = -1;
        /// <summary>
        /// Counts the leading cells of furnitureRPositions that hold a piece for the open
        /// catalogue; calcFurnitureDetailPos sets it.
        /// </summary>
        int furnitureRNum;

        /// <summary>
        /// Last tenant index the cursor rested on. It is the fallback target when the mouse hovers
        /// over nothing, and it starts at 0.
        /// </summary>
        int oldSelectChara;
        /// <summary>
        /// Set while the eviction confirmation box is open, so Draw keeps painting this screen
        /// after it has lost focus.
        /// </summary>
        bool covered;
        Texture2D plusTex, minusTex;
        Texture2D cursorCharaTex, cursorFurnitureTex, cursorFurnitureSelTex, charaOutTex;

        Texture2D moveLeftTex;
        Texture2D moveRightTex;

        /// <summary>
        /// Tenants of the current room, in the order of the room's families list. agentManzoku
        /// holds each tenant's AgentControl.calcMood value at the same index.
        /// </summary>
        List<AgentState> agentstates = new List<AgentState>();

        /// <summary>
        /// One screen anchor per tenant, whose serial equals the tenant index, so a cursor target
        /// from 0 to 9 also indexes agentstates.
        /// </summary>
        List<PointList> agentPositions = new List<PointList>();
        /// <summary>
        /// The 4 × 4 room slot grid with serials 10 to 25. Only the first Setting.FurnitureCanBuy
        /// entries are hit-tested and drawn.
        /// </summary>
        List<PointList> furnitureLPositions = new List<PointList>();
        /// <summary>
        /// The 2 × 5 catalogue grid. Its serials are overwritten with furniture serials each time a
        /// catalogue opens.
        /// </summary>
        List<PointList> furnitureRPositions = new List<PointList>();

        List<float> agentManzoku = new List<float>();

        /// <summary>
        /// Only records the room and resets the cursor mode. The per-room lists are filled in
        /// LoadContent, which room switches also call.
        /// </summary>
        public RoomScreen(int roomnum)
        {
            this.IsPopup = true;
            this.TransitionOnTime = TimeSpan.FromSeconds(0.2);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.2);

            roomNum = roomnum;
            selectState = 0;
            oldCursorSerial = -1;

            cursorControl = new CursorControl();

            // Queues tutorial page 5, which Update shows by adding a TutorialScreen while
            // tutorialScreen is not -1.
            MyGameData.maouData.AddTutorialScreen(5);
        }

        public override void LoadContent()
        {
            // LoadContent runs again on every room switch, so the content manager is created only
            // once. Repeated loads of the same asset names return the copies it already holds.
            if (this.content == null)
                this.content = new ContentManager(ScreenManager.Game.Services, "Content");

            // This method is reused for room switches, so clearing first keeps the previous room's
            // tenants out of the lists.
            agentstates.Clear();
            agentPositions.Clear();
            agentManzoku.Clear();
            // Each families entry is a tenant serial. Tenant a is placed 70 px to the right of the
            // previous one, starting at (300, 230); for example, the third tenant (a = 2) sits at
            // (440, 230).
            if (MyGameData.mansion.rooms[roomNum].families.Count > 0)
            {
                for (int a = 0; a < MyGameData.mansion.rooms[roomNum].families.Count; a++)
                {
                    AgentState state = AgentControl.getStateFromSerial(MyGameData.mansion.rooms[roomNum].families[a]);
                    agentstates.Add(state);
                    agentPositions.Add(new PointList(new Vector2(300 + a * 70, 230), a));
                    // The mood value is cached here and recomputed only after rent or furniture
                    // changes in HandleInput, not every frame.
                    agentManzoku.Add(AgentControl.calcMood(ref state, state.roomNum));
                }
                // The cursor starts on the first tenant, or on slot 0 (target 10) when the room is
                // empty.
                cursorControl.Target = 0;
            }
            else
            {
                cursorControl.Target = 10;
            }
            furnitureLPositions.Clear();
            // Column x, row y sits at (278 + 60x, 452 + 60y) with serial 10 + x + 4y. For example,
            // x = 2, y = 1 gives (398, 512) and serial 16, which is index 6 of the room's
            // furnitures array.
            for (int y = 0; y < 4; y++)
            {
                for (int x = 0; x < 4; x++)
                {
                    furnitureLPositions.Add(new PointList(new Vector2(278 + x * 60, 452 + y * 60), 10 + x + y * 4));
                }
            }
            furnitureRPositions.Clear();
            // Five columns 95 px apart and two rows 90 px apart starting at (634, 269), ten cells
            // in all. Each serial starts at 0 and is set by calcFurnitureDetailPos when a
            // catalogue opens.
            for (int y = 0; y < 2; y++)
            {
                for (int x = 0; x < 5; x++)
                {
                    furnitureRPositions.Add(new PointList(new Vector2(634 + x * 95, 269 + y * 90), 0));
                }
            }

            monsterWindowTex = content.Load<Texture2D>(@"window\window_monster");
            mesWindowTex = content.Load<Texture2D>(@"window\window_mon_button");

            iconMaleTex = content.Load<Texture2D>(@"window\male");
            iconFemaleTex = content.Load<Texture2D>(@"window\female");
            iconMagicFTex = content.Load<Texture2D>(@"window\attack_me");
            iconMagicKTex = content.Load<Texture2D>(@"window\attack_mk");
            iconButuriFTex = content.Load<Texture2D>(@"window\attack_be");
            iconButuriKTex = content.Load<Texture2D>(@"window\attack_bk");
            iconDMagicTex = content.Load<Texture2D>(@"window\defense_m");
            iconDButuriTex = content.Load<Texture2D>(@"window\defense_b");

            roomBackTex = content.Load<Texture2D>(@"inroom\room_window");
            roomContentTex = content.Load<Texture2D>(@"inroom\room_contents");
            roomStarTex = content.Load<Texture2D>(@"inroom\room_star");
            roomFurnitureTitleTex = content.Load<Texture2D>(@"inroom\furniture_title");
            roomFurnitureWindowTex = content.Load<Texture2D>(@"inroom\furniture_ex");
            furnitureIconTex = content.Load<Texture2D>(@"furniture\furni_icon");
            // Loads one detail sheet per furniture type, using the asset names in
            // FurnitureData.furnitureTag.
            for (int a = 0; a < Setting.FurnitureShurui; a++)
                furnitureDetailTex[a] = content.Load<Texture2D>(FurnitureData.furnitureTag[a]);
            desTex = content.Load<Texture2D>(@"window\sel_des");
            fukidashiTex = content.Load<Texture2D>(@"inroom\room_fukidashi");
            

            // A 1x1 white texture used for all bars and frames, tinted by each draw call. A room
            // switch makes it again, so the one before is let go.
            if (tempTex != null)
                tempTex.Dispose();
            tempTex = new Texture2D(ScreenManager.GraphicsDevice, 1, 1);
            tempTex.SetData(new Color[] { Color.White });

            plusTex = content.Load<Texture2D>(@"winmenu\plus");
            minusTex = content.Load<Texture2D>(@"winmenu\minus");
            cursorCharaTex = content.Load<Texture2D>(@"winmenu\cursor_inroom_monster");
            cursorFurnitureTex = content.Load<Texture2D>(@"winmenu\cursor_furniture_orange");
            cursorFurnitureSelTex = content.Load<Texture2D>(@"winmenu\cursor_furniture_green");
            charaOutTex = content.Load<Texture2D>(@"winmenu\button_driveout");

            moveLeftTex = content.Load<Texture2D>(@"winmenu\room_move_left");
            moveRightTex = content.Load<Texture2D>(@"winmenu\room_move_right");
            
            // Room switches call this method in the middle of play. Resetting the elapsed time
            // keeps the game from treating the load as one long frame to catch up on.
            ScreenManager.Game.ResetElapsedTime();
        }

        /// <summary>
        /// content.Unload frees every asset loaded through it, but the hand-made tempTex is not
        /// owned by the content manager and needs its own Dispose.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
            tempTex.Dispose();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                               bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Hover mapping runs only while this screen has focus, so it pauses while a message
            // box or tutorial is on top.
            if (IsActive)
            {
                // A help page this screen queued on its first visit opens over it.
                if (MyGameData.maouData.tutorialScreen != -1)
                    ScreenManager.AddScreen(new TutorialScreen(), ControllingPlayer);
                double elapsedMs = gameTime.ElapsedGameTime.TotalMilliseconds;

                // Keeps the target from before this frame's changes; comparing against it plays
                // the hover sound only when the target actually moves.
                int oldCursorTa = cursorControl.Target;
                CMouseState mouseState = Setting.GetMouseState();
                bool isSelect = false;

                // Room view: tenant and slot anchors are handed to the cursor controller as
                // candidate points before it updates for this frame.
                if (selectState == 0)
                {
                    foreach (PointList p in agentPositions)
                        cursorControl.pointList.Add(p);

                    foreach (PointList p in furnitureLPositions)
                        cursorControl.pointList.Add(p);

                    cursorControl.Update(elapsedMs);

                    // Mouse hit-testing runs only once TempData.mouseUse has reached
                    // Setting.MouseUseDelay. Below that value the target is left to the
                    // keyboard-driven cursor.
                    if (TempData.mouseUse >= Setting.MouseUseDelay)
                    {
                        // selectMenu is cleared every frame and rebuilt from the regions below.
                        // oldSelectMenu keeps last frame's code, so entering a region plays
                        // CursorMagnet once instead of every frame.
                        int oldSelectMenu = selectMenu;
                        selectMenu = -1;

                        // This 51 px square matches the left arrow, drawn at (118, 94) with origin
                        // (25, 25) and so covering 93 to 143 by 69 to 119. The right arrow's
                        // square starts at x 310 for the same reason.
                        if (mouseState.X >= 93 && mouseState.X <= 143 && mouseState.Y >= 69 && mouseState.Y <= 119)
                        {
                            selectMenu = 10;
                            if (oldSelectMenu != selectMenu)
                                Sound.PlaySE("CursorMagnet");
                        }
                        else if(mouseState.X>=310 && mouseState.X<=360&&mouseState.Y>=69&&mouseState.Y<=119)
                        {
                            selectMenu=11;
                            if(oldSelectMenu!=selectMenu)
                                Sound.PlaySE("CursorMagnet");
                        }
                        else if (mouseState.X >= WindowDrawPos.inRoomYatinBarRect.X - 30 && mouseState.X <= WindowDrawPos.inRoomYatinBarRect.X - 6 && mouseState.Y >= WindowDrawPos.inRoomYatinBarRect.Y - 6 && mouseState.Y <= WindowDrawPos.inRoomYatinBarRect.Y - 6+28)
                        {
                            // Minus button: a box from 30 px to 6 px left of the rent bar and from
                            // 6 px above its top, 29 px tall. The minus texture is drawn centred
                            // in that box.
                            selectMenu = 20;
                            if (oldSelectMenu != selectMenu)
                                Sound.PlaySE("CursorMagnet");
                        }
                        else if (mouseState.X >= WindowDrawPos.inRoomYatinBarRect.X + WindowDrawPos.inRoomYatinBarRect.Width + 6 && mouseState.X <= WindowDrawPos.inRoomYatinBarRect.X + WindowDrawPos.inRoomYatinBarRect.Width + 6+24 && mouseState.Y >= WindowDrawPos.inRoomYatinBarRect.Y - 6 && mouseState.Y <= WindowDrawPos.inRoomYatinBarRect.Y - 6 + 28)
                        {
                            // The plus button mirrors the minus button, starting 6 px past the
                            // bar's right end.
                            selectMenu = 21;
                            if (oldSelectMenu != selectMenu)
                                Sound.PlaySE("CursorMagnet");
                        }
                        else if (mouseState.X >= WindowDrawPos.inRoomYatinBarRect.X - 2 && mouseState.X <= WindowDrawPos.inRoomYatinBarRect.X + WindowDrawPos.inRoomYatinBarRect.Width + 2 && mouseState.Y >= WindowDrawPos.inRoomYatinBarRect.Y - 2 && mouseState.Y <= WindowDrawPos.inRoomYatinBarRect.Y + WindowDrawPos.inRoomYatinBarRect.Height + 2)
                        {
                            // The bar with a 2 px margin on every side. No sound plays here;
                            // HandleInput sets the rent from the mouse X while the left button is
                            // held in this region.
                            selectMenu = 22;
                        }

                        // Tenant hit-testing works in a space stretched 1.2× horizontally and
                        // shifted 35 px down. The hit area is therefore an oval about 33 px to
                        // each side and 40 px up and down, centred 35 px above the tenant's
                        // anchor. Example: a tenant at (300, 230) and the mouse at (330, 195) give
                        // (396, 230) against (360, 230), a distance of 36, which is a hit.
                        Vector2 mousePos = new Vector2(mouseState.X * 1.2f, mouseState.Y + 35);

                        // Tenant anchors are 70 px apart, which becomes 84 px after scaling. That
                        // is more than twice the 40 px radius, so at most one tenant can be hit in
                        // a frame.
                        for (int a = 0; a < agentstates.Count; a++)
                        {
                            float far = 40;
                            float distance = Vector2.Distance(new Vector2(agentPositions[a].point.X * 1.2f, agentPositions[a].point.Y), mousePos);
                            if (distance < far)
                            {
                                // Plays the hover sound when either the cursor target or the hover
                                // code pointed at something else last frame.
                                if (oldCursorTa != a||oldSelectMenu!=a)
                                {
                                    cursorControl.Target = a;
                                    Sound.PlaySE("CursorMagnet");
                                }
                                far = distance;
                                isSelect = true;
                                selectMenu = a;
                            }
                        }

                        // Slots are tested only if no tenant was hit. Each box is 61 px wide and
                        // reaches from 55 px above to 5 px below the slot anchor, matching icons
                        // drawn from their bottom centre with origin (25, 50).
                        if (!isSelect)
                        {
                            for (int a = 0; a < Setting.FurnitureCanBuy; a++)
                            {
                                if (mouseState.X >= furnitureLPositions[a].point.X - 30 && mouseState.X <= furnitureLPositions[a].point.X + 30 && mouseState.Y >= furnitureLPositions[a].point.Y - 55 && mouseState.Y <= furnitureLPositions[a].point.Y + 5)
                                {
                                    if (oldCursorTa != a + 10)
                                    {
                                        cursorControl.Target = a + 10;
                                        Sound.PlaySE("CursorMagnet");
                                    }
                                    isSelect = true;
                                    break;
                                }
                            }
                        }
                        // Remembers the tenant the cursor is on, so the cursor can return there
                        // later.
                        if (cursorControl.Target >= 0 && cursorControl.Target < 10)
                            oldSelectChara = cursorControl.Target;
                        // When nothing is under the mouse, the cursor goes back to the last
                        // tenant, clamped to the last index because an eviction may have shortened
                        // the list; for example, oldSelectChara 3 with 2 tenants left gives 1.
                        // With no tenants the target is -1, which Draw and DrawInfo treat as no
                        // selection.
                        if (!isSelect)
                        {
                            if (oldSelectChara >= 0 && agentstates.Count > 0)
                            {
                                if (oldSelectChara > agentstates.Count - 1)
                                    oldSelectChara = agentstates.Count - 1;
                                cursorControl.Target = oldSelectChara;
                            }
                            else
                                cursorControl.Target = -1;
                        }

                    }
                }
                else
                {
                    // Catalogue view: only the cells holding a piece are given to the cursor.
                    // Mouse hover sets the target to that cell's furniture serial, which
                    // HandleInput and Draw then read directly.
                    for (int a = 0; a < furnitureRNum; a++)
                    {
                        cursorControl.pointList.Add(furnitureRPositions[a]);
                    }
                    cursorControl.Update(elapsedMs);
                    if (TempData.mouseUse >= Setting.MouseUseDelay)
                    {
                        for (int i = 0; i < furnitureRNum; i++)
                        {
                            // The catalogue box is 81 px wide and runs from 75 px above to 5 px
                            // below the anchor, matching the 70 px tall pieces drawn with origin
                            // (35, 70).
                            if (mouseState.X >= furnitureRPositions[i].point.X - 40 && mouseState.X <= furnitureRPositions[i].point.X + 40 && mouseState.Y >= furnitureRPositions[i].point.Y - 75 && mouseState.Y <= furnitureRPositions[i].point.Y + 5)
                            {
                                if (oldCursorTa != furnitureRPositions[i].serial)
                                {
                                    cursorControl.Target = furnitureRPositions[i].serial;
                                    Sound.PlaySE("CursorMagnet");
                                }
                                isSelect = true;
                                break;
                            }
                        }
                        // A mouse over empty space leaves the target at -1. DrawInfo then falls
                        // back to describing the piece already in the edited slot.
                        if (!isSelect)
                            cursorControl.Target = -1;
                    }

                }

                // Passes the real balance by reference every frame. DrawInfo colours
                // TempData.viewMoney by whether it is below or above that balance.
                TempData.Update(ref MyGameData.mansion.money);
            }
        }
        /// <summary>
        /// Runs when the eviction box is accepted. cursorControl.Target is used as the tenant
        /// index, so it must still point at the tenant named in the box. The room gets
        /// calkManzoku(-0.05f), and the tenant is removed through AgentControl.OutRoomAgent with
        /// code 2.
        /// </summary>
        void ConfirmOutMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            MyGameData.mansion.rooms[roomNum].calkManzoku(-0.05f);

            AgentControl.OutRoomAgent(agentstates[cursorControl.Target].serial, 2);
            MyGameData.maouData.MonsterSentNum++;

            // agentstates and agentManzoku lose the same index, which keeps them aligned. Only the
            // last entry of agentPositions is dropped, because anchors are just evenly spaced
            // places and the remaining tenants shift left into them. For example, evicting tenant
            // 1 of 3 leaves two tenants drawn at x 300 and 370.
            agentstates.RemoveAt(cursorControl.Target);
            agentManzoku.RemoveAt(cursorControl.Target);
            agentPositions.RemoveAt(agentPositions.Count - 1);

            // The cursor resets to the first tenant, or to slot 0 when the room is now empty.
            if (agentstates.Count > 0)
            {
                cursorControl.Target = 0;
            }
            else
            {
                cursorControl.Target = 10;
            }

            Sound.PlaySE("Oidasu");
            // covered matters only while the box is open, and it is cleared on both outcomes.
            covered = false;
        }

        void ConfirmOutMessageBoxCanceled(object sender, PlayerIndexEventArgs e)
        {
            Sound.PlaySE("Cancel");
            covered = false;
        }

        /// <summary>
        /// Turns this frame's input into actions. The arrow keys feed the cursor; Q, E, the mouse
        /// wheel and the ± buttons build a rent change; select acts on selectMenu or the cursor
        /// target depending on selectState; cancel steps back one level; 1 and 3 switch rooms; the
        /// rent bar can be dragged. Rent and furniture changes recompute agentManzoku, so the
        /// bubble text in DrawInfo stays current.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");
            // ControllingPlayer.Value throws when the screen has no controlling player, so the
            // screen must be added with one.
            int playerIndex = (int)ControllingPlayer.Value;

            PlayerIndex player;

            KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];

            Vector2 moveDirection = Vector2.Zero;

            if (keyboardState.IsKeyDown(Keys.Left))
                moveDirection.X -= 1.0f;
            if (keyboardState.IsKeyDown(Keys.Right))
                moveDirection.X += 1.0f;
            if (keyboardState.IsKeyDown(Keys.Up))
                moveDirection.Y -= 1.0f;
            if (keyboardState.IsKeyDown(Keys.Down))
                moveDirection.Y += 1.0f;
            // Two arrows held together give a vector about 1.41 long, which is scaled back to 1 so
            // diagonal moves are no faster.
            if (moveDirection.Length() > 1.0f)
                moveDirection.Normalize();

            cursorControl.targetPosition = moveDirection;

            Vector2 yatinDir = Vector2.Zero;
            // Q lowers and E raises the rent by one 0.01 step on each frame IsKeyPress reports the
            // key, and the two cancel out. With X only -1, 0 or 1, the normalising and 0.3
            // dead-zone checks below leave these values unchanged.
            if (input.IsKeyPress(Keys.Q, ControllingPlayer, out player))
                yatinDir.X -= 1;
            if (input.IsKeyPress(Keys.E, ControllingPlayer, out player))
                yatinDir.X += 1;

            if (yatinDir.Length() > 1.0f)
                yatinDir.Normalize();
            if (yatinDir.Length() < 0.3)
                yatinDir = Vector2.Zero;

            // The wheel reports 120 per notch, and integer division drops partial movement. Each
            // notch becomes two rent steps. Example: the wheel moving from 240 to 480 gives ofset
            // -2 and yatinDir.X 4, raising the rent by 0.04. The wheel result replaces any Q/E
            // step.
            if (input.CurrentMouseState.ScrollWheelValue != input.LastMouseState.ScrollWheelValue)
            {
                int ofset = (input.LastMouseState.ScrollWheelValue - input.CurrentMouseState.ScrollWheelValue) / 120;
                if (ofset != 0)
                    yatinDir.X = -2 * ofset;
            }


            // Hover codes are checked first, so a press over a room arrow or rent button acts on
            // that even when the cursor target is elsewhere.
            if (input.IsMenuSelect(ControllingPlayer, out player))
            {
                // Previous room with wrap-around: from room 0 the screen moves to the last room,
                // Floor × MaxRoomPerFloor - 1. The view returns to the room view, and LoadContent
                // rebuilds the tenant and slot lists for the new room.
                if (selectMenu == 10)
                {
                    roomNum--;
                    if (roomNum < 0)
                        roomNum = MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor - 1;
                    selectState = 0;
                    oldCursorSerial = -1;
                    Sound.PlaySE("ChangeGamen");

                    LoadContent();
                }
                else if (selectMenu == 11)
                {
                    // The modulo wraps the last room to 0; for example, with 12 rooms, room 11
                    // goes to 0.
                    roomNum = (roomNum + 1) % (MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor);
                    selectState = 0;
                    oldCursorSerial = -1;
                    Sound.PlaySE("ChangeGamen");

                    LoadContent();
                }
                else if (selectMenu == 20)
                {
                    // Each rent button press adds five Q/E steps, 0.05 in rent.
                    yatinDir.X -= 5;
                }
                else if (selectMenu == 21)
                {
                    yatinDir.X += 5;
                }
                else if (selectState == 0)
                {
                    // Slot values are type × 100 + variant, where variant 0 means the slot is
                    // empty. The catalogue opens for type value / 100, with the cursor on the
                    // piece already there, or on variant 1 when the slot is empty. Example: a slot
                    // holding 304 opens type 3 on 304; an empty slot holding 300 opens type 3 on
                    // 301.
                    if (cursorControl.Target >= 10 && cursorControl.Target < 100)
                    {
                        oldCursorSerial = cursorControl.Target;
                        selectState = MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] / 100;
                        if (MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] % 100 == 0)
                            cursorControl.Target = MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] + 1;
                        else
                            cursorControl.Target = MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10];
                        // This must run before the catalogue is drawn or hit-tested, because both
                        // read furnitureRPositions and furnitureRNum.
                        calcFurnitureDetailPos(selectState);
                        Sound.PlaySE("Select");
                    }
                    else if (cursorControl.Target >= 0 && cursorControl.Target < 10)
                    {
                        // With the mouse in use, eviction requires the mouse to be over a tenant
                        // (hover 0 to 9). Otherwise the fallback tenant target alone would start
                        // it.
                        if (TempData.mouseUse < Setting.MouseUseDelay || (selectMenu >= 0 && selectMenu < 10))
                        {
                            // The tenant's name replaces # in the message. covered keeps this
                            // screen drawn under the box, and the two handlers finish or cancel
                            // the eviction.
                            MessageBoxScreen confirmOutMessageBox = new MessageBoxScreen(Language.Mes_controlOut.Replace("#", agentstates[cursorControl.Target].personalName));
                            confirmOutMessageBox.Accepted += ConfirmOutMessageBoxAccepted;
                            confirmOutMessageBox.Cancelled += ConfirmOutMessageBoxCanceled;
                            ScreenManager.AddScreen(confirmOutMessageBox, ControllingPlayer);
                            covered = true;
                            Sound.PlaySE("Select");
                        }
                    }
                }
                else if (cursorControl.Target >= Setting.FurnitureShurui * 100 + 1 && cursorControl.Target < (Setting.FurnitureShurui + 1) * 100)
                {
                    // In the catalogue of type Setting.FurnitureShurui each entry is a
                    // sub-catalogue. Entry k (serial FurnitureShurui × 100 + k) opens selectState
                    // FurnitureChoiceNum + k with the cursor on that sub-catalogue's first piece.
                    // This test comes before the general piece branch, so these entries are never
                    // bought.
                    selectState = Setting.FurnitureChoiceNum + cursorControl.Target % 100;
                    cursorControl.Target = selectState * 100 + 1;
                    calcFurnitureDetailPos(selectState);
                    Sound.PlaySE("Select");
                }
                else if (cursorControl.Target >= 101)
                {
                    // A piece different from what the edited slot holds is bought or swapped in;
                    // choosing the same piece sells it.
                    if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] != cursorControl.Target)
                    {
                        // The charge is the new piece's price minus half the price of the piece it
                        // replaces. Example: a new piece at 500 replacing one at 300 costs 500 -
                        // 150 = 350; an empty slot pays the full 500.
                        int ne = Language.furniture[TempData.furnitureDict[cursorControl.Target]].Nedan;
                        //元からある家具で、違うやつを選んだ場合
                        if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 != 0)
                        {
                            ne -= Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]]].Nedan/2;
                        }

                        if (MyGameData.mansion.money >= ne)
                        {
                            //利用者が今の家具を利用してる
                            if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 != 0)
                            {
                                // Tenants busy with the old piece have their activity id cleared
                                // and doRoom set to Other before the slot changes.
                                for (int a = 0; a < agentstates.Count; a++)
                                {
                                    if (agentstates[a].field == AgentField.In && agentstates[a].inRoomDoing.id == TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]])
                                    {
                                        AgentControl.getStateFromSerial(agentstates[a].serial).inRoomDoing.id = -1;
                                        AgentControl.getStateFromSerial(agentstates[a].serial).doRoom = AgentRoomDoing.Other;
                                    }
                                }
                            }
                            MyGameData.mansion.money -= ne;
                            MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] = cursorControl.Target;

                            // Moods are rebuilt for every family. Each family whose wantKagu
                            // equals the bought piece's furniture index has it cleared and adds
                            // calkManzoku of 0.01 × family count; for example, with 3 families
                            // each match adds 0.03.
                            agentManzoku.Clear();
                            for (int a = 0; a < MyGameData.mansion.rooms[roomNum].families.Count; a++)
                            {
                                AgentState state = AgentControl.getStateFromSerial(MyGameData.mansion.rooms[roomNum].families[a]);
                                if (TempData.furnitureDict[cursorControl.Target] == state.wantKagu)
                                {
                                    state.wantKagu = -1;
                                    MyGameData.mansion.rooms[roomNum].calkManzoku(0.01f * MyGameData.mansion.rooms[roomNum].families.Count);
                                }
                                agentManzoku.Add(AgentControl.calcMood(ref state, state.roomNum));
                            }
                            // Buying closes the catalogue and returns the cursor to the edited
                            // slot. calkKati and CalkMonsterSpawn then rerun with the new piece in
                            // place.
                            selectState = 0;
                            cursorControl.Target = oldCursorSerial;

                            MyGameData.mansion.rooms[roomNum].calkKati();
                            TempData.CalkMonsterSpawn();
                            MyGameData.maouData.KaguBuyNum++;
                            Sound.PlaySE("Buy");
                        }
                        else
                        {
                            // Not enough money: only the miss sound plays, and nothing changes.
                            Sound.PlaySE("SelectMiss");
                        }
                    }
                    else
                    {
                        // Selling the piece already in the slot frees its users and refunds half
                        // its price, rounded down by integer division (301 gives 150).
                        // FurnitureData.deleteRoomFurniture then clears the slot. The catalogue
                        // stays open with the cursor where it was.
                        for (int a = 0; a < agentstates.Count; a++)
                        {
                            if (agentstates[a].field == AgentField.In && agentstates[a].inRoomDoing.id == TempData.furnitureDict[cursorControl.Target])
                            {
                                AgentControl.getStateFromSerial(agentstates[a].serial).inRoomDoing.id=-1;
                                AgentControl.getStateFromSerial(agentstates[a].serial).doRoom = AgentRoomDoing.Other;
                            }
                        }
                        MyGameData.mansion.money += Language.furniture[TempData.furnitureDict[cursorControl.Target]].Nedan / 2;
                        FurnitureData.deleteRoomFurniture(roomNum, oldCursorSerial - 10);

                        agentManzoku.Clear();
                        for (int a = 0; a < MyGameData.mansion.rooms[roomNum].families.Count; a++)
                        {
                            AgentState state = AgentControl.getStateFromSerial( MyGameData.mansion.rooms[roomNum].families[a]);
                            agentManzoku.Add(AgentControl.calcMood(ref state, state.roomNum));
                        }

                        TempData.CalkMonsterSpawn();
                        Sound.PlaySE("Sell");
                    }
                }
            }

            // Cancel steps back one level. From a plain catalogue or the sub-catalogue list it
            // returns to the room view. From a sub-catalogue it returns to the sub-catalogue list
            // with the cursor on that entry. From the room view it closes this screen.
            if (input.IsMenuCancel(ControllingPlayer, out player))
            {
                if ((selectState > 0 && selectState <= Setting.FurnitureChoiceNum) || selectState == Setting.FurnitureShurui)
                {
                    selectState = 0;
                    cursorControl.Target = oldCursorSerial;
                }
                else if (selectState > Setting.FurnitureChoiceNum)
                {
                    // Reverses the sub-catalogue selection: selectState FurnitureChoiceNum + k
                    // goes back to entry k, serial FurnitureShurui × 100 + k.
                    cursorControl.Target = selectState - Setting.FurnitureChoiceNum + Setting.FurnitureShurui * 100;
                    selectState = Setting.FurnitureShurui;
                    calcFurnitureDetailPos(selectState);
                }
                else
                {
                    ExitScreen(false);
                }
                Sound.PlaySE("Cancel");
            }
            // Keys 1 and 3 switch rooms the same way as the arrow buttons, but only in the room
            // view.
            if (input.IsNewKeyPress(Keys.D1, ControllingPlayer, out player) && selectState == 0)
            {
                roomNum--;
                if (roomNum < 0)
                    roomNum = MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor - 1;
                selectState = 0;
                oldCursorSerial = -1;

                Sound.PlaySE("ChangeGamen");

                LoadContent();

            }
            if (input.IsNewKeyPress(Keys.D3, ControllingPlayer, out player) && selectState == 0)
            {
                roomNum = (roomNum + 1) % (MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor);
                selectState = 0;
                oldCursorSerial = -1;

                Sound.PlaySE("ChangeGamen");
                LoadContent();

            }

            // Rent is a fraction from 0 to 1, changed by 0.01 per step and clamped. For example,
            // 0.03 with one minus button press becomes -0.02, which clamps to 0. Tenant moods are
            // recomputed after the change.
            if (yatinDir.X != 0 && selectState == 0)
            {
                MyGameData.mansion.rooms[roomNum].yatin += (yatinDir.X * 0.01f);
                if (MyGameData.mansion.rooms[roomNum].yatin < 0)
                    MyGameData.mansion.rooms[roomNum].yatin = 0;
                else if (MyGameData.mansion.rooms[roomNum].yatin > 1)
                    MyGameData.mansion.rooms[roomNum].yatin = 1;

                agentManzoku.Clear();
                for (int a = 0; a < MyGameData.mansion.rooms[roomNum].families.Count; a++)
                {
                    AgentState state = AgentControl.getStateFromSerial(MyGameData.mansion.rooms[roomNum].families[a]);
                    agentManzoku.Add(AgentControl.calcMood(ref state, state.roomNum));
                }
                Sound.PlaySE("BarChange");
            }
            else if (input.CurrentMouseState.LeftButton == ButtonState.Pressed && selectMenu == 22)
            {
                // Dragging on the bar sets the rent directly from the mouse X. The +2 maps the
                // left edge of the 2 px hover margin to 0. Example: a bar at X 400 with width 200
                // and the mouse at 498 gives (498 + 2 - 400) / 200 = 0.5. This runs only when no
                // step change was made this frame.
                float value = (float)(input.CurrentMouseState.X + 2 - WindowDrawPos.inRoomYatinBarRect.X) / WindowDrawPos.inRoomYatinBarRect.Width;
                if (value < 0)
                    value = 0;
                else if (value > 1)
                    value = 1;

                // Skipping an unchanged value avoids recomputing moods and replaying the sound on
                // every frame the button is held still.
                if (MyGameData.mansion.rooms[roomNum].yatin != value)
                {
                    MyGameData.mansion.rooms[roomNum].yatin = value;
                    agentManzoku.Clear();
                    for (int a = 0; a < MyGameData.mansion.rooms[roomNum].families.Count; a++)
                    {
                        AgentState state = AgentControl.getStateFromSerial(MyGameData.mansion.rooms[roomNum].families[a]);
                        agentManzoku.Add(AgentControl.calcMood(ref state, state.roomNum));
                    }
                    Sound.PlaySE("BarChange");
                }
            }
        }

        /// <summary>
        /// Paints the room only while focused or while the eviction box is on top. At other times
        /// only the fade below is drawn.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Darkens the screen beneath by two thirds of the transition alpha instead of hiding
            // it.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            SpriteBatch sb = ScreenManager.SpriteBatch;
            sb.Begin();
            if (IsActive || covered)
            {
                // Room graphics are multiplied by 0.6 while a catalogue is open.
                float screenCol=selectState>0?0.6f:1;
                sb.Draw(roomBackTex, new Vector2(116, 0), Color.White);
                sb.Draw(roomContentTex, new Vector2(190, 149), Color.White*screenCol);

                if (selectState == 0)
                {
                    // The room arrows appear only in the room view. They grow to 1.2× while
                    // hovered and scale about their centre (origin 25, 25).
                    sb.Draw(moveLeftTex, new Vector2(118, 94), null, Color.White, 0f, new Vector2(25,25), selectMenu==10 ? 1.2f : 1, 0, 0f);
                    sb.Draw(moveRightTex, new Vector2(335, 94), null, Color.White, 0f, new Vector2(25, 25), selectMenu == 11 ? 1.2f : 1, 0, 0f);
                }

                // Centres the room name on inRoomNumPos by using half its measured width as the
                // origin.
                sb.DrawString(ScreenManager.Font, MyGameData.mansion.rooms[roomNum].roomName, WindowDrawPos.inRoomNumPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(MyGameData.mansion.rooms[roomNum].roomName).X / 2,0), 1, 0, 0);
                for (int a = 0; a < agentstates.Count; a++)
                {
                    // The sprite scale is the monster's FaceSize, times Setting.ChildSize for
                    // children. Frame AnimationPlace[2] is drawn around the monster's Center.
                    float c = agentstates[a].isChild ? AgentDatas.getData(agentstates[a].id,agentstates[a].type).FaceSize * Setting.ChildSize : AgentDatas.getData(agentstates[a].id, agentstates[a].type).FaceSize;
                    sb.Draw(ScreenManager.monsterTex[agentstates[a].id, agentstates[a].sex], agentPositions[a].point, AgentDatas.MonsterData[agentstates[a].id].AnimationPlace[2], Color.White * screenCol, 0,
                        AgentDatas.MonsterData[agentstates[a].id].Center,
                        1*c, 0, 0);
                }
                // The rent shown is kati × yatin, truncated; for example, kati 1000 and yatin 0.35
                // show 350.
                StringBuilder num = new StringBuilder((int)(MyGameData.mansion.rooms[roomNum].kati * MyGameData.mansion.rooms[roomNum].yatin) + Language.Win_Gold);
                sb.DrawString(ScreenManager.Font, num, WindowDrawPos.inRoomYatinNumPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(num).X / 2, 0), 0.65f, 0, 0);
                // Each bar is three rectangles of the white pixel: a border 2 px larger on every
                // side, a white background, and a filled part whose width is bar width × rent. For
                // example, width 200 at rent 0.35 fills 70 px.
                sb.Draw(tempTex, new Rectangle(WindowDrawPos.inRoomYatinBarRect.X - 2, WindowDrawPos.inRoomYatinBarRect.Y - 2, WindowDrawPos.inRoomYatinBarRect.Width + 4, WindowDrawPos.inRoomYatinBarRect.Height + 4), WindowDrawPos.fColor*screenCol);
                sb.Draw(tempTex, WindowDrawPos.inRoomYatinBarRect, Color.White*screenCol);
                sb.Draw(tempTex, new Rectangle(WindowDrawPos.inRoomYatinBarRect.X, WindowDrawPos.inRoomYatinBarRect.Y, (int)(WindowDrawPos.inRoomYatinBarRect.Width * MyGameData.mansion.rooms[roomNum].yatin), WindowDrawPos.inRoomYatinBarRect.Height), new Color(100, 192, 171)*screenCol);
                sb.Draw(minusTex, new Vector2(WindowDrawPos.inRoomYatinBarRect.X - 30 + 12, WindowDrawPos.inRoomYatinBarRect.Y - 6 + 14), null, Color.White * screenCol, 0f, new Vector2(12, 14), selectMenu==20 ? 1.2f : 1, 0, 0f);
                sb.Draw(plusTex, new Vector2(WindowDrawPos.inRoomYatinBarRect.X + WindowDrawPos.inRoomYatinBarRect.Width + 6+12, WindowDrawPos.inRoomYatinBarRect.Y - 6 + 14), null, Color.White * screenCol, 0f, new Vector2(12, 14), selectMenu==21 ? 1.2f : 1, 0, 0f);

                // The room message turns orange while money_tainou is above 0.
                if (MyGameData.mansion.rooms[roomNum].money_tainou > 0)
                    sb.DrawString(ScreenManager.Font, Language.getRoomMes(ref MyGameData.mansion.rooms[roomNum]), WindowDrawPos.inRoomMesPos, new Color(217, 83, 10), 0, Vector2.Zero, 0.65f, 0, 0);
                else
                    sb.DrawString(ScreenManager.Font, Language.getRoomMes(ref MyGameData.mansion.rooms[roomNum]), WindowDrawPos.inRoomMesPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);
                // Mood text picks a MoodLevelMes entry by fifths of mood; for example, mood 0.45
                // gives (int)2.25 = 2.
                sb.DrawString(ScreenManager.Font, Language.MoodLevelMes[(int)(MyGameData.mansion.rooms[roomNum].mood / 0.2)], WindowDrawPos.inRoomMoodMesPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(Language.MoodLevelMes[(int)(MyGameData.mansion.rooms[roomNum].mood / 0.2)]).X / 2, 0), 0.6f, 0, 0);
                sb.Draw(tempTex, new Rectangle(WindowDrawPos.inRoomMoodBarRect.X - 2, WindowDrawPos.inRoomMoodBarRect.Y - 2, WindowDrawPos.inRoomMoodBarRect.Width + 4, WindowDrawPos.inRoomMoodBarRect.Height + 4), WindowDrawPos.fColor * screenCol);
                sb.Draw(tempTex, WindowDrawPos.inRoomMoodBarRect, Color.White * screenCol);
                sb.Draw(tempTex, new Rectangle(WindowDrawPos.inRoomMoodBarRect.X, WindowDrawPos.inRoomMoodBarRect.Y, (int)(WindowDrawPos.inRoomMoodBarRect.Width * MyGameData.mansion.rooms[roomNum].mood), WindowDrawPos.inRoomMoodBarRect.Height), new Color(100, 192, 171) * screenCol);

                // Empty slots show their type icon from furnitureIconTex. Placed pieces show their
                // variant from the type's detail sheet, with 70 px frames scaled by 50/70 to fit
                // the 50 px slot. While a catalogue is open, only the slot being edited stays at
                // full colour.
                for (int a = 0; a < Setting.FurnitureCanBuy; a++)
                {
                    if (MyGameData.mansion.rooms[roomNum].furnitures[a] % 100 == 0)
                    {
                        sb.Draw(furnitureIconTex, furnitureLPositions[a].point, FurnitureData.iconTexPosition[MyGameData.mansion.rooms[roomNum].furnitures[a] / 100 - 1], (selectState == 0 || oldCursorSerial - 10 == a) ? Color.White : Color.White * screenCol, 0f, new Vector2(25, 50), 1f, 0, 0);
                    }
                    else
                    {
                        sb.Draw(furnitureDetailTex[MyGameData.mansion.rooms[roomNum].furnitures[a] / 100 - 1], furnitureLPositions[a].point, FurnitureData.iconDetailTexPosition[MyGameData.mansion.rooms[roomNum].furnitures[a] % 100 - 1], (selectState == 0 || oldCursorSerial - 10 == a) ? Color.White : Color.White * screenCol, 0f, new Vector2(35, 70), 50.0f / 70.0f, 0, 0);
                    }
                }

                // Sub-catalogues take their header icon from the last type's detail sheet, indexed
                // by their position among the sub-catalogue entries. Every other catalogue uses
                // its type icon.
                if (selectState > 0)
                {
                    sb.Draw(roomFurnitureTitleTex, new Vector2(538, 63), Color.White);
                    if (selectState > Setting.FurnitureChoiceNum && selectState < Setting.FurnitureShurui)
                    {
                        sb.Draw(furnitureDetailTex[Setting.FurnitureShurui - 1], new Rectangle(560, 130, 50, 50), FurnitureData.iconDetailTexPosition[selectState - Setting.FurnitureChoiceNum - 1], Color.White, 0f, Vector2.Zero, 0, 0);
                    }
                    else
                    {
                        sb.Draw(furnitureIconTex, new Vector2(560, 130), FurnitureData.iconTexPosition[selectState - 1], Color.White, 0f, Vector2.Zero, 1, 0, 0);
                    }
                    sb.DrawString(ScreenManager.Font, Language.FurnitureTypeName[selectState - 1], new Vector2(626, 142), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);

                    // Each listed piece is cut from the open type's sheet by its variant (serial %
                    // 100 - 1). The green frame marks the piece now in the edited slot.
                    for (int a = 0; a < furnitureRNum; a++)
                    {
                        sb.Draw(furnitureDetailTex[selectState - 1], furnitureRPositions[a].point, FurnitureData.iconDetailTexPosition[furnitureRPositions[a].serial % 100 - 1], Color.White, 0, new Vector2(35, 70), 1, 0, 0);
                        if (furnitureRPositions[a].serial == MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10])
                        {
                            sb.Draw(cursorFurnitureSelTex, furnitureRPositions[a].point - new Vector2(cursorFurnitureSelTex.Width / 2, cursorFurnitureSelTex.Height), Color.White * 0.75f);
                        }
                    }
                }

                // The B prompt for going back is drawn in every state.
                sb.DrawString(ScreenManager.ButtonFont,"B",WindowDrawPos.controlInRoomRtextPos,Color.White);
                sb.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBack, new Vector2(WindowDrawPos.controlInRoomRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlInRoomRtextPos.Y + 3), WindowDrawPos.fColor, 0f, Vector2.Zero, 0.65f, 0, 0);
                // The A prompt depends on what the target is: a tenant, a room slot, a
                // sub-catalogue entry or a catalogue piece.
                if (cursorControl.Target >= 0)
                {
                    if (cursorControl.Target < 10)//モンスター
                    {
                        // Uses the same mouse rule as HandleInput: the eviction prompt and
                        // drive-out button show only under key control or while a tenant is
                        // hovered.
                        if (TempData.mouseUse < Setting.MouseUseDelay || (selectMenu >= 0 && selectMenu < 10))
                        {
                            sb.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                            sb.DrawString(ScreenManager.Font, Language.Mes_controlInRoomGoOut, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0f, Vector2.Zero, 0.65f, 0, 0);
                            sb.Draw(charaOutTex, agentPositions[cursorControl.Target].point - new Vector2(-10, 75), Color.White);
                        }
                    }
                    else if (cursorControl.Target < 100)//家具
                    {
                        sb.Draw(desTex, WindowDrawPos.inRoomDesPos, Color.White);
                        // LineSpacing is set on the shared font for this multi-line text and
                        // restored right after, because every other draw uses the same font.
                        int br = ScreenManager.Font.LineSpacing;
                        ScreenManager.Font.LineSpacing = 50;
                        sb.DrawString(ScreenManager.Font, Language.Mes_InRoomKaguHelp, WindowDrawPos.inRoomHelpPos, WindowDrawPos.fColor, 0f, Vector2.Zero, 0.65f, 0, 0);
                        ScreenManager.Font.LineSpacing = br;

                        // An empty slot (variant 0) offers Buy; a filled slot offers BuyOther.
                        if (MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] % 100 == 0)//買えるとき
                        {
                            sb.DrawString(ScreenManager.ButtonFont,"A",WindowDrawPos.controlInRoomCtextPos,Color.White);
                            sb.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuy, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0f, Vector2.Zero, 0.65f, 0, 0);
                        }
                        else//置き換えるとき
                        {
                            sb.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                            sb.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuyOther, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0f, Vector2.Zero, 0.65f, 0, 0);
                        }
                    }
                    else if (cursorControl.Target >= Setting.FurnitureShurui * 100 && cursorControl.Target < (Setting.FurnitureShurui + 1) * 100)//家具一覧
                    {
                        sb.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                        sb.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuySelect, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0f, Vector2.Zero, 0.65f, 0, 0);
                    }
                    else if (cursorControl.Target >= 101 && cursorControl.Target < Setting.FurnitureShurui * 100)//家具一覧家具
                    {
                        // The same piece as in the slot offers Sell. Any other piece shows a
                        // prompt only when the player can pay, using the same trade-in price as
                        // HandleInput.
                        if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] == cursorControl.Target)
                        {
                            //売る
                            sb.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                            sb.DrawString(ScreenManager.Font, Language.Mes_controlInRoomSell, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0f, Vector2.Zero, 0.65f, 0, 0);
                        }
                        else
                        {
                            //今のが金出さないと買えず、払えるとき
                            if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 > 0)
                            {
                                int ne = Language.furniture[TempData.furnitureDict[cursorControl.Target]].Nedan;
                                if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 != 0)
                                {
                                    ne -= Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]]].Nedan / 2;
                                }
                                if (MyGameData.mansion.money >= ne)
                                {
                                    sb.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                                    sb.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuyOther, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0f, Vector2.Zero, 0.65f, 0, 0);
                                }
                            }
                            else if (MyGameData.mansion.money >= Language.furniture[TempData.furnitureDict[cursorControl.Target]].Nedan)//まだ置いてない家具で払えるとき
                            {
                                sb.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                                sb.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuy, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0f, Vector2.Zero, 0.65f, 0, 0);
                            }
                        }
                    }
                }

                //屋賃設定
                if (selectState == 0)
                {
                    // The rent key prompt appears only in the room view, which is the only state
                    // where HandleInput applies rent changes.
                    sb.DrawString(ScreenManager.ButtonFont, "E", WindowDrawPos.controlInRoomLtextPos, Color.White);
                    sb.DrawString(ScreenManager.Font, Language.Mes_controlYatin, new Vector2(WindowDrawPos.controlInRoomLtextPos.X + ScreenManager.ButtonFont.MeasureString("E").X, WindowDrawPos.controlInRoomLtextPos.Y + 3), WindowDrawPos.fColor, 0f, Vector2.Zero, 0.65f, 0, 0);
                }

                //カーソル
                if (cursorControl.Target >= 0 && cursorControl.Target < 10 && agentstates.Count > cursorControl.Target)
                {
                    // The tenant cursor is centred horizontally with its top 2 px above the cursor
                    // position. Room slots use the orange frame scaled to 50/60 and anchored 5 px
                    // above its bottom centre; catalogue cells use the unscaled frame placed above
                    // the position.
                    sb.Draw(cursorCharaTex, cursorControl.position - new Vector2(cursorCharaTex.Width / 2, 2), Color.White);
                }
                else if (cursorControl.Target >= 10)
                {
                    if (selectState == 0)
                    {
                        sb.Draw(cursorFurnitureTex, cursorControl.position, null, Color.White, 0f, new Vector2(cursorFurnitureTex.Width / 2, cursorFurnitureTex.Height - 5), 50.0f / 60.0f, 0, 0);
                    }
                    else
                    {
                        sb.Draw(cursorFurnitureTex, cursorControl.position - new Vector2(cursorFurnitureTex.Width / 2, cursorFurnitureTex.Height), Color.White);
                    }
                }
                //ウィンドウ
                DrawInfo(ref sb);
            }
            sb.End();
        }

        /// <summary>
        /// ウィンドウを表示する。
        /// </summary>
        /// <param name="spriteBatch">SpriteBatch</param>
        private void DrawInfo(ref SpriteBatch spriteBatch)
        {
            // Describes whatever the cursor is on. A tenant gets stats, a speech bubble and reason
            // lines. A piece gets its name, description, price and buy or sell amounts. In a
            // catalogue with nothing hovered, the panel describes the piece already in the edited
            // slot. The player's money is drawn last in every case.
            if (cursorControl.Target >= 0 && cursorControl.Target < 10 && agentstates.Count > cursorControl.Target)//モンスター情報
            {
                AgentState ti = agentstates[cursorControl.Target];
                bool isDrew = false;
                spriteBatch.Draw(monsterWindowTex, WindowDrawPos.windowPos + WindowDrawPos.inRoomWindowPos, Color.White);
                AgentData ta = AgentDatas.getData(ti.id, ti.type);
                // The attack icon is magic or physical, each in a far or close form, chosen by
                // AttackMagic and AttackFar.
                if (ta.AttackMagic)
                    spriteBatch.Draw(ta.AttackFar ? iconMagicFTex : iconMagicKTex, WindowDrawPos.attackIconPos + WindowDrawPos.inRoomWindowPos, Color.White);
                else
                    spriteBatch.Draw(ta.AttackFar ? iconButuriFTex : iconButuriKTex, WindowDrawPos.attackIconPos + WindowDrawPos.inRoomWindowPos, Color.White);
                spriteBatch.Draw(iconDButuriTex, WindowDrawPos.defenceIconPos + WindowDrawPos.inRoomWindowPos, Color.White);
                spriteBatch.Draw(iconDMagicTex, WindowDrawPos.defenceMagicIconPos + WindowDrawPos.inRoomWindowPos, Color.White);

                // One colour serves all the stat differences and is chosen by attack alone: blue
                // when AttackPower is not below attackpower, orange otherwise.
                Color senseiritsuColor;
                if (ti.AttackPower >= ti.attackpower)
                    senseiritsuColor = new Color(0, 137, 190);
                else
                    senseiritsuColor = new Color(217, 83, 10);

                spriteBatch.DrawString(ScreenManager.Font, Language.Win_Hp, WindowDrawPos.HPPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);
                // HP is rounded up; for example, 12.1 of 30 shows as 13/30.
                StringBuilder num = new StringBuilder(Math.Ceiling(ti.hitpoint) + @"/" + Math.Ceiling(ti.hitpoint_max));
                spriteBatch.DrawString(ScreenManager.Font, num, WindowDrawPos.HPSuchiPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(num) / 2, 0.65f, 0, 0);
                num = new StringBuilder(((int)ti.attackpower).ToString());
                spriteBatch.DrawString(ScreenManager.Font, num, WindowDrawPos.attackSuchiPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(num) / 2, 0.7f, 0, 0);
                // The lower-case fields are base values and the capitalised ones current values. A
                // difference is printed 30 px to the right when the two differ after truncation to
                // int.
                if ((int)ti.attackpower != (int)ti.AttackPower)
                {
                    num = new StringBuilder((ti.AttackPower>ti.attackpower?"+":"")+((int)ti.AttackPower-(int)ti.attackpower));
                    spriteBatch.DrawString(ScreenManager.Font, num, new Vector2(WindowDrawPos.attackSuchiPos.X + 30, WindowDrawPos.attackSuchiPos.Y) + WindowDrawPos.inRoomWindowPos, senseiritsuColor, 0, ScreenManager.Font.MeasureString(num) / 2, 0.7f, 0, 0);
                    // isDrew records that some stat differs, which adds the reason lines at the
                    // end of the tenant panel.
                    isDrew = true;
                }
                // Defence values are fractions shown as percentages; for example, defence 0.25
                // with Defence 0.30 prints 25 and +5.
                num = new StringBuilder(((int)(ti.defence * 100)).ToString());
                spriteBatch.DrawString(ScreenManager.Font, num, WindowDrawPos.defenceSuchiPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(num) / 2, 0.7f, 0, 0);
                if ((int)(ti.defence * 100) != (int)(ti.Defence * 100))
                {
                    num = new StringBuilder((ti.Defence > ti.defence ? "+" : "") + ((int)(ti.Defence * 100) - (int)(ti.defence * 100)));
                    spriteBatch.DrawString(ScreenManager.Font, num, new Vector2(WindowDrawPos.defenceSuchiPos.X + 30, WindowDrawPos.defenceSuchiPos.Y) + WindowDrawPos.inRoomWindowPos, senseiritsuColor, 0, ScreenManager.Font.MeasureString(num) / 2, 0.7f, 0, 0);
                    isDrew = true;
                }
                num = new StringBuilder(((int)(ti.defenceFar * 100)).ToString());
                spriteBatch.DrawString(ScreenManager.Font, num, WindowDrawPos.defenceMagicSuchiPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(num) / 2, 0.7f, 0, 0);
                if ((int)(ti.defenceFar * 100) != (int)(ti.DefenceFar * 100))
                {
                    num = new StringBuilder((ti.DefenceFar > ti.defenceFar ? "+" : "") + ((int)(ti.DefenceFar * 100) - (int)(ti.defenceFar * 100)));
                    spriteBatch.DrawString(ScreenManager.Font, num, new Vector2(WindowDrawPos.defenceMagicSuchiPos.X + 30, WindowDrawPos.defenceMagicSuchiPos.Y) + WindowDrawPos.inRoomWindowPos, senseiritsuColor, 0, ScreenManager.Font.MeasureString(num) / 2, 0.7f, 0, 0);
                    isDrew = true;
                }

                //体力ゲージ
                spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.HPBarRect.X - 2 + (int)WindowDrawPos.inRoomWindowPos.X, WindowDrawPos.HPBarRect.Y - 2 + (int)WindowDrawPos.inRoomWindowPos.Y, WindowDrawPos.HPBarRect.Width + 4, WindowDrawPos.HPBarRect.Height + 4), WindowDrawPos.fColor);
                spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.HPBarRect.X + (int)WindowDrawPos.inRoomWindowPos.X, WindowDrawPos.HPBarRect.Y + (int)WindowDrawPos.inRoomWindowPos.Y, WindowDrawPos.HPBarRect.Width, WindowDrawPos.HPBarRect.Height), new Color(234, 85, 4));
                // The green part is HP bar width × hitpoint / hitpoint_max, drawn over an orange
                // background.
                spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.HPBarRect.X + (int)WindowDrawPos.inRoomWindowPos.X, WindowDrawPos.HPBarRect.Y + (int)WindowDrawPos.inRoomWindowPos.Y, (int)(WindowDrawPos.HPBarRect.Width * (ti.hitpoint / ti.hitpoint_max)), WindowDrawPos.HPBarRect.Height), new Color(111, 186, 44));

                spriteBatch.DrawString(ScreenManager.Font, Language.getDoingMes(ref ti), WindowDrawPos.mesPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);
                // The male icon is drawn 4 px lower than the female one.
                if (ti.sex == 0)
                    spriteBatch.Draw(iconMaleTex, new Vector2(0, 4) + WindowDrawPos.sexPos + WindowDrawPos.inRoomWindowPos, Color.White);
                else
                    spriteBatch.Draw(iconFemaleTex, WindowDrawPos.sexPos + WindowDrawPos.inRoomWindowPos, Color.White);
                spriteBatch.DrawString(ScreenManager.Font, ti.personalName, WindowDrawPos.namePos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, 0, 0);
                //スプライトを描く

                float siz = ti.isChild ? AgentDatas.getData(ti.id, ti.type).FaceSize * Setting.ChildSize : AgentDatas.getData(ti.id, ti.type).FaceSize;
                StringBuilder temp = new StringBuilder(Language.ShuzokuName[ta.Shuzoku]);
                temp.Append("/");
                temp.Append(Language.MonsterTypeName[ti.id]);
                spriteBatch.DrawString(ScreenManager.Font, temp, WindowDrawPos.raceNamePos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.6f, 0, 0);
                spriteBatch.DrawString(ScreenManager.Font, Language.MonsterVocation[ti.vocation].Name, WindowDrawPos.vocNamePos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);
                // The face uses AnimationPlace[0] at 1.2× the tenant's size, and vocation 108 is
                // drawn in gray.
                spriteBatch.Draw(ScreenManager.monsterTex[ti.id, ti.sex], WindowDrawPos.facePos + WindowDrawPos.inRoomWindowPos, ta.AnimationPlace[0], ti.vocation == 108 ? Color.Gray : Color.White, 0f, ta.Size / 2, 1.2f * siz, 0, 0);
                spriteBatch.Draw(fukidashiTex, WindowDrawPos.inRoomFukidashiPos, Color.White);
                // Bubble text takes the first matching case in this order: illness, temperature,
                // vocation 108, a rival race counted by ShuzokuSearch in the mansion, and missing
                // furniture. The rent and mood messages below apply only if none of these added
                // text.
                temp = new StringBuilder();
                // Both of the first two checks go through furniture serial 3001's SelectUse[5]. A
                // tenant in it with useType 5 shows Mes_InRoomIll. A positive selector result
                // shows the hot message when checkTemperature exceeds the monster's Atr_Hot, and
                // the cold message otherwise.
                if (ti.inRoomDoing.id == TempData.furnitureDict[3001] && ti.inRoomDoing.useType == 5)
                    temp.Append(Language.Mes_InRoomIll.Replace("#",Language.MonsterGobi[ti.id][ti.sex]));
                else if (Language.furniture[TempData.furnitureDict[3001]].SelectUse[5].Invoke(ti) > 0)
                {
                    if (FurnitureData.checkTemperature(ref ti) > AgentDatas.MonsterData[ti.id].Atr_Hot)
                        temp.Append(Language.Mes_InRoomTempHot.Replace("#", Language.MonsterGobi[ti.id][ti.sex]));
                    else
                        temp.Append(Language.Mes_InRoomTempCold.Replace("#", Language.MonsterGobi[ti.id][ti.sex]));
                }
                else if (ti.vocation == 108)
                    temp.Append(Language.Mes_InRoomNoWord.Replace("#", Language.MonsterGobi[ti.id][ti.sex]));
                else if (Language.MonsterVersus[ta.Shuzoku] != -1 && MyGameData.mansion.ShuzokuSearch(Language.MonsterVersus[ta.Shuzoku]) > 0)
                    temp.Append(Language.Mes_InRoomShuzokuBad.Replace("#", Language.MonsterGobi[ti.id][ti.sex]).Replace("%", Language.ShuzokuName[Language.MonsterVersus[ta.Shuzoku]]));
                else
                {
                    // Lists at most two missing needs. A need above 100 is a furniture serial and
                    // names that piece; a smaller one is a type and names the type at index x - 1.
                    int y = 0;
                    foreach (int x in AgentDatas.MonsterData[ti.id].Needs)
                    {
                        if (!AgentControl.checkFurnitureExist(ti.roomNum, x))
                        {
                            if (x > 100)
                                temp.Append(Language.Mes_InRoomNoFurniture.Replace("#", Language.MonsterGobi[ti.id][ti.sex]).Replace("%",Language.furniture[TempData.furnitureDict[x]].Name));
                            else
                                temp.Append(Language.Mes_InRoomNoFurniture.Replace("#", Language.MonsterGobi[ti.id][ti.sex]).Replace("%", Language.FurnitureTypeName[x - 1]));
                            y++;
                        }
                        if (y >= 2)
                            break;
                    }
                    // A non-zero vocation NeedObject that is missing adds one more line after the
                    // needs, so up to three lines can appear.
                    if (Language.MonsterVocation[ti.vocation].NeedObject != 0 && !AgentControl.checkFurnitureExist(ti.roomNum, Language.MonsterVocation[ti.vocation].NeedObject))
                    {
                        if (Language.MonsterVocation[ti.vocation].NeedObject > 100)
                            temp.Append(Language.Mes_InRoomNoFurnitureVoc.Replace("#", Language.MonsterGobi[ti.id][ti.sex]).Replace("%", Language.furniture[TempData.furnitureDict[Language.MonsterVocation[ti.vocation].NeedObject]].Name));
                        else
                            temp.Append(Language.Mes_InRoomNoFurnitureVoc.Replace("#", Language.MonsterGobi[ti.id][ti.sex]).Replace("%", Language.FurnitureTypeName[Language.MonsterVocation[ti.vocation].NeedObject - 1]));
                    }
                }
                // In order: arrears reaching Setting.TainouEscapeDay, any arrears, room kati below
                // the monster's minKati, then a mood line from agentManzoku at
                // cursorControl.targetSerial. The mood line uses entry 0 below -0.03, 1 below
                // -0.01, 2 below 0.01, 3 below 0.02 and 4 otherwise; for example, 0.015 gives
                // entry 3.
                if (temp.Length == 0)
                {
                    if (MyGameData.mansion.rooms[roomNum].tainouTime >= Setting.TainouEscapeDay)
                        temp.Append(Language.Mes_InRoomTainouYaba.Replace("#", Language.MonsterGobi[ti.id][ti.sex]));
                    else if (MyGameData.mansion.rooms[roomNum].money_tainou > 0)
                        temp.Append(Language.Mes_InRoomTainou.Replace("#", Language.MonsterGobi[ti.id][ti.sex]));
                    else if (MyGameData.mansion.rooms[roomNum].kati < AgentDatas.MonsterData[ti.id].minKati)
                        temp.Append(Language.Mes_InRoomLowKati.Replace("#", Language.MonsterGobi[ti.id][ti.sex]));
                    else if (agentManzoku[cursorControl.targetSerial] < -0.03f)
                        temp.Append(Language.MoodRateMes[0].Replace("#", Language.MonsterGobi[ti.id][ti.sex]));
                    else if (agentManzoku[cursorControl.targetSerial] < -0.01f)
                        temp.Append(Language.MoodRateMes[1].Replace("#", Language.MonsterGobi[ti.id][ti.sex]));
                    else if (agentManzoku[cursorControl.targetSerial] < 0.01f)
                        temp.Append(Language.MoodRateMes[2].Replace("#", Language.MonsterGobi[ti.id][ti.sex]));
                    else if (agentManzoku[cursorControl.targetSerial] < 0.02f)
                        temp.Append(Language.MoodRateMes[3].Replace("#", Language.MonsterGobi[ti.id][ti.sex]));
                    else
                        temp.Append(Language.MoodRateMes[4].Replace("#", Language.MonsterGobi[ti.id][ti.sex]));
                    // wantKagu is already an index into Language.furniture, the same kind of value
                    // HandleInput compares with TempData.furnitureDict results.
                    if (ti.wantKagu >= 0)
                        temp.Append(Language.Mes_InRoomWantFurniture.Replace("#",Language.MonsterGobi[ti.id][ti.sex]).Replace("%",Language.furniture[ti.wantKagu].Name));
                }
                // The bubble uses 40 px line spacing on the shared font, restored right after
                // drawing.
                int oldLS = ScreenManager.Font.LineSpacing;
                ScreenManager.Font.LineSpacing = 40;
                spriteBatch.DrawString(ScreenManager.Font, temp, WindowDrawPos.inRoomFukidashiMesPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);
                ScreenManager.Font.LineSpacing = oldLS;
                // Reason lines stack downward from (820, 540) in 24 px steps: room mood status
                // (plus above mood 0.5), weather status (plus above 1, hidden at exactly 1), and
                // the vocation 108 line, always drawn as plus.
                if (isDrew)
                {
                    temp = new StringBuilder();
                    int y = 0;
                    if (AgentControl.calcMoodStatus(ti.roomNum) != 0)
                    {
                        temp = new StringBuilder((MyGameData.mansion.rooms[ti.roomNum].mood > 0.5f ? Language.Mes_InRoomStplus : Language.Mes_InRoomStminus) + Language.Mes_InRoomManzoku);
                        spriteBatch.DrawString(ScreenManager.Font, temp, new Vector2(820, 540 + y * 24), MyGameData.mansion.rooms[ti.roomNum].mood > 0.5f ? new Color(0, 137, 190) : new Color(217, 83, 10), 0, new Vector2(ScreenManager.Font.MeasureString(temp).X / 2, 0), 0.65f, 0, 0);
                        y++;
                    }
                    if (AgentControl.calcWeatherStatus(ti.id) != 1)
                    {
                        temp = new StringBuilder((AgentControl.calcWeatherStatus(ti.id) > 1 ? Language.Mes_InRoomStplus : Language.Mes_InRoomStminus) + Language.Mes_InRoomWeather);
                        spriteBatch.DrawString(ScreenManager.Font, temp, new Vector2(820, 540 + y * 24), AgentControl.calcWeatherStatus(ti.id) > 1 ? new Color(0, 137, 190) : new Color(217, 83, 10), 0, new Vector2(ScreenManager.Font.MeasureString(temp).X / 2, 0), 0.65f, 0, 0);
                        y++;
                    }
                    if (ti.vocation == 108)
                    {
                        temp = new StringBuilder(Language.Mes_InRoomStplus + Language.Mes_InRoomNoroi);
                        spriteBatch.DrawString(ScreenManager.Font, temp, new Vector2(820, 540 + y * 24), new Color(0, 137, 190), 0, new Vector2(ScreenManager.Font.MeasureString(temp).X / 2, 0), 0.65f, 0, 0);
                    }
                }
            }
            else if (cursorControl.Target >= 10)//家具
            {
                // A filled slot, or any target from 100 up, is described through
                // TempData.furnitureDict. An empty slot shows its type's name and description,
                // with Mes_InRoomNedanVal where the price would be.
                int t = -1;
                if (cursorControl.Target < 100)
                {
                    if (MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] % 100 > 0)
                        t = TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10]];
                    else
                    {
                        spriteBatch.Draw(roomFurnitureWindowTex, WindowDrawPos.inRoomFurnitureMesPos, Color.White);
                        spriteBatch.DrawString(ScreenManager.Font, Language.FurnitureTypeName[MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] / 100 - 1], WindowDrawPos.inRoomFurnitureMesNamePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);
                        int br = ScreenManager.Font.LineSpacing;
                        ScreenManager.Font.LineSpacing = 50;
                        spriteBatch.DrawString(ScreenManager.Font, Language.FurnitureTypeDescription[MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] / 100 - 1], WindowDrawPos.inRoomFurnitureMesDescPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);
                        ScreenManager.Font.LineSpacing = br;
                        spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomNedanVal, WindowDrawPos.inRoomFurnitureMesNedanPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(Language.Mes_InRoomNedanVal).X, 0), 0.65f, 0, 0);
                    }
                }
                else if (cursorControl.Target >= 100)
                {
                    t = TempData.furnitureDict[cursorControl.Target];
                }

                if (t >= 0)
                {
                    spriteBatch.Draw(roomFurnitureWindowTex, WindowDrawPos.inRoomFurnitureMesPos, Color.White);
                    spriteBatch.DrawString(ScreenManager.Font, Language.furniture[t].Name, WindowDrawPos.inRoomFurnitureMesNamePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);
                    int br = ScreenManager.Font.LineSpacing;
                    ScreenManager.Font.LineSpacing = 50;
                    spriteBatch.DrawString(ScreenManager.Font, Language.furniture[t].Description, WindowDrawPos.inRoomFurnitureMesDescPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);
                    ScreenManager.Font.LineSpacing = br;
                    // Targets above 2000 show Mes_InRoomNedanVal instead of a price.
                    StringBuilder priceText = new StringBuilder(cursorControl.Target > 2000 ? Language.Mes_InRoomNedanVal : Language.furniture[t].Nedan + Language.Win_Gold);
                    spriteBatch.DrawString(ScreenManager.Font, priceText, WindowDrawPos.inRoomFurnitureMesNedanPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(priceText).X, 0), 0.65f, 0, 0);

                    // Buy and sell amounts appear only for catalogue pieces.
                    if (cursorControl.Target >= 101 && cursorControl.Target < Setting.FurnitureShurui * 100)
                    {
                        //売る
                        if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 > 0)
                        {
                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomSell, new Vector2(781, 110), new Color(0, 137, 190), 0, Vector2.Zero, 0.8f, 0, 0);
                            spriteBatch.DrawString(ScreenManager.Font, ((Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]]].Nedan) / 2 )+ Language.Win_Gold, new Vector2(1040, 110), new Color(0, 137, 190), 0, new Vector2(ScreenManager.Font.MeasureString(((Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]]].Nedan) / 2) + Language.Win_Gold).X, 0), 0.8f, 0, 0);
                            if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] != cursorControl.Target)
                            {
                                int cost=Language.furniture[t].Nedan - (Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]]].Nedan) / 2;
                                Color nedanColor;
                                if (cost > MyGameData.mansion.money)
                                    nedanColor = new Color(217, 83, 10);
                                else if (cost < 0)
                                    nedanColor = new Color(0, 137, 190);
                                else
                                    nedanColor = WindowDrawPos.fColor;
                                spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomBuy, new Vector2(781, 140), nedanColor, 0, Vector2.Zero, 0.8f, 0, 0);
                                spriteBatch.DrawString(ScreenManager.Font, cost + Language.Win_Gold, new Vector2(1040, 140), nedanColor, 0, new Vector2(ScreenManager.Font.MeasureString(cost + Language.Win_Gold).X, 0), 0.8f, 0, 0);
                            }
                        }
                        else//持ってないもの
                        {
                            // An empty slot shows the full price, in orange when it exceeds the
                            // balance.
                            Color nedanColor;
                            if (Language.furniture[t].Nedan > MyGameData.mansion.money)
                                nedanColor = new Color(217, 83, 10);
                            else
                                nedanColor = WindowDrawPos.fColor;
                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomBuy, new Vector2(781, 110), nedanColor, 0, Vector2.Zero, 0.8f, 0, 0);
                            spriteBatch.DrawString(ScreenManager.Font, Language.furniture[t].Nedan + Language.Win_Gold, new Vector2(1040, 110), nedanColor, 0, new Vector2(ScreenManager.Font.MeasureString(Language.furniture[t].Nedan + Language.Win_Gold).X, 0), 0.8f, 0, 0);
                        }
                    }
                }
            }
            else if (selectState > 0)
            {
                // Reached in a catalogue with no target (-1); the piece already in the edited slot
                // is described, if there is one.
                if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 > 0)//家具一覧(置いてない)からの元の家具削除情報
                {
                    int t = TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]];
                    spriteBatch.Draw(roomFurnitureWindowTex, WindowDrawPos.inRoomFurnitureMesPos, Color.White);
                    spriteBatch.DrawString(ScreenManager.Font, Language.furniture[t].Name, WindowDrawPos.inRoomFurnitureMesNamePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);
                    int br = ScreenManager.Font.LineSpacing;
                    ScreenManager.Font.LineSpacing = 50;
                    spriteBatch.DrawString(ScreenManager.Font, Language.furniture[t].Description, WindowDrawPos.inRoomFurnitureMesDescPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, 0, 0);
                    ScreenManager.Font.LineSpacing = br;
                    StringBuilder priceText = new StringBuilder(cursorControl.Target > 2000 ? Language.Mes_InRoomNedanVal : Language.furniture[t].Nedan + Language.Win_Gold);
                    spriteBatch.DrawString(ScreenManager.Font, priceText, WindowDrawPos.inRoomFurnitureMesNedanPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(priceText).X, 0), 0.65f, 0, 0);
                }
            }
            // The balance is right-aligned at x 1040 by using its measured width as the origin. It
            // is blue while the shown figure is below the real money and orange while above it.
            spriteBatch.DrawString(ScreenManager.Font, Language.Win_MyGold, new Vector2(840, 80), WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, 0, 0);
            Color myGoldColor;
            if (TempData.viewMoney < MyGameData.mansion.money)
                myGoldColor = new Color(0, 137, 190);
            else if (TempData.viewMoney > MyGameData.mansion.money)
                myGoldColor = new Color(217, 83, 10);
            else
                myGoldColor = WindowDrawPos.fColor;
            spriteBatch.DrawString(ScreenManager.Font, TempData.viewMoney + Language.Win_Gold, new Vector2(1040, 80), myGoldColor, 0, new Vector2(ScreenManager.Font.MeasureString(TempData.viewMoney + Language.Win_Gold).X, 0), 0.8f, 0, 0);
        }

        /// <summary>
        /// 表示用家具一覧作成
        /// </summary>
        /// <param name="type">家具タイプ</param>
        private void calcFurnitureDetailPos(int type)
        {
            // Checks variants 1 to TempData.furnitureTypeNum[type - 1] in order. Pieces that pass
            // CanSelect and are not in CannotBuyFurniture are packed into the first cells of
            // furnitureRPositions. Example: type 2 with pieces 201, 202 and 203, where 202 is
            // barred, gives cells 201 and 203 and furnitureRNum 2. The grid from LoadContent has
            // ten cells, so a type can list at most ten pieces.
            int num = 0;
            for (int a = 0; a < TempData.furnitureTypeNum[type - 1]; a++)
            {
                if (Language.furniture[TempData.furnitureDict[type*100+a+1]].CanSelect()&&!MyGameData.maouData.CannotBuyFurniture.Contains(type*100+a+1))
                {
                    furnitureRPositions[num++].serial = type * 100 + a + 1;
                }
            }
            // Update and Draw read only the first furnitureRNum cells; later cells keep serials
            // from earlier catalogues.
            furnitureRNum = num;
        }
    }
}
