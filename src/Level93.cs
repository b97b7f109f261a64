/*
 * Sets up screen 93, "AGRAJAG", from a fixed 15-by-15 cell map with 22 lock bricks and two
 * vertical moving platforms. grid() marks wall cells in a local bool array. It then scans the
 * array in index order, appending each wall's index to brickLocations and a neighbour code to
 * brickAdjacency and raising numBricks. The constructor converts each stored index into a 48-pixel
 * brick and places the start point, the door, the locks and the platform ranges on the same
 * 48-pixel grid. Both the top and bottom walls leave cell column 12 open, at cells 12 and 222.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Each instance holds one fixed layout; grid() is called only from the constructor.
    /// </summary>
    class Level93 : Level
    {
        /// <summary>
        /// Order matters. grid() fills numBricks and brickLocations, the sizing loop reads them,
        /// and only then are the actors and obstacles placed.
        /// </summary>
        public Level93(Game game) : base(game)
        {
            // ####################
            // Settings
            // ####################

            this.title = "LEVEL 4-18   AGRAJAG";
            this.screenNumber = 93;

            // ####################
            // Build brick grid
            // ####################

            grid();
            // Index i pairs bricks[i] with brickLocations[i] and brickAdjacency[i].
            for (int i = 0; i < this.numBricks; i++)
            {
                bricks[i].height = 48; // size of each rectangle (x blocks by this value)
                bricks[i].width = 48; // size of each rectangle (x blocks by this value)
                // Column is index % 15 and row is index / 15, each multiplied by 48. Cell 203
                // gives column 8, row 13, so x = 384 and y = 624. Height and width are both 48, so
                // the axis they scale does not change the result.
                bricks[i].x = this.brickLocations[i] % 15*bricks[i].height;
                bricks[i].y = (this.brickLocations[i] / 15)*bricks[i].width;
            }

            // 96, 576 is column 2, row 12, which is cell 182, an empty cell. Locks 21 and 12
            // occupy the cell to its left and the cell below it.
            character.x = 96; // pixel location where you enter level
            character.y = 576; // (usually same vertical level as "door")

            // 480, 144 is column 10, row 3, which is cell 55. It is empty and sits just left of
            // lock entry 7 in column 11.
            door.x = 480; // pixel location of door
            door.y = 144;

            //Lock and Key bricks

            //Note: 48 pixels is a " brick " width / height
            //spawn lock location
            lockBrickNum = 22;

            //spawn locks
            //spawn lock 1:
            this.lockBricks[0].x = 288;
            // lockBrickNum is 22, which matches entries 0 to 21 below. Entries 0 to 4 fill column
            // 6 at rows 1 and 2, column 7 at row 2, and column 8 at rows 1 and 2. That leaves
            // column 7, row 1 open between them.
            this.lockBricks[0].y = 48;

            this.lockBricks[1].x = 288;
            this.lockBricks[1].y = 96;

            this.lockBricks[2].x = 336;
            this.lockBricks[2].y = 96;

            this.lockBricks[3].x = 384;
            this.lockBricks[3].y = 48;

            this.lockBricks[4].x = 384;
            this.lockBricks[4].y = 96;

            // Entries 5 to 7 fill column 11 at rows 1 to 3, and entries 8 and 9 continue row 3 at
            // columns 12 and 13. Together they close off columns 12 and 13 in rows 1 and 2, below
            // the gap at cell 12 in the top wall.
            this.lockBricks[5].x = 528;
            this.lockBricks[5].y = 48;

            this.lockBricks[6].x = 528;
            this.lockBricks[6].y = 96;

            this.lockBricks[7].x = 528;
            this.lockBricks[7].y = 144;

            this.lockBricks[8].x = 576;
            this.lockBricks[8].y = 144;

            this.lockBricks[9].x = 624;
            this.lockBricks[9].y = 144;

            // Entries 10 and 11 fill row 3 at columns 1 and 2, up against the wall brick at cell
            // 48 in column 3.
            this.lockBricks[10].x = 48;
            this.lockBricks[10].y = 144;

            this.lockBricks[11].x = 96;
            this.lockBricks[11].y = 144;

            // Entry 12 is column 2, row 13, directly below the start cell.
            this.lockBricks[12].x = 96;
            this.lockBricks[12].y = 624;

            // Entries 13 to 15 stack column 7 from row 11 to row 13, resting on the solid floor
            // row.
            this.lockBricks[13].x = 336;
            this.lockBricks[13].y = 528;

            this.lockBricks[14].x = 336;
            this.lockBricks[14].y = 576;

            this.lockBricks[15].x = 336;
            this.lockBricks[15].y = 624;

            // Entries 16 to 20 stack column 11 from row 9 to row 13.
            this.lockBricks[16].x = 528;
            this.lockBricks[16].y = 432;

            this.lockBricks[17].x = 528;
            this.lockBricks[17].y = 480;

            this.lockBricks[18].x = 528;
            this.lockBricks[18].y = 528;

            this.lockBricks[19].x = 528;
            this.lockBricks[19].y = 576;

            this.lockBricks[20].x = 528;
            this.lockBricks[20].y = 624;

            // Entry 21 is column 1, row 12, directly left of the start cell.
            this.lockBricks[21].x = 48;
            this.lockBricks[21].y = 576;

            //Note: 48 pixels is a " brick " width / height

            movingPlatformNum = 2;

            //moving platform 1
            this.movingPlatform[0].x = 240;
            // movingPlatformNum is 2, matching entries 0 and 1. Entry 0 keeps x fixed at 240
            // (column 5), and its y range is 336 to 432, which is rows 7 to 9. It starts at minY.
            this.movingPlatform[0].y = 336;
            this.movingPlatform[0].minX = 240;
            this.movingPlatform[0].maxX = 240;
            this.movingPlatform[0].minY = 336;
            this.movingPlatform[0].maxY = 432;

            // Entry 1 has the same vertical range as entry 0 but sits at x 432, which is column 9.
            this.movingPlatform[1].x = 432;
            this.movingPlatform[1].y = 336;
            this.movingPlatform[1].minX = 432;
            this.movingPlatform[1].maxX = 432;
            this.movingPlatform[1].minY = 336;
            this.movingPlatform[1].maxY = 432;
        }

        //Note: the X and Y values are flipped in terms of normal geometry

        //----------------
        //makes grid and determines brick adjacency by multiplying prime numbers
        //---------------
        private void grid() //sets brickLocations, numBricks, and brickAdjacency
        {

            // Index is row * 15 + column over 225 cells. Entries start false, and only cells set
            // true become bricks.
            bool[] block = new bool[225];
            //"true" value indicates a brick.

            block[0] = true;
            // Row 0 is solid except at cell 12, set false below, which leaves a one-cell hole in
            // the top wall at column 12.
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

            block[12] = false;
            block[13] = true;
            block[14] = true;
            // Cell 15 is row 1, column 0. Rows 1 to 13 keep columns 0 and 14 solid, so the side
            // walls are unbroken.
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
            // Row 3 adds a single brick at column 3, cell 48.
            block[48] = true;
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
            // Row 4 adds bricks at column 7, cell 67, and column 10, cell 70.
            block[67] = true;
            block[68] = false;
            block[69] = false;
            block[70] = true;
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
            // Row 8 adds a brick at column 2, cell 122.
            block[122] = true;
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
            // Row 12 adds a brick at column 12, cell 192. Cell 195, set just after 194, begins row
            // 13 at column 0.
            block[192] = true;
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
            // Row 13 adds a brick at column 8, cell 203.
            block[203] = true;
            block[204] = false;
            block[205] = false;
            block[206] = false;
            block[207] = false;
            block[208] = false;
            block[209] = true;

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
            // Cell 222 is false, which opens the bottom wall at column 12, the same column as the
            // hole in the top wall.
            block[222] = false;
            block[223] = true;
            block[224] = true;

            //build numBricks and brickLocations:
            for (int i = 0; i < 225; i++)
            {
                // Visiting indices in ascending order makes brickLocations sorted row-major.
                if (block[i])
                {
                    // Appends at the current numBricks. If the count is already non-zero, these
                    // bricks follow the earlier ones.
                    brickLocations[numBricks] = i;
                    // Begins at 1. The four tests multiply in 2 for above, 3 for left, 5 for right
                    // and 7 for below, and because the factors are distinct primes each
                    // combination gives a unique product.
                    brickAdjacency[numBricks] = 1;
                    // Cell 13 gets 2 for being in row 0, no 3 because cell 12 is empty, 5 from
                    // cell 14, and no 7 because cell 28 is empty, giving 10.
                    if ((i >= 15 && block[i - 15]) || i < 15)  brickAdjacency[numBricks] *= 2;
                    // A column-0 cell short-circuits here, so it never reads block[i - 1], which
                    // is the previous row's last cell.
                    if (i % 15 == 0 || block[i - 1])           brickAdjacency[numBricks] *= 3;
                    // Cell 221 gets 3 from cell 220 but no 5 because cell 222 is empty. With 7 for
                    // the bottom row and no 2 from the empty cell 206, its code is 21.
                    if (i % 15 == 14 || block[i + 1])          brickAdjacency[numBricks] *= 5;
                    // The i < 210 guard keeps i + 15 inside the array, and the bottom row counts
                    // as covered below.
                    if ((i < 210 && block[i + 15]) || i >= 210)brickAdjacency[numBricks] *= 7;
                    numBricks++;
                }
            }
        }
    }
}
