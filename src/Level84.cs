/*
 * Builds one fixed level screen with a fully closed border and a few free-standing bricks inside.
 * It also adds two moving platforms whose bounds give each of them travel along one axis only.
 * grid() converts the 225-cell map into brick indices and neighbour codes. The constructor then
 * sizes and places each brick at 48 pixels per cell. Platform starting positions and bounds are
 * all multiples of 48, so they line up with the cell grid.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    class Level84: Level
    {
        /// <summary>
        /// The call to grid() must come before the sizing loop, since the loop depends on the
        /// numBricks and brickLocations that grid() writes. The character starts at (336, 624),
        /// column 7 of row 13 (cell 202). The door is at (528, 192), column 11 of row 4 (cell 71).
        /// Both cells are empty.
        /// </summary>
        public Level84(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            title = "LEVEL 4-9   SIT_ON IT_AND ROTATE";
            screenNumber = 84;

            //create bricks
            grid();

            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Turns a flat index into pixels. Example: with 15 cells per line, index 208 is
                // column 13 and row 13, giving (624, 624). Both dimensions are 48, so using height
                // for x and width for y yields square cells.
                bricks[i].x = (brickLocations[i] % BRICKS_PER_LINE) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / BRICKS_PER_LINE) * bricks[i].width;
            }

            //create character
            character.x = 336;
            character.y = 624;

            //create door
            door.x = 528;
            door.y = 192;

            // create moving platforms
            movingPlatformNum = 2;
            // Platform 0 starts at its minimum x of 144. Its x bounds span 96 pixels (two cells),
            // while minY equals maxY at 480, so it has no vertical range.
            movingPlatform[0].x = 144;
            movingPlatform[0].y = 480;
            movingPlatform[0].minX = 144;
            movingPlatform[0].maxX = 240;
            movingPlatform[0].minY = 480;
            movingPlatform[0].maxY = 480;
            // Platform 1 has minX equal to maxX at 336 (column 7), so it has no horizontal range.
            // Its y bounds run from 192 to 480, which is 288 pixels or six cells, and it starts at
            // the top bound.
            movingPlatform[1].x = 336;
            movingPlatform[1].y = 192;
            movingPlatform[1].minX = 336;
            movingPlatform[1].maxX = 336;
            movingPlatform[1].minY = 192;
            movingPlatform[1].maxY = 480;

        }

        /// <summary>
        /// Writes all 225 cells, true meaning solid, then appends each solid cell's index and a
        /// four-sided neighbour code at position numBricks. The scan is in ascending index order,
        /// so brick slots follow reading order, top-left first.
        /// </summary>
        private void grid()
        {
            bool[] grid = new bool[225];

            /*
           0  1  2  3  4  5  6  7  8  9 10  11 12 13 14
            15 16 17 18 19 20 21 22 23 24  25 26 27 28 29
            30 31 32 33 34 35 36 37 38 39  40 41 42 43 44
            45 46 47 48 49 50 51 52 53 54  55 56 57 58 59
            60 61 62 63 64 65 66 67 68 69  70 71 72 73 74
            75 76 77 78 79 80 81 82 83 84  85 86 87 88 89
            90 91 92 93 94  95 96 97 98 99 100 01 02 103 104
            105106107108 09 10111112113 114 15 16 17 18 19
            120 21 22 23 24125126 27 28 29 30 31 32 33 34
            135 36 37 38 39 40 41 42 43 4144 45 46 47 48 49
            150151 52 53 54 55 56 57 5859 60 61 62 63 64 65
            166 67 68 69 70 71 72 73 7475 76 77 78 79 80 81
            182 83 84 85 86 87 88 8990 91 92 93 94 95 96 97
            198 99200201202 03 04 0506207 08 09 10 11 12 13
            214215216217 18 19 20 21 2223 24
*/
//--------------------------ROW1-----   ROW2----------  -------------ROW3----------------   Row4================
            grid[0] = true; grid[1] = true; grid[2] = true; grid[3] = true; grid[4] = true; grid[5] = true; grid[6] = true; grid[7] = true; grid[8] = true; grid[9] = true; grid[10] = true; grid[11] = true; grid[12] = true; grid[13] = true; grid[14] = true;

            // Each source line here ends one cell short of its map row. The first cell of the next
            // row's wall (29, 44, 59) opens the following line. The row-to-cell mapping is still
            // 15 indices per row, regardless of line breaks.
            grid[15] = true; grid[16] = false; grid[17] = false; grid[18] = false; grid[19] = false; grid[20] = false; grid[21] = false; grid[22] = false; grid[23] = false; grid[24] = false; grid[25] = false; grid[26] = false; grid[27] = false; grid[28] = false;
            grid[29] = true; grid[30] = true; grid[31] = false; grid[32] = false; grid[33] = false; grid[34] = false; grid[35] = false; grid[36] = false; grid[37] = false; grid[38] = false; grid[39] = false; grid[40] = false; grid[41] = false; grid[42] = false; grid[43] = true;
            grid[44] = true; grid[45] = true; grid[46] = false; grid[47] = false; grid[48] = false; grid[49] = false; grid[50] = false; grid[51] = false; grid[52] = false; grid[53] = false; grid[54] = false; grid[55] = false; grid[56] = false; grid[57] = false; grid[58] = false;
            // Cell 70 stands alone: cells 55, 69, 71 and 85 around it are all empty, so its
            // neighbour code stays 1.
            grid[59] = true; grid[60] = true; grid[61] = false; grid[62] = false; grid[63] = false; grid[64] = false; grid[65] = false; grid[66] = false; grid[67] = false; grid[68] = false; grid[69] = false; grid[70] = true; grid[71] = false; grid[72] = false; grid[73] = false; grid[74] = true;
            grid[75] = true; grid[76] = false; grid[77] = false; grid[78] = false; grid[79] = false; grid[80] = false; grid[81] = false; grid[82] = false; grid[83] = false; grid[84] = false; grid[85] = false; grid[86] = false; grid[87] = false; grid[88] = false; grid[89] = true;
            grid[90] = true; grid[91] = false; grid[92] = false; grid[93] = false; grid[94] = false; grid[95] = false; grid[96] = false; grid[97] = false; grid[98] = false; grid[99] = false; grid[100] = false; grid[101] = false; grid[102] = false; grid[103] = false; grid[104] = true;
            grid[105] = true; grid[106] = false; grid[107] = false; grid[108] = false; grid[109] = false; grid[110] = false; grid[111] = false; grid[112] = false; grid[113] = false; grid[114] = false; grid[115] = false; grid[116] = false; grid[117] = false; grid[118] = false; grid[119] = true;
            grid[120] = true; grid[121] = false; grid[122] = false; grid[123] = false; grid[124] = false; grid[125] = false; grid[126] = false; grid[127] = false; grid[128] = false; grid[129] = false; grid[130] = false; grid[131] = false; grid[132] = false; grid[133] = false; grid[134] = true;
            grid[135] = true; grid[136] = false; grid[137] = false; grid[138] = false; grid[139] = false; grid[140] = false; grid[141] = false; grid[142] = false; grid[143] = false; grid[144] = false; grid[145] = false; grid[146] = true; grid[147] = false; grid[148] = false; grid[149] = true;
            grid[150] = true; grid[151] = false; grid[152] = false; grid[153] = false; grid[154] = false; grid[155] = false; grid[156] = false; grid[157] = false; grid[158] = false; grid[159] = false; grid[160] = false; grid[161] = false; grid[162] = false; grid[163] = false; grid[164] = true;
            grid[165] = true; grid[166] = true; grid[167] = false; grid[168] = false; grid[169] = false; grid[170] = false; grid[171] = false; grid[172] = false; grid[173] = false; grid[174] = false; grid[175] = false; grid[176] = false; grid[177] = false; grid[178] = false; grid[179] = true;
            // Cell 186 in row 12 is a lone interior brick, like 70, 146 and 166 elsewhere in the
            // map.
            grid[180] = true; grid[181] = false; grid[182] = false; grid[183] = false; grid[184] = false; grid[185] = false; grid[186] = true; grid[187] = false; grid[188] = false; grid[189] = false; grid[190] = false; grid[191] = false; grid[192] = false; grid[193] = false; grid[194] = true;
            grid[195] = true; grid[196] = false; grid[197] = false; grid[198] = false; grid[199] = false; grid[200] = false; grid[201] = false; grid[202] = false; grid[203] = false; grid[204] = false; grid[205] = false; grid[206] = false; grid[207] = false; grid[208] = true; grid[209] = true;
            // Row 14 is solid across all columns, so together with row 0 and columns 0 and 14 the
            // border has no gaps.
            grid[210] = true; grid[211] = true; grid[212] = true; grid[213] = true; grid[214] = true;grid[215] = true; grid[216] = true; grid[217] = true; grid[218] = true; grid[219] = true; grid[220] = true; grid[221] = true; grid[222] = true; grid[223] = true; grid[224] = true; 

            // now converts the grid into the indexed bricks
            for (int i = 0; i < (BRICKS_PER_LINE * NUMSCROLL); i++)
            {
                // Empty cells create no brick and do not consume a slot.
                if (grid[i] == true)
                {
                    brickLocations[numBricks] = i;
                    // The code is a product of primes: 2 for a closed top, 3 for left, 5 for
                    // right, 7 for bottom. Each prime is used at most once, so the product tells
                    // which sides are covered. A brick with no solid neighbours and no map edge
                    // keeps the value 1.
                    brickAdjacency[numBricks] = 1;
                    // A top-row cell counts as covered above, and grid[i - 15] is read only when i
                    // is at least 15.
                    if ((i >= 15 && grid[i - 15] == true) || i < 15) { brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2; }
                    // Column 0 counts as covered on the left. Short-circuiting keeps grid[i - 1]
                    // from reading the previous row's last cell or index -1.
                    if (i % 15 == 0 || grid[i - 1] == true) { brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3; }
                    // Column 14 counts as covered on the right. Example: cell 208 has empty cells
                    // 193 above and 207 left, but solid 209 right (×5) and 223 below (×7), so its
                    // code is 35.
                    if (i % 15 == 14 || grid[i + 1] == true) { brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5; }
                    // Row 14 counts as covered below. The i < 210 guard keeps grid[i + 15] inside
                    // the 225 entries.
                    if ((i < 210 && grid[i + 15] == true) || i >= 210) { brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7; }
                    // The shared counter keeps brickLocations and brickAdjacency aligned with the
                    // bricks array filled by the constructor.
                    numBricks++;
                }
            }
        }

    }
}
