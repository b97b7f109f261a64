/*
 * Sets up screen 69, "QUADRANTS", from a fixed 15-by-15 cell map. The constructor first calls
 * grid(), which fills a local bool array and then scans it in index order. For each wall cell it
 * appends the cell index to brickLocations and a neighbour code to brickAdjacency, and it raises
 * numBricks. The constructor then turns each stored index into a 48-pixel square and places the
 * start point, the door and thirteen lock bricks in pixel coordinates on the same 48-pixel grid.
 * The map has a solid top row, a solid bottom row, a solid row 7 and a solid column 7, which split
 * the field into four rooms.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Each instance holds one fixed layout: the constructor does all of the setup, and only the
    /// constructor calls grid().
    /// </summary>
    class Level69 : Level
    {
        /// <summary>
        /// The steps must run in this order: the title and number, then grid(), then the brick
        /// sizes and positions, which read what grid() produced, then the start point, the door and
        /// the locks.
        /// </summary>
        public Level69(Game game) : base(game)
        {
            // ####################
            // Settings
            // ####################

            this.title = "LEVEL 3-19   QUADRANTS";
            this.screenNumber = 69;

            // ####################
            // Build brick grid
            // ####################

            grid();
            // Runs once for each brick that grid() appended, and no more. The same index i pairs
            // bricks[i] with brickLocations[i] and brickAdjacency[i].
            for (int i = 0; i < this.numBricks; i++)
            {
                bricks[i].height = 48; // size of each rectangle (x blocks by this value)
                bricks[i].width = 48; // size of each rectangle (x blocks by this value)
                // Column is index mod 15 and row is index div 15, each multiplied by 48; % and *
                // share precedence and group left to right. Cell 22 gives x = 7*48 = 336 and y =
                // 1*48 = 48. Height scales x and width scales y, which gives the same cell size
                // while both are 48.
                bricks[i].x = this.brickLocations[i] % 15*bricks[i].height;
                bricks[i].y = (this.brickLocations[i] / 15)*bricks[i].width;
            }

            // 576, 624 is column 12, row 13, which is cell 207. That cell is empty and lies in the
            // lower-right room, one row above the solid floor.
            character.x = 576; // pixel location where you enter level
            character.y = 624; // (usually same vertical level as "door")

            // 192, 480 is column 4, row 10, which is cell 154. That cell is empty and lies in the
            // lower-left room.
            door.x = 192; // pixel location of door
            door.y = 480;

            //Lock and Key bricks

            //Note: 48 pixels is a " brick " width / height
            //spawn lock location
            lockBrickNum = 13;

            //spawn locks
            //spawn lock 1:
            this.lockBricks[0].x = 96;
            // lockBrickNum is 13, which matches entries 0 to 12 set here. Every coordinate is a
            // multiple of 48, so each lock fills exactly one cell of the brick grid.
            this.lockBricks[0].y = 96;

            // Entries 0 to 4 all share x 96 and run from y 96 to 288. That fills column 2 from row
            // 2 to row 6, inside the upper-left room.
            this.lockBricks[1].x = 96;
            this.lockBricks[1].y = 144;

            this.lockBricks[2].x = 96;
            this.lockBricks[2].y = 192;

            this.lockBricks[3].x = 96;
            this.lockBricks[3].y = 240;

            this.lockBricks[4].x = 96;
            this.lockBricks[4].y = 288;

            // Entry 5 is column 5, row 5, and entry 6 is column 8, row 6.
            this.lockBricks[5].x = 240;
            this.lockBricks[5].y = 240;

            this.lockBricks[6].x = 384;
            this.lockBricks[6].y = 288;

            // Entries 7 to 11 fill column 5 from row 9 to row 13, so they reach down to the solid
            // bottom row 14.
            this.lockBricks[7].x = 240;
            this.lockBricks[7].y = 432;

            this.lockBricks[8].x = 240;
            this.lockBricks[8].y = 480;

            this.lockBricks[9].x = 240;
            this.lockBricks[9].y = 528;

            this.lockBricks[10].x = 240;
            this.lockBricks[10].y = 576;

            this.lockBricks[11].x = 240;
            this.lockBricks[11].y = 624;

            // Entry 12 is column 8, row 13, just right of the middle column 7 and on the row above
            // the floor.
            this.lockBricks[12].x = 384;
            this.lockBricks[12].y = 624;
            //Note: 48 pixels is a " brick " width / height
        }

        //Note: the X and Y values are flipped in terms of normal geometry

        //----------------
        //makes grid and determines brick adjacency by multiplying prime numbers
        //---------------
        private void grid() //sets brickLocations, numBricks, and brickAdjacency
        {

            // Indexed as row * 15 + column, covering 225 = 15 * 15 cells. A new bool array starts
            // all false, and only true entries become bricks.
            bool[] block = new bool[225];
            //"true" value indicates a brick.

            block[0] = true;
            // Row 0, cells 0 to 14, is solid and forms the top wall.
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

            // Rows 1 to 6 keep walls at columns 0, 7 and 14. Row 3 adds single bricks at cells 48
            // and 57, and row 6 adds cell 98 beside the middle column.
            block[15] = true;
            block[16] = false;
            block[17] = false;
            block[18] = false;
            block[19] = false;
            block[20] = false;
            block[21] = false;
            block[22] = true;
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
            block[37] = true;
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
            block[48] = true;
            block[49] = false;
            block[50] = false;
            block[51] = false;
            block[52] = true;
            block[53] = false;
            block[54] = false;
            block[55] = false;
            block[56] = false; 
            block[57] = true;
            block[58] = false;
            block[59] = true;

            block[60] = true;
            block[61] = false;
            block[62] = false;
            block[63] = false;
            block[64] = false;
            block[65] = false;
            block[66] = false;
            block[67] = true;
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
            block[82] = true;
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
            block[97] = true;
            block[98] = true;
            block[99] = false;
            block[100] = false;
            block[101] = false;
            block[102] = false;
            block[103] = false;
            block[104] = true;

            // Row 7, cells 105 to 119, is solid and is the horizontal divider between the upper
            // and lower rooms.
            block[105] = true;
            block[106] = true;
            block[107] = true;
            block[108] = true;
            block[109] = true;
            block[110] = true;
            block[111] = true;
            block[112] = true;
            block[113] = true;
            block[114] = true;
            block[115] = true;
            block[116] = true;
            block[117] = true;
            block[118] = true;
            block[119] = true;

            // Row 8 leaves both edge cells, 120 and 134, empty, so the outer wall has an opening
            // on each side just below the divider. Only cell 127 in column 7 is solid on this row.
            block[120] = false;
            block[121] = false;
            block[122] = false;
            block[123] = false;
            block[124] = false;
            block[125] = false;
            block[126] = false;
            block[127] = true;
            block[128] = false;
            block[129] = false;
            block[130] = false;
            block[131] = false;
            block[132] = false;
            block[133] = false;
            block[134] = false;

            // Rows 9 to 13 again hold columns 0, 7 and 14, with single extra bricks at 139, 162,
            // 190 and 208.
            block[135] = true;
            block[136] = false;
            block[137] = false;
            block[138] = false;
            block[139] = true;
            block[140] = false;
            block[141] = false;
            block[142] = true;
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
            block[157] = true;
            block[158] = false;
            block[159] = false;
            block[160] = false;
            block[161] = false;
            block[162] = true;
            block[163] = false;
            block[164] = true;

            block[165] = true;
            block[166] = false;
            block[167] = false;
            block[168] = false;
            block[169] = false;
            block[170] = false;
            block[171] = false;
            block[172] = true;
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
            block[187] = true;
            block[188] = false;
            block[189] = false;
            block[190] = true;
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
            block[202] = true;
            block[203] = false;
            block[204] = false;
            block[205] = false;
            block[206] = false;
            block[207] = false;
            block[208] = true;

            // Cell 209 closes row 13 at column 14. The bottom row 14, cells 210 to 224, is solid.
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
            block[222] = true;
            block[223] = true;
            block[224] = true;

            //build numBricks and brickLocations:
            for (int i = 0; i < 225; i++)
            {
                // Scanning in ascending index order emits bricks row by row, left to right, so
                // brickLocations comes out sorted.
                if (block[i])
                {
                    // Writes at the current numBricks and then raises it. Bricks therefore append
                    // after whatever count numBricks held when grid() began.
                    brickLocations[numBricks] = i;
                    // Each factor below is a distinct prime, so the product records exactly which
                    // sides have a solid neighbour: 2 for the row above, 3 for the left, 5 for the
                    // right and 7 for the row below. A value of 210 means all four sides and 1
                    // means none. The map's outer edge counts as solid.
                    brickAdjacency[numBricks] = 1;
                    // Row 0 counts as covered above, and the i >= 15 test keeps i - 15 from going
                    // negative. Cell 0 gets 2*3*5*7 = 210, since it sits in the top row and the
                    // left column and block[1] and block[15] are both true.
                    if ((i >= 15 && block[i - 15]) || i < 15)  brickAdjacency[numBricks] *= 2;
                    // The column test comes first, so a column-0 cell never reads block[i - 1].
                    // That slot would be the previous row's last cell, or index -1 for cell 0.
                    if (i % 15 == 0 || block[i - 1])           brickAdjacency[numBricks] *= 3;
                    // Column 14 short-circuits before block[i + 1], which would be the next row's
                    // first cell and, at i = 224, past the end of the array. Cell 22 gets 2 from
                    // cell 7 and 7 from cell 37 but nothing from the empty cells 21 and 23, giving
                    // 14.
                    if (i % 15 == 14 || block[i + 1])          brickAdjacency[numBricks] *= 5;
                    // The i < 210 guard keeps i + 15 within 0 to 224. Cell 105 lacks this factor
                    // because cell 120 is empty, so it ends at 2*3*5 = 30.
                    if ((i < 210 && block[i + 15]) || i >= 210)brickAdjacency[numBricks] *= 7;
                    numBricks++;
                }
            }
        }
    }
}
