/*
 * Builds one level on a 15 by 15 grid of 48-pixel cells, where cell index = row * 15 + column. The
 * constructor sets the title and screen number, calls grid() to turn a hard-coded bool map into
 * brick records, then gives each recorded brick its size and pixel position and places the
 * character and door. grid() scans the map in index order. For each true cell it appends the cell
 * index to brickLocations and a neighbor code to brickAdjacency while advancing numBricks. Those
 * inherited members are the state shared by the two methods, which is why grid() must run before
 * the placement loop.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// A sample level
    /// </summary>
    class Level15 : Level
    {
        /// <summary>
        /// Every field written here (title, screenNumber, bricks, brickLocations, numBricks,
        /// character, door) is inherited from Level, and the base constructor runs first with the
        /// same game.
        /// </summary>
        public Level15(Game game)
            : base(game)
        {
            title = "LEVEL 1-15   HIDDEN JUMPS";
            screenNumber = 15;
            // Must precede the loop: the loop bound numBricks and the brickLocations it reads are
            // both filled by grid(), so swapping the two steps would place bricks from values set
            // before this map was scanned.
            grid();
            //initialize position and location of blocks based on arrays
            for (int i = 0; i < numBricks; i++)
            {

                //set size, location
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Column index % 15 and row index / 15, each times 48, give the top-left pixel;
                // e.g. cell 53 is column 8, row 3, so x = 384, y = 144. x uses height and y uses
                // width, which agree here because both are 48.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
            //set initial positions
            character.x = (7 * 48);
            // Start cell is column 7, row 13, pixel (336, 624); its index 13 * 15 + 7 = 202 is
            // false in gridMap, so no brick sits there.
            character.y = (13 * 48);

            // Door is at column 7, row 6, pixel (336, 288), cell 97, also false in the map.
            door.x =       (7 * 48);
            door.y =       (6 * 48);

        }
        /// <summary>
        /// Rebuilds the brick records from the literal map; gridMap itself is local and discarded
        /// once the scan finishes. In this map every outer cell (rows 0 and 14, columns 0 and 14)
        /// is true, so the level is walled on all four sides.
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

            // Each following group is one row of 15 cells, left to right; this one is row 1, cells
            // 15 to 29, where cell 20 is column 5.
            gridMap[15] = true;
            gridMap[16] = false;
            gridMap[17] = false;
            gridMap[18] = false;
            gridMap[19] = false;
            gridMap[20] = true;
            gridMap[21] = true;
            gridMap[22] = false;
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
            gridMap[35] = true;
            gridMap[36] = true;
            gridMap[37] = true;
            gridMap[38] = false;
            gridMap[39] = false;
            gridMap[40] = false;
            gridMap[41] = false;
            gridMap[42] = false;
            gridMap[43] = false;
            gridMap[44] = true;

            gridMap[45] = true;
            gridMap[46] = false;
            gridMap[47] = false;
            gridMap[48] = false;
            gridMap[49] = false;
            gridMap[50] = true;
            gridMap[51] = false;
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
            gridMap[62] = false;
            gridMap[63] = false;
            gridMap[64] = false;
            gridMap[65] = false;
            gridMap[66] = false;
            gridMap[67] = false;
            gridMap[68] = false;
            gridMap[69] = true;
            gridMap[70] = false;
            gridMap[71] = false;
            gridMap[72] = false;
            gridMap[73] = false;
            gridMap[74] = true;
            
            gridMap[75] = true;
            gridMap[76] = false;
            gridMap[77] = false;
            gridMap[78] = true;
            gridMap[79] = false;
            gridMap[80] = false;
            gridMap[81] = false;
            gridMap[82] = false;
            gridMap[83] = false;
            gridMap[84] = true;
            gridMap[85] = false;
            gridMap[86] = true;
            gridMap[87] = false;
            gridMap[88] = false;
            gridMap[89] = true;
            
            gridMap[90] = true;
            gridMap[91] = false;
            gridMap[92] = false;
            gridMap[93] = false;
            gridMap[94] = false;
            gridMap[95] = false;
            gridMap[96] = false;
            gridMap[97] = false;
            gridMap[98] = false;
            gridMap[99] = false;
            gridMap[100] = false;
            gridMap[101] = false;
            gridMap[102] = false;
            gridMap[103] = false;
            gridMap[104] = true;
            
            gridMap[105] = true;
            gridMap[106] = false;
            gridMap[107] = true;
            gridMap[108] = false;
            gridMap[109] = false;
            gridMap[110] = false;
            gridMap[111] = false;
            gridMap[112] = true;
            gridMap[113] = false;
            gridMap[114] = false;
            gridMap[115] = false;
            gridMap[116] = false;
            gridMap[117] = false;
            gridMap[118] = false;
            gridMap[119] = true;

            gridMap[120] = true;
            gridMap[121] = false;
            gridMap[122] = true;
            gridMap[123] = false;
            gridMap[124] = false;
            gridMap[125] = false;
            gridMap[126] = false;
            gridMap[127] = false;
            gridMap[128] = false;
            gridMap[129] = false;
            gridMap[130] = false;
            gridMap[131] = false;
            gridMap[132] = false;
            gridMap[133] = false;
            gridMap[134] = true;
            
            gridMap[135] = true;
            gridMap[136] = true;
            gridMap[137] = false;
            gridMap[138] = false;
            gridMap[139] = false;
            gridMap[140] = false;
            gridMap[141] = false;
            gridMap[142] = false;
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
            gridMap[154] = true;
            gridMap[155] = false;
            gridMap[156] = false;
            gridMap[157] = false;
            gridMap[158] = false;
            gridMap[159] = false;
            gridMap[160] = false;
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
            gridMap[172] = false;
            gridMap[173] = true;
            gridMap[174] = true;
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
            gridMap[185] = true;
            gridMap[186] = false;
            gridMap[187] = false;
            gridMap[188] = false;
            gridMap[189] = false;
            gridMap[190] = true;
            gridMap[191] = false;
            gridMap[192] = false;
            gridMap[193] = false;
            gridMap[194] = true;
            
            gridMap[195] = true;
            gridMap[196] = false;
            gridMap[197] = false;
            gridMap[198] = false;
            gridMap[199] = true;
            gridMap[200] = true;
            gridMap[201] = true;
            gridMap[202] = false;
            gridMap[203] = false;
            gridMap[204] = false;
            gridMap[205] = true;
            gridMap[206] = false;
            gridMap[207] = false;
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
                // Index order means bricks are numbered row by row, left to right, and brick k's
                // cell is brickLocations[k].
                if (gridMap[i] == true)
                {
                    brickLocations[numBricks] = i;
                    // Starting at 1 lets the code become the product of the primes for each side
                    // that counts as solid; a side is set when the code divides by its prime, and
                    // values range from 1 (no solid side) to 2 * 3 * 5 * 7 = 210.
                    brickAdjacency[numBricks] = 1;

                    //add adjacency codes
                    //primes: 2: up, 3: left, 5: right, 7: down
                    if ((((i >= 15) && (gridMap[i - 15] == true))) || ((i < 15)))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    // As with the up test above, a grid edge counts as solid. Checking column 0
                    // first short-circuits the ||, so cell 0 never reads gridMap[-1] and a
                    // column-0 cell never looks at the previous row's column 14.
                    if (((i % 15) == 0) || (gridMap[i - 1] == true))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    // Column 14 is tested first so cell 224 never reads gridMap[225]. Example:
                    // cell 20 gets 2 (cell 5 true), not 3 (cell 19 false), then 5 (cell 21) and 7
                    // (cell 35), giving 70.
                    if (((i % 15) == 14) || (gridMap[i + 1] == true))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    // The i < 210 guard keeps i + 15 inside the 225 cells; bottom-row cells count
                    // as solid below.
                    if ((((i < 210) && (gridMap[i + 15] == true))) || ((i >= 210)))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;

                    // Increments only for true cells, so afterwards numBricks is the next free
                    // slot; it is not reset here, so the count continues from its value on entry.
                    numBricks++;
                }
            }

        }
    }
}
