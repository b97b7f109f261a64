/*
 * Builds one fixed 15 by 15 board. grid() scans a hard-coded pattern of 225 cells and records, for
 * every brick cell, its index in brickLocations and a prime-product code of its covered sides in
 * brickAdjacency, counting them in numBricks. The constructor turns those indexes into 48-pixel
 * squares, then places the character and the door. It also sets lockBrickNum to 5 and gives the
 * first five lockBricks pixel positions directly, apart from the cell pattern.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Flatland
{
    /// <summary>
    /// Declares no fields of its own; it only sets inherited state in its constructor.
    /// </summary>
    class Level52 : Level
    {
        /// <summary>
        /// Sequence: the pattern is read by grid(), bricks are sized and positioned from it, and
        /// then the character, door and lock bricks are placed by fixed coordinates.
        /// </summary>
        public Level52(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            title = "LEVEL 3-2   STOCHASTIC";
            screenNumber = 52;
            // Must run before the loop below, because the loop's bound numBricks and the indexes
            // it reads come from this call.
            grid();
            // Each stored index becomes a pixel position, with the column as index % 15 and the
            // row as index / 15, each times 48. For example, cell 38 is row 2, column 8, which
            // gives x = 384 and y = 96.
            for (int i = 0; i < numBricks; i++)
            {
                // Bricks are 48-pixel squares, so the 15 by 15 board covers 720 by 720 pixels.
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The column number scaled to pixels; cell 45 (column 0) gives x = 0.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                // The row number scaled to pixels; cell 45 gives 45 / 15 = 3, so y = 144.
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // The character at (528, 624) is in column 11, row 13, which is cell 206. The door at
            // (192, 96) is in column 4, row 2, which is cell 34. The pattern leaves both open.
            character.x = 528; character.y = 624;
            door.x = 192; door.y = 96;
            // The count matches the five lockBricks entries filled below (indexes 0 to 4), so the
            // two have to be kept in step.
            lockBrickNum = 5;
            // Lock bricks take pixel positions directly and never pass through grid(), so they do
            // not appear in brickLocations or numBricks. (288, 192) is column 6, row 4.
            lockBricks[0].x = 288; lockBricks[0].y = 192;
            lockBricks[1].x = 480; lockBricks[1].y = 288;
            lockBricks[2].x = 480; lockBricks[2].y = 432;
            lockBricks[3].x = 288; lockBricks[3].y = 528;
            // (96, 624) is column 2, row 13, one row above the bottom wall.
            lockBricks[4].x = 96; lockBricks[4].y = 624;
        }


        /// <summary>
        /// Holds the layout as 225 booleans in row-major order (index = row * 15 + column), true
        /// meaning brick. It then converts them into the inherited brick arrays. The boolean array
        /// itself is local and is not kept.
        /// </summary>
        private void grid()
        {
            // New bool arrays start all false, so the explicit false lines below match the
            // default; only the true entries change the board.
            bool[] gridPattern = new bool[225];
            // Cells 0 to 14, the whole top row, are brick.
            gridPattern[0] = true;
            gridPattern[1] = true;
            gridPattern[2] = true;
            gridPattern[3] = true;
            gridPattern[4] = true;
            gridPattern[5] = true;
            gridPattern[6] = true;
            gridPattern[7] = true;
            gridPattern[8] = true;
            gridPattern[9] = true;
            gridPattern[10] = true;
            gridPattern[11] = true;
            gridPattern[12] = true;
            gridPattern[13] = true;
            gridPattern[14] = true;
            // Row 1 begins at cell 15. In this layout the first and last cell of every row (index
            // % 15 of 0 and 14) is brick, which walls both sides.
            gridPattern[15] = true;
            gridPattern[16] = false;
            gridPattern[17] = false;
            gridPattern[18] = false;
            gridPattern[19] = false;
            gridPattern[20] = false;
            gridPattern[21] = false;
            gridPattern[22] = false;
            gridPattern[23] = false;
            gridPattern[24] = false;
            gridPattern[25] = false;
            gridPattern[26] = false;
            gridPattern[27] = false;
            gridPattern[28] = false;
            gridPattern[29] = true;
            gridPattern[30] = true;
            gridPattern[31] = false;
            gridPattern[32] = false;
            gridPattern[33] = false;
            gridPattern[34] = false;
            gridPattern[35] = false;
            gridPattern[36] = false;
            gridPattern[37] = false;
            // Cell 38 (row 2, column 8) has open cells on all four sides, so its adjacency code is
            // 1.
            gridPattern[38] = true;
            gridPattern[39] = false;
            gridPattern[40] = false;
            gridPattern[41] = false;
            gridPattern[42] = false;
            gridPattern[43] = false;
            gridPattern[44] = true;
            // Cell 45 (column 0, row 3) has cell 30 above it, the left edge, open cell 46 to its
            // right and cell 60 below. Its code is 2 * 3 * 7 = 42.
            gridPattern[45] = true;
            gridPattern[46] = false;
            gridPattern[47] = false;
            gridPattern[48] = false;
            gridPattern[49] = true;
            gridPattern[50] = false;
            gridPattern[51] = false;
            gridPattern[52] = false;
            gridPattern[53] = false;
            gridPattern[54] = false;
            gridPattern[55] = false;
            gridPattern[56] = false;
            gridPattern[57] = false;
            gridPattern[58] = false;
            gridPattern[59] = true;
            gridPattern[60] = true;
            gridPattern[61] = false;
            // Cell 62 (row 4, column 2) also stands alone, so its code is 1.
            gridPattern[62] = true;
            gridPattern[63] = false;
            gridPattern[64] = false;
            gridPattern[65] = false;
            gridPattern[66] = false;
            gridPattern[67] = false;
            gridPattern[68] = false;
            gridPattern[69] = false;
            gridPattern[70] = false;
            gridPattern[71] = false;
            gridPattern[72] = false;
            gridPattern[73] = false;
            gridPattern[74] = true;
            gridPattern[75] = true;
            gridPattern[76] = false;
            gridPattern[77] = false;
            gridPattern[78] = false;
            gridPattern[79] = false;
            gridPattern[80] = false;
            gridPattern[81] = false;
            gridPattern[82] = false;
            gridPattern[83] = false;
            gridPattern[84] = false;
            gridPattern[85] = false;
            gridPattern[86] = false;
            gridPattern[87] = false;
            gridPattern[88] = false;
            gridPattern[89] = true;
            gridPattern[90] = true;
            gridPattern[91] = false;
            gridPattern[92] = false;
            gridPattern[93] = false;
            gridPattern[94] = false;
            gridPattern[95] = false;
            gridPattern[96] = false;
            gridPattern[97] = false;
            gridPattern[98] = false;
            gridPattern[99] = false;
            gridPattern[100] = true;
            gridPattern[101] = false;
            gridPattern[102] = false;
            gridPattern[103] = false;
            gridPattern[104] = true;
            gridPattern[105] = true;
            gridPattern[106] = false;
            gridPattern[107] = false;
            gridPattern[108] = false;
            gridPattern[109] = false;
            gridPattern[110] = false;
            gridPattern[111] = false;
            gridPattern[112] = false;
            gridPattern[113] = false;
            gridPattern[114] = false;
            gridPattern[115] = false;
            gridPattern[116] = false;
            gridPattern[117] = false;
            gridPattern[118] = false;
            gridPattern[119] = true;
            gridPattern[120] = true;
            gridPattern[121] = false;
            gridPattern[122] = false;
            gridPattern[123] = false;
            gridPattern[124] = false;
            gridPattern[125] = false;
            gridPattern[126] = false;
            gridPattern[127] = false;
            gridPattern[128] = false;
            gridPattern[129] = false;
            gridPattern[130] = false;
            gridPattern[131] = false;
            gridPattern[132] = false;
            gridPattern[133] = false;
            gridPattern[134] = true;
            gridPattern[135] = true;
            gridPattern[136] = false;
            gridPattern[137] = false;
            gridPattern[138] = false;
            gridPattern[139] = false;
            gridPattern[140] = false;
            // Cell 141 (row 9, column 6) touches no other brick, so its code is 1.
            gridPattern[141] = true;
            gridPattern[142] = false;
            gridPattern[143] = false;
            gridPattern[144] = false;
            gridPattern[145] = false;
            gridPattern[146] = false;
            gridPattern[147] = false;
            gridPattern[148] = false;
            gridPattern[149] = true;
            gridPattern[150] = true;
            gridPattern[151] = false;
            gridPattern[152] = false;
            gridPattern[153] = false;
            gridPattern[154] = false;
            gridPattern[155] = false;
            gridPattern[156] = false;
            gridPattern[157] = false;
            gridPattern[158] = false;
            gridPattern[159] = false;
            gridPattern[160] = false;
            gridPattern[161] = false;
            gridPattern[162] = false;
            gridPattern[163] = false;
            gridPattern[164] = true;
            gridPattern[165] = true;
            gridPattern[166] = false;
            gridPattern[167] = false;
            gridPattern[168] = false;
            gridPattern[169] = false;
            gridPattern[170] = false;
            gridPattern[171] = false;
            gridPattern[172] = false;
            gridPattern[173] = false;
            gridPattern[174] = false;
            gridPattern[175] = false;
            gridPattern[176] = false;
            gridPattern[177] = false;
            gridPattern[178] = false;
            gridPattern[179] = true;
            gridPattern[180] = true;
            gridPattern[181] = false;
            gridPattern[182] = false;
            gridPattern[183] = false;
            gridPattern[184] = false;
            gridPattern[185] = false;
            gridPattern[186] = false;
            // Cell 187 (row 12, column 7) has open cells 172, 186, 188 and 202 around it, which
            // gives code 1.
            gridPattern[187] = true;
            gridPattern[188] = false;
            gridPattern[189] = false;
            gridPattern[190] = false;
            gridPattern[191] = false;
            gridPattern[192] = false;
            gridPattern[193] = false;
            gridPattern[194] = true;
            gridPattern[195] = true;
            gridPattern[196] = false;
            gridPattern[197] = false;
            gridPattern[198] = false;
            gridPattern[199] = false;
            gridPattern[200] = false;
            gridPattern[201] = false;
            gridPattern[202] = false;
            gridPattern[203] = false;
            gridPattern[204] = false;
            gridPattern[205] = false;
            gridPattern[206] = false;
            gridPattern[207] = false;
            gridPattern[208] = false;
            gridPattern[209] = true;
            // Cells 210 to 224 form the bottom row, all brick.
            gridPattern[210] = true;
            gridPattern[211] = true;
            gridPattern[212] = true;
            gridPattern[213] = true;
            gridPattern[214] = true;
            gridPattern[215] = true;
            gridPattern[216] = true;
            gridPattern[217] = true;
            gridPattern[218] = true;
            gridPattern[219] = true;
            gridPattern[220] = true;
            gridPattern[221] = true;
            gridPattern[222] = true;
            gridPattern[223] = true;
            gridPattern[224] = true;

            // Ascending scan, so brick k is stored in order of row first and then column.
            for (int i = 0; i < 225; i++)
            {
                // Open cells are skipped entirely; they add nothing to any array.
                if (gridPattern[i] == true)
                {
                    // Stores the index and the adjacency code at the same slot, keeping the two
                    // arrays parallel. The code multiplies 2 for a brick or the edge above, 3 for
                    // the left, 5 for the right and 7 for below. Because those primes are
                    // distinct, the product tells exactly which sides are covered. For example, a
                    // code of 42 = 2 * 3 * 7 means the brick is covered above, to the left and
                    // below, but not to the right.
                    brickLocations[numBricks] = i;

                    //check adjacency
                    brickAdjacency[numBricks] = 1;
                    //above
                    if ((i >= 15 && gridPattern[i - 15] == true) || i < 15)
                        brickAdjacency[numBricks] *= 2;
                    //left
                    if (i % 15 == 0 || gridPattern[i - 1] == true)
                        brickAdjacency[numBricks] *= 3;
                    //right
                    if (i % 15 == 14 || gridPattern[i + 1] == true)
                        brickAdjacency[numBricks] *= 5;
                    //below
                    if ((i < 210 && gridPattern[i + 15] == true) || i >= 210)
                        brickAdjacency[numBricks] *= 7;

                    // In the tests above, the i >= 15 and i < 210 guards stop reads before row 0
                    // and after row 14. The column tests run first, which keeps i - 1 and i + 1
                    // inside the array and inside the same row. The count advances last, after
                    // both parallel entries exist.
                    numBricks++;
                }

            }
        }
    }
}
