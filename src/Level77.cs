/*
 * Sets up a closed 15 by 15 brick screen with three vertically ranged moving platforms. grid()
 * turns a local occupancy table into brickLocations, brickAdjacency and numBricks, which the
 * constructor's loop then reads to place 48-pixel bricks, so grid() has to run first. The
 * constructor then fixes the character and door start points in pixels. It finally sets
 * movingPlatformNum and the position and x and y limits of each platform, all in fields inherited
 * from Level.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    /// <summary>
    /// Everything it writes (title, bricks, platforms and the brick arrays) is declared outside
    /// this class; it adds only the constructor and grid().
    /// </summary>
    class Level77 : Level
    {
        public Level77(Game game) : base(game)
        {
            this.title = "LEVEL 4-2   DISSONANCE";
            this.screenNumber = 77;
            // Must precede the loop, which iterates up to the numBricks that grid() leaves behind.
            grid();

            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The cell index splits into column (index % 15) and row (index / 15), each scaled
                // by 48. Cell 198 (row 13, column 3) becomes x 144, y 624.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }

            // 624, 624 is column 13, row 13, cell 208, an open cell in the lower right corner of
            // the interior.
            character.x = 624;
            character.y = 624;

            // 96, 432 is column 2, row 9, cell 137, open in grid() and beside the lone brick at
            // cell 138.
            door.x = 96;
            door.y = 432;

            // Three entries, indices 0 to 2, are filled below.
            this.movingPlatformNum = 3;
            // minX equals maxX, so this platform's horizontal range has zero width. Its y range of
            // 144 to 336 spans 192 pixels, four cells, in column 3, and it starts at the minimum.
            this.movingPlatform[0].x = 144;
            this.movingPlatform[0].y = 144;
            this.movingPlatform[0].minX = 144;
            this.movingPlatform[0].maxX = 144;
            this.movingPlatform[0].minY = 144;
            this.movingPlatform[0].maxY = 336;
            // Column 5 again has zero horizontal range. The y range of 240 to 480 is five cells,
            // and this platform starts at its maximum rather than its minimum.
            this.movingPlatform[1].x = 240;
            this.movingPlatform[1].y = 480;
            this.movingPlatform[1].minX = 240;
            this.movingPlatform[1].maxX = 240;
            this.movingPlatform[1].minY = 240;
            this.movingPlatform[1].maxY = 480;
            // Column 7 with y from 336 to 528, four cells, starting at the minimum like platform
            // 0.
            this.movingPlatform[2].x = 336;
            this.movingPlatform[2].y = 336;
            this.movingPlatform[2].minX = 336;
            this.movingPlatform[2].maxX = 336;
            this.movingPlatform[2].minY = 336;
            this.movingPlatform[2].maxY = 528;
        }

        private void grid()
        {
            // Index = row × 15 + column. The row comes from the index divided by 15, not from how
            // the assignments below are grouped by blank lines.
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
            // Cell 28 is row 1, column 13, a brick next to the right wall. Its code is 2 (cell 13
            // above) × 5 (cell 29 to the east) = 10.
            brick[28] = true;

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
            // Cell 61, row 4, column 1, juts from the left wall.
            brick[61] = true;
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
            brick[117] = false;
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
            brick[130] = false;
            brick[131] = false;
            brick[132] = false;
            brick[133] = false;
            brick[134] = true;

            brick[135] = true;
            brick[136] = false;
            brick[137] = false;
            // Cell 138 (row 9, column 3) has no brick on any side, so its code stays 1.
            brick[138] = true;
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
            // Cell 175 is row 11, column 10, another free-standing brick.
            brick[175] = true;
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
            // Cells 193 and 194 are row 12, columns 13 and 14, so this brick joins the right wall.
            brick[193] = true;

            brick[194] = true;
            brick[195] = true;
            brick[196] = false;
            brick[197] = false;
            // Cell 198 has only the bottom-row brick 213 under it, so its code is 7.
            brick[198] = true;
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

            // Index order means brickLocations ends up ascending and brick numbers run row by row
            // from the top.
            for (int i = 0; i < 225; i++)
            {
                if (brick[i])
                {
                    brickLocations[numBricks] = i;
                    // Starts at 1, the code for a brick with no blocked side; each blocked side
                    // multiplies in its prime (2 north, 3 west, 5 east, 7 south), and a border
                    // side counts as blocked.
                    brickAdjacency[numBricks] = 1;
                    //north
                    if ((i >= 15 && brick[i - 15]) || i < 15)
                    {
                        // i < 15 covers the top row without reading brick[i - 15]; for other rows
                        // the i >= 15 guard makes the read valid.
                        brickAdjacency[numBricks] *= 2;
                    }
                    //west
                    if (i % 15 == 0 || brick[i - 1])
                    {
                        // Column 0 takes the 3 through i % 15 == 0 before brick[i - 1] is read,
                        // which keeps the read from reaching the row above or index -1.
                        brickAdjacency[numBricks] *= 3;
                    }
                    //east
                    if (i % 15 == 14 || brick[i + 1])
                    {
                        // Column 14 takes the 5 without reading brick[i + 1], which would be the
                        // next row's first cell or index 225.
                        brickAdjacency[numBricks] *= 5;
                    }
                    //south
                    if ((i < 210 && brick[i + 15]) || i >= 210)
                    {
                        // Bottom-row cells (210 to 224) take the 7 without indexing brick[i + 15].
                        // Corner cell 224 ends up at 2 × 3 × 5 × 7 = 210.
                        brickAdjacency[numBricks] *= 7;
                    }
                    // Advanced last, so numBricks is both the count so far and the next slot to
                    // fill.
                    numBricks++;
                }
            }
        }
    }
}
