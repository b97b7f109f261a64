/*
 * Configures a level on a 15 by 15 grid of 48-unit cells whose border ring is broken at four
 * points. Those points are cells 11 and 221 in column 11 of the top and bottom rows, and cells 135
 * and 149 at either end of row 9. grid() converts the flag map into solid-cell indices and
 * neighbour codes in inherited fields, and the constructor then places one 48 by 48 brick per
 * index. It also fixes the character, the door and fifty lock bricks on multiples of 48. grid()
 * has to finish before the brick loop reads numBricks and brickLocations.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    class Level64 : Level
    {
        public Level64(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            title = "LEVEL 3-14   BRACKET TIME";
            screenNumber = 64;
            // Fills brickLocations, brickAdjacency and numBricks, which the loop below uses.
            grid();

            // Each index maps to the corner of its cell: index 97 is row 6, column 7, which gives
            // x 336 and y 288.
            for (int i = 0; i < numBricks; ++i)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            // Column 7, row 13, which is cell 202, an open cell.
            character.x = 336;
            character.y = 624;

            // Column 4, row 3, which is cell 49, also open.
            door.x = 192;
            door.y = 144;

            // Fifty entries, indices 0 to 49, match this count. Entries 0 to 46 run from y 96 to y
            // 624, row by row and left to right within a row. Entries 47 to 49 then add row 9 (y
            // 432) at columns 3, 5 and 8 (x 144, 240, 384), the columns that carry most of the
            // other entries, so the list is not in row order.
            lockBrickNum = 50;
            lockBricks[0].x = 48;
            lockBricks[0].y = 96;
            lockBricks[1].x = 96;
            lockBricks[1].y = 96;
            lockBricks[2].x = 144;
            lockBricks[2].y = 96;
            lockBricks[3].x = 144;
            lockBricks[3].y = 144;
            lockBricks[4].x = 144;
            lockBricks[4].y = 192;
            lockBricks[5].x = 192;
            lockBricks[5].y = 192;
            lockBricks[6].x = 240;
            lockBricks[6].y = 192;
            lockBricks[7].x = 384;
            lockBricks[7].y = 192;
            lockBricks[8].x = 432;
            lockBricks[8].y = 192;
            lockBricks[9].x = 480;
            lockBricks[9].y = 192;
            lockBricks[10].x = 528;
            lockBricks[10].y = 192;
            lockBricks[11].x = 576;
            lockBricks[11].y = 192;
            lockBricks[12].x = 624;
            lockBricks[12].y = 192;
            lockBricks[13].x = 144;
            lockBricks[13].y = 240;
            lockBricks[14].x = 240;
            lockBricks[14].y = 240;
            lockBricks[15].x = 384;
            lockBricks[15].y = 240;
            lockBricks[16].x = 48;
            lockBricks[16].y = 288;
            lockBricks[17].x = 96;
            lockBricks[17].y = 288;
            lockBricks[18].x = 144;
            lockBricks[18].y = 288;
            lockBricks[19].x = 240;
            lockBricks[19].y = 288;
            lockBricks[20].x = 384;
            lockBricks[20].y = 288;
            lockBricks[21].x = 240;
            lockBricks[21].y = 336;
            lockBricks[22].x = 288;
            lockBricks[22].y = 336;
            lockBricks[23].x = 336;
            lockBricks[23].y = 336;
            lockBricks[24].x = 384;
            lockBricks[24].y = 336;
            lockBricks[25].x = 48;
            lockBricks[25].y = 384;
            lockBricks[26].x = 96;
            lockBricks[26].y = 384;
            lockBricks[27].x = 144;
            lockBricks[27].y = 384;
            lockBricks[28].x = 240;
            lockBricks[28].y = 384;
            lockBricks[29].x = 384;
            lockBricks[29].y = 384;
            lockBricks[30].x = 144;
            lockBricks[30].y = 480;
            lockBricks[31].x = 192;
            lockBricks[31].y = 480;
            lockBricks[32].x = 240;
            lockBricks[32].y = 480;
            lockBricks[33].x = 384;
            lockBricks[33].y = 480;
            lockBricks[34].x = 432;
            lockBricks[34].y = 480;
            lockBricks[35].x = 480;
            lockBricks[35].y = 480;
            lockBricks[36].x = 528;
            lockBricks[36].y = 480;
            lockBricks[37].x = 576;
            lockBricks[37].y = 480;
            lockBricks[38].x = 624;
            lockBricks[38].y = 480;
            lockBricks[39].x = 144;
            lockBricks[39].y = 528;
            lockBricks[40].x = 48;
            lockBricks[40].y = 576;
            lockBricks[41].x = 96;
            lockBricks[41].y = 576;
            lockBricks[42].x = 144;
            lockBricks[42].y = 576;
            lockBricks[43].x = 144;
            lockBricks[43].y = 624;
            lockBricks[44].x = 240;
            lockBricks[44].y = 624;
            lockBricks[45].x = 432;
            lockBricks[45].y = 624;
            lockBricks[46].x = 528;
            lockBricks[46].y = 624;
            lockBricks[47].x = 144;
            lockBricks[47].y = 432;
            lockBricks[48].x = 240;
            lockBricks[48].y = 432;
            lockBricks[49].x = 384;
            lockBricks[49].y = 432;
        }

        /// <summary>
        /// Builds this level's map, including the gaps in the border, and appends one index and one
        /// neighbour code per solid cell from position numBricks onward.
        /// </summary>
        void grid()
        {
            // Row-major flags, with index = row * 15 + column; every element starts false.
            bool[] gridBool = new bool[225];
            gridBool[0] = true;
            gridBool[1] = true;
            gridBool[2] = true;
            gridBool[3] = true;
            gridBool[4] = true;
            gridBool[5] = true;
            gridBool[6] = true;
            gridBool[7] = true;
            gridBool[8] = true;
            gridBool[9] = true;
            gridBool[10] = true;
            // Cell 11 is the gap in the top row, so its neighbours see an open side there. Cell 10
            // ends at 6 (2 from the edge, 3 from 9). Cell 12 ends at 70 (2 from the edge, 5 from
            // 13, 7 from 27 below).
            gridBool[11] = false;
            gridBool[12] = true;
            gridBool[13] = true;
            gridBool[14] = true;
            gridBool[15] = true;
            gridBool[16] = false;
            gridBool[17] = false;
            gridBool[18] = false;
            gridBool[19] = false;
            gridBool[20] = false;
            gridBool[21] = false;
            gridBool[22] = false;
            gridBool[23] = false;
            gridBool[24] = false;
            gridBool[25] = false;
            gridBool[26] = false;
            // Cell 27 (row 1, column 12) sits directly under solid cell 12, next to the top gap.
            gridBool[27] = true;
            gridBool[28] = false;
            gridBool[29] = true;
            gridBool[30] = true;
            gridBool[31] = false;
            gridBool[32] = false;
            gridBool[33] = false;
            gridBool[34] = false;
            gridBool[35] = false;
            gridBool[36] = false;
            gridBool[37] = false;
            gridBool[38] = false;
            // Row 2 holds one inner cell, 39, in column 9.
            gridBool[39] = true;
            gridBool[40] = false;
            gridBool[41] = false;
            gridBool[42] = false;
            gridBool[43] = false;
            gridBool[44] = true;
            gridBool[45] = true;
            gridBool[46] = false;
            gridBool[47] = false;
            gridBool[48] = false;
            gridBool[49] = false;
            gridBool[50] = false;
            gridBool[51] = false;
            gridBool[52] = false;
            gridBool[53] = false;
            gridBool[54] = false;
            gridBool[55] = false;
            gridBool[56] = false;
            gridBool[57] = false;
            gridBool[58] = false;
            gridBool[59] = true;
            gridBool[60] = true;
            gridBool[61] = false;
            gridBool[62] = false;
            gridBool[63] = false;
            gridBool[64] = false;
            gridBool[65] = false;
            gridBool[66] = false;
            gridBool[67] = false;
            gridBool[68] = false;
            gridBool[69] = false;
            gridBool[70] = false;
            gridBool[71] = false;
            gridBool[72] = false;
            gridBool[73] = false;
            gridBool[74] = true;
            gridBool[75] = true;
            gridBool[76] = false;
            gridBool[77] = false;
            gridBool[78] = false;
            gridBool[79] = false;
            // Inner cells 80 (row 5, column 5) and 97 (row 6, column 7) stand alone; none of their
            // four neighbours is solid, so each code is 1.
            gridBool[80] = true;
            gridBool[81] = false;
            gridBool[82] = false;
            gridBool[83] = false;
            gridBool[84] = false;
            gridBool[85] = false;
            gridBool[86] = false;
            gridBool[87] = false;
            gridBool[88] = false;
            gridBool[89] = true;
            gridBool[90] = true;
            gridBool[91] = false;
            gridBool[92] = false;
            gridBool[93] = false;
            gridBool[94] = false;
            gridBool[95] = false;
            gridBool[96] = false;
            gridBool[97] = true;
            gridBool[98] = false;
            gridBool[99] = false;
            gridBool[100] = false;
            gridBool[101] = false;
            gridBool[102] = false;
            gridBool[103] = false;
            gridBool[104] = true;
            gridBool[105] = true;
            gridBool[106] = false;
            gridBool[107] = false;
            // Row 7 holds 108 and 114 (columns 3 and 9).
            gridBool[108] = true;
            gridBool[109] = false;
            gridBool[110] = false;
            gridBool[111] = false;
            gridBool[112] = false;
            gridBool[113] = false;
            gridBool[114] = true;
            gridBool[115] = false;
            gridBool[116] = false;
            gridBool[117] = false;
            gridBool[118] = false;
            gridBool[119] = true;
            gridBool[120] = true;
            gridBool[121] = false;
            gridBool[122] = false;
            gridBool[123] = false;
            gridBool[124] = false;
            gridBool[125] = false;
            gridBool[126] = false;
            gridBool[127] = false;
            gridBool[128] = false;
            gridBool[129] = false;
            gridBool[130] = false;
            gridBool[131] = false;
            gridBool[132] = false;
            gridBool[133] = false;
            gridBool[134] = true;
            // Cell 135 opens the left border at row 9, and 149 opens the right one. The border
            // cells directly above and below these gaps (120, 150, 134, 164) lose their 7 or their
            // 2.
            gridBool[135] = false;
            gridBool[136] = false;
            gridBool[137] = false;
            gridBool[138] = false;
            gridBool[139] = false;
            gridBool[140] = false;
            gridBool[141] = false;
            gridBool[142] = false;
            gridBool[143] = false;
            gridBool[144] = false;
            gridBool[145] = false;
            gridBool[146] = false;
            gridBool[147] = false;
            gridBool[148] = false;
            gridBool[149] = false;
            gridBool[150] = true;
            gridBool[151] = false;
            gridBool[152] = false;
            gridBool[153] = false;
            gridBool[154] = false;
            gridBool[155] = false;
            // Row 10 holds 156 (column 6); row 11 follows with 167 (column 2).
            gridBool[156] = true;
            gridBool[157] = false;
            gridBool[158] = false;
            gridBool[159] = false;
            gridBool[160] = false;
            gridBool[161] = false;
            gridBool[162] = false;
            gridBool[163] = false;
            gridBool[164] = true;
            gridBool[165] = true;
            gridBool[166] = false;
            gridBool[167] = true;
            gridBool[168] = false;
            gridBool[169] = false;
            gridBool[170] = false;
            gridBool[171] = false;
            gridBool[172] = false;
            gridBool[173] = false;
            gridBool[174] = false;
            gridBool[175] = false;
            gridBool[176] = false;
            gridBool[177] = false;
            gridBool[178] = false;
            gridBool[179] = true;
            gridBool[180] = true;
            gridBool[181] = false;
            gridBool[182] = false;
            gridBool[183] = false;
            gridBool[184] = false;
            gridBool[185] = false;
            gridBool[186] = false;
            gridBool[187] = false;
            gridBool[188] = false;
            gridBool[189] = false;
            gridBool[190] = false;
            gridBool[191] = false;
            gridBool[192] = false;
            gridBool[193] = false;
            gridBool[194] = true;
            gridBool[195] = true;
            gridBool[196] = false;
            gridBool[197] = false;
            gridBool[198] = false;
            gridBool[199] = false;
            gridBool[200] = false;
            gridBool[201] = false;
            gridBool[202] = false;
            gridBool[203] = false;
            gridBool[204] = false;
            gridBool[205] = false;
            gridBool[206] = false;
            gridBool[207] = false;
            gridBool[208] = false;
            gridBool[209] = true;
            gridBool[210] = true;
            gridBool[211] = true;
            gridBool[212] = true;
            gridBool[213] = true;
            gridBool[214] = true;
            gridBool[215] = true;
            gridBool[216] = true;
            gridBool[217] = true;
            gridBool[218] = true;
            gridBool[219] = true;
            gridBool[220] = true;
            // Cell 221 is the bottom-row gap, under column 11 like the top gap at 11. Cell 220
            // ends at 21 (3 from 219, 7 from the edge) and 222 at 35 (5 from 223, 7 from the
            // edge).
            gridBool[221] = false;
            gridBool[222] = true;
            gridBool[223] = true;
            gridBool[224] = true;

            // Index-order scan, so the entries are sorted by row, then by column.
            for (int i = 0; i < 225; ++i)
            {
                if (gridBool[i])
                {
                    brickLocations[numBricks] = i;
                    // The neighbour code is a product of primes: 2 above, 3 left, 5 right, 7
                    // below, with the grid edge counted as solid; 1 means isolated and 210 means
                    // enclosed on all four sides.
                    brickAdjacency[numBricks] = 1;
                    // The && short-circuits, so row 0 never reads before the start of the array;
                    // it earns the 2 from the edge instead.
                    if ((i >= 15 && gridBool[i - 15]) || i < 15)
                    {
                        brickAdjacency[numBricks] *= 2;
                    }
                    // Column 0 earns the 3 from the edge before gridBool[i - 1] is read, which
                    // avoids index -1 and the previous row's last cell.
                    if (i % 15 == 0 || gridBool[i - 1])
                    {
                        brickAdjacency[numBricks] *= 3;
                    }
                    // Column 14 earns the 5 from the edge; otherwise i + 1 would reach the next
                    // row or index 225.
                    if (i % 15 == 14 || gridBool[i + 1])
                    {
                        brickAdjacency[numBricks] *= 5;
                    }
                    // Row 14 earns the 7 from the edge; other cells look at i + 15. Cell 120 gets
                    // 2 from 105 and 3 from the edge but no 7, because 135 is open, so its code is
                    // 6.
                    if ((i < 210 && gridBool[i + 15]) || i >= 210)
                    {
                        brickAdjacency[numBricks] *= 7;
                    }
                    // Moves on to the next free slot.
                    ++numBricks;
                }
            }
        }
   
    }
}
