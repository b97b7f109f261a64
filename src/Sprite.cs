/*
 * Holds the plain integer state of one drawable object: position, size, per-step movement,
 * animation frame counters and movement bounds.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    public class Sprite
    {
        public int x;
        public int y;
        public int width;
        public int height;
        public int movex;
        public int movey;
        public int curframe;
        public int lastframe;
        public int animdelay;
        public int animcount;
        public int extra;
        public int maxX;
        public int minX;
        public int maxY;
        public int minY;

        /// <summary>
        /// Zeroes every field. Callers such as the title screen then set only what they use, there
        /// x, y, width and height as a texture source rectangle.
        /// </summary>
        public Sprite()
        {
            x = 0;
            y = 0;
            width = 0;
            height = 0;
            movex = 0;
            movey = 0;
            curframe = 0;
            lastframe = 0;
            animdelay = 0;
            animcount = 0;
            extra = 0;
            maxX = 0;
            minX = 0;
            maxY = 0;
            minY = 0;
        }
    }
}
