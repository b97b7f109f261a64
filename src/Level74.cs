/*
 * Builds one fixed 15 by 15 board. grid() turns a hard-coded 225-cell pattern into brickLocations
 * and brickAdjacency entries, with numBricks as their count, and the constructor sizes and places
 * each brick at 48 pixels per cell. This pattern leaves both side columns open in row 7, has
 * vertical brick columns, and has two ledges in row 8. The constructor also places the character
 * and door and one lock brick, setting lockBrickNum to 1.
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
    /// Declares no fields; it configures inherited state in the constructor only.
    /// </summary>
    class Level74 : Level
    {
        /// <summary>
        /// grid() must finish first, because the brick loop reads the count and indexes it
        /// produces; the fixed positions are set afterwards.
        /// </summary>
        public Level74(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            title = "LEVEL 3-24   BALCONY";
            screenNumber = 74;
            // Sets numBricks and the stored indexes that the loop below depends on.
            grid();
            // Each index becomes pixels as column index % 15 and row index / 15, both times 48.
            // For example, cell 37 (row 2, column 7) gives x = 336 and y = 96.
            for (int i = 0; i < numBricks; i++)
            {
                // Bricks are 48-pixel squares, giving a 720 by 720 pixel board.
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The column in pixels; cell 121 is column 1, so x = 48.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                // The row in pixels; cell 121 is row 8, so y = 384.
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }

            // The character at (48, 624) is in column 1, row 13, which is cell 196. The door at
            // (528, 240) is in column 11, row 5, which is cell 86. Both are open in the pattern.
            character.x = 48; character.y = 624;
            door.x = 528; door.y = 240;
            // Matches the single lockBricks entry filled next.
            lockBrickNum = 1;
            // Placed by pixel, not through grid(), so it is not counted in numBricks. (336, 624)
            // is column 7, row 13, which is open cell 202, directly above bottom-row cell 217.
            lockBricks[0].x = 336; lockBricks[0].y = 624;
        }

        /// <summary>
        /// Reads the layout as 225 booleans in row-major order (index = row * 15 + column), with
        /// true meaning brick. It fills the inherited brick arrays, and the local array is not
        /// kept.
        /// </summary>
        private void grid()
        {
            // Starts all false; only the true lines below place bricks.
            bool[] gridPattern = new bool[225];
            // Cells 0 to 14 make up the top row, which is all brick.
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
            gridPattern[37] = true;
            gridPattern[38] = false;
            gridPattern[39] = false;
            gridPattern[40] = false;
            gridPattern[41] = false;
            gridPattern[42] = false;
            gridPattern[43] = false;
            gridPattern[44] = true;
            gridPattern[45] = true;
            gridPattern[46] = false;
            gridPattern[47] = false;
            gridPattern[48] = false;
            gridPattern[49] = false;
            gridPattern[50] = false;
            gridPattern[51] = true;
            gridPattern[52] = false;
            gridPattern[53] = true;
            gridPattern[54] = false;
            gridPattern[55] = false;
            gridPattern[56] = false;
            gridPattern[57] = false;
            gridPattern[58] = false;
            gridPattern[59] = true;
            gridPattern[60] = true;
            gridPattern[61] = false;
            gridPattern[62] = false;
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
            // Cell 79 (row 5, column 4) tops a vertical run 79, 94, 109, 124. It has nothing above
            // it or to either side, and brick 94 below, so its code is 7.
            gridPattern[79] = true;
            gridPattern[80] = false;
            gridPattern[81] = false;
            gridPattern[82] = false;
            gridPattern[83] = false;
            gridPattern[84] = false;
            // Cells 85, 100, 115 and 130 form a matching run in column 10.
            gridPattern[85] = true;
            gridPattern[86] = false;
            gridPattern[87] = false;
            gridPattern[88] = false;
            gridPattern[89] = true;
            gridPattern[90] = true;
            gridPattern[91] = false;
            gridPattern[92] = false;
            gridPattern[93] = false;
            gridPattern[94] = true;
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
            // Row 7 is open at both ends, at cells 105 and 119. Cell 90 above therefore has 75
            // above it, the left edge, open cell 91 to its right and open cell 105 below, giving 2
            // * 3 = 6.
            gridPattern[105] = false;
            gridPattern[106] = false;
            gridPattern[107] = false;
            gridPattern[108] = false;
            // Cell 109 has 94 above, open cells on both sides and 124 below, giving 2 * 7 = 14.
            gridPattern[109] = true;
            gridPattern[110] = false;
            gridPattern[111] = false;
            gridPattern[112] = false;
            gridPattern[113] = false;
            gridPattern[114] = false;
            gridPattern[115] = true;
            gridPattern[116] = false;
            gridPattern[117] = false;
            gridPattern[118] = false;
            gridPattern[119] = false;
            // Row 8 holds two ledges, cells 120 to 124 and cells 130 to 134, with a gap at 125 to
            // 129. Cell 121 has open cells above and below and bricks on both sides, giving 3 * 5
            // = 15.
            gridPattern[120] = true;
            gridPattern[121] = true;
            gridPattern[122] = true;
            gridPattern[123] = true;
            // Cell 124 ends the left ledge. It has 109 above, 123 to its left, open cell 125 to
            // its right and open cell 139 below, giving 2 * 3 = 6.
            gridPattern[124] = true;
            gridPattern[125] = false;
            gridPattern[126] = false;
            gridPattern[127] = false;
            gridPattern[128] = false;
            gridPattern[129] = false;
            gridPattern[130] = true;
            gridPattern[131] = true;
            gridPattern[132] = true;
            gridPattern[133] = true;
            gridPattern[134] = true;
            gridPattern[135] = true;
            gridPattern[136] = false;
            gridPattern[137] = false;
            gridPattern[138] = false;
            gridPattern[139] = false;
            gridPattern[140] = true;
            gridPattern[141] = false;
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
            gridPattern[158] = true;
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
            // Cells 210 to 224, the bottom row, are all brick.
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

            // The scan is ascending, so bricks are stored in row-then-column order.
            for (int i = 0; i < 225; i++)
            {
                // Open cells are passed over without writing anything.
                if (gridPattern[i] == true)
                {
                    // The index and the code are stored at the same slot, so the two arrays stay
                    // parallel. The code is a product of 2 (above), 3 (left), 5 (right) and 7
                    // (below) for each side that is covered by a brick or by the board edge. Since
                    // the primes are distinct, the product decodes uniquely: 15 = 3 * 5 means left
                    // and right only, and 210 means all four sides.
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

                    // In the tests above, i >= 15 and i < 210 guard the reads of the rows above
                    // and below. The column tests run before i - 1 and i + 1 are read, which keeps
                    // those reads inside the array and on the same row. The count advances only
                    // once both entries are stored.
                    numBricks++;
                }

            }
        }
    }
}
