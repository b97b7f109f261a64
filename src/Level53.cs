/*
 * Builds one 15 by 15 level of 48-unit cells. grid() marks solid cells in a row-major flag map and
 * appends each solid cell's index and a neighbour code to inherited arrays, counting them in
 * numBricks. The constructor then turns those indices into brick positions and places the
 * character, the door and eleven lock bricks at fixed coordinates, each a multiple of 48 so it
 * lands on one cell. grid() has to run before the brick loop, because that loop reads the
 * numBricks and brickLocations that grid() fills.
 */
using Microsoft.Xna.Framework;


namespace Flatland
{
    class Level53 : Level
    {
        public Level53(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            title = "LEVEL 3-3   CADENCE CALL";
            screenNumber = 53;
            // Must come before the loop below, which only reaches the entries this call writes and
            // is bounded by the numBricks it leaves behind.
            grid();

            // Each recorded index becomes a 48 by 48 brick: the column is index % 15 and the row
            // is index / 15. Cell 85 (row 5, column 10) gives x = 10 * 48 = 480 and y = 5 * 48 =
            // 240.
            for (int i = 0; i < numBricks; ++i)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            // Same units as the bricks: 528 / 48 = 11 and 624 / 48 = 13, which is cell 13 * 15 +
            // 11 = 206, an open cell in grid().
            character.x = 528;
            character.y = 624;

            // Column 4, row 10, which is cell 154, also open.
            door.x = 192;
            door.y = 480;

            // The count matches the eleven entries set below. They step down one row at a time, y
            // from 144 (row 3) to 624 (row 13), while x cycles through 624, 288, 48 and 432
            // (columns 13, 6, 1 and 9), so the cycle restarts at entries 4 and 8.
            lockBrickNum = 11;
            lockBricks[0].x = 624;
            lockBricks[0].y = 144;
            lockBricks[1].x = 288;
            lockBricks[1].y = 192;
            lockBricks[2].x = 48;
            lockBricks[2].y = 240;
            lockBricks[3].x = 432;
            lockBricks[3].y = 288;
            lockBricks[4].x = 624;
            lockBricks[4].y = 336;
            lockBricks[5].x = 288;
            lockBricks[5].y = 384;
            lockBricks[6].x = 48;
            lockBricks[6].y = 432;
            lockBricks[7].x = 432;
            lockBricks[7].y = 480;
            lockBricks[8].x = 624;
            lockBricks[8].y = 528;
            lockBricks[9].x = 288;
            lockBricks[9].y = 576;
            lockBricks[10].x = 48;
            lockBricks[10].y = 624;
           
        }

        /// <summary>
        /// Builds the solid-cell map and converts it into brick records. Writing starts at index
        /// numBricks and advances it, so every call appends after whatever is already there.
        /// </summary>
        void grid()
        {
            // One flag per cell, row-major: index = row * 15 + column. C# starts every element as
            // false, so only the true lines change the map.
            bool[] gridBool = new bool[225];
            // Row 0, indices 0 to 14, is fully solid; together with row 14 and columns 0 and 14 it
            // forms a closed border ring.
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
            // Row 1 starts here; apart from border cells 15 and 29, its only solid cell is 21, in
            // column 6.
            gridBool[15] = true;
            gridBool[16] = false;
            gridBool[17] = false;
            gridBool[18] = false;
            gridBool[19] = false;
            gridBool[20] = false;
            gridBool[21] = true;
            gridBool[22] = false;
            gridBool[23] = false;
            gridBool[24] = false;
            gridBool[25] = false;
            gridBool[26] = false;
            gridBool[27] = false;
            gridBool[28] = false;
            gridBool[29] = true;
            // Row 2: the only inner solid cell is 43, in column 13, beside the right border at 44.
            gridBool[30] = true;
            gridBool[31] = false;
            gridBool[32] = false;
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
            gridBool[43] = true;
            gridBool[44] = true;
            // Row 3: inner solid cell 48, in column 3.
            gridBool[45] = true;
            gridBool[46] = false;
            gridBool[47] = false;
            gridBool[48] = true;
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
            // Row 5: inner solid cell 85, in column 10.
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
            gridBool[85] = true;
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
            gridBool[97] = false;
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
            gridBool[108] = false;
            gridBool[109] = false;
            gridBool[110] = false;
            gridBool[111] = false;
            gridBool[112] = false;
            gridBool[113] = false;
            gridBool[114] = false;
            gridBool[115] = false;
            gridBool[116] = false;
            gridBool[117] = false;
            gridBool[118] = false;
            gridBool[119] = true;
            // Row 8 holds 131 (column 11); row 9 follows with 137 (column 2).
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
            gridBool[131] = true;
            gridBool[132] = false;
            gridBool[133] = false;
            gridBool[134] = true;
            gridBool[135] = true;
            gridBool[136] = false;
            gridBool[137] = true;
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
            gridBool[149] = true;
            // Row 10 holds 155 and 160 (columns 5 and 10); 160 is directly above 175 in row 11.
            gridBool[150] = true;
            gridBool[151] = false;
            gridBool[152] = false;
            gridBool[153] = false;
            gridBool[154] = false;
            gridBool[155] = true;
            gridBool[156] = false;
            gridBool[157] = false;
            gridBool[158] = false;
            gridBool[159] = false;
            gridBool[160] = true;
            gridBool[161] = false;
            gridBool[162] = false;
            gridBool[163] = false;
            gridBool[164] = true;
            gridBool[165] = true;
            gridBool[166] = false;
            gridBool[167] = false;
            gridBool[168] = false;
            gridBool[169] = false;
            gridBool[170] = false;
            gridBool[171] = false;
            gridBool[172] = false;
            gridBool[173] = false;
            gridBool[174] = false;
            gridBool[175] = true;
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
            // Row 14, indices 210 to 224, closes the bottom of the ring.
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

            // Scans cells in index order, so the brick records come out sorted by row, then by
            // column.
            for (int i = 0; i < 225; ++i)
            {
                if (gridBool[i])
                {
                    // Stores the cell index; the constructor later turns it into x and y.
                    brickLocations[numBricks] = i;
                    // The code is a product of primes: 2 for solid above, 3 for left, 5 for right
                    // and 7 for below. A side outside the grid counts as solid. Each prime appears
                    // at most once, so values run from 1 (no solid side) to 210 (all four) and
                    // factor back uniquely.
                    brickAdjacency[numBricks] = 1;
                    // The i >= 15 test comes first, so gridBool[i - 15] is never read for row 0,
                    // which takes the 2 from the top edge instead. For example, cell 175 has 160
                    // above it, so it gets a 2; 174, 176 and 190 are open, so its code stays 2.
                    if ((i >= 15 && gridBool[i - 15]) || i < 15)
                    {
                        brickAdjacency[numBricks] *= 2;
                    }
                    // The edge test comes first, so cell 0 never reads index -1 and a column-0
                    // cell never reads the previous row's last cell.
                    if (i % 15 == 0 || gridBool[i - 1])
                    {
                        brickAdjacency[numBricks] *= 3;
                    }
                    // Column 14 is tested before i + 1, so cell 224 never reads index 225 and a
                    // right-edge cell never looks at the next row's first cell.
                    if (i % 15 == 14 || gridBool[i + 1])
                    {
                        brickAdjacency[numBricks] *= 5;
                    }
                    // The bottom row takes the 7 from the edge; other cells check the cell below.
                    // Cell 160 has only 175 solid below it, so its code is 7. Cell 224 collects 2
                    // (from 209), 3 (from 223), 5 (edge) and 7 (edge), giving 210.
                    if ((i < 210 && gridBool[i + 15]) || i >= 210)
                    {
                        brickAdjacency[numBricks] *= 7;
                    }
                    // numBricks is both the brick count and the slot where the next record goes.
                    ++numBricks;
                }
            }
        }
   
    }
}
