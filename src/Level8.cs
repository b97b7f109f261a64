/*
 * Builds one fixed level screen from a hand-written 225-cell Boolean layout. The constructor calls
 * grid, which appends each brick's cell index and adjacency code to the inherited arrays and
 * counts them in numBricks. It then gives every listed brick a 48-pixel size and a pixel position,
 * and places the character and the door. The adjacency code is a product of 2, 3, 5 and 7, one
 * prime for each side that meets another brick or the grid edge.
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
    /// Level with a fixed layout; it adds only the constructor and the private grid builder.
    /// </summary>
    class Level8 : Level
    {
        public Level8(Game game)
            : base(game)
        {
            // Stores the title and screen number in inherited fields; 8 matches the 1-8 in the
            // title.
            title = "LEVEL 1-8   HEADACHES";
            screenNumber = 8;
            // Called first, because the sizing loop below iterates over the numBricks entries this
            // call produces.
            grid();


            // Maps each cell index to pixels: column index % 15 and row index / 15, each times 48.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Example: location 100 is column 10, row 6, giving x = 480 and y = 288.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;

            }

            // Character starts at column 2, row 1 (cell 17), an empty cell above the brick at 32.
            character.x = 96;
            character.y = 48;

            // Door is at column 11, row 11 (cell 176), an empty cell above the brick at 191.
            door.x = 528;
            door.y = 528;
        }

        /// <summary>
        /// Appends brick entries for every true cell of the layout, in ascending order, beginning
        /// at the current numBricks.
        /// </summary>
        private void grid()
        {
            // Index i encodes row i / 15 and column i % 15; true means a brick.
            Boolean[] proBricks = new Boolean[225];
            // Row 0 is all bricks. Rows 2 and 14 and columns 0 and 14 are also fully true in this
            // layout.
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
            proBricks[17] = false;
            proBricks[18] = false;
            proBricks[19] = false;
            proBricks[20] = false;
            proBricks[21] = false;
            proBricks[22] = false;
            proBricks[23] = true;
            proBricks[24] = true;
            proBricks[25] = true;
            proBricks[26] = true;
            proBricks[27] = true;
            proBricks[28] = true;
            proBricks[29] = true;
            // Row 2 (indices 30 to 44) is solid across, and row 1 is solid from column 8 (index
            // 23) onward, so the start cell at index 17 has a floor directly beneath it.
            proBricks[30] = true;
            proBricks[31] = true;
            proBricks[32] = true;
            proBricks[33] = true;
            proBricks[34] = true;
            proBricks[35] = true;
            proBricks[36] = true;
            proBricks[37] = true;
            proBricks[38] = true;
            proBricks[39] = true;
            proBricks[40] = true;
            proBricks[41] = true;
            proBricks[42] = true;
            proBricks[43] = true;
            proBricks[44] = true;
            proBricks[45] = true;
            proBricks[46] = false;
            proBricks[47] = false;
            proBricks[48] = true;
            proBricks[49] = true;
            proBricks[50] = false;
            proBricks[51] = false;
            proBricks[52] = false;
            proBricks[53] = false;
            proBricks[54] = false;
            proBricks[55] = true;
            proBricks[56] = true;
            proBricks[57] = true;
            proBricks[58] = true;
            proBricks[59] = true;
            proBricks[60] = true;
            proBricks[61] = false;
            proBricks[62] = false;
            proBricks[63] = true;
            proBricks[64] = true;
            proBricks[65] = false;
            proBricks[66] = false;
            proBricks[67] = false;
            proBricks[68] = false;
            proBricks[69] = true;
            proBricks[70] = true;
            proBricks[71] = true;
            proBricks[72] = true;
            proBricks[73] = true;
            proBricks[74] = true;
            proBricks[75] = true;
            proBricks[76] = false;
            proBricks[77] = false;
            proBricks[78] = true;
            proBricks[79] = true;
            proBricks[80] = false;
            proBricks[81] = false;
            proBricks[82] = true;
            proBricks[83] = true;
            proBricks[84] = false;
            proBricks[85] = false;
            proBricks[86] = false;
            proBricks[87] = true;
            proBricks[88] = false;
            proBricks[89] = true;
            proBricks[90] = true;
            proBricks[91] = false;
            proBricks[92] = false;
            proBricks[93] = true;
            proBricks[94] = true;
            proBricks[95] = true;
            proBricks[96] = false;
            proBricks[97] = false;
            proBricks[98] = true;
            proBricks[99] = false;
            proBricks[100] = true;
            proBricks[101] = false;
            proBricks[102] = true;
            proBricks[103] = false;
            proBricks[104] = true;
            // Row 7 is bricks except at 114 and 118, columns 9 and 13.
            proBricks[105] = true;
            proBricks[106] = true;
            proBricks[107] = true;
            proBricks[108] = true;
            proBricks[109] = true;
            proBricks[110] = true;
            proBricks[111] = true;
            proBricks[112] = true;
            proBricks[113] = true;
            proBricks[114] = false;
            proBricks[115] = true;
            proBricks[116] = true;
            proBricks[117] = true;
            proBricks[118] = false;
            proBricks[119] = true;
            proBricks[120] = true;
            proBricks[121] = true;
            proBricks[122] = false;
            proBricks[123] = true;
            proBricks[124] = true;
            proBricks[125] = true;
            proBricks[126] = true;
            proBricks[127] = false;
            proBricks[128] = false;
            proBricks[129] = true;
            proBricks[130] = true;
            proBricks[131] = true;
            proBricks[132] = true;
            proBricks[133] = true;
            proBricks[134] = true;
            // Row 9 has gaps at 137 and at 146 to 148.
            proBricks[135] = true;
            proBricks[136] = true;
            proBricks[137] = false;
            proBricks[138] = true;
            proBricks[139] = true;
            proBricks[140] = true;
            proBricks[141] = true;
            proBricks[142] = true;
            proBricks[143] = true;
            proBricks[144] = true;
            proBricks[145] = true;
            proBricks[146] = false;
            proBricks[147] = false;
            proBricks[148] = false;
            proBricks[149] = true;
            proBricks[150] = true;
            proBricks[151] = true;
            proBricks[152] = true;
            proBricks[153] = false;
            proBricks[154] = false;
            proBricks[155] = false;
            proBricks[156] = false;
            proBricks[157] = true;
            proBricks[158] = true;
            proBricks[159] = true;
            proBricks[160] = true;
            proBricks[161] = false;
            proBricks[162] = false;
            proBricks[163] = false;
            proBricks[164] = true;
            proBricks[165] = true;
            proBricks[166] = false;
            proBricks[167] = true;
            proBricks[168] = false;
            proBricks[169] = false;
            proBricks[170] = false;
            proBricks[171] = true;
            proBricks[172] = false;
            proBricks[173] = false;
            proBricks[174] = false;
            proBricks[175] = true;
            proBricks[176] = false;
            proBricks[177] = false;
            proBricks[178] = false;
            proBricks[179] = true;
            proBricks[180] = true;
            proBricks[181] = false;
            proBricks[182] = true;
            proBricks[183] = false;
            proBricks[184] = false;
            proBricks[185] = false;
            proBricks[186] = true;
            proBricks[187] = false;
            proBricks[188] = true;
            proBricks[189] = true;
            proBricks[190] = true;
            proBricks[191] = true;
            proBricks[192] = true;
            proBricks[193] = true;
            proBricks[194] = true;
            proBricks[195] = true;
            proBricks[196] = false;
            proBricks[197] = true;
            proBricks[198] = false;
            proBricks[199] = false;
            proBricks[200] = false;
            proBricks[201] = true;
            proBricks[202] = false;
            proBricks[203] = false;
            proBricks[204] = false;
            proBricks[205] = true;
            proBricks[206] = false;
            proBricks[207] = false;
            proBricks[208] = false;
            proBricks[209] = true;
            // Row 14 (210 to 224) is the solid floor.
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

            // Single pass in index order, so brick k is the k-th true cell.
            for (int i = 0; i < 225; i++)
            {
                if (proBricks[i])
                {
                    // numBricks is the slot being written and moves on only after both arrays are
                    // set.
                    brickLocations[numBricks] = i;
                    // Starts at 1 and multiplies in 2 (top), 3 (left), 5 (right) and 7 (bottom)
                    // for each side whose neighbour is a brick or lies off the grid.
                    brickAdjacency[numBricks] = 1;
                    // Top-row cells take the factor through i < 15, so i - 15 is never negative.
                    if ((i >= 15 && proBricks[i - 15]) || i < 15)
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    // Column-0 cells are decided by i % 15 == 0 before proBricks[i - 1] is read,
                    // which avoids the previous row's last cell and index -1.
                    if (i % 15 == 0 || proBricks[i - 1])
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    // Column-14 cells never read i + 1, which avoids the next row's first cell and
                    // index 225.
                    if (i % 15 == 14 || proBricks[i + 1])
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    // Example: cell 100 has no bricks at 85, 99 or 101 but has one at 115 below,
                    // giving 7. Cell 224 gets 2 from 209, 3 from 223, 5 from the right edge and 7
                    // from the bottom edge, giving 210.
                    if ((i < 210 && proBricks[i + 15]) || i >= 210)
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    // Reached only for true cells, so empty cells add nothing.
                    numBricks++;
                }
            }
        }

    }
}
