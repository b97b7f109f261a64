/*
 * Builds one 15 by 15 screen from a literal occupancy table. grid() records each filled cell's
 * index and a prime-product code of which sides meet a brick or the board edge. The constructor
 * turns those indices into 48-pixel bricks, so grid() must run before the placement loop bounded
 * by numBricks. The constructor then places the character and door, seven lockBricks entries that
 * enclose the door cell on its left, right and lower sides, and three movingPlatform entries, each
 * given a start point and x and y bounds in pixels.
 */
namespace Flatland
{
    /// <summary>
    /// Holds only this screen's data; every member it assigns belongs to Level.
    /// </summary>
    class Level92 : Level
    {
        public Level92(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            this.title = "LEVEL 4-17   SQUARE NOTATION";
            this.screenNumber = 92;
            // Fills brickLocations, brickAdjacency and numBricks for the loop below.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                // One 48-pixel square per brick.
                bricks[i].height = 48;
                bricks[i].width = 48;
                // column = index % 15 and row = index / 15, times 48. Index 27 is column 12 of row
                // 1, giving x = 576, y = 48.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // Column 7, row 13 (cell 202), which is open in the table.
            character.x = 336;
            character.y = 624;
            // Column 7, row 6 (cell 97), the cell that the lock bricks below surround.
            door.x = 336;
            door.y = 288;
            // Seven entries, 0 to 6, are positioned below.
            lockBrickNum = 7;
            // Entries 0 to 2 fill column 6 (x = 288) at rows 5, 6 and 7, left of the door.
            lockBricks[0].x = 288;
            lockBricks[0].y = 240;
            lockBricks[1].x = 288;
            lockBricks[1].y = 288;
            lockBricks[2].x = 288;
            lockBricks[2].y = 336;
            // Entry 3 is directly below the door, at column 7, row 7.
            lockBricks[3].x = 336;
            lockBricks[3].y = 336;
            // Entries 4 to 6 fill column 8 (x = 384) at rows 5 to 7, right of the door; no entry
            // is placed at column 7, row 5, the cell above the door.
            lockBricks[4].x = 384;
            lockBricks[4].y = 240;
            lockBricks[5].x = 384;
            lockBricks[5].y = 288;
            lockBricks[6].x = 384;
            lockBricks[6].y = 336;
            // Three entries, 0 to 2, each with a start point and minimum and maximum x and y.
            movingPlatformNum = 3;
            // minX equals maxX (144), so entry 0's only span is vertical: y runs from 144 to 288,
            // rows 3 to 6, and it starts at the top bound.
            movingPlatform[0].x = 144;
            movingPlatform[0].y = 144;
            movingPlatform[0].minX = 144;
            movingPlatform[0].maxX = 144;
            movingPlatform[0].minY = 144;
            movingPlatform[0].maxY = 288;
            // minY equals maxY (144), so entry 1 spans x from 288 to 384, columns 6 to 8, starting
            // at minX.
            movingPlatform[1].x = 288;
            movingPlatform[1].y = 144;
            movingPlatform[1].minX = 288;
            movingPlatform[1].maxX = 384;
            movingPlatform[1].minY = 144;
            movingPlatform[1].maxY = 144;
            // Entry 2 stays at y = 528 (row 11) and spans x from 384 to 528, columns 8 to 11,
            // starting at maxX rather than minX.
            movingPlatform[2].x = 528;
            movingPlatform[2].y = 528;
            movingPlatform[2].minX = 384;
            movingPlatform[2].maxX = 528;
            movingPlatform[2].minY = 528;
            movingPlatform[2].maxY = 528;
        }

        /// <summary>
        /// Scans cells 0 to 224 in ascending order; each brick appends its index and side code and
        /// advances numBricks, so numbering runs row by row from the top left.
        /// </summary>
        private void grid()
        {
            // index = row * 15 + column; every one of the 225 entries is set below.
            bool[] grid = new bool[225];
            // Row 0, indices 0 to 14, is solid.
            grid[0] = true;
            grid[1] = true;
            grid[2] = true;
            grid[3] = true;
            grid[4] = true;
            grid[5] = true;
            grid[6] = true;
            grid[7] = true;
            grid[8] = true;
            grid[9] = true;
            grid[10] = true;
            grid[11] = true;
            grid[12] = true;
            grid[13] = true;
            grid[14] = true;
            grid[15] = true;
            grid[16] = false;
            grid[17] = false;
            grid[18] = false;
            grid[19] = false;
            grid[20] = false;
            grid[21] = false;
            grid[22] = false;
            grid[23] = false;
            grid[24] = false;
            grid[25] = false;
            grid[26] = false;
            // Index 27 (row 1, column 12) hangs from the top row: brick 12 above gives ×2 and its
            // other three neighbours are open, so its code is 2.
            grid[27] = true;
            grid[28] = false;
            grid[29] = true;
            grid[30] = true;
            grid[31] = false;
            grid[32] = false;
            grid[33] = false;
            grid[34] = false;
            grid[35] = false;
            grid[36] = false;
            grid[37] = false;
            grid[38] = false;
            grid[39] = false;
            grid[40] = false;
            grid[41] = false;
            grid[42] = false;
            grid[43] = false;
            grid[44] = true;
            grid[45] = true;
            grid[46] = false;
            grid[47] = false;
            grid[48] = false;
            grid[49] = false;
            grid[50] = false;
            grid[51] = false;
            grid[52] = false;
            grid[53] = false;
            grid[54] = false;
            grid[55] = false;
            grid[56] = false;
            grid[57] = false;
            grid[58] = false;
            grid[59] = true;
            grid[60] = true;
            grid[61] = false;
            grid[62] = false;
            grid[63] = false;
            grid[64] = false;
            grid[65] = false;
            grid[66] = false;
            grid[67] = false;
            grid[68] = false;
            grid[69] = false;
            grid[70] = false;
            grid[71] = false;
            grid[72] = false;
            grid[73] = false;
            grid[74] = true;
            grid[75] = true;
            grid[76] = false;
            grid[77] = false;
            grid[78] = false;
            grid[79] = false;
            grid[80] = false;
            grid[81] = false;
            grid[82] = false;
            grid[83] = false;
            grid[84] = false;
            grid[85] = false;
            grid[86] = false;
            grid[87] = false;
            grid[88] = false;
            grid[89] = true;
            grid[90] = true;
            grid[91] = false;
            grid[92] = false;
            grid[93] = false;
            grid[94] = false;
            grid[95] = false;
            grid[96] = false;
            grid[97] = false;
            grid[98] = false;
            grid[99] = false;
            grid[100] = false;
            grid[101] = false;
            grid[102] = false;
            grid[103] = false;
            grid[104] = true;
            grid[105] = true;
            grid[106] = false;
            grid[107] = false;
            grid[108] = false;
            grid[109] = false;
            grid[110] = false;
            grid[111] = false;
            grid[112] = false;
            grid[113] = false;
            grid[114] = false;
            grid[115] = false;
            grid[116] = false;
            grid[117] = false;
            grid[118] = false;
            grid[119] = true;
            grid[120] = true;
            grid[121] = false;
            grid[122] = false;
            grid[123] = false;
            grid[124] = false;
            grid[125] = false;
            grid[126] = false;
            grid[127] = false;
            grid[128] = false;
            grid[129] = false;
            grid[130] = false;
            grid[131] = false;
            grid[132] = false;
            grid[133] = false;
            grid[134] = true;
            grid[135] = true;
            grid[136] = false;
            grid[137] = false;
            grid[138] = false;
            grid[139] = false;
            grid[140] = false;
            grid[141] = false;
            grid[142] = false;
            grid[143] = false;
            grid[144] = false;
            grid[145] = false;
            grid[146] = false;
            grid[147] = false;
            grid[148] = false;
            grid[149] = true;
            grid[150] = true;
            grid[151] = false;
            grid[152] = false;
            grid[153] = false;
            grid[154] = false;
            grid[155] = false;
            grid[156] = false;
            grid[157] = false;
            grid[158] = false;
            grid[159] = false;
            grid[160] = false;
            grid[161] = false;
            grid[162] = false;
            grid[163] = false;
            grid[164] = true;
            grid[165] = true;
            grid[166] = false;
            grid[167] = false;
            grid[168] = false;
            grid[169] = false;
            grid[170] = false;
            grid[171] = false;
            grid[172] = false;
            grid[173] = false;
            grid[174] = false;
            grid[175] = false;
            grid[176] = false;
            grid[177] = false;
            // Indices 178 to 180 are consecutive but cross a row boundary: 178 and 179 are columns
            // 13 and 14 of row 11, while 180 is column 0 of row 12.
            grid[178] = true;
            grid[179] = true;
            grid[180] = true;
            grid[181] = false;
            grid[182] = false;
            grid[183] = false;
            grid[184] = false;
            grid[185] = false;
            grid[186] = false;
            grid[187] = false;
            grid[188] = false;
            grid[189] = false;
            grid[190] = false;
            grid[191] = false;
            grid[192] = false;
            grid[193] = false;
            // Likewise, 194 ends row 12, and 195 and 196 begin row 13.
            grid[194] = true;
            grid[195] = true;
            grid[196] = true;
            grid[197] = false;
            grid[198] = false;
            grid[199] = false;
            grid[200] = false;
            grid[201] = false;
            grid[202] = false;
            grid[203] = false;
            grid[204] = false;
            grid[205] = false;
            grid[206] = false;
            grid[207] = false;
            grid[208] = false;
            grid[209] = true;
            // Row 14 (indices 210 to 224) is solid.
            grid[210] = true;
            grid[211] = true;
            grid[212] = true;
            grid[213] = true;
            grid[214] = true;
            grid[215] = true;
            grid[216] = true;
            grid[217] = true;
            grid[218] = true;
            grid[219] = true;
            grid[220] = true;
            grid[221] = true;
            grid[222] = true;
            grid[223] = true;
            grid[224] = true;

            // Brick numbers follow this order and index bricks, brickLocations and brickAdjacency
            // together.
            for (int i = 0; i < 225; i++)
            {
                if (grid[i] == true)
                {
                    this.brickLocations[this.numBricks] = i;
                    // Each touching side multiplies in a distinct prime (2 above, 3 left, 5 right,
                    // 7 below), with the board edge counting as touching; 1 means fully isolated
                    // and 210 fully enclosed.
                    this.brickAdjacency[this.numBricks] = 1;
                    // Tests i >= 15 before grid[i - 15], so top-row cells never index below 0 and
                    // take the factor from the edge instead.
                    if ((i >= 15 && grid[i - 15] == true) || i < 15)
                    {
                        this.brickAdjacency[this.numBricks] *= 2;
                    }
                    // For column 0 the short-circuit skips grid[i - 1]; without it, 180 would read
                    // 179 at the end of the row above, and index 0 would read -1.
                    if (i % 15 == 0 || grid[i - 1] == true)
                    {
                        this.brickAdjacency[this.numBricks] *= 3;
                    }
                    // Column 14 skips grid[i + 1]; without it, 179 would read 180 on the next row,
                    // and 224 would read 225.
                    if (i % 15 == 14 || grid[i + 1] == true)
                    {
                        this.brickAdjacency[this.numBricks] *= 5;
                    }
                    // i < 210 guards grid[i + 15]; bottom-row cells take the factor from the edge.
                    if ((i < 210 && grid[i + 15] == true) || i >= 210)
                    {
                        this.brickAdjacency[this.numBricks] *= 7;
                    }
                    // Traced for 178 (row 11, column 13): 163 above, 177 to the left and 193 below
                    // are open, and 179 to the right is a brick, so its code is 5. 179 has bricks
                    // at 164 above, 178 to the left and 194 below, plus the right edge, so its
                    // code is 210.
                    this.numBricks++;
                }
            }
        }
    }
}
