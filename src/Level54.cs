/*
 * Sets up a level on a 15 by 15 grid of 48-unit cells. grid() scans a row-major flag map and, for
 * each solid cell, appends its index to brickLocations and a neighbour code to brickAdjacency,
 * counting them in numBricks. The constructor then sizes and places one brick per entry and gives
 * the character, the door and seven lock bricks fixed positions that are multiples of 48.
 * Everything goes into fields inherited from Level, and grid() has to run before the placement
 * loop that reads its results.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    class Level54 : Level
    {
        public Level54(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            title = "LEVEL 3-4   SLALOM";
            screenNumber = 54;
            // Runs first, because the loop below is bounded by the numBricks value this call
            // leaves behind.
            grid();

            // Maps index to position: x = (index % 15) * 48 and y = (index / 15) * 48. Cell 182
            // (row 12, column 2) becomes x 96, y 576.
            for (int i = 0; i < numBricks; ++i)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            // Column 3, row 13 (cell 198), an open cell just above the solid bottom row.
            character.x = 144;
            character.y = 624;

            // Column 12, row 12 (cell 192), which is open in the grid.
            door.x = 576;
            door.y = 576;

            // Seven entries, all at x 336 (column 7), on rows 3, 5, 6, 8, 9, 11 and 12; rows 4, 7
            // and 10 of that column get none.
            lockBrickNum = 7;
            lockBricks[0].x = 336;
            lockBricks[0].y = 144;
            lockBricks[1].x = 336;
            lockBricks[1].y = 240;
            lockBricks[2].x = 336;
            lockBricks[2].y = 288;
            lockBricks[3].x = 336;
            lockBricks[3].y = 384;
            lockBricks[4].x = 336;
            lockBricks[4].y = 432;
            lockBricks[5].x = 336;
            lockBricks[5].y = 528;
            lockBricks[6].x = 336;
            lockBricks[6].y = 576;
           
        }

        /// <summary>
        /// Builds the solid-cell map and derives, for each solid cell, its index and a code for
        /// which of its four sides touch a solid cell or the grid edge. Writing starts at the
        /// current numBricks and advances it.
        /// </summary>
        void grid()
        {
            // Fifteen rows of fifteen flags, with index = row * 15 + column; elements not set stay
            // false.
            bool[] gridBool = new bool[225];
            // Row 0 is fully solid; with row 14 and columns 0 and 14 it forms an unbroken border.
            gridBool[0] = true;
            gridBool[1] = true;
            gridBool[2] = true;
            gridBool[3] = true;
            gridBool[4] = true;
            gridBool[5] = true;
            gridBool[6] = true;
            gridBool[7] = true;
            gridBool[8] = true;
            gridBool[9] = true;
            gridBool[10] = true;
            gridBool[11] = true;
            gridBool[12] = true;
            gridBool[13] = true;
            gridBool[14] = true;
            gridBool[15] = true;
            gridBool[16] = false;
            gridBool[17] = false;
            gridBool[18] = false;
            gridBool[19] = false;
            gridBool[20] = false;
            gridBool[21] = false;
            gridBool[22] = false;
            gridBool[23] = false;
            gridBool[24] = false;
            gridBool[25] = false;
            gridBool[26] = false;
            gridBool[27] = false;
            gridBool[28] = false;
            gridBool[29] = true;
            gridBool[30] = true;
            gridBool[31] = false;
            gridBool[32] = false;
            gridBool[33] = false;
            gridBool[34] = false;
            gridBool[35] = false;
            gridBool[36] = false;
            gridBool[37] = false;
            gridBool[38] = false;
            gridBool[39] = false;
            gridBool[40] = false;
            gridBool[41] = false;
            gridBool[42] = false;
            gridBool[43] = true;
            gridBool[44] = true;
            // Row 3: cells 53 and 54 (columns 8 and 9) form a horizontal pair.
            gridBool[45] = true;
            gridBool[46] = false;
            gridBool[47] = false;
            gridBool[48] = false;
            gridBool[49] = false;
            gridBool[50] = false;
            gridBool[51] = false;
            gridBool[52] = false;
            gridBool[53] = true;
            gridBool[54] = true;
            gridBool[55] = false;
            gridBool[56] = false;
            gridBool[57] = false;
            gridBool[58] = false;
            gridBool[59] = true;
            // Row 4: a lone cell, 64, in column 4.
            gridBool[60] = true;
            gridBool[61] = false;
            gridBool[62] = false;
            gridBool[63] = false;
            gridBool[64] = true;
            gridBool[65] = false;
            gridBool[66] = false;
            gridBool[67] = false;
            gridBool[68] = false;
            gridBool[69] = false;
            gridBool[70] = false;
            gridBool[71] = false;
            gridBool[72] = false;
            gridBool[73] = false;
            gridBool[74] = true;
            gridBool[75] = true;
            gridBool[76] = false;
            gridBool[77] = false;
            gridBool[78] = false;
            gridBool[79] = false;
            gridBool[80] = false;
            gridBool[81] = false;
            gridBool[82] = false;
            gridBool[83] = false;
            gridBool[84] = false;
            gridBool[85] = false;
            gridBool[86] = false;
            gridBool[87] = false;
            gridBool[88] = false;
            gridBool[89] = true;
            // Row 6: 98 and 100 (columns 8 and 10), with the open cell 99 between them.
            gridBool[90] = true;
            gridBool[91] = false;
            gridBool[92] = false;
            gridBool[93] = false;
            gridBool[94] = false;
            gridBool[95] = false;
            gridBool[96] = false;
            gridBool[97] = false;
            gridBool[98] = true;
            gridBool[99] = false;
            gridBool[100] = true;
            gridBool[101] = false;
            gridBool[102] = false;
            gridBool[103] = false;
            gridBool[104] = true;
            gridBool[105] = true;
            gridBool[106] = false;
            gridBool[107] = false;
            gridBool[108] = false;
            gridBool[109] = false;
            gridBool[110] = false;
            gridBool[111] = false;
            gridBool[112] = false;
            gridBool[113] = false;
            gridBool[114] = false;
            gridBool[115] = false;
            gridBool[116] = false;
            gridBool[117] = false;
            gridBool[118] = false;
            gridBool[119] = true;
            // Row 8: 125 and 131 (columns 5 and 11); row 9 adds 139, in column 4.
            gridBool[120] = true;
            gridBool[121] = false;
            gridBool[122] = false;
            gridBool[123] = false;
            gridBool[124] = false;
            gridBool[125] = true;
            gridBool[126] = false;
            gridBool[127] = false;
            gridBool[128] = false;
            gridBool[129] = false;
            gridBool[130] = false;
            gridBool[131] = true;
            gridBool[132] = false;
            gridBool[133] = false;
            gridBool[134] = true;
            gridBool[135] = true;
            gridBool[136] = false;
            gridBool[137] = false;
            gridBool[138] = false;
            gridBool[139] = true;
            gridBool[140] = false;
            gridBool[141] = false;
            gridBool[142] = false;
            gridBool[143] = false;
            gridBool[144] = false;
            gridBool[145] = false;
            gridBool[146] = false;
            gridBool[147] = false;
            gridBool[148] = false;
            gridBool[149] = true;
            gridBool[150] = true;
            gridBool[151] = false;
            gridBool[152] = false;
            gridBool[153] = false;
            gridBool[154] = false;
            gridBool[155] = false;
            gridBool[156] = false;
            gridBool[157] = false;
            gridBool[158] = false;
            gridBool[159] = false;
            gridBool[160] = false;
            gridBool[161] = false;
            gridBool[162] = false;
            gridBool[163] = false;
            gridBool[164] = true;
            // Row 11: 172 and 176 (columns 7 and 11).
            gridBool[165] = true;
            gridBool[166] = false;
            gridBool[167] = false;
            gridBool[168] = false;
            gridBool[169] = false;
            gridBool[170] = false;
            gridBool[171] = false;
            gridBool[172] = true;
            gridBool[173] = false;
            gridBool[174] = false;
            gridBool[175] = false;
            gridBool[176] = true;
            gridBool[177] = false;
            gridBool[178] = false;
            gridBool[179] = true;
            // Row 12: 182 and 191 (columns 2 and 11); 191 is directly below 176, so each adds a
            // factor to the other's code.
            gridBool[180] = true;
            gridBool[181] = false;
            gridBool[182] = true;
            gridBool[183] = false;
            gridBool[184] = false;
            gridBool[185] = false;
            gridBool[186] = false;
            gridBool[187] = false;
            gridBool[188] = false;
            gridBool[189] = false;
            gridBool[190] = false;
            gridBool[191] = true;
            gridBool[192] = false;
            gridBool[193] = false;
            gridBool[194] = true;
            gridBool[195] = true;
            gridBool[196] = false;
            gridBool[197] = false;
            gridBool[198] = false;
            gridBool[199] = false;
            gridBool[200] = false;
            gridBool[201] = false;
            gridBool[202] = false;
            gridBool[203] = false;
            gridBool[204] = false;
            gridBool[205] = false;
            gridBool[206] = false;
            gridBool[207] = false;
            gridBool[208] = false;
            gridBool[209] = true;
            // Row 14, indices 210 to 224, is the solid floor of the border.
            gridBool[210] = true;
            gridBool[211] = true;
            gridBool[212] = true;
            gridBool[213] = true;
            gridBool[214] = true;
            gridBool[215] = true;
            gridBool[216] = true;
            gridBool[217] = true;
            gridBool[218] = true;
            gridBool[219] = true;
            gridBool[220] = true;
            gridBool[221] = true;
            gridBool[222] = true;
            gridBool[223] = true;
            gridBool[224] = true;

            // Scans all 225 cells in index order; only solid cells produce an entry.
            for (int i = 0; i < 225; ++i)
            {
                if (gridBool[i])
                {
                    brickLocations[numBricks] = i;
                    // The code starts at 1 and picks up one prime per solid side: 2 up, 3 left, 5
                    // right, 7 down, with outside the grid counted as solid. Cell 53 has only 54
                    // solid beside it, so it ends at 5; cell 54 ends at 3.
                    brickAdjacency[numBricks] = 1;
                    // Row 0 (i < 15) takes the 2 from the top edge; the order of the && keeps i -
                    // 15 from going negative.
                    if ((i >= 15 && gridBool[i - 15]) || i < 15)
                    {
                        brickAdjacency[numBricks] *= 2;
                    }
                    // Left-edge cells take the 3 without reading i - 1, which would be the
                    // previous row's last cell, or out of range for cell 0.
                    if (i % 15 == 0 || gridBool[i - 1])
                    {
                        brickAdjacency[numBricks] *= 3;
                    }
                    // Right-edge cells take the 5 without reading i + 1, which for cell 224 would
                    // be past the end of the array.
                    if (i % 15 == 14 || gridBool[i + 1])
                    {
                        brickAdjacency[numBricks] *= 5;
                    }
                    // Bottom-row cells take the 7 from the edge. Cell 176 gets a 7 from 191 below
                    // it, and 191 gets a 2 from 176 and nothing else, since 190, 192 and 206 are
                    // open.
                    if ((i < 210 && gridBool[i + 15]) || i >= 210)
                    {
                        brickAdjacency[numBricks] *= 7;
                    }
                    // The next solid cell goes into the following slot.
                    ++numBricks;
                }
            }
        }
   
    }
}
