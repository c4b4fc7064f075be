/*
 * Counts the pixels of the 640x480 back buffer that pass a colour test inside a rectangle. This
 * lets tests check what is drawn without matching exact colours. Each predicate accepts a band of
 * colours rather than a single value.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame4.Tests
{
    /// <summary>Reads what the 640x480 back buffer shows.</summary>
    static class Screen
    {
        const int Width = 640;

        public static readonly Func<Color, bool> White = c => c.R > 215 && c.G > 215 && c.B > 215;
        public static readonly Func<Color, bool> Light = c => c.R > 150 && c.G > 190 && c.B > 190;
        public static readonly Func<Color, bool> Yellow = c => c.R > 200 && c.G > 170 && c.G < 235 && c.B < 60;
        public static readonly Func<Color, bool> Red = c => c.R > 100 && c.G < 30 && c.B < 30;

        /// <summary>How many pixels in the area match.</summary>
        public static int Count(Color[] screen, Rectangle area, Func<Color, bool> match)
        {
            int count = 0;
            // Rows run from Top to Bottom - 1 and columns from Left to Right - 1, and each pixel
            // is read at y * 640 + x. The area is not clipped to the screen.
            for (int y = area.Top; y < area.Bottom; y++)
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    if (match(screen[y * Width + x]))
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
