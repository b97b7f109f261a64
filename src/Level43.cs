/*
 * Builds one level on a 15 by 15 grid of 48-pixel cells. The constructor calls grid(), which scans
 * a hand-filled bool table and, for each true cell, appends its index to brickLocations and a side
 * code to brickAdjacency while advancing numBricks. The constructor then turns each recorded index
 * into a brick rectangle and places the character and the door. grid() has to run first, because
 * that loop reads what it fills.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    class Level43:Level
    {
        /// <summary>
        /// base(game) runs first, so the arrays and counters that grid() writes into belong to
        /// Level. grid() appends from whatever numBricks holds at that point instead of resetting
        /// it.
        /// </summary>
        public Level43(Game game)
            : base(game)
        {
            title = "LEVEL 2-18   STACK EFFECT";
            screenNumber = 43;
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The column is the index modulo 15 and the row is the index divided by 15, each
                // scaled by the 48 set just above, so the size must be assigned first. For cell 56
                // that gives column 11 and row 3, so x = 528 and y = 144.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // The start cell is column 336 / 48 = 7, row 624 / 48 = 13, index 13 * 15 + 7 = 202,
            // which is false in walls, so no brick overlaps it.
            character.x = 336;
            character.y = 624;
            // Column 8, row 6, index 98, which is also a false cell.
            door.x = 384;
            door.y = 288;
        }
        private void grid()
        {
            // The table is row-major: index = row * 15 + column, so 0 to 14 is the top row and 210
            // to 224 is the bottom row. Every entry is assigned explicitly below.
            bool[] walls = new bool[15 * 15];
            walls[0] = true;
            walls[1] = true;
            walls[2] = true;
            walls[3] = true;
            walls[4] = true;
            // The outer ring is true except here and at cell 215, both in column 5, so those edge
            // cells get no brick. Neighbouring cell 4 scores 2 (top row) * 3 (cell 3) * 7 (cell
            // 19) = 42, without the 5 because this cell is false.
            walls[5] = false;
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
            walls[18] = true;
            walls[19] = true;
            walls[20] = false;
            walls[21] = true;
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
            walls[33] = true;
            walls[34] = true;
            walls[35] = false;
            walls[36] = true;
            walls[37] = false;
            walls[38] = false;
            walls[39] = false;
            walls[40] = false;
            walls[41] = false;
            walls[42] = false;
            walls[43] = false;
            walls[44] = true;
            walls[45] = true;
            walls[46] = false;
            walls[47] = false;
            walls[48] = false;
            walls[49] = true;
            walls[50] = false;
            walls[51] = true;
            walls[52] = false;
            walls[53] = false;
            walls[54] = false;
            walls[55] = false;
            walls[56] = true;
            walls[57] = false;
            walls[58] = false;
            walls[59] = true;
            walls[60] = true;
            walls[61] = false;
            walls[62] = false;
            walls[63] = false;
            walls[64] = true;
            walls[65] = false;
            walls[66] = true;
            walls[67] = true;
            walls[68] = true;
            walls[69] = true;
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
            walls[81] = true;
            walls[82] = false;
            walls[83] = false;
            walls[84] = false;
            walls[85] = true;
            walls[86] = false;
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
            walls[113] = true;
            walls[114] = false;
            walls[115] = false;
            walls[116] = true;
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
            walls[161] = true;
            walls[162] = false;
            walls[163] = false;
            walls[164] = true;
            walls[165] = true;
            walls[166] = true;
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
            walls[182] = true;
            walls[183] = true;
            walls[184] = true;
            walls[185] = true;
            walls[186] = true;
            walls[187] = true;
            walls[188] = true;
            walls[189] = true;
            walls[190] = true;
            walls[191] = false;
            walls[192] = true;
            walls[193] = true;
            walls[194] = true;
            walls[195] = true;
            walls[196] = false;
            walls[197] = false;
            walls[198] = false;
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
            // This is the second opening in the ring, directly below cell 5. Cell 214 loses its
            // factor 5 and cell 216 loses its factor 3.
            walls[215] = false;
            walls[216] = true;
            walls[217] = true;
            walls[218] = true;
            walls[219] = true;
            walls[220] = true;
            walls[221] = true;
            walls[222] = true;
            walls[223] = true;
            walls[224] = true;
            // Cells are visited in index order, so bricks are numbered left to right within each
            // row, top row first.
            for (int i = 0; i < 15 * 15; i++)
            {
                if (walls[i])
                {
                    brickLocations[numBricks] = i;
                    // The code starts at 1 and is multiplied by a distinct prime for each covered
                    // side: 2 above, 3 left, 5 right, 7 below. Because the primes are distinct,
                    // each of the 16 side combinations gives a different product, from 1 for none
                    // to 210 for all four.
                    brickAdjacency[numBricks] = 1;
                    if ((i >= 15 && walls[i - 15]) || (i < 15))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    }
                    // In column 0 the first test is true, so || skips walls[i - 1], which at i = 0
                    // would be index -1.
                    if ((i % 15 == 0 || walls[i - 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    }
                    // In column 14 walls[i + 1] is skipped. It would run past the end at i = 224
                    // and elsewhere would read the first cell of the next row.
                    if ((i % 15 == 14 || walls[i + 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    }
                    // The bottom row counts as covered below, and the i < 210 test keeps walls[i +
                    // 15] within the table.
                    if ((i < 15 * 14 && walls[i + 15]) || (i >= 15 * 14))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    }


                    // numBricks is advanced only for true cells, so both arrays stay packed with
                    // no gaps.
                    numBricks++;
                }
            }
        }
    }
}
