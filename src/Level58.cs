/*
 * Sets up one 15 by 15 screen. grid() scans a literal table of filled cells and stores each
 * brick's cell index, plus a prime-product code of which sides meet a brick or the board edge. The
 * constructor then places one 48-pixel brick per stored index, so grid() has to run before the
 * placement loop, which is bounded by the numBricks it produces. Afterwards the character, the
 * door and ten lockBricks entries are positioned in pixels on the same 48-pixel lattice, with
 * lockBrickNum set to match the entries filled.
 */
namespace Flatland
{
    /// <summary>
    /// Supplies only this screen's data; the members it sets belong to Level.
    /// </summary>
    class Level58 : Level
    {
        public Level58(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            this.title = "LEVEL 3-8   PEACE";
            this.screenNumber = 58;
            // Appends to brickLocations and brickAdjacency and advances numBricks, all of which
            // the following loop reads.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                // Every brick is one 48 by 48 cell.
                bricks[i].height = 48;
                bricks[i].width = 48;
                // column = index % 15 and row = index / 15, each times 48. Index 156 is column 6,
                // row 10, giving x = 288, y = 480.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // 288 / 48 = 6 and 624 / 48 = 13, so the character starts at column 6 of row 13, cell
            // 201, which is open in the table.
            character.x = 288;
            character.y = 624;
            // The door is at column 11, row 11, cell 176, also open.
            door.x = 528;
            door.y = 528;
            // Ten entries, 0 to 9, are positioned below; only their x and y are set here.
            lockBrickNum = 10;
            // Entries 0 to 2 share x = 288 (column 6) at rows 10, 9 and 8.
            lockBricks[0].x = 288;
            lockBricks[0].y = 480;
            lockBricks[1].x = 288;
            lockBricks[1].y = 432;
            lockBricks[2].x = 288;
            lockBricks[2].y = 384;
            // Entries 3 to 5 share x = 336 (column 7) at rows 7, 6 and 5.
            lockBricks[3].x = 336;
            lockBricks[3].y = 336;
            lockBricks[4].x = 336;
            lockBricks[4].y = 288;
            lockBricks[5].x = 336;
            lockBricks[5].y = 240;
            // Entries 6 to 9 share x = 432 (column 9) at rows 6, 5, 4 and 3.
            lockBricks[6].x = 432;
            lockBricks[6].y = 288;
            lockBricks[7].x = 432;
            lockBricks[7].y = 240;
            lockBricks[8].x = 432;
            lockBricks[8].y = 192;
            lockBricks[9].x = 432;
            lockBricks[9].y = 144;
        }

        /// <summary>
        /// Visits cells 0 to 224 in order and, for each brick, appends its index and side code and
        /// advances numBricks, so brick numbers run row by row from the top left.
        /// </summary>
        private void grid()
        {
            // Row-major: index = row * 15 + column; all 225 entries are set explicitly.
            bool[] grid = new bool[225];
            // Row 0 (indices 0 to 14) is solid.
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
            // Row 1 holds bricks only at its two ends, 15 and 29.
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
            grid[27] = false;
            grid[28] = false;
            grid[29] = true;
            grid[30] = true;
            grid[31] = false;
            grid[32] = false;
            grid[33] = false;
            grid[34] = false;
            // Index 35 (row 2, column 5) has no brick above, below or beside it, so the loop gives
            // it code 1; 39 on the same row gets the same code.
            grid[35] = true;
            grid[36] = false;
            grid[37] = false;
            grid[38] = false;
            grid[39] = true;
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
            // Index 61 sits beside 60 in column 0 and touches nothing else, so its code is 3 from
            // the left neighbour alone.
            grid[61] = true;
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
            // Index 97 (row 6, column 7) is another isolated brick with code 1.
            grid[97] = true;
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
            grid[121] = true;
            grid[122] = false;
            grid[123] = false;
            grid[124] = false;
            grid[125] = false;
            grid[126] = false;
            grid[127] = false;
            grid[128] = true;
            grid[129] = false;
            grid[130] = false;
            grid[131] = false;
            grid[132] = false;
            grid[133] = true;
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
            grid[156] = true;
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
            grid[169] = true;
            grid[170] = false;
            grid[171] = false;
            grid[172] = false;
            grid[173] = false;
            grid[174] = false;
            grid[175] = true;
            grid[176] = false;
            grid[177] = false;
            grid[178] = false;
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
            grid[194] = true;
            grid[195] = true;
            grid[196] = false;
            grid[197] = false;
            grid[198] = false;
            grid[199] = false;
            grid[200] = false;
            grid[201] = false;
            grid[202] = true;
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
            
            // Ascending order ties each brick number to one cell index in brickLocations and its
            // code in brickAdjacency.
            for (int i = 0; i < 225; i++)
            {
                if (grid[i] == true)
                {
                    this.brickLocations[this.numBricks] = i;
                    // Each side that meets a brick or the board edge multiplies in its own prime:
                    // 2 above, 3 left, 5 right, 7 below. A cell touching everything gets 210; an
                    // isolated one keeps 1.
                    this.brickAdjacency[this.numBricks] = 1;
                    // i < 15 treats the top edge as solid; testing i >= 15 first keeps grid[i -
                    // 15] in range.
                    if ((i >= 15 && grid[i - 15] == true) || i < 15)
                    {
                        this.brickAdjacency[this.numBricks] *= 2;
                    }
                    // Column 0 treats the left edge as solid and short-circuits before grid[i -
                    // 1], which would otherwise be index -1 or the previous row's last cell.
                    if (i % 15 == 0 || grid[i - 1] == true)
                    {
                        this.brickAdjacency[this.numBricks] *= 3;
                    }
                    // Column 14 short-circuits before grid[i + 1], which would otherwise be the
                    // next row's first cell or index 225.
                    if (i % 15 == 14 || grid[i + 1] == true)
                    {
                        this.brickAdjacency[this.numBricks] *= 5;
                    }
                    // i >= 210 treats the bottom edge as solid; i < 210 keeps grid[i + 15] at or
                    // below 224.
                    if ((i < 210 && grid[i + 15] == true) || i >= 210)
                    {
                        this.brickAdjacency[this.numBricks] *= 7;
                    }
                    // Traced for 30 (row 2, column 0): 15 above is a brick (×2), the left edge
                    // counts (×3), 31 is empty and 45 below is a brick (×7), giving 42.
                    this.numBricks++;
                }
            }
        }
    }
}
