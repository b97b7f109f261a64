using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    /// <summary>
    /// Stage 94 (4-19). The constructor fills in title, number, walls, player, exit, one locked
    /// block and six platforms, all on the base class's 48-pixel tile grid.
    /// </summary>
    class Level94:Level
    {
        public Level94(Game game)
            : base(game)
        {
            title = "LEVEL 4-19   CONFUSION TACTICS PLUS_1";
            screenNumber = 94;
            // grid() must run before the loop below, because it fills brickLocations and raises
            // numBricks, which the loop reads.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // brickLocations holds a flat index of row * 15 + column. The column becomes x and
                // the row becomes y. For example, index 97 is column 7, row 6, so x = 7 * 48 = 336
                // and y = 6 * 48 = 288. height and width are crossed here, which only works
                // because both are 48.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // Column 7, row 12. The locked block below sits one tile lower, at row 13.
            character.x = 336;
            character.y = 576;
            door.x = 528;
            door.y = 96;
            lockBrickNum = 1;
            // 336 / 48 = 7 and 624 / 48 = 13, so this block fills column 7, row 13. That cell is
            // false in the grid and is not also a wall brick.
            lockBricks[0].x = 336;
            lockBricks[0].y = 624;
            // This count must match the number of platform entries set below, since indices 0 to 5
            // are filled.
            movingPlatformNum = 6;
            movingPlatform[0].x = 144;
            movingPlatform[0].y = 528;
            // When min equals max on an axis, the platform never moves along it. This one travels
            // only vertically, between rows 6 and 11 (288 to 528), and starts at the bottom end.
            movingPlatform[0].minX = 144;
            movingPlatform[0].maxX = 144;
            movingPlatform[0].minY = 288;
            movingPlatform[0].maxY = 528;
            movingPlatform[1].x = 384;
            movingPlatform[1].y = 240;
            // Vertical only, from row 3 to row 5 (144 to 240), starting at the lower limit.
            movingPlatform[1].minX = 384;
            movingPlatform[1].maxX = 384;
            movingPlatform[1].minY = 144;
            movingPlatform[1].maxY = 240;
            movingPlatform[2].x = 336;
            movingPlatform[2].y = 528;
            // Horizontal only, along row 11, from column 2 to column 7 (96 to 336). Each start
            // position lies inside its own min/max range.
            movingPlatform[2].minX = 96;
            movingPlatform[2].maxX = 336;
            movingPlatform[2].minY = 528;
            movingPlatform[2].maxY = 528;
            movingPlatform[3].x = 336;
            movingPlatform[3].y = 432;
            // Horizontal along row 9, from column 5 to column 7.
            movingPlatform[3].minX = 240;
            movingPlatform[3].maxX = 336;
            movingPlatform[3].minY = 432;
            movingPlatform[3].maxY = 432;
            movingPlatform[4].x = 576;
            movingPlatform[4].y = 480;
            // Platforms 4 and 5 share the x range 432 to 576 (columns 9 to 12) but sit on rows 10
            // and 12.
            movingPlatform[4].minX = 432;
            movingPlatform[4].maxX = 576;
            movingPlatform[4].minY = 480;
            movingPlatform[4].maxY = 480;
            movingPlatform[5].x = 432;
            movingPlatform[5].y = 576;
            movingPlatform[5].minX = 432;
            movingPlatform[5].maxX = 576;
            movingPlatform[5].minY = 576;
            movingPlatform[5].maxY = 576;
        }
        /// <summary>
        /// Builds the wall layout as a 15 by 15 map, with row-major index = row * 15 + column.
        /// Every true cell becomes a brick, in ascending index order. Each brick also gets an
        /// adjacency code, which is the product of one prime per touching side: 2 above, 3 left, 5
        /// right, 7 below. A side at the outer edge of the grid counts as touching. A brick
        /// touching nothing is 1, and one touching all four sides is 2*3*5*7 = 210.
        /// </summary>
        private void grid()
        {
            // A new bool array starts all false, so the explicit false entries below only spell
            // out the layout. Only the true cells add bricks.
            bool[] test = new bool[15 * 15];
            test[0] = true;
            test[1] = true;
            test[2] = true;
            test[3] = true;
            test[4] = true;
            test[5] = true;
            test[6] = true;
            // Column 7 of the top row is left open. That brick is skipped, and its neighbours at 6
            // and 8 do not count it as touching.
            test[7] = false;
            test[8] = true;
            test[9] = true;
            test[10] = true;
            test[11] = true;
            test[12] = true;
            test[13] = true;
            test[14] = true;
            test[15] = true;
            test[16] = false;
            test[17] = false;
            test[18] = false;
            test[19] = false;
            test[20] = false;
            test[21] = false;
            test[22] = false;
            test[23] = false;
            test[24] = false;
            test[25] = false;
            test[26] = false;
            test[27] = false;
            test[28] = false;
            test[29] = true;
            test[30] = true;
            test[31] = false;
            test[32] = false;
            test[33] = false;
            test[34] = false;
            test[35] = false;
            test[36] = false;
            test[37] = false;
            test[38] = false;
            test[39] = false;
            test[40] = false;
            test[41] = false;
            test[42] = false;
            test[43] = false;
            test[44] = true;
            test[45] = true;
            test[46] = false;
            test[47] = false;
            test[48] = false;
            test[49] = false;
            test[50] = false;
            test[51] = false;
            test[52] = false;
            test[53] = false;
            test[54] = false;
            test[55] = false;
            test[56] = true;
            test[57] = false;
            test[58] = false;
            test[59] = true;
            test[60] = true;
            test[61] = false;
            test[62] = false;
            test[63] = false;
            test[64] = false;
            test[65] = false;
            test[66] = false;
            test[67] = false;
            test[68] = false;
            test[69] = false;
            test[70] = false;
            test[71] = false;
            test[72] = false;
            test[73] = false;
            test[74] = true;
            test[75] = true;
            test[76] = false;
            test[77] = false;
            test[78] = false;
            test[79] = false;
            test[80] = false;
            test[81] = false;
            test[82] = false;
            test[83] = false;
            test[84] = false;
            test[85] = false;
            test[86] = false;
            test[87] = false;
            test[88] = false;
            test[89] = true;
            test[90] = true;
            test[91] = true;
            test[92] = false;
            test[93] = false;
            test[94] = false;
            test[95] = false;
            test[96] = false;
            test[97] = false;
            test[98] = false;
            test[99] = false;
            test[100] = false;
            test[101] = false;
            test[102] = false;
            test[103] = false;
            test[104] = true;
            test[105] = false;
            test[106] = false;
            test[107] = false;
            test[108] = false;
            test[109] = false;
            test[110] = false;
            test[111] = false;
            test[112] = false;
            test[113] = true;
            test[114] = false;
            test[115] = false;
            test[116] = false;
            test[117] = false;
            test[118] = false;
            test[119] = false;
            test[120] = true;
            test[121] = false;
            test[122] = false;
            test[123] = false;
            test[124] = false;
            test[125] = false;
            test[126] = false;
            test[127] = false;
            test[128] = false;
            test[129] = false;
            test[130] = false;
            test[131] = false;
            test[132] = false;
            test[133] = false;
            test[134] = true;
            test[135] = true;
            test[136] = false;
            test[137] = false;
            test[138] = false;
            test[139] = false;
            test[140] = false;
            test[141] = false;
            test[142] = false;
            // Column 7 of the bottom row is open as well. Cells 216 and 218 get no left or right
            // factor from it.
            test[143] = false;
            test[144] = false;
            test[145] = false;
            test[146] = false;
            test[147] = false;
            test[148] = false;
            test[149] = true;
            test[150] = true;
            test[151] = false;
            test[152] = false;
            test[153] = false;
            test[154] = false;
            test[155] = false;
            test[156] = false;
            test[157] = false;
            test[158] = false;
            test[159] = false;
            test[160] = false;
            test[161] = false;
            test[162] = false;
            test[163] = false;
            test[164] = true;
            test[165] = true;
            test[166] = false;
            test[167] = false;
            test[168] = false;
            test[169] = false;
            test[170] = false;
            test[171] = false;
            test[172] = false;
            test[173] = false;
            test[174] = false;
            test[175] = false;
            test[176] = false;
            test[177] = false;
            test[178] = false;
            test[179] = true;
            test[180] = true;
            test[181] = false;
            test[182] = false;
            test[183] = false;
            test[184] = false;
            test[185] = false;
            test[186] = false;
            test[187] = false;
            test[188] = false;
            test[189] = false;
            test[190] = false;
            test[191] = false;
            test[192] = false;
            test[193] = false;
            test[194] = true;
            test[195] = true;
            test[196] = false;
            test[197] = false;
            test[198] = false;
            test[199] = false;
            test[200] = false;
            test[201] = false;
            test[202] = false;
            test[203] = false;
            test[204] = false;
            test[205] = false;
            test[206] = false;
            test[207] = false;
            test[208] = false;
            test[209] = true;
            test[210] = true;
            test[211] = true;
            test[212] = true;
            test[213] = true;
            test[214] = true;
            test[215] = true;
            test[216] = true;
            test[217] = false;
            test[218] = true;
            test[219] = true;
            test[220] = true;
            test[221] = true;
            test[222] = true;
            test[223] = true;
            test[224] = true;
            for (int i = 0; i < 15 * 15; i++)
            {
                if (test[i])
                {
                    brickLocations[numBricks] = i;
                    brickAdjacency[numBricks] = 1;
                    // Because of short-circuit evaluation, test[i - 15] is read only when i >= 15.
                    // Cells in the top row count the space above them as touching.
                    if ((i >= 15 && test[i - 15]) || (i < 15))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    }
                    // Checking i % 15 == 0 first stops index -1 at i = 0, and stops a leftmost
                    // cell from reading the last cell of the row above.
                    if ((i % 15 == 0 || test[i - 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    }
                    // Checking i % 15 == 14 first stops reading past index 224, and stops wrapping
                    // into the next row's first cell.
                    if ((i % 15 == 14 || test[i + 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    }
                    // The bottom row (i >= 210) counts as touching below, and i + 15 is read only
                    // for rows above it.
                    if ((i < 15 * 14 && test[i + 15]) || (i >= 15 * 14))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    }


                    // numBricks is added to and never reset here, so this method must run once per
                    // instance.
                    numBricks++;
                }
            }
        }
    }
}
