/*
 * Lays out a level on a 15 by 15 grid of 48-unit cells whose border ring is open at both ends of
 * row 8 (cells 120 and 134). grid() turns the flag map into solid-cell indices and neighbour codes
 * held in inherited fields. The constructor then places a 48 by 48 brick for each one and fixes
 * the character, the door and twenty lock bricks on multiples of 48. The call to grid() has to
 * come first, because the brick loop reads the numBricks and brickLocations it produces.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    class Level75 : Level
    {
        public Level75(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            title = "LEVEL 3-25   EASY_AS...";
            screenNumber = 75;
            // Populates brickLocations, brickAdjacency and numBricks for the loop below.
            grid();

            // Converts cell index to corner: 206 is row 13, column 11, so x = 528 and y = 624.
            for (int i = 0; i < numBricks; ++i)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            // Column 7, row 13 (cell 202), an open cell; solid cell 206 is four columns to its
            // right.
            character.x = 336;
            character.y = 624;

            // Column 6, row 7 (cell 111), which is open.
            door.x = 288;
            door.y = 336;

            // Twenty entries. Entries 0 to 6 fill row 5 (y 240) from column 4 to column 10.
            // Entries 7 to 17 run down columns 5 and 9 (x 240 and 432) through rows 6 to 9, with
            // column 11 (x 528) joining for rows 7 to 9. Entries 18 and 19 sit on row 13 at
            // columns 6 and 8, on either side of the start cell. The door's cell lies between
            // columns 5 and 9, below row 5.
            lockBrickNum = 20;
            lockBricks[0].x = 192;
            lockBricks[0].y = 240;
            lockBricks[1].x = 240;
            lockBricks[1].y = 240;
            lockBricks[2].x = 288;
            lockBricks[2].y = 240;
            lockBricks[3].x = 336;
            lockBricks[3].y = 240;
            lockBricks[4].x = 384;
            lockBricks[4].y = 240;
            lockBricks[5].x = 432;
            lockBricks[5].y = 240;
            lockBricks[6].x = 480;
            lockBricks[6].y = 240;
            lockBricks[7].x = 240;
            lockBricks[7].y = 288;
            lockBricks[8].x = 432;
            lockBricks[8].y = 288;
            lockBricks[9].x = 240;
            lockBricks[9].y = 336;
            lockBricks[10].x = 432;
            lockBricks[10].y = 336;
            lockBricks[11].x = 528;
            lockBricks[11].y = 336;
            lockBricks[12].x = 240;
            lockBricks[12].y = 384;
            lockBricks[13].x = 432;
            lockBricks[13].y = 384;
            lockBricks[14].x = 528;
            lockBricks[14].y = 384;
            lockBricks[15].x = 240;
            lockBricks[15].y = 432;
            lockBricks[16].x = 432;
            lockBricks[16].y = 432;
            lockBricks[17].x = 528;
            lockBricks[17].y = 432;
            lockBricks[18].x = 288;
            lockBricks[18].y = 624;
            lockBricks[19].x = 384;
            lockBricks[19].y = 624;
           
        }

        /// <summary>
        /// Defines this level's solid cells and appends each one's index and neighbour code, from
        /// numBricks upward.
        /// </summary>
        void grid()
        {
            // Row-major 15 by 15 map; every element starts false.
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
            gridBool[11] = true;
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
            gridBool[27] = false;
            gridBool[28] = false;
            gridBool[29] = true;
            gridBool[30] = true;
            gridBool[31] = false;
            // Row 2: cell 32, in column 2.
            gridBool[32] = true;
            gridBool[33] = false;
            gridBool[34] = false;
            gridBool[35] = false;
            gridBool[36] = false;
            gridBool[37] = false;
            gridBool[38] = false;
            gridBool[39] = false;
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
            // Row 3: cell 53, in column 8.
            gridBool[53] = true;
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
            // Row 4: 67 (column 7) and 71 (column 11); 71 heads a vertical run of 71, 86 and 101
            // in column 11.
            gridBool[67] = true;
            gridBool[68] = false;
            gridBool[69] = false;
            gridBool[70] = false;
            gridBool[71] = true;
            gridBool[72] = false;
            gridBool[73] = false;
            gridBool[74] = true;
            gridBool[75] = true;
            gridBool[76] = false;
            gridBool[77] = false;
            gridBool[78] = false;
            gridBool[79] = false;
            gridBool[80] = false;
            gridBool[81] = false;
            gridBool[82] = false;
            gridBool[83] = false;
            gridBool[84] = false;
            gridBool[85] = false;
            // Cell 86 has solid cells only above (71) and below (101), so its code is 2 * 7 = 14.
            gridBool[86] = true;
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
            gridBool[97] = false;
            gridBool[98] = false;
            gridBool[99] = false;
            gridBool[100] = false;
            gridBool[101] = true;
            gridBool[102] = false;
            // Cell 103 (row 6, column 13) touches the right border at 104, so it gets only a 5.
            gridBool[103] = true;
            gridBool[104] = true;
            gridBool[105] = true;
            gridBool[106] = false;
            gridBool[107] = false;
            gridBool[108] = false;
            gridBool[109] = false;
            gridBool[110] = true;
            gridBool[111] = false;
            gridBool[112] = false;
            gridBool[113] = false;
            gridBool[114] = false;
            gridBool[115] = false;
            gridBool[116] = false;
            gridBool[117] = false;
            gridBool[118] = false;
            gridBool[119] = true;
            // Cell 120 opens the left border in row 8. Cell 105 above it ends at 6 (2 from 90, 3
            // from the edge). Cell 135 below it ends at 105 (3 from the edge, 5 from 136, 7 from
            // 150).
            gridBool[120] = false;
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
            // Cell 134 is the matching gap on the right edge of row 8.
            gridBool[134] = false;
            gridBool[135] = true;
            // Row 9: 136 and 138 (columns 1 and 3); 136 touches the left border at 135.
            gridBool[136] = true;
            gridBool[137] = false;
            gridBool[138] = true;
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
            gridBool[149] = true;
            gridBool[150] = true;
            gridBool[151] = false;
            gridBool[152] = false;
            gridBool[153] = false;
            gridBool[154] = false;
            gridBool[155] = false;
            gridBool[156] = false;
            gridBool[157] = false;
            gridBool[158] = false;
            gridBool[159] = false;
            gridBool[160] = false;
            gridBool[161] = false;
            // Row 10: 162 (column 12); later rows add 172 (column 7), 183 (column 3) and 206
            // (column 11).
            gridBool[162] = true;
            gridBool[163] = false;
            gridBool[164] = true;
            gridBool[165] = true;
            gridBool[166] = false;
            gridBool[167] = false;
            gridBool[168] = false;
            gridBool[169] = false;
            gridBool[170] = false;
            gridBool[171] = false;
            gridBool[172] = true;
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
            gridBool[183] = true;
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
            gridBool[206] = true;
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
            gridBool[221] = true;
            gridBool[222] = true;
            gridBool[223] = true;
            gridBool[224] = true;

            // Visits every cell once in index order; only solid cells become entries.
            for (int i = 0; i < 225; ++i)
            {
                if (gridBool[i])
                {
                    brickLocations[numBricks] = i;
                    // Primes mark solid sides: 2 top, 3 left, 5 right, 7 bottom. Grid edges count
                    // as solid, so border cells tend to have the higher values.
                    brickAdjacency[numBricks] = 1;
                    // Row 0 takes the 2 from the edge; because of the && order, i - 15 is only
                    // read when it is in range.
                    if ((i >= 15 && gridBool[i - 15]) || i < 15)
                    {
                        brickAdjacency[numBricks] *= 2;
                    }
                    // The edge test comes first, so i - 1 is never -1 and never wraps to the
                    // previous row.
                    if (i % 15 == 0 || gridBool[i - 1])
                    {
                        brickAdjacency[numBricks] *= 3;
                    }
                    // The edge test comes first, so i + 1 never reaches 225 or wraps to the next
                    // row.
                    if (i % 15 == 14 || gridBool[i + 1])
                    {
                        brickAdjacency[numBricks] *= 5;
                    }
                    // Row 14 takes the 7 from the edge. Cell 206 has open cells on every side
                    // except 221 below it, so its code is 7.
                    if ((i < 210 && gridBool[i + 15]) || i >= 210)
                    {
                        brickAdjacency[numBricks] *= 7;
                    }
                    // Moves the write slot on.
                    ++numBricks;
                }
            }
        }
   
    }
}
