/*
 * Sets up one fixed 15-by-15 level. grid turns a hard-coded occupancy table into the inherited
 * brickLocations, brickAdjacency and numBricks. The constructor then sizes each brick as a
 * 48-pixel square at its cell, places the character and door, and lists 18 lockBricks positions
 * directly in pixels. lockBrickNum records how many lockBricks entries are filled. grid must run
 * before the sizing loop, and only once, since numBricks is advanced and never reset here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;

namespace Flatland
{
    /// <summary>
    /// Adds only a constructor and grid; the layout, title, positions and lock bricks are all
    /// written into fields inherited from Level.
    /// </summary>
    class Level62 : Level
    {
        /// <summary>
        /// Sets the title and screen number, builds and places the bricks, positions the character
        /// and door, then fills the lock brick list.
        /// </summary>
        public Level62(Game game) : base(game)
        {

            title = "LEVEL 3-12   LONG_S";

            screenNumber = 62;

            // Must precede the loop below, which reads the numBricks and brickLocations this call
            // produces.
            grid();

            // Places only the first numBricks bricks, one per filled table cell.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The column is index % 15 times 48. Location 40 is column 10, so x = 480.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                // The row is index / 15 with integer division. Location 40 is row 2, so y = 96.
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;

            }

            // This is column 7, row 13 (cell 202), an empty cell just above the bottom wall.
            character.x = 336;
            character.y = 624;
            // The door is at column 5, row 7 (cell 110), which is empty in the table.
            door.x = 240;
            door.y = 336;


            // Equals the number of entries set below (indices 0 to 17); keep the two in step when
            // adding or removing lock bricks.
            lockBrickNum = 18;


            // Entries 0 to 6 form a bar on row 3 (y = 144 = 3 * 48) across columns 4 to 10 (x 192
            // to 480). These are cells 49 to 55, all empty in the table.
            lockBricks[0].x = 192;
            lockBricks[0].y = 144;

            lockBricks[1].x = 240;
            lockBricks[1].y = 144;

            lockBricks[2].x = 288;
            lockBricks[2].y = 144;

            lockBricks[3].x = 336;
            lockBricks[3].y = 144;

            lockBricks[4].x = 384;
            lockBricks[4].y = 144;

            lockBricks[5].x = 432;
            lockBricks[5].y = 144;

            lockBricks[6].x = 480;
            lockBricks[6].y = 144;

            // Entries 7 to 14 run down column 7 (x = 336) from row 4 to row 11 (y 192 to 528).
            // That is cells 67 to 172 in steps of 15, all empty in the table; with the bar above
            // they form a T.
            lockBricks[7].x = 336;
            lockBricks[7].y = 192;

            lockBricks[8].x = 336;
            lockBricks[8].y = 240;

            lockBricks[9].x = 336;
            lockBricks[9].y = 288;

            lockBricks[10].x = 336;
            lockBricks[10].y = 336;

            lockBricks[11].x = 336;
            lockBricks[11].y = 384;

            lockBricks[12].x = 336;
            lockBricks[12].y = 432;

            lockBricks[13].x = 336;
            lockBricks[13].y = 480;

            lockBricks[14].x = 336;
            lockBricks[14].y = 528;

            // Entries 15 to 17 extend row 6 (y = 288) to the right of that column, at columns 8 to
            // 10 (cells 98 to 100). As with the rest, none of the 18 lock positions shares a cell
            // with a table brick.
            lockBricks[15].x = 384;
            lockBricks[15].y = 288;

            lockBricks[16].x = 432;
            lockBricks[16].y = 288;

            lockBricks[17].x = 480;
            lockBricks[17].y = 288;


       
        }

        /// <summary>
        /// Converts a row-major 225-cell table (index = row * 15 + column) into the inherited brick
        /// lists. Each filled cell's code is the product of 2, 3, 5 and 7 for a filled or off-grid
        /// neighbour above, left, right and below. Distinct primes make the sides recoverable from
        /// the product, from 1 for an isolated brick to 210 for one enclosed on all sides.
        /// </summary>
        private void grid()
        {
            // Elements default to false, so only the true assignments below matter; the false ones
            // repeat the default.
            bool[] bricksPlaced = new bool[225];
            // Row 0 (indices 0 to 14) is completely filled, forming the top wall.
            bricksPlaced[0] = true;
            bricksPlaced[1] = true;
            bricksPlaced[2] = true;
            bricksPlaced[3] = true;
            bricksPlaced[4] = true;
            bricksPlaced[5] = true;
            bricksPlaced[6] = true;
            bricksPlaced[7] = true;
            bricksPlaced[8] = true;
            bricksPlaced[9] = true;
            bricksPlaced[10] = true;
            bricksPlaced[11] = true;
            bricksPlaced[12] = true;
            bricksPlaced[13] = true;
            bricksPlaced[14] = true;
            // Row 1 starts here. Rows 1 to 13 each have bricks in column 0 and column 14, for
            // example cells 29 and 30.
            bricksPlaced[15] = true;
            bricksPlaced[16] = false;
            bricksPlaced[17] = false;
            bricksPlaced[18] = false;
            bricksPlaced[19] = false;
            bricksPlaced[20] = false;
            bricksPlaced[21] = false;
            bricksPlaced[22] = false;
            bricksPlaced[23] = false;
            bricksPlaced[24] = false;
            bricksPlaced[25] = false;
            bricksPlaced[26] = false;
            bricksPlaced[27] = false;
            bricksPlaced[28] = false;
            bricksPlaced[29] = true;
            bricksPlaced[30] = true;
            bricksPlaced[31] = false;
            bricksPlaced[32] = false;
            bricksPlaced[33] = false;
            bricksPlaced[34] = false;
            bricksPlaced[35] = false;
            bricksPlaced[36] = false;
            bricksPlaced[37] = false;
            bricksPlaced[38] = false;
            bricksPlaced[39] = false;
            // Cell 40 (row 2, column 10) has no filled neighbour: cells 25, 39, 41 and 55 are all
            // empty, so its code stays 1.
            bricksPlaced[40] = true;
            bricksPlaced[41] = false;
            bricksPlaced[42] = false;
            bricksPlaced[43] = false;
            bricksPlaced[44] = true;
            bricksPlaced[45] = true;
            bricksPlaced[46] = false;
            bricksPlaced[47] = false;
            bricksPlaced[48] = false;
            bricksPlaced[49] = false;
            bricksPlaced[50] = false;
            bricksPlaced[51] = false;
            bricksPlaced[52] = false;
            bricksPlaced[53] = false;
            bricksPlaced[54] = false;
            bricksPlaced[55] = false;
            bricksPlaced[56] = false;
            bricksPlaced[57] = false;
            bricksPlaced[58] = false;
            bricksPlaced[59] = true;
            bricksPlaced[60] = true;
            bricksPlaced[61] = false;
            bricksPlaced[62] = false;
            bricksPlaced[63] = false;
            bricksPlaced[64] = false;
            bricksPlaced[65] = false;
            bricksPlaced[66] = true;
            bricksPlaced[67] = false;
            bricksPlaced[68] = false;
            bricksPlaced[69] = true;
            bricksPlaced[70] = false;
            bricksPlaced[71] = false;
            bricksPlaced[72] = true;
            bricksPlaced[73] = false;
            bricksPlaced[74] = true;
            bricksPlaced[75] = true;
            bricksPlaced[76] = false;
            bricksPlaced[77] = false;
            bricksPlaced[78] = false;
            bricksPlaced[79] = false;
            bricksPlaced[80] = false;
            bricksPlaced[81] = false;
            bricksPlaced[82] = false;
            bricksPlaced[83] = false;
            bricksPlaced[84] = false;
            bricksPlaced[85] = false;
            bricksPlaced[86] = false;
            bricksPlaced[87] = false;
            bricksPlaced[88] = false;
            bricksPlaced[89] = true;
            bricksPlaced[90] = true;
            // Cell 91 (row 6, column 1) gets only 3, from wall cell 90 on its left; cells 76, 92
            // and 106 are empty.
            bricksPlaced[91] = true;
            bricksPlaced[92] = false;
            bricksPlaced[93] = false;
            bricksPlaced[94] = false;
            bricksPlaced[95] = true;
            bricksPlaced[96] = false;
            bricksPlaced[97] = false;
            bricksPlaced[98] = false;
            bricksPlaced[99] = false;
            bricksPlaced[100] = false;
            bricksPlaced[101] = false;
            bricksPlaced[102] = false;
            bricksPlaced[103] = false;
            bricksPlaced[104] = true;
            bricksPlaced[105] = true;
            bricksPlaced[106] = false;
            bricksPlaced[107] = false;
            bricksPlaced[108] = true;
            bricksPlaced[109] = false;
            bricksPlaced[110] = false;
            bricksPlaced[111] = false;
            bricksPlaced[112] = false;
            bricksPlaced[113] = false;
            bricksPlaced[114] = false;
            bricksPlaced[115] = false;
            bricksPlaced[116] = false;
            bricksPlaced[117] = false;
            bricksPlaced[118] = false;
            bricksPlaced[119] = true;
            bricksPlaced[120] = true;
            bricksPlaced[121] = false;
            bricksPlaced[122] = false;
            bricksPlaced[123] = false;
            bricksPlaced[124] = false;
            bricksPlaced[125] = false;
            bricksPlaced[126] = false;
            bricksPlaced[127] = false;
            bricksPlaced[128] = false;
            bricksPlaced[129] = false;
            bricksPlaced[130] = false;
            bricksPlaced[131] = false;
            bricksPlaced[132] = true;
            bricksPlaced[133] = false;
            // Cell 134 is column 14, so the right edge gives 5. Cells 119 above and 149 below add
            // 2 and 7, and empty cell 133 adds nothing, giving 70.
            bricksPlaced[134] = true;
            bricksPlaced[135] = true;
            bricksPlaced[136] = false;
            bricksPlaced[137] = false;
            bricksPlaced[138] = false;
            bricksPlaced[139] = false;
            bricksPlaced[140] = false;
            bricksPlaced[141] = false;
            bricksPlaced[142] = false;
            bricksPlaced[143] = false;
            bricksPlaced[144] = false;
            bricksPlaced[145] = false;
            bricksPlaced[146] = false;
            bricksPlaced[147] = false;
            bricksPlaced[148] = false;
            bricksPlaced[149] = true;
            bricksPlaced[150] = true;
            bricksPlaced[151] = false;
            bricksPlaced[152] = false;
            bricksPlaced[153] = false;
            bricksPlaced[154] = false;
            bricksPlaced[155] = false;
            bricksPlaced[156] = false;
            bricksPlaced[157] = false;
            bricksPlaced[158] = false;
            bricksPlaced[159] = false;
            bricksPlaced[160] = false;
            bricksPlaced[161] = false;
            bricksPlaced[162] = false;
            bricksPlaced[163] = false;
            bricksPlaced[164] = true;
            bricksPlaced[165] = true;
            bricksPlaced[166] = false;
            bricksPlaced[167] = false;
            bricksPlaced[168] = false;
            bricksPlaced[169] = false;
            bricksPlaced[170] = true;
            bricksPlaced[171] = false;
            bricksPlaced[172] = false;
            bricksPlaced[173] = false;
            bricksPlaced[174] = false;
            bricksPlaced[175] = false;
            bricksPlaced[176] = false;
            bricksPlaced[177] = false;
            bricksPlaced[178] = false;
            bricksPlaced[179] = true;
            bricksPlaced[180] = true;
            bricksPlaced[181] = false;
            bricksPlaced[182] = false;
            bricksPlaced[183] = false;
            bricksPlaced[184] = false;
            bricksPlaced[185] = false;
            bricksPlaced[186] = false;
            bricksPlaced[187] = false;
            bricksPlaced[188] = false;
            bricksPlaced[189] = false;
            bricksPlaced[190] = false;
            bricksPlaced[191] = false;
            bricksPlaced[192] = false;
            bricksPlaced[193] = false;
            bricksPlaced[194] = true;
            bricksPlaced[195] = true;
            bricksPlaced[196] = false;
            bricksPlaced[197] = false;
            bricksPlaced[198] = false;
            bricksPlaced[199] = false;
            bricksPlaced[200] = false;
            bricksPlaced[201] = false;
            bricksPlaced[202] = false;
            bricksPlaced[203] = false;
            bricksPlaced[204] = false;
            bricksPlaced[205] = false;
            bricksPlaced[206] = false;
            bricksPlaced[207] = false;
            bricksPlaced[208] = false;
            bricksPlaced[209] = true;
            // Row 14 (indices 210 to 224) is completely filled, forming the bottom wall.
            bricksPlaced[210] = true;
            bricksPlaced[211] = true;
            bricksPlaced[212] = true;
            bricksPlaced[213] = true;
            bricksPlaced[214] = true;
            bricksPlaced[215] = true;
            bricksPlaced[216] = true;
            bricksPlaced[217] = true;
            bricksPlaced[218] = true;
            bricksPlaced[219] = true;
            bricksPlaced[220] = true;
            bricksPlaced[221] = true;
            bricksPlaced[222] = true;
            bricksPlaced[223] = true;
            bricksPlaced[224] = true;

            // Scans in index order, so bricks are stored row by row, left to right, and
            // brickLocations is ascending.
            for (int i = 0; i < bricksPlaced.Length; i++)
            {
                if (bricksPlaced[i])
                {
                    // numBricks doubles as the write position, so it must start at 0 for brick k
                    // to land in slot k.
                    brickLocations[numBricks] = i;

                    brickAdjacency[numBricks] = 1;
                    // Reads as (i >= 15 && cell above filled) || i < 15, because && binds tighter
                    // than ||. Rows below 0 check cell i - 15, and row 0 counts the top edge as
                    // covered.
                    if (i >= 15 && bricksPlaced[i - 15] || i < 15)
                    {
                        brickAdjacency[numBricks] *= 2;
                    }

                    // For column 0 the edge test short-circuits, so cell i - 1 is never read. That
                    // read would wrap to the previous row, or reach index -1 at cell 0.
                    if (i % 15 == 0 || bricksPlaced[i - 1])
                    {
                        brickAdjacency[numBricks] *= 3;
                    }

                    // Column 14 short-circuits before i + 1, so the last cell, 224, never reads
                    // past the array.
                    if (i % 15 == 14 || bricksPlaced[i + 1])
                    {
                        brickAdjacency[numBricks] *= 5;
                    }

                    // i + 15 is read only for i < 210, keeping it at most 224, and row 14 counts
                    // the bottom edge as covered.
                    if (i < 210 && bricksPlaced[i + 15] || i >= 210)
                    {
                        brickAdjacency[numBricks] *= 7;
                    }

                    // Advancing after both writes keeps brickLocations and brickAdjacency paired
                    // at the same slot.
                    numBricks++;
                }
            }
        }
    }
}
