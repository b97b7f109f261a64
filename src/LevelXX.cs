/*
 * Sets up a level titled "LEVEL 2-9" that reports screen number 19. Its 15-by-15 map is only an
 * outer wall. grid() lists each wall cell's index in brickLocations with a prime-product neighbour
 * code in brickAdjacency, which adds 56 bricks: 15 top, 15 bottom and 2 on each of rows 1 to 13.
 * The constructor then turns those indices into 48-pixel bricks and places one start point, one
 * door, one lock and one horizontal moving platform in pixel coordinates. The start point and the
 * door share the same cell.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Each instance holds one fixed layout; grid() is called only from the constructor.
    /// </summary>
    class LevelXX : Level
    {
        /// <summary>
        /// grid() has to come before the sizing loop, which takes its bound from numBricks and its
        /// cells from brickLocations.
        /// </summary>
        public LevelXX(Game game) : base(game)
        {
            // ####################
            // Settings
            // ####################

            this.title = "LEVEL 2-9";
            this.screenNumber = 19;

            // ####################
            // Build brick grid
            // ####################

            grid();
            // Index i ties bricks[i] to brickLocations[i] and brickAdjacency[i].
            for (int i = 0; i < this.numBricks; i++)
            {
                bricks[i].height = 48; // size of each rectangle (x blocks by this value)
                bricks[i].width = 48; // size of each rectangle (x blocks by this value)
                // (index % 15) * 48 gives x and (index / 15) * 48 gives y. Cell 29 is column 14,
                // row 1, so x = 672 and y = 48. Height and width are both 48, so swapping them
                // between the axes would not move anything.
                bricks[i].x = this.brickLocations[i] % 15*bricks[i].height;
                bricks[i].y = (this.brickLocations[i] / 15)*bricks[i].width;
            }

            // 48, 48 is column 1, row 1, which is cell 16, the empty corner just inside the
            // top-left walls.
            character.x = 48; // pixel location where you enter level
            character.y = 48; // (usually same vertical level as "door")

            // The door uses the same cell as the start point, 48, 48.
            door.x = 48; // pixel location of door
            door.y = 48;

            //Lock and Key bricks
            //Note: 48 pixels is a " brick " width / height
            //spawn lock location//
            lockBrickNum = 1;
            //spawn locks
            //spawn lock 1:
            this.lockBricks[0].x = 48;
            // lockBrickNum is 1, so only entry 0 is set. It sits at column 1, row 3, which is cell
            // 46, two rows below the start cell.
            this.lockBricks[0].y = 144;

            //Note: 48 pixels is a " brick " width / height

            movingPlatformNum = 1;

            //moving platform 1
            this.movingPlatform[0].x = 192;
            // movingPlatformNum is 1. Entry 0 has minY equal to maxY at 624, so it ranges only
            // along x, from 192 to 480. That covers columns 4 to 10 on row 13, just above the
            // floor, and the platform starts at minX.
            this.movingPlatform[0].y = 624;
            this.movingPlatform[0].minX = 192;
            this.movingPlatform[0].maxX = 480;
            this.movingPlatform[0].minY = 624;
            this.movingPlatform[0].maxY = 624;
        }

        //Note: the X and Y values are flipped in terms of normal geometry

        //----------------
        //makes grid and determines brick adjacency by multiplying prime numbers
        //---------------
        private void grid() //sets brickLocations, numBricks, and brickAdjacency
        {

            // Cell index is row * 15 + column over 225 cells. Only the entries set true become
            // bricks.
            bool[] block = new bool[225];
            //"true" value indicates a brick.

            block[0] = true;
            // Row 0, cells 0 to 14, is solid.
            block[1] = true;
            block[2] = true;
            block[3] = true;
            block[4] = true;
            block[5] = true;
            block[6] = true;
            block[7] = true;
            block[8] = true;
            block[9] = true;
            block[10] = true;
            block[11] = true;
            block[12] = true;
            block[13] = true;
            block[14] = true;

            // Rows 1 to 13 set only columns 0 and 14 true, so the whole interior, columns 1 to 13,
            // is open.
            block[15] = true;
            block[16] = false;
            block[17] = false;
            block[18] = false;
            block[19] = false;
            block[20] = false;
            block[21] = false;
            block[22] = false;
            block[23] = false;
            block[24] = false;
            block[25] = false;
            block[26] = false;
            block[27] = false;
            block[28] = false;
            block[29] = true;

            block[30] = true;
            block[31] = false;
            block[32] = false;
            block[33] = false;
            block[34] = false;
            block[35] = false;
            block[36] = false;
            block[37] = false;
            block[38] = false;
            block[39] = false;
            block[40] = false;
            block[41] = false;
            block[42] = false;
            block[43] = false;
            block[44] = true;

            block[45] = true;
            block[46] = false;
            block[47] = false;
            block[48] = false;
            block[49] = false;
            block[50] = false;
            block[51] = false;
            block[52] = false;
            block[53] = false;
            block[54] = false;
            block[55] = false;
            block[56] = false; 
            block[57] = false;
            block[58] = false;
            block[59] = true;

            block[60] = true;
            block[61] = false;
            block[62] = false;
            block[63] = false;
            block[64] = false;
            block[65] = false;
            block[66] = false;
            block[67] = false;
            block[68] = false;
            block[69] = false;
            block[70] = false;
            block[71] = false;
            block[72] = false;
            block[73] = false;
            block[74] = true;

            block[75] = true;
            block[76] = false;
            block[77] = false;
            block[78] = false;
            block[79] = false;
            block[80] = false;
            block[81] = false;
            block[82] = false;
            block[83] = false;
            block[84] = false;
            block[85] = false;
            block[86] = false;
            block[87] = false;
            block[88] = false;
            block[89] = true;

            block[90] = true;
            block[91] = false;
            block[92] = false;
            block[93] = false;
            block[94] = false;
            block[95] = false;
            block[96] = false;
            block[97] = false;
            block[98] = false;
            block[99] = false;
            block[100] = false;
            block[101] = false;
            block[102] = false;
            block[103] = false;
            block[104] = true;

            block[105] = true;
            block[106] = false;
            block[107] = false;
            block[108] = false;
            block[109] = false;
            block[110] = false;
            block[111] = false;
            block[112] = false;
            block[113] = false;
            block[114] = false;
            block[115] = false;
            block[116] = false;
            block[117] = false;
            block[118] = false;
            block[119] = true;

            block[120] = true;
            block[121] = false;
            block[122] = false;
            block[123] = false;
            block[124] = false;
            block[125] = false;
            block[126] = false;
            block[127] = false;
            block[128] = false;
            block[129] = false;
            block[130] = false;
            block[131] = false;
            block[132] = false;
            block[133] = false;
            block[134] = true;

            block[135] = true;
            block[136] = false;
            block[137] = false;
            block[138] = false;
            block[139] = false;
            block[140] = false;
            block[141] = false;
            block[142] = false;
            block[143] = false;
            block[144] = false;
            block[145] = false;
            block[146] = false;
            block[147] = false;
            block[148] = false;
            block[149] = true;

            block[150] = true;
            block[151] = false;
            block[152] = false;
            block[153] = false;
            block[154] = false;
            block[155] = false;
            block[156] = false;
            block[157] = false;
            block[158] = false;
            block[159] = false;
            block[160] = false;
            block[161] = false;
            block[162] = false;
            block[163] = false;
            block[164] = true;

            block[165] = true;
            block[166] = false;
            block[167] = false;
            block[168] = false;
            block[169] = false;
            block[170] = false;
            block[171] = false;
            block[172] = false;
            block[173] = false;
            block[174] = false;
            block[175] = false;
            block[176] = false;
            block[177] = false;
            block[178] = false;
            block[179] = true;

            block[180] = true;
            block[181] = false;
            block[182] = false;
            block[183] = false;
            block[184] = false;
            block[185] = false;
            block[186] = false;
            block[187] = false;
            block[188] = false;
            block[189] = false;
            block[190] = false;
            block[191] = false;
            block[192] = false;
            block[193] = false;
            block[194] = true;

            block[195] = true;
            block[196] = false;
            block[197] = false;
            block[198] = false;
            block[199] = false;
            block[200] = false;
            block[201] = false;
            block[202] = false;
            block[203] = false;
            block[204] = false;
            block[205] = false;
            block[206] = false;
            block[207] = false;
            block[208] = false;
            block[209] = true;

            // Row 14, cells 210 to 224, is solid and forms the floor.
            block[210] = true;
            block[211] = true;
            block[212] = true;
            block[213] = true;
            block[214] = true;
            block[215] = true;
            block[216] = true;
            block[217] = true;
            block[218] = true;
            block[219] = true;
            block[220] = true;
            block[221] = true;
            block[222] = true;
            block[223] = true;
            block[224] = true;

            //build numBricks and brickLocations:
            for (int i = 0; i < 225; i++)
            {
                // Indices are visited in increasing order, so bricks appear row by row, left to
                // right.
                if (block[i])
                {
                    // Writes at the current numBricks and then raises it, so the bricks follow any
                    // count already stored there.
                    brickLocations[numBricks] = i;
                    // Starts at 1 and multiplies in 2 for a solid cell above, 3 for the left, 5
                    // for the right and 7 for below. Distinct primes make each set of sides give
                    // its own product.
                    brickAdjacency[numBricks] = 1;
                    // Cell 0 gets 2 for being in row 0, 3 for being in column 0, 5 from cell 1 and
                    // 7 from cell 15, giving 210.
                    if ((i >= 15 && block[i - 15]) || i < 15)  brickAdjacency[numBricks] *= 2;
                    // Testing i % 15 == 0 first stops a column-0 cell from reading block[i - 1],
                    // which belongs to the previous row. Cell 15 gets 2 from cell 0, 3 from this
                    // edge rule and 7 from cell 30, but no 5 because cell 16 is empty, giving 42.
                    if (i % 15 == 0 || block[i - 1])           brickAdjacency[numBricks] *= 3;
                    // Column 14 is counted before block[i + 1] is read, so i = 224 never indexes
                    // past the array. Top-row cell 5 gets 2, 3 and 5 but no 7 because cell 20 is
                    // empty, giving 30.
                    if (i % 15 == 14 || block[i + 1])          brickAdjacency[numBricks] *= 5;
                    // The i < 210 guard keeps i + 15 within the array, and every bottom-row cell
                    // gets 7 from the edge rule.
                    if ((i < 210 && block[i + 15]) || i >= 210)brickAdjacency[numBricks] *= 7;
                    numBricks++;
                }
            }
        }
    }
}
