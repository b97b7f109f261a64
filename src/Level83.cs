using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    /// <summary>
    /// Stage 83 (4-8) has walls, a player start, an exit and two vertically moving platforms, but
    /// no locked blocks.
    /// </summary>
    class Level83:Level
    {
        public Level83(Game game)
            : base(game)
        {
            title = "LEVEL 4-8   LEAP_OF FAITH";
            screenNumber = 83;
            // grid() fills brickLocations and numBricks, which the placement loop depends on.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // For example, index 42 is row 2, column 12, giving x = 576 and y = 96. The field
                // names are crossed, but both sizes are 48.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // Column 7, row 13, one row above the solid bottom wall (row 14, y = 672).
            character.x = 336;
            character.y = 624;
            // The exit is at column 12, row 12.
            door.x = 576;
            door.y = 576;
            // This must match the two platform entries below.
            movingPlatformNum = 2;
            movingPlatform[0].x = 144;
            movingPlatform[0].y = 144;
            // Since minX equals maxX, there is no horizontal motion. It moves vertically from row
            // 3 to row 10 (144 to 480) and starts at the top limit.
            movingPlatform[0].minX = 144;
            movingPlatform[0].maxX = 144;
            movingPlatform[0].minY = 144;
            movingPlatform[0].maxY = 480;
            movingPlatform[1].x =528;
            movingPlatform[1].y = 480;
            // Vertical only, from row 7 to row 10 (336 to 480), starting at the bottom limit.
            movingPlatform[1].minX = 528;
            movingPlatform[1].maxX = 528;
            movingPlatform[1].minY = 336;
            movingPlatform[1].maxY = 480;
        }
        /// <summary>
        /// Same encoding as the other stages. Index = row * 15 + column. Each true cell becomes one
        /// brick in index order. The adjacency code multiplies 2 (above), 3 (left), 5 (right) and 7
        /// (below) for each touching side, and the grid edge counts as touching. Values range from
        /// 1 to 210.
        /// </summary>
        private void grid()
        {
            // Entries default to false, so the false assignments have no effect beyond documenting
            // the layout.
            bool[] test = new bool[15 * 15];
            test[0] = true;
            test[1] = true;
            test[2] = true;
            test[3] = true;
            test[4] = true;
            test[5] = true;
            test[6] = true;
            test[7] = true;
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
            test[42] = true;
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
            test[56] = false;
            test[57] = false;
            test[58] = false;
            test[59] = true;
            test[60] = true;
            test[61] = false;
            test[62] = false;
            test[63] = false;
            test[64] = false;
            test[65] = true;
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
            test[86] = true;
            test[87] = false;
            test[88] = false;
            test[89] = true;
            test[90] = true;
            test[91] = false;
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
            test[105] = true;
            test[106] = false;
            test[107] = false;
            test[108] = false;
            test[109] = false;
            test[110] = false;
            test[111] = false;
            test[112] = false;
            test[113] = false;
            test[114] = false;
            test[115] = false;
            test[116] = false;
            test[117] = false;
            test[118] = false;
            test[119] = true;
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
            test[140] = true;
            test[141] = false;
            test[142] = false;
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
            test[191] = true;
            test[192] = false;
            test[193] = false;
            test[194] = true;
            test[195] = true;
            test[196] = false;
            test[197] = false;
            test[198] = true;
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
            test[217] = true;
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
                    // In the top row there is no cell above, so the condition is true without
                    // indexing, and short-circuiting avoids test[i - 15].
                    if ((i >= 15 && test[i - 15]) || (i < 15))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    }
                    // The column test comes first so i - 1 is never read for column 0. This avoids
                    // index -1 and row wrap-around.
                    if ((i % 15 == 0 || test[i - 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    }
                    // The column-14 test comes first so i + 1 never reaches 225 or the next row.
                    if ((i % 15 == 14 || test[i + 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    }
                    // Rows 0 to 13 check the cell below. Row 14 treats the grid edge as touching.
                    if ((i < 15 * 14 && test[i + 15]) || (i >= 15 * 14))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    }


                    // This accumulates on the inherited counter, so calling grid() twice would
                    // append duplicate bricks.
                    numBricks++;
                }
            }
        }
    }
}
