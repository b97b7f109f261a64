/*
 * Sets up one fixed level screen. A 225-cell Boolean layout becomes positioned 48-pixel bricks,
 * and the screen also gets a character start, a door and eighteen lock bricks placed by pixel
 * coordinates. grid must run before the constructor's sizing loop, because it appends to the
 * inherited brickLocations and brickAdjacency arrays and advances numBricks, which that loop uses
 * as its bound. Each adjacency value multiplies together 2, 3, 5 and 7 for the sides that border a
 * brick or the grid edge. The lock bricks are kept apart from the layout grid and are filled
 * directly into the inherited lockBricks array.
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
    /// Level with a fixed layout; it adds only the constructor and a private grid builder.
    /// </summary>
    class Level61 : Level
    {
        public Level61(Game game)
            : base(game)
        {
            // Stores the title and screen number in inherited fields.
            title = "LEVEL 3-11   SEVEN";
            screenNumber = 61;
            // Has to precede the loop below, which reads numBricks and brickLocations as this call
            // leaves them.
            grid();


            // Converts each cell index to pixels: column i % 15 and row i / 15, each multiplied by
            // 48. Example: location 110 is column 5, row 7, giving x = 240 and y = 336.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;

            }

            // Character starts at column 7, row 13 (cell 202), an empty cell with the floor brick
            // 217 below it.
            character.x = 336;
            character.y = 624;

            // Door is at column 8, row 10 (cell 158), an empty cell above the brick at 173.
            door.x = 384;
            door.y = 480;

            // lockBrickNum is set to 18, matching entries 0 to 17 filled in below; the count and
            // the list have to change together.
            lockBrickNum = 18;
            // Entries 0 to 6 form one horizontal run along row 3 (y = 144), covering columns 4 to
            // 10 at x = 192 to 480.
            lockBricks[0].x = 192;
            lockBricks[0].y = 144;

            lockBricks[1].x = 240;
            lockBricks[1].y = 144;

            lockBricks[2].x = 288;
            lockBricks[2].y = 144;

            lockBricks[3].x = 336;
            lockBricks[3].y = 144;

            lockBricks[4].x = 384;
            lockBricks[4].y = 144;

            lockBricks[5].x = 432;
            lockBricks[5].y = 144;

            lockBricks[6].x = 480;
            lockBricks[6].y = 144;

            // Entries 7 and 9 hang below the left end of that run in column 4 (rows 4 and 5).
            // Entries 8, 10 and 11 descend in column 9 (rows 4 to 6).
            lockBricks[7].x = 192;
            lockBricks[7].y = 192;

            lockBricks[8].x = 432;
            lockBricks[8].y = 192;

            lockBricks[9].x = 192;
            lockBricks[9].y = 240;

            lockBricks[10].x = 432;
            lockBricks[10].y = 240;

            lockBricks[11].x = 432;
            lockBricks[11].y = 288;

            // Entries 12 to 14 continue down column 8 (x = 384) through rows 7 to 9, so entry 14
            // sits directly above the door.
            lockBricks[12].x = 384;
            lockBricks[12].y = 336;


            lockBricks[13].x = 384;
            lockBricks[13].y = 384;

            lockBricks[14].x = 384;
            lockBricks[14].y = 432;

            // Entries 15 to 17 finish in column 7 (x = 336), rows 10 to 12. Entry 15 is beside the
            // door, and entry 17 is directly above the character's start cell.
            lockBricks[15].x = 336;
            lockBricks[15].y = 480;

            lockBricks[16].x = 336;
            lockBricks[16].y = 528;

            lockBricks[17].x = 336;
            lockBricks[17].y = 576;

        }

        /// <summary>
        /// Appends one brick entry per true cell of the layout below, in ascending index order.
        /// </summary>
        private void grid()
        {
            // Index i is row i / 15, column i % 15; true is a brick.
            Boolean[] proBricks = new Boolean[225];
            // Row 0 is all bricks, and so are row 14, column 0 and column 14 in this layout, which
            // gives the screen a closed border.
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
            proBricks[15] = true;
            proBricks[16] = false;
            proBricks[17] = false;
            proBricks[18] = false;
            proBricks[19] = false;
            proBricks[20] = false;
            proBricks[21] = false;
            proBricks[22] = false;
            proBricks[23] = false;
            proBricks[24] = false;
            proBricks[25] = false;
            proBricks[26] = true;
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
            proBricks[37] = false;
            proBricks[38] = false;
            proBricks[39] = true;
            proBricks[40] = false;
            proBricks[41] = false;
            proBricks[42] = false;
            proBricks[43] = false;
            proBricks[44] = true;
            proBricks[45] = true;
            proBricks[46] = false;
            proBricks[47] = true;
            proBricks[48] = false;
            proBricks[49] = false;
            proBricks[50] = false;
            proBricks[51] = false;
            proBricks[52] = false;
            proBricks[53] = false;
            proBricks[54] = false;
            proBricks[55] = false;
            proBricks[56] = false;
            proBricks[57] = false;
            proBricks[58] = false;
            proBricks[59] = true;
            proBricks[60] = true;
            proBricks[61] = false;
            proBricks[62] = false;
            proBricks[63] = false;
            proBricks[64] = false;
            proBricks[65] = false;
            proBricks[66] = false;
            proBricks[67] = true;
            proBricks[68] = false;
            proBricks[69] = false;
            proBricks[70] = true;
            proBricks[71] = false;
            proBricks[72] = false;
            proBricks[73] = false;
            proBricks[74] = true;
            proBricks[75] = true;
            proBricks[76] = false;
            proBricks[77] = false;
            proBricks[78] = false;
            proBricks[79] = false;
            proBricks[80] = false;
            proBricks[81] = false;
            proBricks[82] = false;
            proBricks[83] = false;
            proBricks[84] = false;
            proBricks[85] = false;
            proBricks[86] = false;
            proBricks[87] = false;
            proBricks[88] = false;
            proBricks[89] = true;
            proBricks[90] = true;
            proBricks[91] = false;
            proBricks[92] = false;
            proBricks[93] = false;
            proBricks[94] = false;
            proBricks[95] = false;
            proBricks[96] = false;
            proBricks[97] = false;
            proBricks[98] = false;
            proBricks[99] = false;
            proBricks[100] = false;
            proBricks[101] = false;
            proBricks[102] = false;
            proBricks[103] = false;
            proBricks[104] = true;
            proBricks[105] = true;
            proBricks[106] = false;
            proBricks[107] = false;
            proBricks[108] = false;
            proBricks[109] = false;
            // Row 7 holds single bricks at 110, 113 and 116 (columns 5, 8 and 11) between its
            // border cells.
            proBricks[110] = true;
            proBricks[111] = false;
            proBricks[112] = false;
            proBricks[113] = true;
            proBricks[114] = false;
            proBricks[115] = false;
            proBricks[116] = true;
            proBricks[117] = false;
            proBricks[118] = false;
            proBricks[119] = true;
            proBricks[120] = true;
            proBricks[121] = false;
            proBricks[122] = false;
            proBricks[123] = false;
            proBricks[124] = false;
            proBricks[125] = false;
            proBricks[126] = false;
            proBricks[127] = false;
            proBricks[128] = false;
            proBricks[129] = false;
            proBricks[130] = false;
            proBricks[131] = false;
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
            proBricks[142] = false;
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
            proBricks[153] = false;
            proBricks[154] = false;
            proBricks[155] = false;
            proBricks[156] = false;
            proBricks[157] = false;
            proBricks[158] = false;
            proBricks[159] = false;
            proBricks[160] = false;
            proBricks[161] = false;
            proBricks[162] = false;
            proBricks[163] = true;
            proBricks[164] = true;
            proBricks[165] = true;
            proBricks[166] = false;
            proBricks[167] = false;
            proBricks[168] = true;
            proBricks[169] = false;
            proBricks[170] = false;
            proBricks[171] = false;
            proBricks[172] = false;
            proBricks[173] = true;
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
            proBricks[186] = true;
            proBricks[187] = false;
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
            proBricks[202] = false;
            proBricks[203] = false;
            proBricks[204] = false;
            proBricks[205] = false;
            proBricks[206] = false;
            proBricks[207] = false;
            proBricks[208] = false;
            proBricks[209] = true;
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

            // One pass in index order, so brickLocations comes out ascending.
            for (int i = 0; i < 225; i++)
            {
                if (proBricks[i])
                {
                    // numBricks is the write slot; it is advanced only after both arrays have been
                    // written.
                    brickLocations[numBricks] = i;
                    // Starts at 1 and gains 2, 3, 5 or 7 for a covered top, left, right or bottom
                    // side; off-grid neighbours count as covered.
                    brickAdjacency[numBricks] = 1;
                    // i < 15 covers the top row without evaluating proBricks[i - 15], which would
                    // be a negative index.
                    if ((i >= 15 && proBricks[i - 15]) || i < 15)
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    // The column-0 test comes first, so i - 1 is never read across a row boundary
                    // or at -1.
                    if (i % 15 == 0 || proBricks[i - 1])
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    // The column-14 test comes first, so i + 1 never wraps to the next row or
                    // reaches 225.
                    if (i % 15 == 14 || proBricks[i + 1])
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    // Example: cell 110 has no bricks at 95, 109, 111 or 125, so its value stays
                    // 1. Cell 26 has only the brick at 11 above it, giving 2.
                    if ((i < 210 && proBricks[i + 15]) || i >= 210)
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    // Only true cells consume a slot.
                    numBricks++;
                }
            }
        }

    }
}
