/*
 * Builds one level from a 15 by 15 bool map in which true cells become 48-pixel bricks, with cell
 * index = row * 15 + column. The constructor sets title and screen number, runs grid() to record
 * bricks, then sizes and positions every recorded brick and places the character and door in
 * pixels. grid() fills the map literally, then walks it in index order. For each true cell it
 * stores the index in brickLocations and a prime-product neighbor code in brickAdjacency, and
 * advances numBricks. Those inherited members carry the results from grid() to the constructor, so
 * the call order there matters.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// A sample level
    /// </summary>
    class Level28 : Level
    {
        /// <summary>
        /// All state touched here lives in the base Level, whose constructor runs first with the
        /// same game.
        /// </summary>
        public Level28(Game game)
            : base(game)
        {
            title = "LEVEL 2-3   SYZYGY";
            screenNumber = 28;
            // grid() fills numBricks and brickLocations, which the loop below reads as its bound
            // and source, so it has to run before that loop.
            grid();
            //initialize position and location of blocks based on arrays
            for (int i = 0; i < numBricks; i++)
            {

                //set size, location
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Pixel position is 48 times column (index % 15) and 48 times row (index / 15);
                // cell 23, for example, is column 8, row 1, giving x = 384, y = 48.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
            //set initial positions
            character.x = 11 * 48;
            // Character starts at column 11, row 3, pixel (528, 144), which is cell 56, false in
            // gridMap.
            character.y = 3 * 48;

            // Door at column 13, row 7, pixel (624, 336), cell 118, also a false cell.
            door.x =       13 * 48;
            door.y =       7 * 48;

        }
        /// <summary>
        /// Literal map assignments followed by the brick scan; the map is a local array that is
        /// dropped when the method returns.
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
            gridMap[16] = true;
            gridMap[17] = true;
            gridMap[18] = true;
            gridMap[19] = false;
            gridMap[20] = false;
            gridMap[21] = false;
            gridMap[22] = false;
            gridMap[23] = true;
            gridMap[24] = false;
            gridMap[25] = false;
            gridMap[26] = true;
            gridMap[27] = true;
            gridMap[28] = true;
            gridMap[29] = true;

            gridMap[30] = true;
            gridMap[31] = true;
            gridMap[32] = true;
            gridMap[33] = true;
            gridMap[34] = true;
            gridMap[35] = true;
            gridMap[36] = true;
            gridMap[37] = true;
            gridMap[38] = true;
            gridMap[39] = false;
            gridMap[40] = false;
            gridMap[41] = true;
            gridMap[42] = true;
            gridMap[43] = true;
            gridMap[44] = true;

            // Row 3 sets both cell 45 (column 0) and cell 59 (column 14) false, so unlike the
            // other rows the side walls are open here; all other outer cells in this map are true.
            gridMap[45] = false;
            gridMap[46] = false;
            gridMap[47] = false;
            gridMap[48] = true;
            gridMap[49] = true;
            gridMap[50] = false;
            gridMap[51] = false;
            gridMap[52] = false;
            gridMap[53] = true;
            gridMap[54] = true;
            gridMap[55] = true;
            gridMap[56] = false;
            gridMap[57] = false;
            gridMap[58] = false;
            gridMap[59] = false;

            gridMap[60] = true;
            gridMap[61] = true;
            gridMap[62] = true;
            gridMap[63] = false;
            gridMap[64] = false;
            gridMap[65] = false;
            gridMap[66] = false;
            gridMap[67] = false;
            gridMap[68] = true;
            gridMap[69] = false;
            gridMap[70] = false;
            gridMap[71] = true;
            gridMap[72] = true;
            gridMap[73] = true;
            gridMap[74] = true;

            gridMap[75] = true;
            gridMap[76] = false;
            gridMap[77] = false;
            gridMap[78] = false;
            gridMap[79] = false;
            gridMap[80] = false;
            gridMap[81] = false;
            gridMap[82] = false;
            gridMap[83] = true;
            gridMap[84] = false;
            gridMap[85] = false;
            gridMap[86] = false;
            gridMap[87] = false;
            gridMap[88] = true;
            gridMap[89] = true;

            gridMap[90] = true;
            gridMap[91] = false;
            gridMap[92] = false;
            gridMap[93] = false;
            gridMap[94] = false;
            gridMap[95] = false;
            gridMap[96] = false;
            gridMap[97] = false;
            gridMap[98] = true;
            gridMap[99] = false;
            gridMap[100] = false;
            gridMap[101] = false;
            gridMap[102] = true;
            gridMap[103] = false;
            gridMap[104] = true;

            gridMap[105] = true;
            gridMap[106] = true;
            gridMap[107] = false;
            gridMap[108] = false;
            gridMap[109] = false;
            gridMap[110] = false;
            gridMap[111] = false;
            gridMap[112] = false;
            gridMap[113] = true;
            gridMap[114] = false;
            gridMap[115] = false;
            gridMap[116] = false;
            gridMap[117] = true;
            gridMap[118] = false;
            gridMap[119] = true;

            gridMap[120] = true;
            gridMap[121] = true;
            gridMap[122] = false;
            gridMap[123] = false;
            gridMap[124] = false;
            gridMap[125] = false;
            gridMap[126] = false;
            gridMap[127] = false;
            gridMap[128] = true;
            gridMap[129] = false;
            gridMap[130] = false;
            gridMap[131] = false;
            gridMap[132] = true;
            gridMap[133] = true;
            gridMap[134] = true;

            gridMap[135] = true;
            gridMap[136] = false;
            gridMap[137] = true;
            gridMap[138] = false;
            gridMap[139] = false;
            gridMap[140] = false;
            gridMap[141] = false;
            gridMap[142] = false;
            gridMap[143] = true;
            gridMap[144] = false;
            gridMap[145] = false;
            gridMap[146] = false;
            gridMap[147] = false;
            gridMap[148] = false;
            gridMap[149] = true;

            gridMap[150] = true;
            gridMap[151] = false;
            gridMap[152] = true;
            gridMap[153] = false;
            gridMap[154] = false;
            gridMap[155] = false;
            gridMap[156] = false;
            gridMap[157] = false;
            gridMap[158] = true;
            gridMap[159] = false;
            gridMap[160] = false;
            gridMap[161] = false;
            gridMap[162] = false;
            gridMap[163] = false;
            gridMap[164] = true;

            gridMap[165] = true;
            gridMap[166] = false;
            gridMap[167] = false;
            gridMap[168] = true;
            gridMap[169] = true;
            gridMap[170] = false;
            gridMap[171] = false;
            gridMap[172] = false;
            gridMap[173] = true;
            gridMap[174] = false;
            gridMap[175] = false;
            gridMap[176] = true;
            gridMap[177] = true;
            gridMap[178] = true;
            gridMap[179] = true;

            gridMap[180] = true;
            gridMap[181] = true;
            gridMap[182] = false;
            gridMap[183] = false;
            gridMap[184] = true;
            gridMap[185] = false;
            gridMap[186] = false;
            gridMap[187] = false;
            gridMap[188] = true;
            gridMap[189] = false;
            gridMap[190] = false;
            gridMap[191] = true;
            gridMap[192] = true;
            gridMap[193] = false;
            gridMap[194] = true;

            gridMap[195] = true;
            gridMap[196] = true;
            gridMap[197] = true;
            gridMap[198] = false;
            gridMap[199] = true;
            gridMap[200] = false;
            gridMap[201] = false;
            gridMap[202] = true;
            gridMap[203] = true;
            gridMap[204] = true;
            gridMap[205] = true;
            gridMap[206] = true;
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
                // Bricks are recorded row by row, left to right, so brick k refers back to map
                // cell brickLocations[k].
                if (gridMap[i] == true)
                {
                    brickLocations[numBricks] = i;
                    // The code starts at 1 and picks up one prime per solid side (2 up, 3 left, 5
                    // right, 7 down); since the primes are distinct, each of the 16 side
                    // combinations gives a different product, up to 210.
                    brickAdjacency[numBricks] = 1;

                    //add adjacency codes
                    //primes: 2: up, 3: left, 5: right, 7: down
                    if ((((i >= 15) && (gridMap[i - 15] == true))) || ((i < 15)))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    // Cells on the map edge count as having a solid neighbor beyond it, and
                    // testing the edge first stops the || before any out-of-range or wrapped read.
                    // Example: cell 60 has cell 45 above false (no 2), is in column 0 (3), has
                    // cell 61 true (5) and cell 75 true (7), so 105.
                    if (((i % 15) == 0) || (gridMap[i - 1] == true))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    // Column 14 counts as solid on the right. Cell 44 gets 2 (cell 29), 3 (cell
                    // 43) and 5 (edge) but no 7, since cell 59 below is false, giving 30.
                    if (((i % 15) == 14) || (gridMap[i + 1] == true))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    // Rows 0 and 14 count as solid above and below; the i < 210 guard keeps i + 15
                    // within 0 to 224.
                    if ((((i < 210) && (gridMap[i + 15] == true))) || ((i >= 210)))
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;

                    // Counts only true cells; it is left at the next unused slot and continues
                    // from whatever value it held when grid() began.
                    numBricks++;
                }
            }

        }
    }
}
