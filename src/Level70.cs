/*
 * Sets up a single level: title, screen number, a 15 by 15 wall map turned into 48-pixel bricks,
 * the character, the door and nine lock bricks. The constructor calls grid(), which records each
 * wall cell's index and neighbour code and bumps numBricks. The constructor then positions every
 * recorded brick. All lock brick and actor positions are plain pixel values chosen on the same
 * 48-pixel grid.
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
    /// <summary>
    /// Level defined entirely by constructor data and the grid() map; it declares no other members.
    /// </summary>
    class Level70:Level
    {

        public Level70(Game game)
            : base(game)
        {
            title = "LEVEL 3-20   DOWN THE DRAIN";
            screenNumber = 70;
            // The brick loop depends on numBricks and brickLocations, so grid() has to come first.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48; bricks[i].width = 48;
                // For a brick at cell 112: column 112 % 15 = 7 and row 112 / 15 = 7, so x = y =
                // 336. The code multiplies the column by height and the row by width, so the two
                // must stay equal.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
            // The character at (336, 576) lands in column 7, row 12, cell 187. The door at (576,
            // 576) lands in column 12, row 12, cell 192. Both are open in the wall map.
            character.x = 336; character.y = 576;
            door.x = 576; door.y = 576;
            // lockBrickNum is set to 9, matching entries 0 to 8 filled here. Each pair is a pixel
            // position that is a multiple of 48. For example, (336, 624) is column 7, row 13, cell
            // 202, which the wall map leaves open. A change to the count and to the assignments
            // has to be made together.
            lockBrickNum = 9; lockBricks[0].x = 288; lockBricks[0].y = 144; lockBricks[1].x = 336; lockBricks[1].y = 144; lockBricks[2].x = 384; lockBricks[2].y = 144; lockBricks[3].x = 432; lockBricks[3].y = 144; lockBricks[4].x = 288; lockBricks[4].y = 192; lockBricks[5].x = 288; lockBricks[5].y = 240; lockBricks[6].x = 48; lockBricks[6].y = 384; lockBricks[7].x = 336; lockBricks[7].y = 624; lockBricks[8].x = 240; lockBricks[8].y = 192;
        }

        /// <summary>
        /// Fills brickLocations and brickAdjacency in one pass over the map, in index order, so
        /// brick slot numbers follow reading order.
        /// </summary>
        private void grid()
        {
            // Cells are numbered row * 15 + column. walls[7] is the one open cell in the top row,
            // and walls[217] is the one open cell in the bottom row.
            bool[] walls = new bool[15 * 15];
            walls[0] = true;walls[1] = true;walls[2] = true;walls[3] = true;walls[4] = true;walls[5] = true;walls[6] = true;walls[7] = false;walls[8] = true;walls[9] = true;walls[10] = true;walls[11] = true;walls[12] = true;walls[13] = true;walls[14] = true;walls[15] = true;
            walls[16] = false;walls[17] = true;walls[18] = false;walls[19] = false;walls[20] = false;walls[21] = false;walls[22] = false;walls[23] = false;walls[24] = false;walls[25] = false;walls[26] = false;walls[27] = false;walls[28] = false;walls[29] = true;walls[30] = true;
            walls[31] = false;walls[32] = false;walls[33] = false;walls[34] = false;walls[35] = false;walls[36] = false;walls[37] = false;walls[38] = false;walls[39] = false;walls[40] = false;walls[41] = false;walls[42] = false;walls[43] = false;walls[44] = true;walls[45] = true;
            walls[46] = false;walls[47] = false;walls[48] = false;walls[49] = false;walls[50] = false;walls[51] = false;walls[52] = false;walls[53] = false;walls[54] = false;walls[55] = false;walls[56] = false;walls[57] = false;walls[58] = false;walls[59] = true;walls[60] = true;
            walls[61] = false;walls[62] = false;walls[63] = false;walls[64] = false;walls[65] = false;walls[66] = false;walls[67] = false;walls[68] = false;walls[69] = true;walls[70] = false;walls[71] = false;walls[72] = false;walls[73] = false;walls[74] = true;walls[75] = true;
            walls[76] = false;walls[77] = false;walls[78] = false;walls[79] = false;walls[80] = true;walls[81] = false;walls[82] = false;walls[83] = false;walls[84] = false;walls[85] = false;walls[86] = false;walls[87] = false;walls[88] = false;walls[89] = true;walls[90] = true;
            walls[91] = false;walls[92] = false;walls[93] = false;walls[94] = false;walls[95] = false;walls[96] = false;walls[97] = false;walls[98] = false;walls[99] = false;walls[100] = false;walls[101] = false;walls[102] = false;walls[103] = false;walls[104] = true;walls[105] = true;
            walls[106] = false;walls[107] = false;walls[108] = false;walls[109] = false;walls[110] = false;walls[111] = false;walls[112] = true;walls[113] = false;walls[114] = false;walls[115] = false;walls[116] = false;walls[117] = false;walls[118] = true;walls[119] = true;walls[120] = true;
            walls[121] = false;walls[122] = false;walls[123] = false;walls[124] = false;walls[125] = false;walls[126] = false;walls[127] = false;walls[128] = true;walls[129] = false;walls[130] = false;walls[131] = false;walls[132] = false;walls[133] = false;walls[134] = true;walls[135] = true;
            walls[136] = false;walls[137] = false;walls[138] = false;walls[139] = false;walls[140] = false;walls[141] = false;walls[142] = false;walls[143] = false;walls[144] = false;walls[145] = false;walls[146] = false;walls[147] = false;walls[148] = false;walls[149] = true;walls[150] = true;
            walls[151] = false;walls[152] = false;walls[153] = false;walls[154] = false;walls[155] = false;walls[156] = false;walls[157] = false;walls[158] = false;walls[159] = false;walls[160] = false;walls[161] = false;walls[162] = false;walls[163] = false;walls[164] = true;walls[165] = true;
            walls[166] = false;walls[167] = false;walls[168] = false;walls[169] = false;walls[170] = true;walls[171] = true;walls[172] = false;walls[173] = true;walls[174] = true;walls[175] = false;walls[176] = false;walls[177] = false;walls[178] = false;walls[179] = true;walls[180] = true;
            walls[181] = false;walls[182] = false;walls[183] = false;walls[184] = false;walls[185] = false;walls[186] = true;walls[187] = false;walls[188] = true;walls[189] = false;walls[190] = false;walls[191] = true;walls[192] = false;walls[193] = false;walls[194] = true;walls[195] = true;
            walls[196] = false;walls[197] = false;walls[198] = false;walls[199] = false;walls[200] = false;walls[201] = true;walls[202] = false;walls[203] = true;walls[204] = false;walls[205] = false;walls[206] = false;walls[207] = false;walls[208] = false;walls[209] = true;walls[210] = true;walls[211] = true;
            walls[212] = true;walls[213] = true;walls[214] = true;walls[215] = true;walls[216] = true;walls[217] = false;walls[218] = true;walls[219] = true;walls[220] = true;walls[221] = true;walls[222] = true;walls[223] = true;walls[224] = true;
            // Every cell is visited; only wall cells produce a brick.
            for (int i = 0; i < 15 * 15; i++)
            {
                if (walls[i])
                {
                    // The cell index stored here is what the constructor later turns into x and y.
                    brickLocations[numBricks] = i;
                    // Starts at 1 so that each wall-or-edge neighbour can multiply in its own
                    // prime: 2 above, 3 left, 5 right, 7 below. Cell 17 has wall 2 above and open
                    // cells 16, 18 and 32, so its code is 2. Cell 112 has no wall neighbours and
                    // keeps 1.
                    brickAdjacency[numBricks] = 1;
                    // The first 15 cells have no row above. The row check stops the index -15
                    // lookup, and those cells count the edge as a wall.
                    if((i >= 0 + 15 && walls[i-15]) || (i < 0 + 15))
                        brickAdjacency[numBricks] *= 2;
                    // In column 0, i - 1 would be the last cell of the previous row, so the left
                    // edge is treated as a wall instead.
                    if ((i % 15 != 0 && walls[i - 1]) || (i % 15 == 0))
                        brickAdjacency[numBricks] *= 3;
                    // In column 14, i + 1 would wrap to the next row's first cell, so the right
                    // edge counts as the neighbour.
                    if ((i % 15 != 15 - 1 && walls[i + 1]) || (i % 15 == 15 - 1))
                        brickAdjacency[numBricks] *= 5;
                    // From index 210 on there is no row below. Those cells take the factor 7
                    // without reading past the array.
                    if ((i < 15 * 15 - 15 && walls[i + 15]) || (i >= 15 * 15 - 15))
                        brickAdjacency[numBricks] *= 7;
                    // numBricks advances only for wall cells, so it ends as the brick count and
                    // the bound for the constructor loop.
                    numBricks++;
                }
            }
        }


    }
}
