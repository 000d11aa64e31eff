/*
 * Gives Language short static properties that reread Maison's game data, temp data, sound and
 * property objects on every access, plus an eventComplete shortcut that passes -1 to its overload.
 */
namespace Maison
{
    public static partial class Language
    {
        public static GameData MyGameData { get { return Maison.MyGameData; } }
        public static TempGameData TempData { get { return Maison.TempData; } }
        public static SoundControl Sound { get { return Maison.Sound; } }
        public static PropertyData MyProperty { get { return Maison.MyProperty; } }

        /// <summary>
        /// Ends the quest as cleared.
        /// </summary>
        static void eventComplete()
        {
            eventComplete(-1);
        }
    }
}
