/*
 * Builds one 15 by 15 brick screen on top of the Level base class. grid() fills a local occupancy
 * table, turns each set cell into an entry of brickLocations plus a neighbour code in
 * brickAdjacency, and advances numBricks. The constructor must call grid() before its placement
 * loop, because that loop reads numBricks and brickLocations to give each brick a 48-pixel square
 * at its column and row times 48. It then fixes the start points of the character and the door.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    /// <summary>
    /// Declares nothing beyond the constructor and a private grid(); every field it writes is
    /// declared outside this class.
    /// </summary>
    class Level48 : Level
    {
        public Level48(Game game) : base(game)
        {
            this.title = "LEVEL 2-23   DROP_DOWN";
            this.screenNumber = 48;
            // grid() is what fills numBricks and brickLocations for the loop below. A second call
            // would append the same cells again after the first set.
            grid();

            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The column is the cell index modulo 15 and the row is the index divided by 15,
                // each times 48. For example, cell 26 (row 1, column 11) lands at x 528, y 48.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }

            // In the 48-pixel cell units above, 384, 624 is column 8, row 13, cell 203, which
            // grid() leaves open; it sits one row above the bottom row at y 672.
            character.x = 384;
            character.y = 624;

            // 384, 192 is column 8, row 4, cell 68, also open in grid().
            door.x = 384;
            door.y = 192;
        }

        private void grid()
        {
            // Row-major table: index = row × 15 + column, true where a brick stands. Row 0 is the
            // top, since row times 48 becomes y.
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
            // Cell 12 is the only open cell of the top row. Brick 11 therefore gets no east factor
            // and brick 13 no west factor.
            brick[12] = false;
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
            brick[26] = true;
            brick[27] = false;
            brick[28] = false;
            brick[29] = true;

            brick[30] = true;
            brick[31] = false;
            brick[32] = false;
            brick[33] = false;
            brick[34] = false;
            brick[35] = true;
            brick[36] = false;
            brick[37] = false;
            brick[38] = false;
            brick[39] = true;
            brick[40] = true;
            brick[41] = true;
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
            brick[55] = true;
            brick[56] = true;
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
            brick[71] = true;
            brick[72] = false;
            brick[73] = false;
            brick[74] = true;

            brick[75] = true;
            brick[76] = false;
            brick[77] = true;
            brick[78] = false;
            brick[79] = true;
            brick[80] = true;
            brick[81] = false;
            brick[82] = false;
            brick[83] = true;
            brick[84] = true;
            brick[85] = true;
            brick[86] = true;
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
            brick[97] = true;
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
            brick[114] = true;
            brick[115] = false;
            brick[116] = false;
            brick[117] = false;
            brick[118] = true;
            brick[119] = true;

            brick[120] = true;
            brick[121] = false;
            brick[122] = false;
            brick[123] = false;
            brick[124] = true;
            brick[125] = false;
            brick[126] = false;
            brick[127] = false;
            brick[128] = false;
            brick[129] = false;
            brick[130] = false;
            brick[131] = true;
            brick[132] = true;
            brick[133] = false;
            brick[134] = true;

            brick[135] = true;
            brick[136] = false;
            brick[137] = false;
            brick[138] = false;
            brick[139] = true;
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
            brick[169] = true;
            brick[170] = false;
            brick[171] = false;
            brick[172] = false;
            brick[173] = false;
            brick[174] = false;
            brick[175] = false;
            brick[176] = true;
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
            brick[200] = true;
            brick[201] = false;
            brick[202] = false;
            brick[203] = false;
            brick[204] = false;
            brick[205] = true;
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
            // Cell 222 is the only open cell of the bottom row, in column 12 like the top gap at
            // cell 12.
            brick[222] = false;
            brick[223] = true;
            brick[224] = true;

            // Cells are scanned in index order, so bricks are numbered left to right, top to
            // bottom, and brickLocations comes out ascending.
            for (int i = 0; i < 225; i++)
            {
                if (brick[i])
                {
                    brickLocations[numBricks] = i;
                    // The code starts at 1 and is multiplied by a distinct prime for each blocked
                    // side: 2 north, 3 west, 5 east, 7 south. A side on the grid border also
                    // counts as blocked. Because the primes differ, each of the 16 side
                    // combinations gives its own product, and any side can be tested by
                    // divisibility. For example, cell 26 has bricks above (11) and below (41) but
                    // open cells at both sides, giving 2 × 7 = 14.
                    brickAdjacency[numBricks] = 1;
                    //north
                    if ((i >= 15 && brick[i - 15]) || i < 15)
                    {
                        // The i >= 15 test is evaluated first, so brick[i - 15] is never read with
                        // a negative index; top-row bricks take the factor through i < 15 instead.
                        brickAdjacency[numBricks] *= 2;
                    }
                    //west
                    if (i % 15 == 0 || brick[i - 1])
                    {
                        // Testing i % 15 == 0 first keeps column 0 from reading brick[i - 1],
                        // which would be the last cell of the row above, or index -1 for cell 0.
                        brickAdjacency[numBricks] *= 3;
                    }
                    //east
                    if (i % 15 == 14 || brick[i + 1])
                    {
                        // i % 15 == 14 guards brick[i + 1]. For column 14 that read would hit the
                        // next row's first cell, or index 225 for cell 224.
                        brickAdjacency[numBricks] *= 5;
                    }
                    //south
                    if ((i < 210 && brick[i + 15]) || i >= 210)
                    {
                        // i < 210 is checked before brick[i + 15], so bottom-row cells never index
                        // past 224 and always take the 7.
                        brickAdjacency[numBricks] *= 7;
                    }
                    // The count advances only after both arrays are written for this brick, so it
                    // names the next free slot.
                    numBricks++;
                }
            }
        }
    }
}
