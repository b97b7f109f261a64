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
            // grid() must run first: it fills brickLocations, brickAdjacency and numBricks, which
            // the loop below reads.
            grid();
            // Turns each grid cell index into a pixel position on a 48-pixel grid, so 15 cells
            // span 720 pixels. For example, index 29 is column 14, row 1, giving x 672 and y 48.
            for (int index = 0; index < numBricks; index++)
            {
                bricks[index].height = 48;
                bricks[index].width = 48;
                // height sets x and width sets y. Both are 48 here, so the bricks are square and
                // the result is the same.
                bricks[index].x = (brickLocations[index] % 15) * bricks[index].height;
                bricks[index].y = (brickLocations[index] / 15) * bricks[index].width;
            }
            // Positions are in pixels on the 48-pixel grid. (48, 624) is column 1, row 13, just
            // above the solid bottom row 14 at y 672.
            character.x = 48;
            character.y = 624;
            door.x = 528;
            door.y = 480;

            // Six locked bricks. One is at column 2, row 4; four are stacked in column 4, rows 10
            // to 13; and one is at column 13, row 13.
            lockBrickNum = 6;
            lockBricks[0].x = 96;
            lockBricks[0].y = 192;
            lockBricks[1].x = 192;
            lockBricks[1].y = 480;
            lockBricks[2].x = 192;
            lockBricks[2].y = 528;
            lockBricks[3].x = 192;
            lockBricks[3].y = 576;
            lockBricks[4].x = 192;
            lockBricks[4].y = 624;
            lockBricks[5].x = 624;
            lockBricks[5].y = 624;

            movingPlatformNum = 2;
            // minY equals maxY, so this platform moves only sideways, between x 192 and 384 along
            // row 2. It starts at the right end of its range.
            movingPlatform[0].x = 384;
            movingPlatform[0].y = 96;
            movingPlatform[0].minX = 192;
            movingPlatform[0].maxX = 384;
            movingPlatform[0].minY = 96;
            movingPlatform[0].maxY = 96;
            // Slides along row 12 between columns 9 and 11 (x 432 to 528). It starts at its right
            // end.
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
            // This local array hides the bricks field. It only marks which of the 225 cells, in
            // row-major order with index = row * 15 + column, are solid.
            bool[] bricks;
            bricks = new bool[15 * 15];
            // Indices 0 to 14 are the top row and 210 to 224 the bottom row. Together with each
            // index ending in 0 or 14 per row, they make a solid border.
            bricks[0] = true;
            bricks[1] = true;
            bricks[2] = true;
            bricks[3] = true;
            bricks[4] = true;
            bricks[5] = true;
            bricks[6] = true;
            bricks[7] = true;
            bricks[8] = true;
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
            bricks[24] = false;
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
            bricks[39] = false;
            bricks[40] = false;
            bricks[41] = false;
            bricks[42] = true;
            bricks[43] = false;
            bricks[44] = true;
            bricks[45] = true;
            bricks[46] = true;
            bricks[47] = false;
            bricks[48] = false;
            bricks[49] = false;
            bricks[50] = false;
            bricks[51] = false;
            bricks[52] = false;
            bricks[53] = false;
            bricks[54] = false;
            bricks[55] = false;
            bricks[56] = false;
            bricks[57] = false;
            bricks[58] = false;
            bricks[59] = true;
            bricks[60] = true;
            bricks[61] = false;
            bricks[62] = false;
            bricks[63] = true;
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
            bricks[146] = true;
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
            bricks[183] = true;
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

            // Cells are scanned in index order, so bricks are numbered top-left to bottom-right.
            // numBricks grows from whatever value it held on entry.
            for (int index = 0; index < 15 * 15; index++)
            {
                if (bricks[index])
                {
                    brickLocations[numBricks] = index;
                    // Adjacency is built as a product of the Adjacency values, one factor for each
                    // side that has a solid neighbour. A brick with no neighbours keeps 1.
                    brickAdjacency[numBricks] = 1;
                    // The top row counts as covered above, so the edge of the grid acts like a
                    // neighbour. The index >= 15 test comes first so that index - 15 is never
                    // negative.
                    if ((index >= 15 && bricks[index - 15]) ||
                        (index < 15)) brickAdjacency[numBricks] *= (int)Adjacency.above;
                    // Column 0 counts as covered on the left. The modulo test short-circuits
                    // before index - 1, so that check never reads the last cell of the row above.
                    if ((index % 15 == 0 || bricks[index - 1])) brickAdjacency[numBricks] *= (int)Adjacency.left;
                    // Column 14 counts as covered on the right, and index + 1 is never read there.
                    // This also keeps index 224 from reading past the array.
                    if ((index % 15 == 14 || bricks[index + 1])) brickAdjacency[numBricks] *= (int)Adjacency.right;
                    // The bottom row, index 210 and up, counts as covered below, and index + 15 is
                    // only read for rows above it.
                    if ((index < 210 && bricks[index + 15]) ||
                        (index >= 210)) brickAdjacency[numBricks] *= (int)Adjacency.below;
                    numBricks++;
                }
            }
        }
    }
}
