/*
 * Builds a walled 15 by 15 brick screen with two interior bricks, two lock bricks and two moving
 * platforms with vertical ranges. grid() turns a local occupancy table into brickLocations,
 * brickAdjacency and numBricks, and the constructor's loop reads those to place 48-pixel bricks,
 * so the call order matters. The constructor then sets the character and door, positions the lock
 * bricks in pixels, and fills the platform entries, all in fields inherited from Level.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    /// <summary>
    /// Adds only the constructor and grid(); every field it writes is declared outside this class.
    /// </summary>
    class Level99 : Level
    {
        public Level99(Game game) : base(game)
        {
            this.title = "LEVEL 4-24   THINKING MACHINE";
            this.screenNumber = 99;
            // Fills numBricks and brickLocations, which the loop below reads.
            grid();

            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Column is index % 15 and row is index / 15, each times 48. Cell 130 (row 8,
                // column 10) is placed at x 480, y 384.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }

            // 576, 624 is column 12, row 13, cell 207, open in grid().
            character.x = 576;
            character.y = 624;

            // 576, 480 is column 12, row 10, cell 162. That is the same column as the character
            // start, and three rows below the brick at cell 117.
            door.x = 576;
            door.y = 480;

            // Two lock bricks are positioned here in pixels. They are not in the grid() table,
            // which leaves their cells open.
            this.lockBrickNum = 2;
            // 336, 624 is column 7, row 13, cell 202, the same column as platform 1 below.
            this.lockBricks[0].x = 336;
            this.lockBricks[0].y = 624;
            // 480, 144 is column 10, row 3, cell 55.
            this.lockBricks[1].x = 480;
            this.lockBricks[1].y = 144;

            // Two entries, indices 0 and 1, are filled below.
            this.movingPlatformNum = 2;
            // Column 5. With minX equal to maxX only y varies, from 336 to 432, two cells, and the
            // platform starts at its minimum.
            this.movingPlatform[0].x = 240;
            this.movingPlatform[0].y = 336;
            this.movingPlatform[0].minX = 240;
            this.movingPlatform[0].maxX = 240;
            this.movingPlatform[0].minY = 336;
            this.movingPlatform[0].maxY = 432;
            // Column 7 with a y range of 480 to 528, a single 48-pixel cell, starting at its
            // maximum.
            this.movingPlatform[1].x = 336;
            this.movingPlatform[1].y = 528;
            this.movingPlatform[1].minX = 336;
            this.movingPlatform[1].maxX = 336;
            this.movingPlatform[1].minY = 480;
            this.movingPlatform[1].maxY = 528;
        }

        private void grid()
        {
            // Index = row × 15 + column; row 0 is the top and row 14 the bottom.
            bool[] brick = new bool[225];

            brick[0] = true;
            brick[1] = true;
            brick[2] = true;
            brick[3] = true;
            brick[4] = true;
            brick[5] = true;
            brick[6] = true;
            brick[7] = true;
            brick[8] = true;
            brick[9] = true;
            brick[10] = true;
            brick[11] = true;
            brick[12] = true;
            brick[13] = true;
            brick[14] = true;

            brick[15] = true;
            brick[16] = false;
            brick[17] = false;
            brick[18] = false;
            brick[19] = false;
            brick[20] = false;
            brick[21] = false;
            brick[22] = false;
            brick[23] = false;
            brick[24] = false;
            brick[25] = false;
            brick[26] = false;
            brick[27] = false;
            brick[28] = false;
            brick[29] = true;

            brick[30] = true;
            brick[31] = false;
            brick[32] = false;
            brick[33] = false;
            brick[34] = false;
            brick[35] = false;
            brick[36] = false;
            brick[37] = false;
            brick[38] = false;
            brick[39] = false;
            brick[40] = false;
            brick[41] = false;
            brick[42] = false;
            brick[43] = false;
            brick[44] = true;

            brick[45] = true;
            brick[46] = false;
            brick[47] = false;
            brick[48] = false;
            brick[49] = false;
            brick[50] = false;
            brick[51] = false;
            brick[52] = false;
            brick[53] = false;
            brick[54] = false;
            brick[55] = false;
            brick[56] = false;
            brick[57] = false;
            brick[58] = false;
            brick[59] = true;

            brick[60] = true;
            brick[61] = false;
            brick[62] = false;
            brick[63] = false;
            brick[64] = false;
            brick[65] = false;
            brick[66] = false;
            brick[67] = false;
            brick[68] = false;
            brick[69] = false;
            brick[70] = false;
            brick[71] = false;
            brick[72] = false;
            brick[73] = false;
            brick[74] = true;

            brick[75] = true;
            brick[76] = false;
            brick[77] = false;
            brick[78] = false;
            brick[79] = false;
            brick[80] = false;
            brick[81] = false;
            brick[82] = false;
            brick[83] = false;
            brick[84] = false;
            brick[85] = false;
            brick[86] = false;
            brick[87] = false;
            brick[88] = false;
            brick[89] = true;

            brick[90] = true;
            brick[91] = false;
            brick[92] = false;
            brick[93] = false;
            brick[94] = false;
            brick[95] = false;
            brick[96] = false;
            brick[97] = false;
            brick[98] = false;
            brick[99] = false;
            brick[100] = false;
            brick[101] = false;
            brick[102] = false;
            brick[103] = false;
            brick[104] = true;

            brick[105] = true;
            brick[106] = false;
            brick[107] = false;
            brick[108] = false;
            brick[109] = false;
            brick[110] = false;
            brick[111] = false;
            brick[112] = false;
            brick[113] = false;
            brick[114] = false;
            brick[115] = false;
            brick[116] = false;
            // Cell 117 (row 7, column 12) has no brick on any side, so its code remains 1.
            brick[117] = true;
            brick[118] = false;
            brick[119] = true;

            brick[120] = true;
            brick[121] = false;
            brick[122] = false;
            brick[123] = false;
            brick[124] = false;
            brick[125] = false;
            brick[126] = false;
            brick[127] = false;
            brick[128] = false;
            brick[129] = false;
            // Cell 130 (row 8, column 10) is the only other interior brick, and it is also
            // isolated at code 1.
            brick[130] = true;
            brick[131] = false;
            brick[132] = false;
            brick[133] = false;
            brick[134] = true;

            brick[135] = true;
            brick[136] = false;
            brick[137] = false;
            brick[138] = false;
            brick[139] = false;
            brick[140] = false;
            brick[141] = false;
            brick[142] = false;
            brick[143] = false;
            brick[144] = false;
            brick[145] = false;
            brick[146] = false;
            brick[147] = false;
            brick[148] = false;
            brick[149] = true;

            brick[150] = true;
            brick[151] = false;
            brick[152] = false;
            brick[153] = false;
            brick[154] = false;
            brick[155] = false;
            brick[156] = false;
            brick[157] = false;
            brick[158] = false;
            brick[159] = false;
            brick[160] = false;
            brick[161] = false;
            brick[162] = false;
            brick[163] = false;
            brick[164] = true;

            brick[165] = true;
            brick[166] = false;
            brick[167] = false;
            brick[168] = false;
            brick[169] = false;
            brick[170] = false;
            brick[171] = false;
            brick[172] = false;
            brick[173] = false;
            brick[174] = false;
            brick[175] = false;
            brick[176] = false;
            brick[177] = false;
            brick[178] = false;
            brick[179] = true;

            brick[180] = true;
            brick[181] = false;
            brick[182] = false;
            brick[183] = false;
            brick[184] = false;
            brick[185] = false;
            brick[186] = false;
            brick[187] = false;
            brick[188] = false;
            brick[189] = false;
            brick[190] = false;
            brick[191] = false;
            brick[192] = false;
            brick[193] = false;
            brick[194] = true;

            brick[195] = true;
            brick[196] = false;
            brick[197] = false;
            brick[198] = false;
            brick[199] = false;
            brick[200] = false;
            brick[201] = false;
            brick[202] = false;
            brick[203] = false;
            brick[204] = false;
            brick[205] = false;
            brick[206] = false;
            brick[207] = false;
            brick[208] = false;
            // Cell 209 is row 13, column 14. It has wall cells 194 above and 224 below, is open at
            // cell 208, and the grid border counts as blocked: 2 × 5 × 7 = 70.
            brick[209] = true;

            brick[210] = true;
            brick[211] = true;
            brick[212] = true;
            brick[213] = true;
            brick[214] = true;
            brick[215] = true;
            brick[216] = true;
            brick[217] = true;
            brick[218] = true;
            brick[219] = true;
            brick[220] = true;
            brick[221] = true;
            brick[222] = true;
            brick[223] = true;
            brick[224] = true;

            // Brick numbers follow index order, so brickLocations is ascending and walks the grid
            // row by row.
            for (int i = 0; i < 225; i++)
            {
                if (brick[i])
                {
                    brickLocations[numBricks] = i;
                    // Starting from 1, each blocked side multiplies in its prime (2 north, 3 west,
                    // 5 east, 7 south), and the grid border counts as blocked. Bottom-right corner
                    // cell 224 collects all four: 210.
                    brickAdjacency[numBricks] = 1;
                    //north
                    if ((i >= 15 && brick[i - 15]) || i < 15)
                    {
                        // The i >= 15 guard prevents a negative index; top-row cells get the
                        // factor from i < 15 alone.
                        brickAdjacency[numBricks] *= 2;
                    }
                    //west
                    if (i % 15 == 0 || brick[i - 1])
                    {
                        // The column-0 test comes first, so brick[i - 1] is read only within the
                        // same row.
                        brickAdjacency[numBricks] *= 3;
                    }
                    //east
                    if (i % 15 == 14 || brick[i + 1])
                    {
                        // The column-14 test comes first, so brick[i + 1] is read only within the
                        // same row and never at index 225.
                        brickAdjacency[numBricks] *= 5;
                    }
                    //south
                    if ((i < 210 && brick[i + 15]) || i >= 210)
                    {
                        // Cells at 210 or above skip brick[i + 15] and always take the 7.
                        brickAdjacency[numBricks] *= 7;
                    }
                    // Advanced only after brickLocations and brickAdjacency are written for this
                    // brick.
                    numBricks++;
                }
            }
        }
    }
}
