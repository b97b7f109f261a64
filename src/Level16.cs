/*
 * Builds one fixed level screen. A 15 by 15 layout, written as a 225-entry Boolean array, is
 * turned into brick records, and the constructor then sizes each brick, places it in pixels, and
 * places the character start and the door. grid must run first: it fills the inherited
 * brickLocations and brickAdjacency arrays and advances numBricks, and the constructor's placement
 * loop reads exactly those. Each brick keeps its cell index and a number whose prime factors
 * record which of its four sides touch another brick or the grid edge. Every position is a
 * multiple of 48, the cell size in pixels.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Flatland
{
    /// <summary>
    /// Level whose whole content is fixed when it is constructed; besides the constructor it adds
    /// only the private layout method.
    /// </summary>
    class Level16 : Level
    {
        public Level16(Game game)
            : base(game)
        {
            // Stores the title text and screen number in inherited fields; the number 16 matches
            // the 1-16 in the title.
            title = "LEVEL 1-16   DOUBLE JUMPS";
            screenNumber = 16;
            // Must come before the loop below, because it sets numBricks and the brickLocations
            // entries that loop reads.
            grid();


            // Turns each stored cell index into a pixel rectangle: cell i lies in column i % 15
            // and row i / 15, and each cell is 48 pixels on a side.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Height and width are both 48, so x and y are simply the column and the row times
                // 48. Example: location 56 is column 11, row 3, giving x = 528 and y = 144.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;

            }

            // Character starts at column 1, row 13 (48 / 48 and 624 / 48, cell 196). That cell is
            // empty, and cell 211 below it is part of the solid bottom row.
            character.x = 48;
            character.y = 624;

            // Door is at column 11, row 2 (cell 41). That cell is empty, and cell 56 directly
            // below it is a brick.
            door.x = 528;
            door.y = 96;
        }

        /// <summary>
        /// Fills the inherited brick lists from a hand-written layout. It appends one entry per
        /// true cell in ascending index order, starting at whatever numBricks already holds.
        /// </summary>
        private void grid()
        {
            // Index i stands for row i / 15, column i % 15, and true means a brick. All 225
            // entries are set explicitly below, although a new Boolean array already starts all
            // false.
            Boolean[] proBricks = new Boolean[225];
            // Row 0 (indices 0 to 14) is all bricks. Column 0, column 14 and row 14 are also all
            // true in this layout, so the border of the screen is closed.
            proBricks[0] = true;
            proBricks[1] = true;
            proBricks[2] = true;
            proBricks[3] = true;
            proBricks[4] = true;
            proBricks[5] = true;
            proBricks[6] = true;
            proBricks[7] = true;
            proBricks[8] = true;
            proBricks[9] = true;
            proBricks[10] = true;
            proBricks[11] = true;
            proBricks[12] = true;
            proBricks[13] = true;
            proBricks[14] = true;
            // Row 1 starts here at index 15; each later row begins at the next multiple of 15.
            proBricks[15] = true;
            proBricks[16] = false;
            proBricks[17] = false;
            proBricks[18] = false;
            proBricks[19] = false;
            proBricks[20] = false;
            proBricks[21] = false;
            proBricks[22] = true;
            proBricks[23] = true;
            proBricks[24] = false;
            proBricks[25] = false;
            proBricks[26] = false;
            proBricks[27] = false;
            proBricks[28] = false;
            proBricks[29] = true;
            proBricks[30] = true;
            proBricks[31] = false;
            proBricks[32] = false;
            proBricks[33] = false;
            proBricks[34] = false;
            proBricks[35] = false;
            proBricks[36] = false;
            proBricks[37] = true;
            proBricks[38] = false;
            proBricks[39] = false;
            proBricks[40] = false;
            proBricks[41] = false;
            proBricks[42] = false;
            proBricks[43] = false;
            proBricks[44] = true;
            proBricks[45] = true;
            proBricks[46] = false;
            proBricks[47] = false;
            proBricks[48] = false;
            proBricks[49] = false;
            proBricks[50] = false;
            proBricks[51] = false;
            proBricks[52] = true;
            proBricks[53] = false;
            proBricks[54] = false;
            proBricks[55] = false;
            proBricks[56] = true;
            proBricks[57] = false;
            proBricks[58] = false;
            proBricks[59] = true;
            proBricks[60] = true;
            proBricks[61] = false;
            proBricks[62] = false;
            proBricks[63] = false;
            proBricks[64] = false;
            proBricks[65] = true;
            proBricks[66] = false;
            proBricks[67] = true;
            proBricks[68] = true;
            proBricks[69] = false;
            proBricks[70] = false;
            proBricks[71] = false;
            proBricks[72] = false;
            proBricks[73] = false;
            proBricks[74] = true;
            proBricks[75] = true;
            proBricks[76] = false;
            proBricks[77] = false;
            proBricks[78] = true;
            proBricks[79] = false;
            proBricks[80] = false;
            proBricks[81] = false;
            proBricks[82] = true;
            proBricks[83] = false;
            proBricks[84] = false;
            proBricks[85] = false;
            proBricks[86] = false;
            proBricks[87] = false;
            proBricks[88] = false;
            proBricks[89] = true;
            proBricks[90] = true;
            proBricks[91] = false;
            proBricks[92] = true;
            proBricks[93] = false;
            proBricks[94] = false;
            proBricks[95] = false;
            proBricks[96] = false;
            proBricks[97] = true;
            proBricks[98] = false;
            proBricks[99] = false;
            proBricks[100] = false;
            proBricks[101] = false;
            proBricks[102] = false;
            proBricks[103] = false;
            proBricks[104] = true;
            // Row 7 (indices 105 to 119) is solid except index 112. That one-cell gap in column 7
            // is the only opening in this row between the upper and lower parts of the screen.
            proBricks[105] = true;
            proBricks[106] = true;
            proBricks[107] = true;
            proBricks[108] = true;
            proBricks[109] = true;
            proBricks[110] = true;
            proBricks[111] = true;
            proBricks[112] = false;
            proBricks[113] = true;
            proBricks[114] = true;
            proBricks[115] = true;
            proBricks[116] = true;
            proBricks[117] = true;
            proBricks[118] = true;
            proBricks[119] = true;
            proBricks[120] = true;
            proBricks[121] = false;
            proBricks[122] = false;
            proBricks[123] = false;
            proBricks[124] = false;
            proBricks[125] = true;
            proBricks[126] = false;
            proBricks[127] = false;
            proBricks[128] = true;
            proBricks[129] = false;
            proBricks[130] = false;
            proBricks[131] = true;
            proBricks[132] = false;
            proBricks[133] = false;
            proBricks[134] = true;
            proBricks[135] = true;
            proBricks[136] = false;
            proBricks[137] = false;
            proBricks[138] = false;
            proBricks[139] = false;
            proBricks[140] = false;
            proBricks[141] = false;
            proBricks[142] = true;
            proBricks[143] = false;
            proBricks[144] = false;
            proBricks[145] = false;
            proBricks[146] = false;
            proBricks[147] = false;
            proBricks[148] = false;
            proBricks[149] = true;
            proBricks[150] = true;
            proBricks[151] = false;
            proBricks[152] = false;
            proBricks[153] = true;
            proBricks[154] = false;
            proBricks[155] = false;
            proBricks[156] = true;
            proBricks[157] = true;
            proBricks[158] = true;
            proBricks[159] = false;
            proBricks[160] = false;
            proBricks[161] = false;
            proBricks[162] = false;
            proBricks[163] = false;
            proBricks[164] = true;
            proBricks[165] = true;
            proBricks[166] = false;
            proBricks[167] = false;
            proBricks[168] = false;
            proBricks[169] = false;
            proBricks[170] = false;
            proBricks[171] = false;
            proBricks[172] = true;
            proBricks[173] = false;
            proBricks[174] = false;
            proBricks[175] = false;
            proBricks[176] = false;
            proBricks[177] = false;
            proBricks[178] = false;
            proBricks[179] = true;
            proBricks[180] = true;
            proBricks[181] = false;
            proBricks[182] = false;
            proBricks[183] = false;
            proBricks[184] = false;
            proBricks[185] = false;
            proBricks[186] = false;
            proBricks[187] = true;
            proBricks[188] = false;
            proBricks[189] = false;
            proBricks[190] = false;
            proBricks[191] = false;
            proBricks[192] = false;
            proBricks[193] = false;
            proBricks[194] = true;
            proBricks[195] = true;
            proBricks[196] = false;
            proBricks[197] = false;
            proBricks[198] = false;
            proBricks[199] = false;
            proBricks[200] = false;
            proBricks[201] = false;
            proBricks[202] = true;
            proBricks[203] = false;
            proBricks[204] = false;
            proBricks[205] = false;
            proBricks[206] = false;
            proBricks[207] = false;
            proBricks[208] = false;
            proBricks[209] = true;
            // Row 14 (indices 210 to 224) is a full floor of bricks.
            proBricks[210] = true;
            proBricks[211] = true;
            proBricks[212] = true;
            proBricks[213] = true;
            proBricks[214] = true;
            proBricks[215] = true;
            proBricks[216] = true;
            proBricks[217] = true;
            proBricks[218] = true;
            proBricks[219] = true;
            proBricks[220] = true;
            proBricks[221] = true;
            proBricks[222] = true;
            proBricks[223] = true;
            proBricks[224] = true;

            // Makes a single pass in index order, so brickLocations ends up sorted ascending and
            // brick k is the k-th true cell.
            for (int i = 0; i < 225; i++)
            {
                if (proBricks[i])
                {
                    // numBricks is both the write slot and the running count. It is advanced only
                    // after both arrays have been written for this brick.
                    brickLocations[numBricks] = i;
                    // Adjacency starts at 1 and gains one prime factor per covered side: 2 above,
                    // 3 left, 5 right, 7 below. A side counts as covered if the neighbouring cell
                    // is a brick or lies off the grid. Values therefore range from 1 to 210, and
                    // each side can be read back with a divisibility test.
                    brickAdjacency[numBricks] = 1;
                    // The i >= 15 guard keeps i - 15 from going negative. Top-row cells count
                    // their upper side as covered through i < 15 instead.
                    if ((i >= 15 && proBricks[i - 15]) || i < 15)
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    // i % 15 == 0 is tested first, so left-column cells never read i - 1. That
                    // index would be the last cell of the previous row, or -1 when i is 0.
                    if (i % 15 == 0 || proBricks[i - 1])
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    // In the same way, right-column cells never read i + 1; for i = 224 that index
                    // would be 225, past the end of the array.
                    if (i % 15 == 14 || proBricks[i + 1])
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    // Example: cell 22 (row 1, column 7) has bricks above at 7, to the right at 23
                    // and below at 37, but none to the left at 21, so it gets 2 * 5 * 7 = 70.
                    // Corner cell 0 gets all four factors, 210.
                    if ((i < 210 && proBricks[i + 15]) || i >= 210)
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    // Runs only for true cells, so empty cells take no slot in either array.
                    numBricks++;
                }
            }
        }

    }
}
