/*
 * Builds a level with a closed 15 by 15 cell boundary, six interior bricks and two movingPlatform
 * entries. grid() records each true cell as a brick index and a prime-product side code. The
 * constructor then scales the indices to 48-pixel rectangles, sets the start and door positions,
 * and fills in the platform bounds. grid() must run before the brick loop, which depends on the
 * numBricks value grid() leaves.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    class Level83:Level
    {
        public Level83(Game game)
            : base(game)
        {
            title = "LEVEL 4-8   LEAP_OF FAITH";
            screenNumber = 83;
            // Populates numBricks, brickLocations and brickAdjacency, which the loop below needs
            // in that state.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Index 198 is column 3, row 13, so it becomes x = 144 and y = 624. Height and
                // width are both 48, so the x and y scales agree.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // The start is at cell 202 and the door is at cell 192 (column 12, row 12). Both are
            // false in walls.
            character.x = 336;
            character.y = 624;
            door.x = 576;
            door.y = 576;
            // Two entries, matching slots 0 and 1 filled below.
            movingPlatformNum = 2;
            // minX equals maxX, so the x range is the single value 144 (column 3). Only the y
            // range has width, from 144 to 480, which is rows 3 to 10. This entry starts at minY.
            movingPlatform[0].x = 144;
            movingPlatform[0].y = 144;
            movingPlatform[0].minX = 144;
            movingPlatform[0].maxX = 144;
            movingPlatform[0].minY = 144;
            movingPlatform[0].maxY = 480;
            // This entry is also fixed in x, at 528 (column 11), with y bounded to 336..480, which
            // is rows 7 to 10. It starts at maxY rather than minY.
            movingPlatform[1].x =528;
            movingPlatform[1].y = 480;
            movingPlatform[1].minX = 528;
            movingPlatform[1].maxX = 528;
            movingPlatform[1].minY = 336;
            movingPlatform[1].maxY = 480;
        }
        /// <summary>
        /// Scans the layout table and appends one brick per true cell, giving each a side code that
        /// records which neighbours are filled.
        /// </summary>
        private void grid()
        {
            // Index i is cell (i / 15, i % 15). The whole outer ring is true here, and only six
            // interior cells are true: 42, 65, 86, 140, 191 and 198.
            bool[] walls = new bool[15 * 15];
            walls[0] = true;
            walls[1] = true;
            walls[2] = true;
            walls[3] = true;
            walls[4] = true;
            walls[5] = true;
            walls[6] = true;
            walls[7] = true;
            walls[8] = true;
            walls[9] = true;
            walls[10] = true;
            walls[11] = true;
            walls[12] = true;
            walls[13] = true;
            walls[14] = true;
            walls[15] = true;
            walls[16] = false;
            walls[17] = false;
            walls[18] = false;
            walls[19] = false;
            walls[20] = false;
            walls[21] = false;
            walls[22] = false;
            walls[23] = false;
            walls[24] = false;
            walls[25] = false;
            walls[26] = false;
            walls[27] = false;
            walls[28] = false;
            walls[29] = true;
            walls[30] = true;
            walls[31] = false;
            walls[32] = false;
            walls[33] = false;
            walls[34] = false;
            walls[35] = false;
            walls[36] = false;
            walls[37] = false;
            walls[38] = false;
            walls[39] = false;
            walls[40] = false;
            walls[41] = false;
            // Cell 42 (row 2, column 12) has false cells on all four sides, so no factor is
            // applied and its code stays 1. The same holds for 65, 86, 140 and 191.
            walls[42] = true;
            walls[43] = false;
            walls[44] = true;
            walls[45] = true;
            walls[46] = false;
            walls[47] = false;
            walls[48] = false;
            walls[49] = false;
            walls[50] = false;
            walls[51] = false;
            walls[52] = false;
            walls[53] = false;
            walls[54] = false;
            walls[55] = false;
            walls[56] = false;
            walls[57] = false;
            walls[58] = false;
            walls[59] = true;
            walls[60] = true;
            walls[61] = false;
            walls[62] = false;
            walls[63] = false;
            walls[64] = false;
            walls[65] = true;
            walls[66] = false;
            walls[67] = false;
            walls[68] = false;
            walls[69] = false;
            walls[70] = false;
            walls[71] = false;
            walls[72] = false;
            walls[73] = false;
            walls[74] = true;
            walls[75] = true;
            walls[76] = false;
            walls[77] = false;
            walls[78] = false;
            walls[79] = false;
            walls[80] = false;
            walls[81] = false;
            walls[82] = false;
            walls[83] = false;
            walls[84] = false;
            walls[85] = false;
            walls[86] = true;
            walls[87] = false;
            walls[88] = false;
            walls[89] = true;
            walls[90] = true;
            walls[91] = false;
            walls[92] = false;
            walls[93] = false;
            walls[94] = false;
            walls[95] = false;
            walls[96] = false;
            walls[97] = false;
            walls[98] = false;
            walls[99] = false;
            walls[100] = false;
            walls[101] = false;
            walls[102] = false;
            walls[103] = false;
            walls[104] = true;
            walls[105] = true;
            walls[106] = false;
            walls[107] = false;
            walls[108] = false;
            walls[109] = false;
            walls[110] = false;
            walls[111] = false;
            walls[112] = false;
            walls[113] = false;
            walls[114] = false;
            walls[115] = false;
            walls[116] = false;
            walls[117] = false;
            walls[118] = false;
            walls[119] = true;
            walls[120] = true;
            walls[121] = false;
            walls[122] = false;
            walls[123] = false;
            walls[124] = false;
            walls[125] = false;
            walls[126] = false;
            walls[127] = false;
            walls[128] = false;
            walls[129] = false;
            walls[130] = false;
            walls[131] = false;
            walls[132] = false;
            walls[133] = false;
            walls[134] = true;
            walls[135] = true;
            walls[136] = false;
            walls[137] = false;
            walls[138] = false;
            walls[139] = false;
            walls[140] = true;
            walls[141] = false;
            walls[142] = false;
            walls[143] = false;
            walls[144] = false;
            walls[145] = false;
            walls[146] = false;
            walls[147] = false;
            walls[148] = false;
            walls[149] = true;
            walls[150] = true;
            walls[151] = false;
            walls[152] = false;
            walls[153] = false;
            walls[154] = false;
            walls[155] = false;
            walls[156] = false;
            walls[157] = false;
            walls[158] = false;
            walls[159] = false;
            walls[160] = false;
            walls[161] = false;
            walls[162] = false;
            walls[163] = false;
            walls[164] = true;
            walls[165] = true;
            walls[166] = false;
            walls[167] = false;
            walls[168] = false;
            walls[169] = false;
            walls[170] = false;
            walls[171] = false;
            walls[172] = false;
            walls[173] = false;
            walls[174] = false;
            walls[175] = false;
            walls[176] = false;
            walls[177] = false;
            walls[178] = false;
            walls[179] = true;
            walls[180] = true;
            walls[181] = false;
            walls[182] = false;
            walls[183] = false;
            walls[184] = false;
            walls[185] = false;
            walls[186] = false;
            walls[187] = false;
            walls[188] = false;
            walls[189] = false;
            walls[190] = false;
            walls[191] = true;
            walls[192] = false;
            walls[193] = false;
            walls[194] = true;
            walls[195] = true;
            walls[196] = false;
            walls[197] = false;
            // Cell 198 is the one interior brick that touches another: bottom-row cell 213 is
            // true, so its code is 7.
            walls[198] = true;
            walls[199] = false;
            walls[200] = false;
            walls[201] = false;
            walls[202] = false;
            walls[203] = false;
            walls[204] = false;
            walls[205] = false;
            walls[206] = false;
            walls[207] = false;
            walls[208] = false;
            walls[209] = true;
            walls[210] = true;
            walls[211] = true;
            walls[212] = true;
            walls[213] = true;
            walls[214] = true;
            walls[215] = true;
            walls[216] = true;
            walls[217] = true;
            walls[218] = true;
            walls[219] = true;
            walls[220] = true;
            walls[221] = true;
            walls[222] = true;
            walls[223] = true;
            walls[224] = true;
            // Visits cells in ascending index order and skips false cells.
            for (int i = 0; i < 15 * 15; i++)
            {
                if (walls[i])
                {
                    brickLocations[numBricks] = i;
                    // This is the start of the product. Factors 2, 3, 5 and 7 follow for a covered
                    // top, left, right and bottom, so a code of 1 means an isolated brick.
                    brickAdjacency[numBricks] = 1;
                    // In the top row there is no cell above, so the condition is true without
                    // indexing, and short-circuiting avoids walls[i - 15].
                    if ((i >= 15 && walls[i - 15]) || (i < 15))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    }
                    // Column 0 cells take the factor 3 before walls[i - 1] is read, so i = 0 never
                    // indexes -1.
                    if ((i % 15 == 0 || walls[i - 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    }
                    // Column 14 takes the 5 first. walls[i + 1] is read only for the other
                    // columns, which keeps the read in the same row.
                    if ((i % 15 == 14 || walls[i + 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    }
                    // This mirrors the top-row test: row 14 takes the 7 without reading walls[i +
                    // 15], which would pass 224.
                    if ((i < 15 * 14 && walls[i + 15]) || (i >= 15 * 14))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    }


                    // Moves to the next free slot of both arrays.
                    numBricks++;
                }
            }
        }
    }
}
