/*
 * Builds one level on a 15 by 15 grid of 48-pixel cells (cell index = row * 15 + column). The
 * constructor sets title and screen number, calls grid() to convert a literal bool map into brick
 * records, then sizes and places each brick and sets the character and door in pixels. grid()
 * writes all 225 cells in one unbroken run, then scans them in index order. For each true cell it
 * stores the index in brickLocations and a neighbor code in brickAdjacency, and advances
 * numBricks. The constructor's loop depends on those inherited members, so grid() must run first.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// A sample level
    /// </summary>
    class Level39 : Level
    {
        /// <summary>
        /// Works on state declared in Level; base(game) runs before this body.
        /// </summary>
        public Level39(Game game)
            : base(game)
        {
            title = "LEVEL 2-14   PISTONS";
            screenNumber = 39;
            // The placement loop below takes its bound from numBricks and its cells from
            // brickLocations, both set by grid(), so this call comes first.
            grid();

            //initialize position and location of blocks based on arrays
            for (int i = 0; i < numBricks; i++)
            {

                //set size, location
                bricks[i].height = 48;
                bricks[i].width = 48;
                // x = 48 * (index % 15), y = 48 * (index / 15); for cell 22, column 7 and row 1,
                // the brick lands at (336, 48).
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            //set initial positions
            character.x = 3 * 48;
            // Character at column 3, row 13, pixel (144, 624): cell 198, false in the map.
            character.y = 13 * 48;

            // Door on the same row at column 11, pixel (528, 624): cell 206, also false.
            door.x = 11 * 48;
            door.y = 13 * 48;

        }

        /// <summary>
        /// Fills a local 225-cell map literally, then turns its true cells into brick records; the
        /// map is not kept after the method returns.
        /// </summary>
        private void grid()
        {
            bool[] gridMap = new bool[15 * 15];

            // No row breaks separate these assignments: row r starts at gridMap[r * 15], so cells
            // 0 to 14 are row 0, 15 to 29 row 1, and so on to 210 to 224 for row 14.
            gridMap[0] = true;
            gridMap[1] = true;
            gridMap[2] = true;
            gridMap[3] = true;
            gridMap[4] = true;
            gridMap[5] = true;
            gridMap[6] = true;
            gridMap[7] = true;
            gridMap[8] = true;
            gridMap[9] = true;
            gridMap[10] = true;
            gridMap[11] = true;
            gridMap[12] = true;
            gridMap[13] = true;
            gridMap[14] = true;
            gridMap[15] = true;
            gridMap[16] = true;
            gridMap[17] = false;
            gridMap[18] = false;
            gridMap[19] = false;
            gridMap[20] = false;
            gridMap[21] = false;
            gridMap[22] = true;
            gridMap[23] = false;
            gridMap[24] = false;
            gridMap[25] = false;
            gridMap[26] = false;
            gridMap[27] = false;
            gridMap[28] = false;
            gridMap[29] = true;
            gridMap[30] = true;
            gridMap[31] = false;
            gridMap[32] = false;
            gridMap[33] = false;
            gridMap[34] = false;
            gridMap[35] = false;
            gridMap[36] = false;
            gridMap[37] = true;
            gridMap[38] = false;
            gridMap[39] = false;
            gridMap[40] = false;
            gridMap[41] = false;
            gridMap[42] = true;
            gridMap[43] = false;
            gridMap[44] = true;
            gridMap[45] = true;
            gridMap[46] = false;
            gridMap[47] = false;
            gridMap[48] = true;
            gridMap[49] = false;
            gridMap[50] = false;
            gridMap[51] = false;
            gridMap[52] = true;
            gridMap[53] = false;
            gridMap[54] = false;
            gridMap[55] = false;
            gridMap[56] = false;
            gridMap[57] = false;
            gridMap[58] = false;
            gridMap[59] = true;
            gridMap[60] = true;
            gridMap[61] = false;
            gridMap[62] = true;
            gridMap[63] = true;
            gridMap[64] = true;
            gridMap[65] = false;
            gridMap[66] = false;
            gridMap[67] = true;
            gridMap[68] = true;
            gridMap[69] = true;
            gridMap[70] = true;
            gridMap[71] = false;
            gridMap[72] = false;
            gridMap[73] = false;
            gridMap[74] = true;
            gridMap[75] = true;
            gridMap[76] = false;
            gridMap[77] = true;
            gridMap[78] = false;
            gridMap[79] = true;
            gridMap[80] = false;
            gridMap[81] = false;
            gridMap[82] = false;
            gridMap[83] = true;
            gridMap[84] = false;
            gridMap[85] = true;
            gridMap[86] = false;
            gridMap[87] = false;
            gridMap[88] = false;
            gridMap[89] = true;
            gridMap[90] = true;
            gridMap[91] = true;
            gridMap[92] = true;
            gridMap[93] = false;
            gridMap[94] = true;
            gridMap[95] = false;
            gridMap[96] = false;
            gridMap[97] = false;
            gridMap[98] = true;
            gridMap[99] = false;
            gridMap[100] = true;
            gridMap[101] = true;
            gridMap[102] = true;
            gridMap[103] = true;
            gridMap[104] = true;
            // Cells 105 and 119 are false, leaving row 7 open at column 0 and column 14; every
            // other outer cell in this map is true.
            gridMap[105] = false;
            gridMap[106] = false;
            gridMap[107] = false;
            gridMap[108] = false;
            gridMap[109] = true;
            gridMap[110] = false;
            gridMap[111] = false;
            gridMap[112] = false;
            gridMap[113] = true;
            gridMap[114] = false;
            gridMap[115] = false;
            gridMap[116] = false;
            gridMap[117] = false;
            gridMap[118] = false;
            gridMap[119] = false;
            gridMap[120] = true;
            gridMap[121] = true;
            gridMap[122] = true;
            gridMap[123] = false;
            gridMap[124] = true;
            gridMap[125] = true;
            gridMap[126] = true;
            gridMap[127] = false;
            gridMap[128] = true;
            gridMap[129] = false;
            gridMap[130] = true;
            gridMap[131] = true;
            gridMap[132] = true;
            gridMap[133] = true;
            gridMap[134] = true;
            gridMap[135] = true;
            gridMap[136] = false;
            gridMap[137] = true;
            gridMap[138] = false;
            gridMap[139] = true;
            gridMap[140] = false;
            gridMap[141] = false;
            gridMap[142] = true;
            gridMap[143] = true;
            gridMap[144] = false;
            gridMap[145] = true;
            gridMap[146] = false;
            gridMap[147] = false;
            gridMap[148] = false;
            gridMap[149] = true;
            gridMap[150] = true;
            gridMap[151] = false;
            gridMap[152] = true;
            gridMap[153] = true;
            gridMap[154] = true;
            gridMap[155] = false;
            gridMap[156] = false;
            gridMap[157] = true;
            gridMap[158] = true;
            gridMap[159] = true;
            gridMap[160] = true;
            gridMap[161] = false;
            gridMap[162] = false;
            gridMap[163] = false;
            gridMap[164] = true;
            gridMap[165] = true;
            gridMap[166] = false;
            gridMap[167] = false;
            gridMap[168] = false;
            gridMap[169] = false;
            gridMap[170] = false;
            gridMap[171] = false;
            gridMap[172] = true;
            gridMap[173] = false;
            gridMap[174] = false;
            gridMap[175] = false;
            gridMap[176] = false;
            gridMap[177] = false;
            gridMap[178] = false;
            gridMap[179] = true;
            gridMap[180] = true;
            gridMap[181] = false;
            gridMap[182] = false;
            gridMap[183] = false;
            gridMap[184] = false;
            gridMap[185] = false;
            gridMap[186] = false;
            gridMap[187] = true;
            gridMap[188] = false;
            gridMap[189] = false;
            gridMap[190] = false;
            gridMap[191] = false;
            gridMap[192] = false;
            gridMap[193] = false;
            gridMap[194] = true;
            gridMap[195] = true;
            gridMap[196] = false;
            gridMap[197] = false;
            gridMap[198] = false;
            gridMap[199] = false;
            gridMap[200] = false;
            gridMap[201] = false;
            gridMap[202] = true;
            gridMap[203] = false;
            gridMap[204] = false;
            gridMap[205] = false;
            gridMap[206] = false;
            gridMap[207] = false;
            gridMap[208] = false;
            gridMap[209] = true;
            gridMap[210] = true;
            gridMap[211] = true;
            gridMap[212] = true;
            gridMap[213] = true;
            gridMap[214] = true;
            gridMap[215] = true;
            gridMap[216] = true;
            gridMap[217] = true;
            gridMap[218] = true;
            gridMap[219] = true;
            gridMap[220] = true;
            gridMap[221] = true;
            gridMap[222] = true;
            gridMap[223] = true;
            gridMap[224] = true;

            for (int i = 0; i < (15 * 15); i++)
            {
                // Index order numbers the bricks row by row, left to right, matching
                // brickLocations[k] to brick k.
                if (gridMap[i] == true)
                {
                    brickLocations[numBricks] = i;
                    // Begins at 1 so the value is the product of the primes for each solid side;
                    // dividing by 2, 3, 5 or 7 tests up, left, right or down, and the largest
                    // possible code is 210.
                    brickAdjacency[numBricks] = 1;

                    //add adjacency codes
                    //primes: 2: up, 3: left, 5: right, 7: down
                    if ((((i >= 15) && (gridMap[i - 15] == true))) || ((i < 15)))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    // An edge cell counts as solid on that side, and the edge test comes first so
                    // the || never reads gridMap[-1] or wraps to the previous row. Example: cell
                    // 120 has cell 105 above false (no 2), sits in column 0 (3), has cell 121 true
                    // (5) and cell 135 true (7): 105.
                    if (((i % 15) == 0) || (gridMap[i - 1] == true))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    // Cell 104 in column 14 gets 2 (cell 89), 3 (cell 103) and 5 (edge) but no 7
                    // because cell 119 is false, so its code is 30; the edge test keeps cell 224
                    // from reading past the end.
                    if (((i % 15) == 14) || (gridMap[i + 1] == true))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    // Bottom-row cells count as solid below, and i < 210 keeps i + 15 at most 224.
                    if ((((i < 210) && (gridMap[i + 15] == true))) || ((i >= 210)))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;

                    // Only true cells advance the counter, which ends at the next free slot and is
                    // not reset here.
                    numBricks++;
                }
            }

        }
    }
}
