/*
 * Builds a level whose 15 by 15 cell table is closed on all four edges, then adds sixteen
 * lockBricks at fixed pixel positions. grid() turns each true cell of the table into a brick index
 * in brickLocations and a side code in brickAdjacency. The constructor converts those indices to
 * 48-pixel rectangles and places the character, the door and the lock bricks. The brick loop
 * depends on grid() having run, since it iterates up to the numBricks that grid() advances.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    class Level59:Level
    {
        public Level59(Game game)
            : base(game)
        {
            title = "LEVEL 3-9   PINKY AND POINTER";
            screenNumber = 59;
            // This call fills brickLocations, brickAdjacency and numBricks, and the loop below
            // reads all three, so it cannot move after that loop.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Index 20 gives column 20 % 15 = 5 and row 20 / 15 = 1, so x = 240 and y = 48.
                // The 48 comes from the size set just above.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // The start cell, index 13 * 15 + 7 = 202, and the door cell at column 12, row 11,
            // index 177, are both false in walls.
            character.x = 336;
            character.y = 624;
            door.x =576;
            door.y = 528;
            // This is the count of entries used. It matches the sixteen slots 0 to 15 assigned
            // below, and each of those lands on a cell that grid() leaves false.
            lockBrickNum =16;
            // 3 * 64 = 192, which is 4 * 48, so entries 0 to 4 form a vertical run in column 4,
            // rows 5 to 9 (cells 79, 94, 109, 124 and 139).
            lockBricks[0].x = 3*64;
            lockBricks[0].y = 5*48;
            lockBricks[1].x = 3*64;
            lockBricks[1].y = 6*48;
            lockBricks[2].x = 3*64;
            lockBricks[2].y = 7*48;
            lockBricks[3].x = 3*64;
            lockBricks[3].y = 8*48;
            lockBricks[4].x = 3*64;
            lockBricks[4].y = 9*48;
            // Entries 5 to 10 form a second vertical run in column 10, rows 3 to 8.
            lockBricks[5].x = 10*48;
            lockBricks[5].y = 3*48;
            lockBricks[6].x = 10*48;
            lockBricks[6].y = 4*48;
            lockBricks[7].x = 10*48;
            lockBricks[7].y = 5*48;
            lockBricks[8].x = 10*48;
            lockBricks[8].y = 6*48;
            lockBricks[9].x = 10*48;
            lockBricks[9].y = 7*48;
            lockBricks[10].x = 10*48;
            lockBricks[10].y = 8*48;
            // Column 11, row 9 is cell 146, diagonal from entry 10.
            lockBricks[11].x = 11*48;
            lockBricks[11].y = 9*48;
            // Entries 12 to 15 cover column 8, rows 10 to 12, plus column 9, row 12 (cells 158,
            // 173, 188 and 189), and they are not filled in row order.
            lockBricks[12].x = 8*48;
            lockBricks[12].y = 12*48;
            lockBricks[13].x = 9*48;
            lockBricks[13].y = 12*48;
            lockBricks[14].x = 8*48;
            lockBricks[14].y = 10*48;
            lockBricks[15].x = 8*48;
            lockBricks[15].y = 11*48;

        }
        /// <summary>
        /// Walks all 225 cells and records only the true ones, so numBricks grows by the number of
        /// true cells.
        /// </summary>
        private void grid()
        {
            // This is a row-major table in which cell (row, column) is index row * 15 + column.
            // Rows 0 and 14 and columns 0 and 14 are all true here, so the boundary is closed and
            // every edge brick gets its outward factor.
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
            // This is one of eight interior true cells: 20, 41, 61, 107, 132, 152, 176 and 203.
            // Cell 20 has only cell 5 true beside it, so its code is 2. Cell 61 touches only the
            // wall at 60 on its left, giving 3. Cell 107 touches nothing and stays 1.
            walls[20] = true;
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
            walls[41] = true;
            walls[42] = false;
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
            walls[61] = true;
            walls[62] = false;
            walls[63] = false;
            walls[64] = false;
            walls[65] = false;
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
            walls[107] = true;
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
            walls[132] = true;
            walls[133] = false;
            walls[134] = true;
            walls[135] = true;
            walls[136] = false;
            walls[137] = false;
            walls[138] = false;
            walls[139] = false;
            walls[140] = false;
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
            walls[152] = true;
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
            walls[176] = true;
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
            walls[191] = false;
            walls[192] = false;
            walls[193] = false;
            walls[194] = true;
            walls[195] = true;
            walls[196] = false;
            walls[197] = false;
            walls[198] = false;
            walls[199] = false;
            walls[200] = false;
            walls[201] = false;
            walls[202] = false;
            walls[203] = true;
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
            for (int i = 0; i < 15 * 15; i++)
            {
                if (walls[i])
                {
                    brickLocations[numBricks] = i;
                    // The side code is the product of primes for the covered sides: 2 up, 3 left,
                    // 5 right, 7 down. Cell 0 is a corner: the top row and column 0 count as
                    // covered, and cells 1 and 15 are true, so it scores 2 * 3 * 5 * 7 = 210.
                    brickAdjacency[numBricks] = 1;
                    // Top-row cells take the factor 2 without reading the table. For the other
                    // cells the i >= 15 check guards walls[i - 15].
                    if ((i >= 15 && walls[i - 15]) || (i < 15))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    }
                    // i % 15 == 0 marks column 0 and short-circuits before walls[i - 1]. Without
                    // it, that read would use index -1 at i = 0, or the previous row's last cell.
                    if ((i % 15 == 0 || walls[i - 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    }
                    // i % 15 == 14 marks column 14 and likewise stops walls[i + 1] from leaving
                    // the row.
                    if ((i % 15 == 14 || walls[i + 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    }
                    // Rows 0 to 13 read the cell below. Row 14 (indices 210 and up) takes the 7
                    // outright.
                    if ((i < 15 * 14 && walls[i + 15]) || (i >= 15 * 14))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    }


                    numBricks++;
                }
            }
        }
    }
}
