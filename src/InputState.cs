/*
 * Keeps the keyboard and mouse of this frame and the last, so a new press means down now and up
 * before. Update has to run once a frame before screens read it, and it also keeps
 * TempData.mouseUse, which GameplayScreen reads to decide whether the cursor follows the pointer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    /// <summary>
    /// Keyboard and mouse of this frame and the last. Moving or clicking the mouse counts up
    /// TempData.mouseUse to Setting.MouseUseDelay; a key press sets it back to 0.
    /// </summary>
    public class InputState
    {
        /// <summary>
        /// One slot per PlayerIndex, indexed by its int value.
        /// </summary>
        public const int MaxInputs = 4;

        public readonly KeyboardState[] CurrentKeyboardStates = new KeyboardState[MaxInputs];
        public readonly KeyboardState[] LastKeyboardStates = new KeyboardState[MaxInputs];
        public MouseState CurrentMouseState;
        public MouseState LastMouseState;

        public void Update()
        {
            for (int i = 0; i < MaxInputs; i++)
            {
                LastKeyboardStates[i] = CurrentKeyboardStates[i];
                // Every slot reads the same Keyboard.GetState(), so all players share one
                // keyboard.
                CurrentKeyboardStates[i] = Keyboard.GetState();
            }
            LastMouseState = CurrentMouseState;
            CurrentMouseState = Mouse.GetState();

            // Only slot 0 counts, and only a rise in the number of held keys; releasing keys does
            // not reset mouseUse.
            if (CurrentKeyboardStates[0].GetPressedKeys().Length > LastKeyboardStates[0].GetPressedKeys().Length)
                Maison.TempData.mouseUse = 0;
            else if ((CurrentMouseState.X != LastMouseState.X || CurrentMouseState.Y != LastMouseState.Y || IsNewLeftClick())
                && Maison.TempData.mouseUse < Setting.MouseUseDelay)
                Maison.TempData.mouseUse++;
        }

        public bool IsNewKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // A null player reads slot One.
            playerIndex = controllingPlayer ?? PlayerIndex.One;
            int i = (int)playerIndex;
            return CurrentKeyboardStates[i].IsKeyDown(key) && LastKeyboardStates[i].IsKeyUp(key);
        }

        /// <summary>
        /// True every frame the key is held.
        /// </summary>
        public bool IsKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            playerIndex = controllingPlayer ?? PlayerIndex.One;
            return CurrentKeyboardStates[(int)playerIndex].IsKeyDown(key);
        }

        public bool IsNewLeftClick()
        {
            return CurrentMouseState.LeftButton == ButtonState.Pressed && LastMouseState.LeftButton == ButtonState.Released;
        }

        public bool IsNewRightClick()
        {
            return CurrentMouseState.RightButton == ButtonState.Pressed && LastMouseState.RightButton == ButtonState.Released;
        }

        /// <summary>
        /// A select key or a new left click.
        /// </summary>
        public bool IsMenuSelect(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            return IsMenuKeySelect(controllingPlayer, out playerIndex) || IsNewLeftClick();
        }

        /// <summary>
        /// A select key alone, for screens that count a click only over a target.
        /// </summary>
        public bool IsMenuKeySelect(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // Short-circuits on the first key pressed; each call sets playerIndex the same way, so
            // its value does not depend on which key matched.
            return IsNewKeyPress(Keys.Space, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.Enter, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.Z, controllingPlayer, out playerIndex);
        }

        public bool IsMenuCancel(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // A right click also cancels, with playerIndex left as the key checks set it.
            return IsNewKeyPress(Keys.Escape, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.Back, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.X, controllingPlayer, out playerIndex) ||
                   IsNewRightClick();
        }

        public bool IsMenuUp(PlayerIndex? controllingPlayer)
        {
            // Only the playerIndex out value is thrown away; the new-press check is the same as
            // IsNewKeyPress.
            PlayerIndex playerIndex;
            return IsNewKeyPress(Keys.Up, controllingPlayer, out playerIndex);
        }

        public bool IsMenuDown(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;
            return IsNewKeyPress(Keys.Down, controllingPlayer, out playerIndex);
        }
    }
}
