/*
 * Sets up screen 82, "ZOZOBRA", from a fixed 15-by-15 cell map with two moving platforms and no
 * lock bricks. grid() fills a local bool array and then walks it in index order. For every wall
 * cell it appends the index to brickLocations and a prime-product neighbour code to
 * brickAdjacency, and it counts numBricks. The constructor then sizes and positions one 48-pixel
 * brick per stored index, and sets the start point, the door and the range of each platform in
 * pixels. Row 4 is empty from edge to edge, so the outer wall opens on both sides there.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Each instance holds one fixed layout; grid() is private and is called only from the
    /// constructor.
    /// </summary>
    class Level82 : Level
    {
        /// <summary>
        /// grid() must run before the sizing loop, because that loop is bounded by numBricks and
        /// reads brickLocations, both of which grid() fills.
        /// </summary>
        public Level82(Game game) : base(game)
        {
            // ####################
            // Settings
            // ####################

            this.title = "LEVEL 4-7   ZOZOBRA";
            this.screenNumber = 82;

            // ####################
            // Build brick grid
            // ####################

            grid();
            // The same index i links bricks[i] to brickLocations[i] and brickAdjacency[i].
            for (int i = 0; i < this.numBricks; i++)
            {
                bricks[i].height = 48; // size of each rectangle (x blocks by this value)
                bricks[i].width = 48; // size of each rectangle (x blocks by this value)
                // x is (index % 15) * 48 and y is (index / 15) * 48 under integer division. Cell
                // 19 maps to column 4, row 1, which gives x 192 and y 48. Height and width are
                // both 48, so which one scales which axis makes no difference.
                bricks[i].x = this.brickLocations[i] % 15*bricks[i].height;
                bricks[i].y = (this.brickLocations[i] / 15)*bricks[i].width;
            }

            // 240, 624 is column 5, row 13, which is cell 200. It is empty and sits directly above
            // the solid bottom row.
            character.x = 240; // pixel location where you enter level
            character.y = 624; // (usually same vertical level as "door")

            // 144, 576 is column 3, row 12, which is cell 183, an empty cell.
            door.x = 144; // pixel location of door
            door.y = 576;

            //Note: 48 pixels is a " brick " width / height

            movingPlatformNum = 2;

            //moving platform 1
            this.movingPlatform[0].x = 144;
            // movingPlatformNum is 2, which matches entries 0 and 1. Entry 0 has minY equal to
            // maxY at 192, so it ranges only along x, from 144 to 240. That covers columns 3 to 5
            // on row 4, the row left empty from wall to wall, and the platform starts at minX.
            this.movingPlatform[0].y = 192;
            this.movingPlatform[0].minX = 144;
            this.movingPlatform[0].maxX = 240;
            this.movingPlatform[0].minY = 192;
            this.movingPlatform[0].maxY = 192;

            //moving platform 2
            this.movingPlatform[1].x = 192;
            // Entry 1 has minX equal to maxX at 192, so it ranges only along y, from 336 to 480.
            // That covers rows 7 to 10 in column 4, and the platform starts at maxY.
            this.movingPlatform[1].y = 480;
            this.movingPlatform[1].minX = 192;
            this.movingPlatform[1].maxX = 192;
            this.movingPlatform[1].minY = 336;
            this.movingPlatform[1].maxY = 480;
        }

        //Note: the X and Y values are flipped in terms of normal geometry

        //----------------
        //makes grid and determines brick adjacency by multiplying prime numbers
        //---------------
        private void grid() //sets brickLocations, numBricks, and brickAdjacency
        {

            // Cell index is row * 15 + column, with 225 cells in all. A fresh bool array is all
            // false, so only cells set true become bricks.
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

            // Rows 1 and 2 each add one brick in column 4, at cells 19 and 34, hanging from the
            // top wall.
            block[15] = true;
            block[16] = false;
            block[17] = false;
            block[18] = false;
            block[19] = true;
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
            block[34] = true;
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

            // Row 3 ends in a three-cell ledge at columns 12 to 14, cells 57 to 59.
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
            block[57] = true;
            block[58] = true;
            block[59] = true;

            // Every cell from 60 to 74 is false, so row 4 has no walls, including at columns 0 and
            // 14.
            block[60] = false;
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
            block[74] = false;
            // Cell 75 is row 5, column 0. Each index alone fixes its cell, so how the assignments
            // are grouped into rows has no effect.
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
            // Row 5 repeats the columns 12 to 14 ledge at cells 87 to 89.
            block[87] = true;
            block[88] = true;
            block[89] = true;

            block[90] = true;
            block[91] = false;
            // Row 6 adds a lone brick at column 2, cell 92.
            block[92] = true;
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
            // Row 9 has a two-cell ledge at columns 1 and 2, cells 136 and 137, against the left
            // wall.
            block[136] = true;
            block[137] = true;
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
            // Rows 12 and 13 add short pieces near the floor. Row 12 holds cells 184, 189 and 191,
            // and row 13 holds cells 204 and 206, directly below 189 and 191.
            block[184] = true;
            block[185] = false;
            block[186] = false;
            block[187] = false;
            block[188] = false;
            block[189] = true;
            block[190] = false;
            block[191] = true;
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
            block[204] = true;
            block[205] = false;
            block[206] = true;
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
                // Indices are visited in increasing order, so brickLocations ends up sorted and
                // numBricks counts every true cell.
                if (block[i])
                {
                    brickLocations[numBricks] = i;
                    // Starts at 1, the code for no solid side. Each test below multiplies in its
                    // own prime, so the final value lists the solid sides.
                    brickAdjacency[numBricks] = 1;
                    // The i < 15 branch treats row 0 as covered above, and i >= 15 guards the
                    // negative index. Cell 59 gets 2 from cell 44, 3 from cell 58 and 5 for column
                    // 14, but no 7 because cell 74 is empty, giving 30.
                    if ((i >= 15 && block[i - 15]) || i < 15)  brickAdjacency[numBricks] *= 2;
                    // i % 15 == 0 is tested first, so a column-0 cell never reads the previous
                    // row's last cell. Cell 75 gets 3 from this edge rule and 7 from cell 90 but
                    // nothing from cells 60 or 76, giving 21.
                    if (i % 15 == 0 || block[i - 1])           brickAdjacency[numBricks] *= 3;
                    // Column 14 short-circuits ahead of block[i + 1], which keeps i = 224 from
                    // indexing past the array. It also stops a row's last cell from seeing the
                    // next row's first cell.
                    if (i % 15 == 14 || block[i + 1])          brickAdjacency[numBricks] *= 5;
                    // i >= 210 counts the bottom row as covered below, and i < 210 keeps i + 15 at
                    // 224 or less.
                    if ((i < 210 && block[i + 15]) || i >= 210)brickAdjacency[numBricks] *= 7;
                    numBricks++;
                }
            }
        }
    }
}
