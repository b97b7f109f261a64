/*
 * Builds level 4-10 in two steps. grid() turns a hand-filled 15 by 15 wall map into a list of
 * solid cells, each with an adjacency code. The constructor then turns those cells into 48-pixel
 * bricks and places the character, the door and five moving platforms in pixels. grid() must run
 * before the brick loop, because it fills brickLocations and advances numBricks, which the loop
 * reads. Every position is a multiple of 48, so each lands on a grid cell; the solid cells are the
 * border ring, a short wall in column 9 with one cell beside it, and one cell at row 4.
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
    /// Level 4-10.  sinister double.
    /// </summary>
    class Level85 : Level
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public Level85(Game game)
            : base(game)
        {
            title = "LEVEL 4-10   SINISTER DOUBLE";
            screenNumber = 85;
            // Fills brickLocations and brickAdjacency and raises numBricks; the loop below covers
            // every entry up to that count.
            grid();
            for (int index = 0; index < numBricks; index++)
            {
                bricks[index].height = 48;
                bricks[index].width = 48;
                // Converts a cell index to pixels: column = index % 15 and row = index / 15, each
                // times 48. Height and width are both 48, so either gives the same step. For
                // example, cell 24 is column 9, row 1, so its brick sits at x 432, y 48.
                bricks[index].x = (brickLocations[index] % 15) * bricks[index].height;
                bricks[index].y = (brickLocations[index] / 15) * bricks[index].width;
            }
            // Column 7, row 13: the open row just above the solid bottom row at y 672.
            character.x = 336;
            character.y = 624;
            // Column 10, row 2 (cell 40), an open cell right beside the column-9 wall.
            door.x = 480;
            door.y = 96;

            // Only entries 0 to 4 are filled below. In each, an equal min and max pins that axis,
            // so the platform's range runs along the other axis only.
            movingPlatformNum = 5;
            // Horizontal range 96 to 240 (columns 2 to 5) on row 2, starting at its left end.
            movingPlatform[0].x = 96;
            movingPlatform[0].y = 96;
            movingPlatform[0].minX = 96;
            movingPlatform[0].maxX = 240;
            movingPlatform[0].minY = 96;
            movingPlatform[0].maxY = 96;
            // Vertical range 144 to 240 in column 7, starting at its lower end.
            movingPlatform[1].x = 336;
            movingPlatform[1].y = 240;
            movingPlatform[1].minX = 336;
            movingPlatform[1].maxX = 336;
            movingPlatform[1].minY = 144;
            movingPlatform[1].maxY = 240;
            // Vertical range 336 to 432 in column 7, starting at its upper end, below platform 1's
            // range.
            movingPlatform[2].x = 336;
            movingPlatform[2].y = 336;
            movingPlatform[2].minX = 336;
            movingPlatform[2].maxX = 336;
            movingPlatform[2].minY = 336;
            movingPlatform[2].maxY = 432;
            // Horizontal range 336 to 480 on row 11, starting at its right end.
            movingPlatform[3].x = 480;
            movingPlatform[3].y = 528;
            movingPlatform[3].minX = 336;
            movingPlatform[3].maxX = 480;
            movingPlatform[3].minY = 528;
            movingPlatform[3].maxY = 528;
            // Vertical range 144 to 288 in column 12, starting at its lower end.
            movingPlatform[4].x = 576;
            movingPlatform[4].y = 288;
            movingPlatform[4].minX = 576;
            movingPlatform[4].maxX = 576;
            movingPlatform[4].minY = 144;
            movingPlatform[4].maxY = 288;
        }

        /// <summary>
        /// Initialize the grid.
        /// </summary>
        private void grid()
        {
            // Cell index = row * 15 + column over a 15 by 15 grid, and true means solid.
            bool[] walls;
            // A new bool array starts all false, so only the true entries make cells solid; the
            // false lines restate the default.
            walls = new bool[15 * 15];
            // Row 0, cells 0 to 14, is the solid top edge.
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
            // Each of rows 1 to 13 starts and ends with a solid cell (columns 0 and 14), forming
            // the side walls.
            walls[15] = true;
            walls[16] = false;
            walls[17] = false;
            walls[18] = false;
            walls[19] = false;
            walls[20] = false;
            walls[21] = false;
            walls[22] = false;
            walls[23] = false;
            // Cells 24, 39 and 54 form a three-cell wall in column 9 hanging from the top edge;
            // cell 55 adds one cell to its right at row 3.
            walls[24] = true;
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
            walls[39] = true;
            walls[40] = false;
            walls[41] = false;
            walls[42] = false;
            walls[43] = false;
            walls[44] = true;
            walls[45] = true;
            walls[46] = false;
            walls[47] = false;
            walls[48] = false;
            walls[49] = false;
            walls[50] = false;
            walls[51] = false;
            walls[52] = false;
            walls[53] = false;
            walls[54] = true;
            walls[55] = true;
            walls[56] = false;
            walls[57] = false;
            walls[58] = false;
            walls[59] = true;
            walls[60] = true;
            // Cell 61 (row 4, column 1) is the only solid interior cell touching the left wall.
            walls[61] = true;
            walls[62] = false;
            walls[63] = false;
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
            walls[146] = false;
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
            walls[183] = false;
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
            // Row 14, cells 210 to 224, is the solid floor; with the side walls and the five
            // interior cells, that makes 61 solid cells.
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

            // Scans cells in index order, so bricks are listed top row first and left to right
            // within each row.
            for (int index = 0; index < 15 * 15; index++)
            {
                if (walls[index])
                {
                    brickLocations[numBricks] = index;
                    // Adjacency starts at 1 and is multiplied by one Adjacency value for each side
                    // that is closed, either by another solid cell or by the grid edge; a cell
                    // with no closed side keeps 1.
                    brickAdjacency[numBricks] = 1;
                    // The index < 15 test makes top-row cells count as closed above. Through
                    // short-circuiting, it also stops walls[index - 15] from reading below index
                    // 0.
                    if ((index >= 15 && walls[index - 15]) ||
                        (index < 15)) brickAdjacency[numBricks] *= (int)Adjacency.above;
                    // Column 0 counts as closed on the left; testing it first keeps walls[index -
                    // 1] from reading the previous row's last cell, or index -1.
                    if ((index % 15 == 0 || walls[index - 1])) brickAdjacency[numBricks] *= (int)Adjacency.left;
                    // Column 14 counts as closed on the right, and testing it first keeps
                    // walls[index + 1] from reaching 225 at cell 224.
                    if ((index % 15 == 14 || walls[index + 1])) brickAdjacency[numBricks] *= (int)Adjacency.right;
                    // For example, cell 24 has solid cells above (9) and below (39) but open cells
                    // 23 and 25 beside it, so its code is above times below.
                    if ((index < 210 && walls[index + 15]) ||
                        (index >= 210)) brickAdjacency[numBricks] *= (int)Adjacency.below;
                    numBricks++;
                }
            }
        }
    }
}
