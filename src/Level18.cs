/*
 * Builds one fixed 15-by-15 brick level and places its bricks, character and door in pixel
 * coordinates. The constructor calls grid first, which scans a hard-coded occupancy table. For
 * each filled cell it appends that cell's index to brickLocations and a neighbour code to
 * brickAdjacency, then advances numBricks. The constructor then turns each recorded index into a
 * 48-pixel square at its row and column. grid must run before the sizing loop, and only once,
 * because nothing here resets numBricks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;

namespace Flatland
{
    /// <summary>
    /// Adds no members beyond the constructor and grid; everything specific to this level is
    /// written into fields it inherits from Level.
    /// </summary>
    class Level18 : Level
    {
        /// <summary>
        /// Sets the title and screen number, builds the brick list, sizes each brick, then places
        /// the character and door.
        /// </summary>
        public Level18(Game game) : base(game)
        {

            title = "LEVEL 1-18   OLD_SCHOOL";

            screenNumber = 18;

            // Fills brickLocations, brickAdjacency and numBricks, which the loop below reads, so
            // this call has to come before it.
            grid();

            // Only the first numBricks entries of bricks are sized and placed here.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The column is index % 15, scaled by 48 (height and width are both 48). Location
                // 23 is column 8, so x = 8 * 48 = 384.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                // The row is index / 15 with integer division. Location 23 is row 1, so y = 48;
                // rows 0 to 14 give y from 0 to 672.
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;

            }

            // On the same 48-pixel lattice this is column 7, row 13 (cell 202), a cell grid leaves
            // empty, one row above the bottom wall.
            character.x = 336;
            character.y = 624;
            // The door sits at column 5, row 2 (cell 35), also an empty cell in the table.
            door.x = 240;
            door.y = 96;
        }
        /// <summary>
        /// Reads the layout as a row-major table of 225 cells, where index = row * 15 + column, and
        /// converts it into the inherited brick lists. Each filled cell's code multiplies in 2, 3,
        /// 5 and 7 for a filled or off-grid neighbour above, left, right and below. Because these
        /// are distinct primes, the product tells exactly which sides are covered. It runs from 1
        /// for an isolated brick to 210 for a fully surrounded one.
        /// </summary>
        private void grid()
        {
            // A new bool array starts all false, so the false assignments below only restate the
            // default; only the true entries shape the level.
            bool[] bricksPlaced = new bool[225];
            // Indices 0 to 14 are row 0, which is filled completely to form the top wall.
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
            // Index 15 opens row 1. Every row from 1 to 13 starts and ends with a brick in columns
            // 0 and 14; for example, 29 and 30 close row 1 and open row 2.
            bricksPlaced[15] = true;
            bricksPlaced[16] = false;
            bricksPlaced[17] = false;
            bricksPlaced[18] = false;
            bricksPlaced[19] = false;
            bricksPlaced[20] = false;
            bricksPlaced[21] = false;
            bricksPlaced[22] = false;
            // Cell 23 (row 1, column 8) gets 2 * 7 = 14: cell 8 above and cell 38 below are
            // filled, while cells 22 and 24 beside it are empty.
            bricksPlaced[23] = true;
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
            bricksPlaced[37] = true;
            bricksPlaced[38] = true;
            bricksPlaced[39] = false;
            bricksPlaced[40] = false;
            // Cell 41 (row 2, column 11) gets just 7: only cell 56 below it is filled.
            bricksPlaced[41] = true;
            bricksPlaced[42] = false;
            bricksPlaced[43] = false;
            bricksPlaced[44] = true;
            bricksPlaced[45] = true;
            bricksPlaced[46] = false;
            bricksPlaced[47] = false;
            bricksPlaced[48] = false;
            bricksPlaced[49] = false;
            bricksPlaced[50] = true;
            bricksPlaced[51] = false;
            bricksPlaced[52] = true;
            bricksPlaced[53] = false;
            bricksPlaced[54] = false;
            bricksPlaced[55] = false;
            bricksPlaced[56] = true;
            bricksPlaced[57] = false;
            bricksPlaced[58] = false;
            bricksPlaced[59] = true;
            bricksPlaced[60] = true;
            bricksPlaced[61] = false;
            bricksPlaced[62] = true;
            bricksPlaced[63] = false;
            bricksPlaced[64] = false;
            bricksPlaced[65] = true;
            bricksPlaced[66] = false;
            bricksPlaced[67] = false;
            bricksPlaced[68] = false;
            bricksPlaced[69] = false;
            bricksPlaced[70] = false;
            bricksPlaced[71] = true;
            bricksPlaced[72] = true;
            bricksPlaced[73] = false;
            bricksPlaced[74] = true;
            // Cell 75 (row 5, column 0) gets 2 * 3 * 5 * 7 = 210. The left edge counts as covered,
            // and cells 60, 76 and 90 are all filled.
            bricksPlaced[75] = true;
            bricksPlaced[76] = true;
            // Cell 77 (row 5, column 2) gets 2 * 3 * 5 = 30: cells 62, 76 and 78 are filled, but
            // cell 92 below is empty.
            bricksPlaced[77] = true;
            bricksPlaced[78] = true;
            bricksPlaced[79] = false;
            bricksPlaced[80] = true;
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
            bricksPlaced[91] = false;
            bricksPlaced[92] = false;
            bricksPlaced[93] = false;
            bricksPlaced[94] = false;
            bricksPlaced[95] = true;
            bricksPlaced[96] = false;
            bricksPlaced[97] = false;
            bricksPlaced[98] = false;
            bricksPlaced[99] = true;
            bricksPlaced[100] = true;
            bricksPlaced[101] = false;
            bricksPlaced[102] = false;
            bricksPlaced[103] = true;
            bricksPlaced[104] = true;
            bricksPlaced[105] = true;
            bricksPlaced[106] = false;
            bricksPlaced[107] = false;
            bricksPlaced[108] = false;
            bricksPlaced[109] = false;
            bricksPlaced[110] = false;
            bricksPlaced[111] = false;
            bricksPlaced[112] = false;
            bricksPlaced[113] = false;
            bricksPlaced[114] = false;
            bricksPlaced[115] = true;
            bricksPlaced[116] = true;
            bricksPlaced[117] = false;
            bricksPlaced[118] = true;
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
            bricksPlaced[132] = false;
            bricksPlaced[133] = true;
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
            bricksPlaced[148] = true;
            bricksPlaced[149] = true;
            bricksPlaced[150] = true;
            bricksPlaced[151] = false;
            bricksPlaced[152] = false;
            bricksPlaced[153] = false;
            bricksPlaced[154] = false;
            bricksPlaced[155] = false;
            bricksPlaced[156] = true;
            bricksPlaced[157] = true;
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
            bricksPlaced[170] = false;
            bricksPlaced[171] = true;
            bricksPlaced[172] = true;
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
            // Indices 210 to 224 are row 14, which is filled completely to form the bottom wall.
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

            // Visits cells in index order, so bricks are stored top row first and left to right
            // within a row, and brickLocations ends up ascending.
            for (int i = 0; i < bricksPlaced.Length; i++)
            {
                if (bricksPlaced[i])
                {
                    // numBricks serves as the next free slot and is not reset here, so brick k
                    // lands at slot k only when numBricks starts at 0.
                    brickLocations[numBricks] = i;

                    brickAdjacency[numBricks] = 1;
                    // && binds tighter than ||, so this reads (i >= 15 && cell above filled) || i
                    // < 15. The row check keeps i - 15 from going negative, and the top row counts
                    // as covered.
                    if (i >= 15 && bricksPlaced[i - 15] || i < 15)
                    {
                        brickAdjacency[numBricks] *= 2;
                    }

                    // Short-circuiting means a column-0 cell never reads i - 1. That cell would be
                    // the end of the previous row, or index -1 for cell 0.
                    if (i % 15 == 0 || bricksPlaced[i - 1])
                    {
                        brickAdjacency[numBricks] *= 3;
                    }

                    // Column 14 is tested first, so i + 1 is never read there. Since 224 is in
                    // column 14, the read stays inside the array.
                    if (i % 15 == 14 || bricksPlaced[i + 1])
                    {
                        brickAdjacency[numBricks] *= 5;
                    }

                    // i + 15 is read only when i < 210, so it is at most 224, and row 14 counts as
                    // covered below.
                    if (i < 210 && bricksPlaced[i + 15] || i >= 210)
                    {
                        brickAdjacency[numBricks] *= 7;
                    }

                    // The count advances only after both arrays are written at the same slot,
                    // which keeps brickLocations and brickAdjacency aligned.
                    numBricks++;
                }
            }
        }
    }
}
