/*
 * Defines the settings object and the XNA game class that owns process-wide state. The game keeps
 * game data, settings, temporary data, storage control and sound control in static fields, so any
 * screen can reach them through static properties; settings and temporary data can also be
 * replaced wholesale. The constructor creates the graphics device manager and a screen manager
 * component, then pushes a background screen and the main menu. Each frame updates sound before
 * the components, and each draw clears to black before they draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Maison
{
    public class PropertyData
    {
        public double ErasePopupTime;
        public bool StopAtEnemy;
        public bool StopAtAllEvent;
        public bool TutorialPlay;
        public bool FullScreen;
        public bool FreeWill;
        public bool FreeWillCanSelect;
        public float BGMVolume;
        public float SEVolume;
        public bool[] Archive;
        public bool MouseTuibi;
        public int ScreenType;

        /// <summary>
        /// Delegates to ClearData, so a new object and a reset one get the same defaults.
        /// </summary>
        public PropertyData()
        {
            this.ClearData();
        }

        public void ClearData()
        {
            this.ErasePopupTime = 6000;
            this.StopAtAllEvent = true;
            this.StopAtEnemy = true;
            this.TutorialPlay = true;
            this.BGMVolume = 0.8f;
            this.SEVolume = 1.0f;
            // A fresh 256-entry array of false replaces the old one, so a reset drops every
            // earlier flag, while any reference already held elsewhere still sees the old array.
            this.Archive = new bool[256];
            this.FreeWillCanSelect = false;
            this.FreeWill = false;
            this.FullScreen = false;
            this.MouseTuibi = true;
            this.ScreenType = 2;
        }
    }

    public class Maison : Game
    {
        /// <summary>
        /// Static initializers create these objects before any Maison instance exists, and every
        /// screen shares the same ones.
        /// </summary>
        static private GameData gameData = new GameData();
        public static GameData MyGameData { get { return Maison.gameData; } }
        static private PropertyData propertyData = new PropertyData();
        public static PropertyData MyProperty { get { return Maison.propertyData; } set { propertyData = value; } }
        static private TempGameData tempData = new TempGameData();
        public static TempGameData TempData { get { return Maison.tempData; } set { Maison.tempData = value; } }
        static private StorageControl storageControl = new StorageControl();
        public static StorageControl MyStorageControl { get { return Maison.storageControl; } }
        static private SoundControl sound = new SoundControl();
        public static SoundControl Sound { get { return Maison.sound; } }

        /// <summary>
        /// Stays null until the constructor runs, so the graphicsDeviceManager property is only
        /// usable after the game is created.
        /// </summary>
        public static GraphicsDeviceManager graphics;
        ScreenManager screenManager;
        public static GraphicsDeviceManager graphicsDeviceManager { get { return graphics; } }
        static private int maxGraphicsMode = 2;
        public static int MaxScreenMode
        {
            get
            {
                return maxGraphicsMode;
            }
            set
            {
                maxGraphicsMode = value;
            }
        }

        public Maison()
        {
            Content.RootDirectory = "Content";

            graphics = new GraphicsDeviceManager(this);

            // Registering the screen manager as a component lets base.Update and base.Draw drive
            // all screens.
            screenManager = new ScreenManager(this);
            Components.Add(screenManager);

            // The background is added first so that the main menu sits above it.
            screenManager.AddScreen(new BackgroundScreen(), PlayerIndex.One);
            screenManager.AddScreen(new MainMenuScreen(false), PlayerIndex.One);
        }

        protected override void Update(GameTime gameTime)
        {
            // Sound is advanced once per frame, ahead of the screen updates.
            sound.Update();
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            // Clearing first means whatever the screens draw lands on a black frame.
            graphics.GraphicsDevice.Clear(Color.Black);

            base.Draw(gameTime);
        }
    }
}
