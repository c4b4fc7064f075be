using System;
using Microsoft.Xna.Framework;

namespace WindowsGame4.Tests
{
    /// <summary>Reads what the 640x480 back buffer shows.</summary>
    static class Screen
    {
        const int Width = 640;

        /// <summary>How many pixels in the area are within 40 of the colour on every channel.</summary>
        public static int Count(Color[] screen, Rectangle area, Color colour)
        {
            int count = 0;
            for (int y = area.Top; y < area.Bottom; y++)
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    Color pixel = screen[y * Width + x];
                    if (Math.Abs(pixel.R - colour.R) < 40 && Math.Abs(pixel.G - colour.G) < 40 && Math.Abs(pixel.B - colour.B) < 40)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
