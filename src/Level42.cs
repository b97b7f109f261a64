/*
 * Defines a single 15 by 15 screen from a literal occupancy table. grid() records every filled
 * cell's index in brickLocations, together with a prime-product code in brickAdjacency saying
 * which sides meet a brick or the screen edge, and counts the bricks in numBricks. The constructor
 * then reads those results to size and place one 48-pixel brick per entry. Because the placement
 * loop runs to numBricks, grid() must be called first. Character and door coordinates are set
 * last, in pixels on the same 48-pixel lattice.
 */
namespace Flatland
{
    /// <summary>
    /// All the state it sets comes from Level; the class only supplies data for this screen.
    /// </summary>
    class Level42 : Level
    {
        public Level42(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            this.title = "LEVEL 2-17   NECKLINE";
            this.screenNumber = 42;
            // Must come before the loop, which runs numBricks times over the entries this call
            // appends.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                // Bricks are square, 48 pixels, one per cell.
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Index to pixels: column = index % 15 and row = index / 15, both multiplied by
                // 48. Index 41 is column 11, row 2, so that brick lands at x = 528, y = 96.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // Cell 112 (column 7, row 7), which the table leaves open.
            character.x = 336;
            character.y = 336;
            // The door is at column 7, row 2 (336 / 48 = 7, 96 / 48 = 2), cell 37, in the same
            // column as the character; that cell is open.
            door.x = 336;
            door.y = 96;
        }

        /// <summary>
        /// Walks the 225 cells in ascending order and, for each brick, appends its index and side
        /// code and then advances numBricks, so brick numbers follow reading order from the top
        /// left.
        /// </summary>
        private void grid()
        {
            // index = row * 15 + column; every index from 0 to 224 is assigned explicitly below.
            bool[] grid = new bool[225];
            grid[0] = true;
            grid[1] = true;
            // Index 2 is open, leaving a one-cell gap in the top row; bricks 1 and 3 beside it
            // lose their right and left factors.
            grid[2] = false;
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
            // Row 1 begins here at 15 and ends at 29.
            grid[15] = true;
            grid[16] = true;
            grid[17] = false;
            grid[18] = true;
            grid[19] = true;
            grid[20] = false;
            grid[21] = false;
            grid[22] = false;
            grid[23] = false;
            grid[24] = false;
            grid[25] = true;
            grid[26] = true;
            grid[27] = false;
            grid[28] = true;
            grid[29] = true;
            grid[30] = true;
            grid[31] = true;
            grid[32] = false;
            grid[33] = true;
            grid[34] = false;
            grid[35] = false;
            grid[36] = false;
            grid[37] = false;
            grid[38] = false;
            grid[39] = false;
            grid[40] = false;
            grid[41] = true;
            grid[42] = false;
            grid[43] = true;
            grid[44] = true;
            grid[45] = true;
            grid[46] = true;
            grid[47] = false;
            grid[48] = true;
            grid[49] = false;
            grid[50] = false;
            grid[51] = true;
            grid[52] = true;
            grid[53] = true;
            grid[54] = false;
            grid[55] = false;
            grid[56] = true;
            grid[57] = false;
            grid[58] = true;
            grid[59] = true;
            grid[60] = true;
            grid[61] = true;
            grid[62] = false;
            grid[63] = true;
            grid[64] = false;
            grid[65] = false;
            grid[66] = false;
            grid[67] = false;
            grid[68] = false;
            grid[69] = false;
            grid[70] = false;
            grid[71] = true;
            grid[72] = false;
            grid[73] = true;
            grid[74] = true;
            grid[75] = true;
            grid[76] = true;
            grid[77] = false;
            grid[78] = true;
            grid[79] = true;
            grid[80] = false;
            grid[81] = false;
            grid[82] = false;
            grid[83] = false;
            grid[84] = false;
            grid[85] = true;
            grid[86] = true;
            grid[87] = false;
            grid[88] = true;
            grid[89] = true;
            grid[90] = true;
            grid[91] = true;
            grid[92] = false;
            grid[93] = true;
            grid[94] = false;
            grid[95] = true;
            grid[96] = false;
            grid[97] = false;
            grid[98] = false;
            grid[99] = true;
            grid[100] = false;
            grid[101] = true;
            grid[102] = false;
            grid[103] = true;
            grid[104] = true;
            grid[105] = true;
            grid[106] = true;
            grid[107] = false;
            grid[108] = true;
            grid[109] = false;
            grid[110] = false;
            grid[111] = true;
            grid[112] = false;
            grid[113] = true;
            grid[114] = false;
            grid[115] = false;
            grid[116] = true;
            grid[117] = false;
            grid[118] = true;
            grid[119] = true;
            grid[120] = true;
            grid[121] = true;
            grid[122] = false;
            grid[123] = true;
            grid[124] = false;
            grid[125] = false;
            grid[126] = false;
            grid[127] = true;
            grid[128] = false;
            grid[129] = false;
            grid[130] = false;
            grid[131] = true;
            grid[132] = false;
            grid[133] = true;
            grid[134] = true;
            grid[135] = false;
            grid[136] = false;
            grid[137] = false;
            grid[138] = true;
            grid[139] = false;
            grid[140] = false;
            grid[141] = false;
            grid[142] = false;
            grid[143] = false;
            grid[144] = false;
            grid[145] = false;
            grid[146] = true;
            grid[147] = false;
            grid[148] = false;
            grid[149] = false;
            grid[150] = true;
            grid[151] = true;
            grid[152] = true;
            grid[153] = true;
            grid[154] = false;
            grid[155] = false;
            grid[156] = false;
            grid[157] = false;
            grid[158] = false;
            grid[159] = false;
            grid[160] = false;
            grid[161] = true;
            grid[162] = true;
            grid[163] = true;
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
            grid[175] = true;
            grid[176] = true;
            grid[177] = false;
            grid[178] = false;
            grid[179] = true;
            // In row 12, cells 180 to 190 (columns 0 to 10) are solid.
            grid[180] = true;
            grid[181] = true;
            grid[182] = true;
            grid[183] = true;
            grid[184] = true;
            grid[185] = true;
            grid[186] = true;
            grid[187] = true;
            grid[188] = true;
            grid[189] = true;
            grid[190] = true;
            grid[191] = false;
            grid[192] = false;
            grid[193] = true;
            grid[194] = true;
            grid[195] = true;
            grid[196] = false;
            grid[197] = false;
            grid[198] = false;
            grid[199] = true;
            grid[200] = true;
            grid[201] = false;
            grid[202] = false;
            grid[203] = false;
            grid[204] = false;
            grid[205] = false;
            grid[206] = false;
            grid[207] = true;
            grid[208] = true;
            grid[209] = true;
            grid[210] = true;
            grid[211] = true;
            // Index 212 (column 2 of row 14) is open, so the bottom row has a gap: brick 211 gets
            // no ×5 and brick 213 gets no ×3 from it.
            grid[212] = false;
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

            // Brick order, and so the indexes shared by bricks, brickLocations and brickAdjacency,
            // follows ascending cell index.
            for (int i = 0; i < 225; i++)
            {
                if (grid[i] == true)
                {
                    this.brickLocations[this.numBricks] = i;
                    // Side code: the product of 2 (above), 3 (left), 5 (right) and 7 (below) for
                    // each side that meets a brick or the board edge; 1 means no side does.
                    this.brickAdjacency[this.numBricks] = 1;
                    // Top-row cells count as touching above; the order of the tests keeps grid[i -
                    // 15] from being read with a negative index.
                    if ((i >= 15 && grid[i - 15] == true) || i < 15)
                    {
                        this.brickAdjacency[this.numBricks] *= 2;
                    }
                    // The left column counts as touching; the i % 15 check also stops grid[i - 1]
                    // from seeing the previous row's last cell.
                    if (i % 15 == 0 || grid[i - 1] == true)
                    {
                        this.brickAdjacency[this.numBricks] *= 3;
                    }
                    // The right column counts as touching; this test also keeps grid[i + 1] from
                    // reaching into the next row or to index 225.
                    if (i % 15 == 14 || grid[i + 1] == true)
                    {
                        this.brickAdjacency[this.numBricks] *= 5;
                    }
                    // The bottom row counts as touching; i < 210 prevents reading past index 224.
                    if ((i < 210 && grid[i + 15] == true) || i >= 210)
                    {
                        this.brickAdjacency[this.numBricks] *= 7;
                    }
                    // Examples: index 1 touches the top edge (×2), brick 0 (×3) and brick 16 below
                    // (×7), but not the gap at 2, giving 42. Index 3 gets ×2, ×5 from 4 and ×7
                    // from 18, giving 70.
                    this.numBricks++;
                }
            }
        }
    }
}
