/*
 * Builds level 4-21 in the same two steps as Level85. grid() lists the solid cells of a 15 by 15
 * map, each with a neighbour code. The constructor then sizes and places those cells as 48-pixel
 * bricks and sets the start point, the door, six lock bricks and two moving platforms. grid() has
 * to come first, because the brick loop is bounded by the numBricks it leaves. The map is the
 * solid outer ring plus five single interior cells, and every pixel position is a multiple of 48,
 * so each object sits on one cell.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Flatland
{
    /// <summary>
    /// Level 4-21.  respite and nepenthe.
    /// </summary>
    class Level96 : Level
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public Level96(Game game)
            : base(game)
        {
            title = "LEVEL 4-21   RESPITE AND NEPENTHE";
            screenNumber = 96;
            // Must come before the loop, since it supplies brickLocations and the final numBricks.
            grid();
            for (int index = 0; index < numBricks; index++)
            {
                bricks[index].height = 48;
                bricks[index].width = 48;
                // For example, cell 146 gives 146 % 15 = 11 and 146 / 15 = 9, so its brick is
                // placed at x 528, y 432.
                bricks[index].x = (brickLocations[index] % 15) * bricks[index].height;
                bricks[index].y = (brickLocations[index] / 15) * bricks[index].width;
            }
            // Column 1, row 13: the bottom-left open cell just above the floor.
            character.x = 48;
            character.y = 624;
            // Column 11, row 10, directly under the solid interior cell 146.
            door.x = 528;
            door.y = 480;

            // Entries 0 to 5 are set below, as pixel corners on the 48-pixel grid.
            lockBrickNum = 6;
            lockBricks[0].x = 96;
            lockBricks[0].y = 192;
            // Entries 1 to 4 stack in column 4 over rows 10 to 13, a four-cell column standing on
            // the floor.
            lockBricks[1].x = 192;
            lockBricks[1].y = 480;
            lockBricks[2].x = 192;
            lockBricks[2].y = 528;
            lockBricks[3].x = 192;
            lockBricks[3].y = 576;
            lockBricks[4].x = 192;
            lockBricks[4].y = 624;
            // Column 13, row 13: the bottom-right corner beside the right wall.
            lockBricks[5].x = 624;
            lockBricks[5].y = 624;

            // Both platforms have minY equal to maxY, so their ranges run along x only.
            movingPlatformNum = 2;
            // Range 192 to 384 (columns 4 to 8) on row 2, starting at its right end.
            movingPlatform[0].x = 384;
            movingPlatform[0].y = 96;
            movingPlatform[0].minX = 192;
            movingPlatform[0].maxX = 384;
            movingPlatform[0].minY = 96;
            movingPlatform[0].maxY = 96;
            // Range 432 to 528 (columns 9 to 11) on row 12, starting at its right end, which is in
            // the door's column.
            movingPlatform[1].x = 528;
            movingPlatform[1].y = 576;
            movingPlatform[1].minX = 432;
            movingPlatform[1].maxX = 528;
            movingPlatform[1].minY = 576;
            movingPlatform[1].maxY = 576;
        }

        /// <summary>
        /// Initialize the grid.
        /// </summary>
        private void grid()
        {
            // It only marks which of the 225 cells, in row-major order with index = row * 15 +
            // column, are solid.
            bool[] walls;
            // Unset entries stay false, so the explicit false lines match the default.
            walls = new bool[15 * 15];
            // Top edge, cells 0 to 14.
            walls[0] = true;
            walls[1] = true;
            walls[2] = true;
            walls[3] = true;
            walls[4] = true;
            walls[5] = true;
            walls[6] = true;
            walls[7] = true;
            walls[8] = true;
            walls[9] = true;
            walls[10] = true;
            walls[11] = true;
            walls[12] = true;
            walls[13] = true;
            walls[14] = true;
            // Each of rows 1 to 13 begins and ends with a solid cell, at columns 0 and 14.
            walls[15] = true;
            walls[16] = false;
            walls[17] = false;
            walls[18] = false;
            walls[19] = false;
            walls[20] = false;
            walls[21] = false;
            walls[22] = false;
            walls[23] = false;
            walls[24] = false;
            walls[25] = false;
            walls[26] = false;
            walls[27] = false;
            walls[28] = false;
            walls[29] = true;
            walls[30] = true;
            walls[31] = false;
            walls[32] = false;
            walls[33] = false;
            walls[34] = false;
            walls[35] = false;
            walls[36] = false;
            walls[37] = false;
            walls[38] = false;
            walls[39] = false;
            walls[40] = false;
            walls[41] = false;
            // Cell 42 (row 2, column 12) stands alone: cells 27, 41, 43 and 57 around it are all
            // open, so its adjacency stays 1.
            walls[42] = true;
            walls[43] = false;
            walls[44] = true;
            walls[45] = true;
            // Cell 46 (row 3, column 1) touches the left wall at cell 45, so of its four sides
            // only the left counts as closed.
            walls[46] = true;
            walls[47] = false;
            walls[48] = false;
            walls[49] = false;
            walls[50] = false;
            walls[51] = false;
            walls[52] = false;
            walls[53] = false;
            walls[54] = false;
            walls[55] = false;
            walls[56] = false;
            walls[57] = false;
            walls[58] = false;
            walls[59] = true;
            walls[60] = true;
            walls[61] = false;
            walls[62] = false;
            // Cell 63 is row 4, column 3.
            walls[63] = true;
            walls[64] = false;
            walls[65] = false;
            walls[66] = false;
            walls[67] = false;
            walls[68] = false;
            walls[69] = false;
            walls[70] = false;
            walls[71] = false;
            walls[72] = false;
            walls[73] = false;
            walls[74] = true;
            walls[75] = true;
            walls[76] = false;
            walls[77] = false;
            walls[78] = false;
            walls[79] = false;
            walls[80] = false;
            walls[81] = false;
            walls[82] = false;
            walls[83] = false;
            walls[84] = false;
            walls[85] = false;
            walls[86] = false;
            walls[87] = false;
            walls[88] = false;
            walls[89] = true;
            walls[90] = true;
            walls[91] = false;
            walls[92] = false;
            walls[93] = false;
            walls[94] = false;
            walls[95] = false;
            walls[96] = false;
            walls[97] = false;
            walls[98] = false;
            walls[99] = false;
            walls[100] = false;
            walls[101] = false;
            walls[102] = false;
            walls[103] = false;
            walls[104] = true;
            walls[105] = true;
            walls[106] = false;
            walls[107] = false;
            walls[108] = false;
            walls[109] = false;
            walls[110] = false;
            walls[111] = false;
            walls[112] = false;
            walls[113] = false;
            walls[114] = false;
            walls[115] = false;
            walls[116] = false;
            walls[117] = false;
            walls[118] = false;
            walls[119] = true;
            walls[120] = true;
            walls[121] = false;
            walls[122] = false;
            walls[123] = false;
            walls[124] = false;
            walls[125] = false;
            walls[126] = false;
            walls[127] = false;
            walls[128] = false;
            walls[129] = false;
            walls[130] = false;
            walls[131] = false;
            walls[132] = false;
            walls[133] = false;
            walls[134] = true;
            walls[135] = true;
            walls[136] = false;
            walls[137] = false;
            walls[138] = false;
            walls[139] = false;
            walls[140] = false;
            walls[141] = false;
            walls[142] = false;
            walls[143] = false;
            walls[144] = false;
            walls[145] = false;
            // Cell 146 is row 9, column 11.
            walls[146] = true;
            walls[147] = false;
            walls[148] = false;
            walls[149] = true;
            walls[150] = true;
            walls[151] = false;
            walls[152] = false;
            walls[153] = false;
            walls[154] = false;
            walls[155] = false;
            walls[156] = false;
            walls[157] = false;
            walls[158] = false;
            walls[159] = false;
            walls[160] = false;
            walls[161] = false;
            walls[162] = false;
            walls[163] = false;
            walls[164] = true;
            walls[165] = true;
            walls[166] = false;
            walls[167] = false;
            walls[168] = false;
            walls[169] = false;
            walls[170] = false;
            walls[171] = false;
            walls[172] = false;
            walls[173] = false;
            walls[174] = false;
            walls[175] = false;
            walls[176] = false;
            walls[177] = false;
            walls[178] = false;
            walls[179] = true;
            walls[180] = true;
            walls[181] = false;
            walls[182] = false;
            // Cell 183 is row 12, column 3.
            walls[183] = true;
            walls[184] = false;
            walls[185] = false;
            walls[186] = false;
            walls[187] = false;
            walls[188] = false;
            walls[189] = false;
            walls[190] = false;
            walls[191] = false;
            walls[192] = false;
            walls[193] = false;
            walls[194] = true;
            walls[195] = true;
            walls[196] = false;
            walls[197] = false;
            walls[198] = false;
            walls[199] = false;
            walls[200] = false;
            walls[201] = false;
            walls[202] = false;
            walls[203] = false;
            walls[204] = false;
            walls[205] = false;
            walls[206] = false;
            walls[207] = false;
            walls[208] = false;
            walls[209] = true;
            // Bottom edge, cells 210 to 224; the map has 61 solid cells in all.
            walls[210] = true;
            walls[211] = true;
            walls[212] = true;
            walls[213] = true;
            walls[214] = true;
            walls[215] = true;
            walls[216] = true;
            walls[217] = true;
            walls[218] = true;
            walls[219] = true;
            walls[220] = true;
            walls[221] = true;
            walls[222] = true;
            walls[223] = true;
            walls[224] = true;

            // Scanning in index order lists bricks row by row, top to bottom.
            for (int index = 0; index < 15 * 15; index++)
            {
                if (walls[index])
                {
                    brickLocations[numBricks] = index;
                    // Reset to 1 before the side tests multiply the closed sides into it.
                    brickAdjacency[numBricks] = 1;
                    // Top-row cells count as closed above; the index >= 15 test guards the read of
                    // walls[index - 15].
                    if ((index >= 15 && walls[index - 15]) ||
                        (index < 15)) brickAdjacency[numBricks] *= (int)Adjacency.above;
                    // The left edge counts as closed; checking index % 15 == 0 first avoids
                    // reading the previous row's last cell or index -1.
                    if ((index % 15 == 0 || walls[index - 1])) brickAdjacency[numBricks] *= (int)Adjacency.left;
                    // The right edge counts as closed; the column test prevents reading the next
                    // row's first cell or walls[225].
                    if ((index % 15 == 14 || walls[index + 1])) brickAdjacency[numBricks] *= (int)Adjacency.right;
                    // Bottom-row cells (210 and up) count as closed below without reading past the
                    // end of the array.
                    if ((index < 210 && walls[index + 15]) ||
                        (index >= 210)) brickAdjacency[numBricks] *= (int)Adjacency.below;
                    // numBricks is the next free slot and, after the scan, the count that the
                    // constructor's loop uses.
                    numBricks++;
                }
            }
        }
    }
}
