/*
 * Builds one level's layout. grid() turns a 15 by 15 table of solid cells into a packed list of
 * brick cell indices, each with a code for its solid neighbours. The constructor then sizes and
 * places those bricks on a 48-pixel grid and puts the character and door at fixed pixel spots.
 * grid() must run before the placement loop, because that loop reads the numBricks count and the
 * brickLocations that grid() fills.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Flatland
{
    class Level11 : Level
    {
        public Level11(Game game)
            : base(game)
        {
            title = "LEVEL 1-11   INVADER!!!";
            screenNumber = 11;

            grid();

            for (int i = 0; i < numBricks; ++i)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;

                // A cell index maps to column i % 15 and row i / 15. For example, index 17 gives
                // column 2 and row 1, so x = 96 and y = 48.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            // Pixel (96, 624) is column 2, row 13 of the 48-pixel grid.
            this.character.x = 96;
            this.character.y = 624;

            this.door.x = 240;
            this.door.y = 288;
        }

        void grid()
        {
            bool[] tempGrid = {/*FIRST ROW*/ true, true, true, true, true, true, true, true, true, true, true, true, true, true, true,
                               /*SECOND ROW*/ true, false, false, false, false, false, false, false, false, false, false, false, false, false, true,
                               /*THIRD ROW*/ true, false, false, false, false, false, false, false, false, false, false, false, false, false, true,
                               /*FOURTH ROW*/ true, false, false, false, true, false, false, false, false, false, true, false, false, false, true,
                               /*FIFTH ROW*/ true, false, false, false, false, true, false, false, false, false, true, false, false, false, true,
                               /*SIXTH ROW*/ true, false, false, false, false, true, false, true, false, true, false, false, false, false, true,
                               /*SEVENTH ROW*/ true, false, false, true, true, false, true, true, true, false, true, true, false, false, true,
                               /*EIGHTH ROW*/ true, false, true, true, true, true, true, true, true, true, true, true, true, false, true,
                               /*NINETH ROW*/ true, false, true, false, true, true, true, true, true, true, true, false, true, false, true,
                               /*TENTH ROW*/ true, false, true, false, true, false, false, true, false, false, true, false, true, false, true,
                               /*ELEVENTH ROW*/ true, false, true, false, false, true, true, false, true, true, false, false, true, false, true,
                               /*TWELTH ROW*/ true, false, false, false, false, false, false, false, false, false, false, false, false, false, true,
                               /*THIRTEENTH ROW*/ true, false, false, false, false, false, false, false, false, true, false, false, false, false, true,
                               /*FOURTEENTH ROW*/ true, false, false, false, false, false, false, false, true, true, true, false, false, false, true,
                               /*FIFTEENTH ROW*/ true, true, true, true, true, true, true, true, true, true, true, true, true, true, true};

            // 225 is the 15 by 15 cell count. A cell's index is row * 15 + column, and bricks are
            // appended in row-major order.
            for (int i = 0; i < 225; ++i)
            {
                if (tempGrid[i])
                {
                    brickLocations[numBricks] = i;


                    //Calculate bit score for the matching character in BrickGrid
                    brickAdjacency[numBricks] = 1;

                    // Each side that touches a brick or the grid border multiplies the code by its
                    // own prime (up 2, left 3, right 5, down 7), so the product identifies the
                    // exact set of sides. The top-left corner, with bricks to its right and below,
                    // scores 2*3*5*7 = 210, and a brick with no solid neighbour keeps 1.
                    if (i >= 15 && tempGrid[i - 15] || i < 15) //UP
                        brickAdjacency[numBricks] *= 2;

                    // Testing i % 15 == 0 first stops a left-column cell from reading the previous
                    // row's last cell, or index -1 at i = 0.
                    if (i % 15 == 0 || tempGrid[i - 1]) //LEFT
                        brickAdjacency[numBricks] *= 3;

                    if (i % 15 == 14 || tempGrid[i + 1]) //RIGHT
                        brickAdjacency[numBricks] *= 5;

                    // Cells in the bottom row (i >= 210) count as having a solid neighbour below,
                    // as the other borders do.
                    if (i < 210 && tempGrid[i + 15] || i >= 210) //DOWN
                        brickAdjacency[numBricks] *= 7;

                    ++numBricks;
                }
            }
        }
    }
}
