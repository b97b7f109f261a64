/*
 * Sets up one fixed screen on a 15 by 15 cell board. A hard-coded occupancy table marks which
 * cells hold a brick, and grid() turns each filled cell into an entry of brickLocations (its cell
 * index) and brickAdjacency (a code for which sides touch a brick or the screen edge). The
 * constructor then converts those indices into 48-pixel brick rectangles, so it has to call grid()
 * first: its placement loop is bounded by numBricks and reads brickLocations, both filled by
 * grid(). The character and door are then placed at pixel positions on the same 48-pixel lattice.
 */
namespace Flatland
{
    /// <summary>
    /// Declares no fields of its own; everything it sets (title, screenNumber, bricks,
    /// brickLocations, brickAdjacency, numBricks, character, door) is a member inherited from
    /// Level.
    /// </summary>
    class Level31 : Level
    {
        public Level31(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            this.title = "LEVEL 2-6   STRETCHER BOND";
            this.screenNumber = 31;
            // Fills brickLocations and brickAdjacency and advances numBricks; the loop below
            // depends on all three, so this call must stay first.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                // Each brick covers exactly one 48-pixel cell, so the 15 cells of a row or column
                // span 720 pixels.
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The column is index % 15 and the row is index / 15, each scaled by 48 (x uses
                // height and y uses width, both 48 here). For index 24, column 9 gives x = 432 and
                // row 1 gives y = 48.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // 336 = 7 × 48, so the character starts in column 7 of row 7, cell 7 * 15 + 7 = 112,
            // which the table leaves empty.
            character.x = 336;
            character.y = 336;
            // 576 / 48 = 12 and 144 / 48 = 3, so the door sits at column 12, row 3, cell 57, which
            // is also empty in the table.
            door.x = 576;
            door.y = 144;
        }

        /// <summary>
        /// Scans a 225-cell occupancy table in index order and appends one entry per filled cell to
        /// brickLocations and brickAdjacency, advancing numBricks each time; it writes from
        /// whatever numBricks holds on entry.
        /// </summary>
        private void grid()
        {
            // Row-major layout: index = row * 15 + column, so row r covers indices 15r to 15r +
            // 14. Every index from 0 to 224 is assigned below.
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
            // Row 1 starts at 15; besides its two end cells (15 and 29) it holds interior bricks
            // at 24 and 26.
            grid[15] = true;
            grid[16] = false;
            grid[17] = false;
            grid[18] = false;
            grid[19] = false;
            grid[20] = false;
            grid[21] = false;
            grid[22] = false;
            grid[23] = false;
            grid[24] = true;
            grid[25] = false;
            grid[26] = true;
            grid[27] = false;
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
            grid[39] = true;
            grid[40] = false;
            grid[41] = true;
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
            grid[52] = true;
            grid[53] = true;
            grid[54] = true;
            grid[55] = false;
            grid[56] = true;
            grid[57] = false;
            grid[58] = false;
            grid[59] = true;
            grid[60] = true;
            grid[61] = false;
            grid[62] = false;
            grid[63] = false;
            grid[64] = true;
            grid[65] = true;
            grid[66] = true;
            grid[67] = true;
            grid[68] = true;
            grid[69] = true;
            grid[70] = false;
            grid[71] = true;
            grid[72] = false;
            grid[73] = false;
            grid[74] = true;
            grid[75] = true;
            grid[76] = false;
            grid[77] = false;
            grid[78] = false;
            grid[79] = true;
            grid[80] = false;
            grid[81] = true;
            grid[82] = false;
            grid[83] = true;
            grid[84] = false;
            grid[85] = false;
            grid[86] = true;
            grid[87] = false;
            grid[88] = false;
            grid[89] = true;
            grid[90] = true;
            grid[91] = false;
            grid[92] = false;
            grid[93] = true;
            grid[94] = true;
            grid[95] = true;
            grid[96] = true;
            grid[97] = false;
            grid[98] = true;
            grid[99] = true;
            grid[100] = true;
            grid[101] = true;
            grid[102] = true;
            grid[103] = false;
            grid[104] = true;
            grid[105] = true;
            grid[106] = true;
            grid[107] = true;
            grid[108] = true;
            grid[109] = true;
            grid[110] = true;
            grid[111] = true;
            grid[112] = false;
            grid[113] = true;
            grid[114] = false;
            grid[115] = false;
            grid[116] = true;
            grid[117] = true;
            grid[118] = false;
            grid[119] = true;
            grid[120] = true;
            grid[121] = true;
            grid[122] = false;
            grid[123] = true;
            grid[124] = true;
            grid[125] = false;
            grid[126] = false;
            grid[127] = true;
            grid[128] = false;
            grid[129] = true;
            grid[130] = true;
            grid[131] = false;
            grid[132] = false;
            grid[133] = false;
            grid[134] = true;
            grid[135] = true;
            grid[136] = true;
            grid[137] = false;
            grid[138] = true;
            grid[139] = true;
            grid[140] = false;
            grid[141] = true;
            grid[142] = false;
            grid[143] = false;
            grid[144] = true;
            grid[145] = true;
            grid[146] = true;
            grid[147] = true;
            grid[148] = true;
            grid[149] = true;
            // Index 150 is column 0 of row 10 and is open, as is 164 at the right end of the same
            // row, so neither side column is solid all the way down.
            grid[150] = false;
            grid[151] = false;
            grid[152] = true;
            grid[153] = true;
            grid[154] = true;
            grid[155] = true;
            grid[156] = true;
            grid[157] = false;
            grid[158] = true;
            grid[159] = false;
            grid[160] = false;
            grid[161] = true;
            grid[162] = false;
            grid[163] = false;
            grid[164] = false;
            grid[165] = true;
            grid[166] = false;
            grid[167] = false;
            grid[168] = true;
            grid[169] = true;
            grid[170] = false;
            grid[171] = true;
            grid[172] = true;
            grid[173] = false;
            grid[174] = false;
            grid[175] = false;
            grid[176] = true;
            grid[177] = false;
            grid[178] = false;
            grid[179] = true;
            grid[180] = true;
            grid[181] = false;
            grid[182] = false;
            grid[183] = false;
            grid[184] = false;
            grid[185] = false;
            grid[186] = true;
            grid[187] = false;
            grid[188] = false;
            grid[189] = true;
            grid[190] = true;
            grid[191] = true;
            grid[192] = true;
            grid[193] = true;
            grid[194] = true;
            grid[195] = true;
            grid[196] = false;
            grid[197] = false;
            grid[198] = false;
            grid[199] = false;
            grid[200] = false;
            grid[201] = false;
            grid[202] = false;
            grid[203] = false;
            grid[204] = false;
            grid[205] = false;
            grid[206] = true;
            grid[207] = true;
            grid[208] = true;
            grid[209] = true;
            // Row 14, indices 210 to 224, is solid.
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

            // Ascending index order fixes brick numbering: bricks are numbered row by row from the
            // top, left to right, and the same number addresses bricks, brickLocations and
            // brickAdjacency.
            for (int i = 0; i < 225; i++)
            {
                if (grid[i] == true)
                {
                    this.brickLocations[this.numBricks] = i;
                    // The code starts at 1 and gains one distinct prime per touching side: 2
                    // above, 3 left, 5 right, 7 below. Distinct primes give every side combination
                    // a different number, from 1 (touches nothing) to 210 (touches all four).
                    this.brickAdjacency[this.numBricks] = 1;
                    // The screen's top edge counts as a touching neighbour. The i >= 15 test runs
                    // before grid[i - 15], so top-row cells never read a negative index.
                    if ((i >= 15 && grid[i - 15] == true) || i < 15)
                    {
                        this.brickAdjacency[this.numBricks] *= 2;
                    }
                    // Column 0 counts as touched on the left. The short-circuit stops grid[i - 1]
                    // from being read at index 0, and from picking up the last cell of the
                    // previous row for any other column-0 cell.
                    if (i % 15 == 0 || grid[i - 1] == true)
                    {
                        this.brickAdjacency[this.numBricks] *= 3;
                    }
                    // Column 14 counts as touched on the right; checking it first keeps grid[i +
                    // 1] from reading the next row's first cell, or index 225 when i is 224.
                    if (i % 15 == 14 || grid[i + 1] == true)
                    {
                        this.brickAdjacency[this.numBricks] *= 5;
                    }
                    // The bottom row counts as touched below, and i < 210 guards grid[i + 15],
                    // which would run past index 224 from that row.
                    if ((i < 210 && grid[i + 15] == true) || i >= 210)
                    {
                        this.brickAdjacency[this.numBricks] *= 7;
                    }
                    // Traced for index 24 (row 1, column 9): cell 9 above is a brick (×2), 23 and
                    // 25 beside it are empty, and 39 below is a brick (×7), so its code is 14. The
                    // corner cell 0 gets 2 × 3 × 5 × 7 = 210.
                    this.numBricks++;
                }
            }
        }
    }
}
