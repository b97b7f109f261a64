/*
 * Defines one fixed level screen. Its constructor turns a 225-cell Boolean layout into positioned
 * 48-pixel bricks, then sets where the character starts and where the door stands. The private
 * grid method runs first: it appends one entry per brick cell to the inherited brickLocations and
 * brickAdjacency arrays and raises numBricks, which the constructor's sizing loop then walks. Each
 * adjacency value is a product of the primes 2, 3, 5 and 7, one factor for each side that touches
 * a brick or the grid edge.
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
    /// Level with a fixed layout; it adds only the constructor and the private grid builder to the
    /// base class.
    /// </summary>
    class Level29 : Level
    {
        public Level29(Game game)
            : base(game)
        {
            // Stores the title and screen number in inherited fields.
            title = "LEVEL 2-4   SPIN CYCLE";
            screenNumber = 29;
            // Fills numBricks and brickLocations; the loop below depends on both, so this call
            // must come first.
            grid();


            // Column is brickLocations[i] % 15 and row is brickLocations[i] / 15, each scaled by
            // the 48-pixel cell size. Example: location 20 is column 5, row 1, giving x = 240 and
            // y = 48.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;

            }

            // Character starts at column 2, row 11 (cell 167), an empty cell with a brick below it
            // at cell 182.
            character.x = 96;
            character.y = 528;

            // Door is at column 4, row 3 (cell 49), which is empty and sits above the brick at
            // cell 64.
            door.x = 192;
            door.y = 144;

        }

        /// <summary>
        /// Builds the brick lists from the layout below, adding entries in ascending cell order
        /// from the current value of numBricks.
        /// </summary>
        private void grid()
        {
            // Flat 15 by 15 layout: index i is row i / 15, column i % 15, and true marks a brick.
            Boolean[] proBricks = new Boolean[225];
            // Row 0 is all bricks, and row 14 at the end is all bricks as well.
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
            proBricks[16] = true;
            proBricks[17] = true;
            proBricks[18] = false;
            proBricks[19] = false;
            proBricks[20] = true;
            proBricks[21] = false;
            proBricks[22] = false;
            proBricks[23] = true;
            proBricks[24] = true;
            proBricks[25] = true;
            proBricks[26] = true;
            proBricks[27] = true;
            proBricks[28] = true;
            proBricks[29] = true;
            proBricks[30] = true;
            proBricks[31] = true;
            proBricks[32] = true;
            proBricks[33] = false;
            proBricks[34] = true;
            proBricks[35] = false;
            proBricks[36] = false;
            proBricks[37] = false;
            proBricks[38] = true;
            proBricks[39] = true;
            proBricks[40] = true;
            proBricks[41] = true;
            proBricks[42] = true;
            proBricks[43] = true;
            proBricks[44] = true;
            // Index 45 is column 0, row 3, and it is empty. The side columns are not closed in
            // this layout: cells 45 and 165 in column 0 and cells 59 and 179 in column 14 are all
            // false.
            proBricks[45] = false;
            proBricks[46] = false;
            proBricks[47] = false;
            proBricks[48] = true;
            proBricks[49] = false;
            proBricks[50] = false;
            proBricks[51] = false;
            proBricks[52] = false;
            proBricks[53] = true;
            proBricks[54] = true;
            proBricks[55] = true;
            proBricks[56] = true;
            proBricks[57] = false;
            proBricks[58] = false;
            proBricks[59] = false;
            proBricks[60] = true;
            proBricks[61] = true;
            proBricks[62] = false;
            proBricks[63] = false;
            proBricks[64] = true;
            proBricks[65] = false;
            proBricks[66] = false;
            proBricks[67] = false;
            proBricks[68] = false;
            proBricks[69] = false;
            proBricks[70] = false;
            proBricks[71] = false;
            proBricks[72] = true;
            proBricks[73] = false;
            proBricks[74] = true;
            proBricks[75] = true;
            proBricks[76] = false;
            proBricks[77] = false;
            proBricks[78] = false;
            proBricks[79] = true;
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
            proBricks[94] = true;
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
            // Row 7 is empty from 106 to 118; only its edge cells 105 and 119 are bricks. Rows 8
            // and 9 have the same open interior.
            proBricks[105] = true;
            proBricks[106] = false;
            proBricks[107] = false;
            proBricks[108] = false;
            proBricks[109] = false;
            proBricks[110] = false;
            proBricks[111] = false;
            proBricks[112] = false;
            proBricks[113] = false;
            proBricks[114] = false;
            proBricks[115] = false;
            proBricks[116] = false;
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
            proBricks[152] = true;
            proBricks[153] = false;
            proBricks[154] = false;
            proBricks[155] = false;
            proBricks[156] = false;
            proBricks[157] = false;
            proBricks[158] = false;
            proBricks[159] = false;
            proBricks[160] = false;
            proBricks[161] = false;
            proBricks[162] = true;
            proBricks[163] = false;
            proBricks[164] = true;
            proBricks[165] = false;
            proBricks[166] = false;
            proBricks[167] = false;
            proBricks[168] = true;
            proBricks[169] = false;
            proBricks[170] = false;
            proBricks[171] = false;
            proBricks[172] = false;
            proBricks[173] = false;
            proBricks[174] = false;
            proBricks[175] = false;
            proBricks[176] = true;
            proBricks[177] = false;
            proBricks[178] = false;
            proBricks[179] = false;
            // Row 12 begins with a run of five bricks, cells 180 to 184.
            proBricks[180] = true;
            proBricks[181] = true;
            proBricks[182] = true;
            proBricks[183] = true;
            proBricks[184] = true;
            proBricks[185] = false;
            proBricks[186] = false;
            proBricks[187] = false;
            proBricks[188] = false;
            proBricks[189] = false;
            proBricks[190] = true;
            proBricks[191] = false;
            proBricks[192] = true;
            proBricks[193] = true;
            proBricks[194] = true;
            proBricks[195] = true;
            proBricks[196] = true;
            proBricks[197] = true;
            proBricks[198] = true;
            proBricks[199] = true;
            proBricks[200] = false;
            proBricks[201] = false;
            proBricks[202] = false;
            proBricks[203] = false;
            proBricks[204] = true;
            proBricks[205] = false;
            proBricks[206] = false;
            proBricks[207] = true;
            proBricks[208] = true;
            proBricks[209] = true;
            // Row 14, cells 210 to 224, forms the solid floor.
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

            // Visits every cell once in index order, so brick k is the k-th true cell.
            for (int i = 0; i < 225; i++)
            {
                if (proBricks[i])
                {
                    // Records the cell index at the current slot; numBricks moves on only after
                    // the adjacency value is complete.
                    brickLocations[numBricks] = i;
                    // Starts from 1 and multiplies in 2 for a covered top side, 3 for the left, 5
                    // for the right and 7 for the bottom. Off-grid neighbours count as covered.
                    brickAdjacency[numBricks] = 1;
                    // For the top row, i < 15 supplies the factor without reading i - 15, which
                    // would be negative.
                    if ((i >= 15 && proBricks[i - 15]) || i < 15)
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    // Column 0 takes the factor from i % 15 == 0 before proBricks[i - 1] is
                    // evaluated, so the wrap into the previous row is never read. Example: cell 60
                    // (column 0, row 4) has no brick above at 45, counts its left side as covered,
                    // and has bricks at 61 and 75, giving 3 * 5 * 7 = 105.
                    if (i % 15 == 0 || proBricks[i - 1])
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    // Column 14 is handled the same way, so i + 1 is never read across a row end
                    // or past index 224.
                    if (i % 15 == 14 || proBricks[i + 1])
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    // Example: cell 48 (row 3, column 3) has no bricks at 33, 47, 49 or 63, so it
                    // keeps the value 1. Cell 20 has only the brick above it at 5, giving 2.
                    if ((i < 210 && proBricks[i + 15]) || i >= 210)
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    // Advances the shared count that the constructor's loop uses as its bound.
                    numBricks++;
                }
            }
        }

    }
}
