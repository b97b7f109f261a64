/*
 * Builds one level on a 15 by 15 grid of 48-pixel cells, with cell index = row * 15 + column. The
 * constructor sets the title and screen number, calls grid() to turn a hard-coded bool map into
 * brick records, then sizes and positions every recorded brick and places the character and door.
 * grid() scans the finished map in index order. For each true cell it appends the index to
 * brickLocations and a prime-product neighbor code to brickAdjacency, and advances numBricks.
 * Those inherited members pass the result back to the constructor, so grid() has to be called
 * before the placement loop.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// A sample level
    /// </summary>
    class Level7 : Level
    {
        /// <summary>
        /// Every member set here is declared in Level, and base(game) runs before this body.
        /// </summary>
        public Level7(Game game)
            : base(game)
        {
            title = "LEVEL 1-7   SIT_AND SPIN";
            screenNumber = 7;
            // The loop that follows reads numBricks and brickLocations, both produced by grid(),
            // so moving this call after the loop would place bricks from values set before this
            // map was scanned.
            grid();
            //initialize position and location of blocks based on arrays
            for (int i = 0; i < numBricks; i++)
            {

                //set size, location
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Column index % 15 and row index / 15, each times 48, give the pixel corner; cell
                // 17 is column 2, row 1, so x = 96, y = 48.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
            //set initial positions
            character.x = 48;
            // 48, 48 is column 1, row 1, cell 16, which is false in the map.
            character.y = 48;

            // Door at column 11, row 13, pixel (528, 624), cell 206, also false.
            door.x =       11 * 48;
            door.y =       13 * 48;

        }
        /// <summary>
        /// Writes the literal map, then converts its true cells into brick records; gridMap is
        /// local and gone after the method returns. Every outer cell (rows 0 and 14, columns 0 and
        /// 14) is true, so the level is enclosed.
        /// </summary>
        private void grid()
        {

            //declare an array 15 squares by 15 squares
            bool[] gridMap = new bool[15 * 15];
            
            // top row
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
            gridMap[16] = false;
            gridMap[17] = true;
            gridMap[18] = false;
            gridMap[19] = false;
            gridMap[20] = false;
            gridMap[21] = true;
            gridMap[22] = false;
            gridMap[23] = false;
            gridMap[24] = true;
            gridMap[25] = false;
            gridMap[26] = false;
            gridMap[27] = false;
            gridMap[28] = true;
            gridMap[29] = true;

            gridMap[30] = true;
            gridMap[31] = true;
            gridMap[32] = true;
            gridMap[33] = false;
            gridMap[34] = false;
            gridMap[35] = false;
            gridMap[36] = true;
            gridMap[37] = false;
            gridMap[38] = true;
            gridMap[39] = false;
            gridMap[40] = true;
            gridMap[41] = true;
            gridMap[42] = true;
            gridMap[43] = true;
            gridMap[44] = true;
            
            gridMap[45] = true;
            gridMap[46] = false;
            gridMap[47] = true;
            gridMap[48] = false;
            gridMap[49] = false;
            gridMap[50] = false;
            gridMap[51] = true;
            gridMap[52] = false;
            gridMap[53] = true;
            gridMap[54] = false;
            gridMap[55] = false;
            gridMap[56] = false;
            gridMap[57] = false;
            gridMap[58] = false;
            gridMap[59] = true;
            
            gridMap[60] = true;
            gridMap[61] = false;
            gridMap[62] = true;
            gridMap[63] = false;
            gridMap[64] = false;
            gridMap[65] = false;
            gridMap[66] = true;
            gridMap[67] = false;
            gridMap[68] = true;
            gridMap[69] = false;
            gridMap[70] = false;
            gridMap[71] = false;
            gridMap[72] = false;
            gridMap[73] = false;
            gridMap[74] = true;
            
            gridMap[75] = true;
            gridMap[76] = false;
            gridMap[77] = true;
            gridMap[78] = false;
            gridMap[79] = false;
            gridMap[80] = false;
            gridMap[81] = true;
            gridMap[82] = false;
            gridMap[83] = true;
            gridMap[84] = false;
            gridMap[85] = false;
            gridMap[86] = false;
            gridMap[87] = false;
            gridMap[88] = false;
            gridMap[89] = true;
            
            gridMap[90] = true;
            gridMap[91] = false;
            gridMap[92] = true;
            gridMap[93] = false;
            gridMap[94] = false;
            gridMap[95] = false;
            gridMap[96] = true;
            gridMap[97] = false;
            gridMap[98] = true;
            gridMap[99] = false;
            gridMap[100] = false;
            gridMap[101] = false;
            gridMap[102] = false;
            gridMap[103] = false;
            gridMap[104] = true;
            
            // Row 7 (cells 105 to 119) is true everywhere except cell 112 at column 7, so the wall
            // across the middle has a single one-cell opening.
            gridMap[105] = true;
            gridMap[106] = true;
            gridMap[107] = true;
            gridMap[108] = true;
            gridMap[109] = true;
            gridMap[110] = true;
            gridMap[111] = true;
            gridMap[112] = false;
            gridMap[113] = true;
            gridMap[114] = true;
            gridMap[115] = true;
            gridMap[116] = true;
            gridMap[117] = true;
            gridMap[118] = true;
            gridMap[119] = true;
            // Cell 120 is row 8, column 0. From here each blank-line group runs from column 1 of
            // one row to column 0 of the next (121 to 135, 136 to 150, and so on), so take the row
            // from index / 15 rather than from the grouping.
            gridMap[120] = true;

            gridMap[121] = false;
            gridMap[122] = false;
            gridMap[123] = false;
            gridMap[124] = false;
            gridMap[125] = false;
            gridMap[126] = false;
            gridMap[127] = true;
            gridMap[128] = false;
            gridMap[129] = false;
            gridMap[130] = false;
            gridMap[131] = false;
            gridMap[132] = false;
            gridMap[133] = false;
            gridMap[134] = true;
            gridMap[135] = true;
            
            gridMap[136] = false;
            gridMap[137] = false;
            gridMap[138] = false;
            gridMap[139] = false;
            gridMap[140] = false;
            gridMap[141] = false;
            gridMap[142] = true;
            gridMap[143] = false;
            gridMap[144] = false;
            gridMap[145] = false;
            gridMap[146] = false;
            gridMap[147] = false;
            gridMap[148] = false;
            gridMap[149] = true;
            gridMap[150] = true;
            
            gridMap[151] = false;
            gridMap[152] = false;
            gridMap[153] = false;
            gridMap[154] = false;
            gridMap[155] = false;
            gridMap[156] = false;
            gridMap[157] = true;
            gridMap[158] = false;
            gridMap[159] = false;
            gridMap[160] = false;
            gridMap[161] = false;
            gridMap[162] = false;
            gridMap[163] = true;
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
            gridMap[177] = true;
            gridMap[178] = false;
            gridMap[179] = true;
            gridMap[180] = true;
            
            gridMap[181] = true;
            gridMap[182] = true;
            gridMap[183] = false;
            gridMap[184] = false;
            gridMap[185] = false;
            gridMap[186] = false;
            gridMap[187] = true;
            gridMap[188] = false;
            gridMap[189] = false;
            gridMap[190] = false;
            gridMap[191] = false;
            gridMap[192] = true;
            gridMap[193] = false;
            gridMap[194] = true;
            gridMap[195] = true;
            
            gridMap[196] = false;
            gridMap[197] = false;
            gridMap[198] = true;
            gridMap[199] = false;
            gridMap[200] = false;
            gridMap[201] = true;
            gridMap[202] = true;
            gridMap[203] = false;
            gridMap[204] = false;
            gridMap[205] = false;
            gridMap[206] = false;
            gridMap[207] = true;
            gridMap[208] = false;
            gridMap[209] = true;


            //bottom row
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

            //for each index in the array
            for (int i = 0; i < (15 * 15); i++)
            {
                // Index order numbers bricks row by row, left to right, so brick k's cell is
                // brickLocations[k].
                if (gridMap[i] == true)
                {
                    brickLocations[numBricks] = i;
                    // Starts at 1 so the code is the product of the primes for its solid sides; a
                    // side is solid when the code divides by its prime, giving values from 1 to
                    // 210.
                    brickAdjacency[numBricks] = 1;

                    //add adjacency codes
                    //primes: 2: up, 3: left, 5: right, 7: down
                    if ((((i >= 15) && (gridMap[i - 15] == true))) || ((i < 15)))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    // Edges count as solid, and testing the edge first stops the || before a read
                    // of gridMap[-1] or a wrap to the previous row. Example: cell 113, right of
                    // the gap, gets 2 (cell 98 above), no 3 (cell 112 false), 5 (cell 114) and no
                    // 7 (cell 128 false), so 10.
                    if (((i % 15) == 0) || (gridMap[i - 1] == true))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    // Cell 111, left of the gap, gets 2 (cell 96) and 3 (cell 110) but neither 5
                    // (cell 112 false) nor 7 (cell 126 false), so 6; the edge test keeps cell 224
                    // from reading gridMap[225].
                    if (((i % 15) == 14) || (gridMap[i + 1] == true))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    // Bottom-row cells count as solid below; i < 210 keeps i + 15 inside the map.
                    if ((((i < 210) && (gridMap[i + 15] == true))) || ((i >= 210)))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;

                    // Advances only on true cells and is not reset, so it continues from its entry
                    // value and ends at the next free slot.
                    numBricks++;
                }
            }

        }
    }
}
