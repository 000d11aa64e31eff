/*
 * Holds fixed game values as static fields: time scale, limits, storage names, save key and IV,
 * screen sizes, prices, rank tables and window layout. GetMouseState and SetMousePosition convert
 * between window pixels and the 1280x720 render target with one scale from DrawScale. That scale
 * reads Maison.MyProperty and Maison.graphics, so those must exist before either mouse helper is
 * called. spawnTime draws from the shared rand to place random future events in game time.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    /// <summary>
    /// Fixed values of the game.
    /// </summary>
    public static class Setting
    {
        /// <summary>
        /// One shared generator is used for all randomness that goes through Setting.
        /// </summary>
        public static Random rand = new Random();

        /// <summary>
        /// Game time of one in-game hour, in ms.
        /// </summary>
        public static double TimeHour = 10000.0;

        /// <summary>
        /// A random time between from and to hours ahead, in game time.
        /// </summary>
        public static double spawnTime(float from, float to)
        {
            // Picks uniformly between from and to hours. For example, from 1 and to 3 with
            // NextDouble giving 0.5 yields 10000 * (1 + 0.5 * 2) = 20000 ms.
            return TimeHour * (from + rand.NextDouble() * (to - from));
        }

        public static float DefaultAwaySize = 60f;
        public static float DefaultSize = 90f;
        public static double DefaultTick = 1000.0;

        public static int FurnitureShurui = 31;
        public static int FurnitureChoiceNum = 9;
        public static int FurnitureCanBuy = 16;

        /// <summary>
        /// Together these cap the mansion at 4 floors of 7 rooms with up to 4 family members in
        /// each room.
        /// </summary>
        public static int MaxRoomPerFloor = 7;
        public static int MaxFloor = 4;
        public static int MaxFamilyPerRoom = 4;

        public static int MouseUseDelay = 5;

        public static int ContainerNum = 8;
        public static string ContainerName = "Maison";
        /// <summary>
        /// Names the settings file that SavePropertyData writes, inside the container named by
        /// ContainerName.
        /// </summary>
        public static string PropertyDataName = "Property.xml";
        public static string SaveDataName = "_maison.sav";
        /// <summary>
        /// Key and IV of the save files: changing either makes older saves unreadable.
        /// </summary>
        public static byte[] SaKey = { 0x4d, 0x61, 0x69, 0x73, 0x6f, 0x6e, 0x2d, 0x53, 0x61, 0x76, 0x65, 0x2d, 0x4b, 0x65, 0x79, 0x2d, 0x32, 0x30, 0x31, 0x32, 0x2d, 0x30, 0x31, 0x2d, 0x30, 0x31, 0x2d, 0x6d, 0x61, 0x6f, 0x75, 0x21 };
        public static byte[] SaIV = { 0x53, 0x61, 0x76, 0x65, 0x2d, 0x49, 0x56, 0x2d, 0x4d, 0x61, 0x69, 0x73, 0x6f, 0x6e, 0x30, 0x31 };

        /// <summary>
        /// Size of the fixed render target that all layout positions and DrawScale are measured
        /// against.
        /// </summary>
        public static int ScreenWidth = 1280;
        public static int ScreenHeight = 720;
        /// <summary>
        /// Window size for each PropertyData.ScreenType.
        /// </summary>
        public static Rectangle[] ScreenSetting = { new Rectangle(0, 0, 640, 360), new Rectangle(0, 0, 1024, 576), new Rectangle(0, 0, 1280, 720) };

        /// <summary>
        /// The mouse in the coordinates of the ScreenWidth x ScreenHeight render target, which
        /// ScreenManager stretches over the window or scales over the full screen.
        /// </summary>
        public static CMouseState GetMouseState()
        {
            MouseState mouse = Mouse.GetState();
            Vector2 scale = DrawScale();
            // Divides by the scale, so in the 640x360 window the pointer at (320,180) reads as
            // (640,360).
            return new CMouseState((int)(mouse.X / scale.X), (int)(mouse.Y / scale.Y));
        }

        public static void SetMousePosition(int x, int y)
        {
            Vector2 scale = DrawScale();
            // Multiplies by the scale, the inverse of GetMouseState, so a position set here is
            // read back unchanged apart from integer truncation.
            Mouse.SetPosition((int)(x * scale.X), (int)(y * scale.Y));
        }

        private static Vector2 DrawScale()
        {
            if (Maison.MyProperty.FullScreen)
            {
                // In full screen only the display width sets the scale, applied to both axes. A
                // 1920-wide display gives 1.5.
                float s = (float)Maison.graphics.GraphicsDevice.DisplayMode.Width / ScreenWidth;
                return new Vector2(s, s);
            }
            // In a window each axis is scaled on its own from the size chosen by ScreenType. Mode
            // 0 gives 640/1280 = 0.5 on both axes.
            Rectangle r = ScreenSetting[Maison.MyProperty.ScreenType];
            return new Vector2((float)r.Width / ScreenWidth, (float)r.Height / ScreenHeight);
        }

        /// <summary>
        /// Offset from the cursor image's corner to its hot spot.
        /// </summary>
        public static Vector2 CursorCenter = new Vector2(16f, 16f);

        /// <summary>
        /// Fee of the expansion from each mansion type to the next.
        /// </summary>
        public static int[] ZoutikuMoney = { 30000, 100000, 300000 };
        public static int StartMoney = 3000;
        public static int GetFightMoneyRate = 10;
        public static int TainouEscapeDay = 3;
        public static double LoveRate = 0.3;
        public static float ChildSize = 0.6f;

        /// <summary>
        /// Rank thresholds [stat, rank]: HP, Speed, -AttackTick, AttackPower, Defence, DefenceFar.
        /// </summary>
        public static float[,] MonsterRank = {
            { 100f, 150f, 250f, 400f, 700f },
            { 0.8f, 1f, 1.2f, 1.5f, 2f },
            { -2000f, -1500f, -1000f, -600f, -300f },
            { 5f, 10f, 20f, 40f, 80f },
            { 0.02f, 0.05f, 0.1f, 0.2f, 0.3f },
            { 0.02f, 0.05f, 0.1f, 0.2f, 0.3f } };

        public static float FloorPosX = 340f;
        public static float FloorHeiY = 120f;
    }

    /// <summary>
    /// A pointer position already converted to render-target pixels.
    /// </summary>
    public struct CMouseState
    {
        public int X;
        public int Y;

        public CMouseState(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// Layout of the room and ruler's-room windows.
    /// </summary>
    public static class WindowDrawPos
    {
        /// <summary>
        /// Text colour used by the message box, options and other windows, multiplied by the
        /// transition fade where one is drawn.
        /// </summary>
        public static Color fColor = new Color(235, 225, 210);
        public static Rectangle inRoomYatinBarRect = new Rectangle(150, 300, 200, 16);
        public static Rectangle inRoomMoodBarRect = new Rectangle(150, 360, 200, 16);
        public static Rectangle HPBarRect = new Rectangle(120, 130, 200, 12);
        public static float maouRoomSelHeight = 40f;
        public static Vector2 windowPos = new Vector2(0f, 0f);
        public static Vector2 inRoomWindowPos = new Vector2(640f, 40f);
        public static Vector2 attackIconPos = new Vector2(20f, 160f);
        public static Vector2 attackSuchiPos = new Vector2(60f, 165f);
        public static Vector2 defenceIconPos = new Vector2(200f, 160f);
        public static Vector2 defenceMagicIconPos = new Vector2(380f, 160f);
        public static Vector2 defenceSuchiPos = new Vector2(240f, 165f);
        public static Vector2 defenceMagicSuchiPos = new Vector2(420f, 165f);
        public static Vector2 HPPos = new Vector2(20f, 125f);
        public static Vector2 HPSuchiPos = new Vector2(330f, 125f);
        public static Vector2 facePos = new Vector2(60f, 80f);
        public static Vector2 namePos = new Vector2(120f, 30f);
        public static Vector2 sexPos = new Vector2(100f, 30f);
        public static Vector2 raceNamePos = new Vector2(120f, 60f);
        public static Vector2 vocNamePos = new Vector2(120f, 90f);
        public static Vector2 mesPos = new Vector2(20f, 210f);
        public static Vector2 inRoomFukidashiPos = new Vector2(660f, 300f);
        public static Vector2 inRoomFukidashiMesPos = new Vector2(680f, 320f);
        public static Vector2 inRoomNumPos = new Vector2(226f, 80f);
        public static Vector2 inRoomMesPos = new Vector2(130f, 130f);
        public static Vector2 inRoomYatinNumPos = new Vector2(150f, 270f);
        public static Vector2 inRoomMoodMesPos = new Vector2(150f, 330f);
        public static Vector2 inRoomFurnitureMesPos = new Vector2(640f, 440f);
        public static Vector2 inRoomFurnitureMesNamePos = new Vector2(660f, 450f);
        public static Vector2 inRoomFurnitureMesDescPos = new Vector2(660f, 490f);
        public static Vector2 inRoomFurnitureMesNedanPos = new Vector2(660f, 580f);
        public static Vector2 inRoomDesPos = new Vector2(660f, 250f);
        public static Vector2 inRoomHelpPos = new Vector2(660f, 270f);
        public static Vector2 controlInRoomCtextPos = new Vector2(560f, 660f);
        public static Vector2 controlInRoomLtextPos = new Vector2(120f, 660f);
        public static Vector2 controlInRoomRtextPos = new Vector2(1000f, 660f);
        public static Vector2 maouRoomSelPos = new Vector2(160f, 140f);
        public static Vector2 maouRoomTxtPos = new Vector2(680f, 140f);
        public static Vector2 maouRoomTxtHeight = new Vector2(0f, 34f);
        public static Vector2 maouRoomWindowPos = new Vector2(600f, 60f);
        public static Vector2 zkn_monsPos = new Vector2(100f, 140f);
        public static Vector2 zkn_namePos = new Vector2(200f, 30f);
        public static Vector2 zkn_attackIconPos = new Vector2(40f, 280f);
        public static Vector2 zkn_rankPos = new Vector2(200f, 120f);
        public static Vector2 zkn_rankXY = new Vector2(24f, 26f);
        public static Vector2 zkn_bikoPos = new Vector2(40f, 330f);
        public static Vector2 zkn_heroPos = new Vector2(100f, 140f);
    }
}
