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
            // grid() must run first: it sets numBricks, brickLocations and brickAdjacency, which
            // this loop reads.
            grid();
            // Cell index to pixels: column is index % 15 and row is index / 15, each times 48. For
            // example, index 54 is column 9, row 3, giving x 432 and y 144.
            for (int index = 0; index < numBricks; index++)
            {
                bricks[index].height = 48;
                bricks[index].width = 48;
                // x is scaled by height and y by width. This gives the same result only because
                // both are 48.
                bricks[index].x = (brickLocations[index] % 15) * bricks[index].height;
                bricks[index].y = (brickLocations[index] / 15) * bricks[index].width;
            }
            // (336, 624) is column 7, row 13, standing on the bottom row. The door at (480, 96) is
            // column 10, row 2.
            character.x = 336;
            character.y = 624;
            door.x = 480;
            door.y = 96;

            // Five platforms. When minX equals maxX the platform moves only vertically, and when
            // minY equals maxY it moves only sideways.
            movingPlatformNum = 5;
            // Slides along row 2 between columns 2 and 5 (x 96 to 240). It starts at its left end.
            movingPlatform[0].x = 96;
            movingPlatform[0].y = 96;
            movingPlatform[0].minX = 96;
            movingPlatform[0].maxX = 240;
            movingPlatform[0].minY = 96;
            movingPlatform[0].maxY = 96;
            // Moves up and down in column 7 between rows 3 and 5 (y 144 to 240). It starts at the
            // bottom of its range.
            movingPlatform[1].x = 336;
            movingPlatform[1].y = 240;
            movingPlatform[1].minX = 336;
            movingPlatform[1].maxX = 336;
            movingPlatform[1].minY = 144;
            movingPlatform[1].maxY = 240;
            // Also in column 7, below the previous platform, between rows 7 and 9 (y 336 to 432).
            // The two ranges do not overlap.
            movingPlatform[2].x = 336;
            movingPlatform[2].y = 336;
            movingPlatform[2].minX = 336;
            movingPlatform[2].maxX = 336;
            movingPlatform[2].minY = 336;
            movingPlatform[2].maxY = 432;
            // Slides along row 11 between columns 7 and 10 (x 336 to 480). It starts at its right
            // end.
            movingPlatform[3].x = 480;
            movingPlatform[3].y = 528;
            movingPlatform[3].minX = 336;
            movingPlatform[3].maxX = 480;
            movingPlatform[3].minY = 528;
            movingPlatform[3].maxY = 528;
            // Moves vertically in column 12 between rows 3 and 6 (y 144 to 288). It starts at the
            // bottom.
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
            // This local array hides the bricks field. Cell index = row * 15 + column over a 15 by
            // 15 grid, and true means solid.
            bool[] bricks;
            bricks = new bool[15 * 15];
            // Row 0 and row 14 are fully solid, and each row starts and ends with a solid cell,
            // giving a closed border.
            bricks[0] = true;
            bricks[1] = true;
            bricks[2] = true;
            bricks[3] = true;
            bricks[4] = true;
            bricks[5] = true;
            bricks[6] = true;
            bricks[7] = true;
            bricks[8] = true;
            // Cells 24, 39 and 54 form a column of bricks in column 9, rows 1 to 3. Cells 55 and
            // 59 to 61 extend it along row 3 and join it to the right wall.
            bricks[9] = true;
            bricks[10] = true;
            bricks[11] = true;
            bricks[12] = true;
            bricks[13] = true;
            bricks[14] = true;
            bricks[15] = true;
            bricks[16] = false;
            bricks[17] = false;
            bricks[18] = false;
            bricks[19] = false;
            bricks[20] = false;
            bricks[21] = false;
            bricks[22] = false;
            bricks[23] = false;
            bricks[24] = true;
            bricks[25] = false;
            bricks[26] = false;
            bricks[27] = false;
            bricks[28] = false;
            bricks[29] = true;
            bricks[30] = true;
            bricks[31] = false;
            bricks[32] = false;
            bricks[33] = false;
            bricks[34] = false;
            bricks[35] = false;
            bricks[36] = false;
            bricks[37] = false;
            bricks[38] = false;
            bricks[39] = true;
            bricks[40] = false;
            bricks[41] = false;
            bricks[42] = false;
            bricks[43] = false;
            bricks[44] = true;
            bricks[45] = true;
            bricks[46] = false;
            bricks[47] = false;
            bricks[48] = false;
            bricks[49] = false;
            bricks[50] = false;
            bricks[51] = false;
            bricks[52] = false;
            bricks[53] = false;
            bricks[54] = true;
            bricks[55] = true;
            bricks[56] = false;
            bricks[57] = false;
            bricks[58] = false;
            bricks[59] = true;
            bricks[60] = true;
            bricks[61] = true;
            bricks[62] = false;
            bricks[63] = false;
            bricks[64] = false;
            bricks[65] = false;
            bricks[66] = false;
            bricks[67] = false;
            bricks[68] = false;
            bricks[69] = false;
            bricks[70] = false;
            bricks[71] = false;
            bricks[72] = false;
            bricks[73] = false;
            bricks[74] = true;
            bricks[75] = true;
            bricks[76] = false;
            bricks[77] = false;
            bricks[78] = false;
            bricks[79] = false;
            bricks[80] = false;
            bricks[81] = false;
            bricks[82] = false;
            bricks[83] = false;
            bricks[84] = false;
            bricks[85] = false;
            bricks[86] = false;
            bricks[87] = false;
            bricks[88] = false;
            bricks[89] = true;
            bricks[90] = true;
            bricks[91] = false;
            bricks[92] = false;
            bricks[93] = false;
            bricks[94] = false;
            bricks[95] = false;
            bricks[96] = false;
            bricks[97] = false;
            bricks[98] = false;
            bricks[99] = false;
            bricks[100] = false;
            bricks[101] = false;
            bricks[102] = false;
            bricks[103] = false;
            bricks[104] = true;
            bricks[105] = true;
            bricks[106] = false;
            bricks[107] = false;
            bricks[108] = false;
            bricks[109] = false;
            bricks[110] = false;
            bricks[111] = false;
            bricks[112] = false;
            bricks[113] = false;
            bricks[114] = false;
            bricks[115] = false;
            bricks[116] = false;
            bricks[117] = false;
            bricks[118] = false;
            bricks[119] = true;
            bricks[120] = true;
            bricks[121] = false;
            bricks[122] = false;
            bricks[123] = false;
            bricks[124] = false;
            bricks[125] = false;
            bricks[126] = false;
            bricks[127] = false;
            bricks[128] = false;
            bricks[129] = false;
            bricks[130] = false;
            bricks[131] = false;
            bricks[132] = false;
            bricks[133] = false;
            bricks[134] = true;
            bricks[135] = true;
            bricks[136] = false;
            bricks[137] = false;
            bricks[138] = false;
            bricks[139] = false;
            bricks[140] = false;
            bricks[141] = false;
            bricks[142] = false;
            bricks[143] = false;
            bricks[144] = false;
            bricks[145] = false;
            bricks[146] = false;
            bricks[147] = false;
            bricks[148] = false;
            bricks[149] = true;
            bricks[150] = true;
            bricks[151] = false;
            bricks[152] = false;
            bricks[153] = false;
            bricks[154] = false;
            bricks[155] = false;
            bricks[156] = false;
            bricks[157] = false;
            bricks[158] = false;
            bricks[159] = false;
            bricks[160] = false;
            bricks[161] = false;
            bricks[162] = false;
            bricks[163] = false;
            bricks[164] = true;
            bricks[165] = true;
            bricks[166] = false;
            bricks[167] = false;
            bricks[168] = false;
            bricks[169] = false;
            bricks[170] = false;
            bricks[171] = false;
            bricks[172] = false;
            bricks[173] = false;
            bricks[174] = false;
            bricks[175] = false;
            bricks[176] = false;
            bricks[177] = false;
            bricks[178] = false;
            bricks[179] = true;
            bricks[180] = true;
            bricks[181] = false;
            bricks[182] = false;
            bricks[183] = false;
            bricks[184] = false;
            bricks[185] = false;
            bricks[186] = false;
            bricks[187] = false;
            bricks[188] = false;
            bricks[189] = false;
            bricks[190] = false;
            bricks[191] = false;
            bricks[192] = false;
            bricks[193] = false;
            bricks[194] = true;
            bricks[195] = true;
            bricks[196] = false;
            bricks[197] = false;
            bricks[198] = false;
            bricks[199] = false;
            bricks[200] = false;
            bricks[201] = false;
            bricks[202] = false;
            bricks[203] = false;
            bricks[204] = false;
            bricks[205] = false;
            bricks[206] = false;
            bricks[207] = false;
            bricks[208] = false;
            bricks[209] = true;
            bricks[210] = true;
            bricks[211] = true;
            bricks[212] = true;
            bricks[213] = true;
            bricks[214] = true;
            bricks[215] = true;
            bricks[216] = true;
            bricks[217] = true;
            bricks[218] = true;
            bricks[219] = true;
            bricks[220] = true;
            bricks[221] = true;
            bricks[222] = true;
            bricks[223] = true;
            bricks[224] = true;

            // Bricks are numbered in scan order, top-left first. numBricks keeps growing from
            // whatever value it had on entry.
            for (int index = 0; index < 15 * 15; index++)
            {
                if (bricks[index])
                {
                    brickLocations[numBricks] = index;
                    // Adjacency starts at 1 and is multiplied by an Adjacency value for each
                    // covered side, so a lone brick stays 1.
                    brickAdjacency[numBricks] = 1;
                    // Being in the top row counts as covered above. The index >= 15 test comes
                    // first, so index - 15 is never negative.
                    if ((index >= 15 && bricks[index - 15]) ||
                        (index < 15)) brickAdjacency[numBricks] *= (int)Adjacency.above;
                    // Column 0 counts as covered on the left. The short-circuit stops index - 1
                    // from reading the end of the previous row, or index -1 at cell 0.
                    if ((index % 15 == 0 || bricks[index - 1])) brickAdjacency[numBricks] *= (int)Adjacency.left;
                    // Column 14 counts as covered on the right. Short-circuiting avoids reading
                    // the next row's first cell, and avoids reading past the end at index 224.
                    if ((index % 15 == 14 || bricks[index + 1])) brickAdjacency[numBricks] *= (int)Adjacency.right;
                    // Rows at index 210 and above count as covered below. Only lower indices read
                    // index + 15, which is at most 224.
                    if ((index < 210 && bricks[index + 15]) ||
                        (index >= 210)) brickAdjacency[numBricks] *= (int)Adjacency.below;
                    numBricks++;
                }
            }
        }
    }
}
