/*
 * Provides source rectangles for cutting 50-by-50 frames out of one sheet, together with a tag
 * string.
 */
using Microsoft.Xna.Framework;

namespace Maison
{
    public static class StateAnimData
    {
        /// <summary>
        /// The first twelve rectangles go down the top two rows in column pairs, with x running
        /// from 0 to 250. The last six run across the third row at y 100. For example, index 3 is
        /// (50, 50) and index 12 is (0, 100).
        /// </summary>
        public static Rectangle[] AnimPlace = new Rectangle[]{
            new Rectangle(0, 0, 50, 50),
            new Rectangle(0, 50, 50, 50),

            new Rectangle(50, 0, 50, 50),
            new Rectangle(50, 50, 50, 50),

            new Rectangle(100, 0, 50, 50),
            new Rectangle(100, 50, 50, 50),

            new Rectangle(150, 0, 50, 50),
            new Rectangle(150, 50, 50, 50),

            new Rectangle(200, 0, 50, 50),
            new Rectangle(200, 50, 50, 50),

            new Rectangle(250, 0, 50, 50),
            new Rectangle(250, 50, 50, 50),

            new Rectangle(0, 100, 50, 50),
            new Rectangle(50, 100, 50, 50),

            new Rectangle(100, 100, 50, 50),
            new Rectangle(150, 100, 50, 50),

            new Rectangle(200, 100, 50, 50),
            new Rectangle(250, 100, 50, 50)
            };

        public static string AnimTag = "fukidashi";
    }
}
