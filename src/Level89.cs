/*
 * Prepares one level on a 15 by 15 grid of 48-pixel cells: title, screen number, bricks built from
 * a fixed wall map, character, door, one lock brick and three moving platforms. The constructor
 * runs grid() first. grid() appends a cell index and neighbour code for each wall cell and counts
 * them in numBricks. The constructor then gives each counted brick its size and pixel position.
 */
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
    /// Level set up entirely by its constructor data and the grid() map; it has no other members.
    /// </summary>
    class Level89:Level
    {

        public Level89(Game game)
            : base(game)
        {
            title = "LEVEL 4-14   PHOENIX";
            screenNumber = 89;
            // The loop below reads numBricks and brickLocations, so this call has to happen before
            // it.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48; bricks[i].width = 48;
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                // Cell index to pixels through column = index % 15 and row = index / 15, times 48.
                // Cell 14 is column 14, row 0, giving x = 672, y = 0. height feeds x and width
                // feeds y, so both must stay 48 for square cells.
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
            // Character at (144, 624) is column 3, row 13, cell 198. Door at (96, 528) is column
            // 2, row 11, cell 167. Both are open in the map.
            character.x = 144; character.y = 624;
            door.x = 96; door.y = 528;
            // One lock brick, matching the single entry set. (48, 624) is column 1, row 13, cell
            // 196, which the map leaves open.
            lockBrickNum = 1; lockBricks[0].x = 48; lockBricks[0].y = 624;
            // Set to 3, matching platform entries 0 to 2 below. Keep this count and the entries in
            // step.
            movingPlatformNum = 3;
            // For each platform, minX equals maxX, so only the y bounds span a range. Platform 0
            // covers rows 2 to 6 (y 96 to 288) in column 4 and starts at minY.
            movingPlatform[0].x = 192; movingPlatform[0].y = 96; movingPlatform[0].minX = 192; movingPlatform[0].maxX = 192; movingPlatform[0].minY = 96; movingPlatform[0].maxY = 288;
            // Column 7, rows 4 to 7 (y 192 to 336). This platform starts at its maxY.
            movingPlatform[1].x = 336; movingPlatform[1].y = 336; movingPlatform[1].minX = 336; movingPlatform[1].maxX = 336; movingPlatform[1].minY = 192; movingPlatform[1].maxY = 336;
            // Column 11, rows 2 to 6 (y 96 to 288), also starting at maxY.
            movingPlatform[2].x = 528; movingPlatform[2].y = 288; movingPlatform[2].minX = 528; movingPlatform[2].maxX = 528; movingPlatform[2].minY = 96; movingPlatform[2].maxY = 288;
        }


        /// <summary>
        /// Visits cells in index order, so brick slots run row by row, left to right.
        /// </summary>
        private void grid()
        {
            // walls[i] is true where cell i is a wall. Cells that are never assigned stay false.
            bool[] walls = new bool[15 * 15];
            // Index is row * 15 + column. The top row is open only at cell 13, and the bottom row
            // only at cell 223. The source lines below do not match row boundaries; some run past
            // 15 cells.
            walls[0] = true;walls[1] = true;walls[2] = true;walls[3] = true;walls[4] = true;walls[5] = true;walls[6] = true;walls[7] = true;walls[8] = true;walls[9] = true;walls[10] = true;walls[11] = true;walls[12] = true;walls[13] = false;walls[14] = true;walls[15] = true;
            walls[16] = false;walls[17] = false;walls[18] = false;walls[19] = false;walls[20] = false;walls[21] = false;walls[22] = false;walls[23] = false;walls[24] = true;walls[25] = false;walls[26] = false;walls[27] = false;walls[28] = false;walls[29] = true;walls[30] = true;
            walls[31] = false;walls[32] = false;walls[33] = false;walls[34] = false;walls[35] = false;walls[36] = false;walls[37] = false;walls[38] = false;walls[39] = true;walls[40] = false;walls[41] = false;walls[42] = false;walls[43] = false;walls[44] = true;walls[45] = true;
            walls[46] = false;walls[47] = false;walls[48] = false;walls[49] = false;walls[50] = false;walls[51] = false;walls[52] = false;walls[53] = false;walls[54] = false;walls[55] = false;walls[56] = false;walls[57] = false;walls[58] = true;walls[59] = true;walls[60] = true;
            walls[61] = false;walls[62] = false;walls[63] = false;walls[64] = false;walls[65] = false;walls[66] = false;walls[67] = false;walls[68] = false;walls[69] = false;walls[70] = false;walls[71] = false;walls[72] = false;walls[73] = false;walls[74] = true;walls[75] = true;walls[76] = true;walls[77] = true;
            walls[78] = false;walls[79] = false;walls[80] = false;walls[81] = false;walls[82] = false;walls[83] = false;walls[84] = false;walls[85] = false;walls[86] = false;walls[87] = false;walls[88] = false;walls[89] = true;walls[90] = true;
            walls[91] = false;walls[92] = false;walls[93] = false;walls[94] = false;walls[95] = false;walls[96] = false;walls[97] = false;walls[98] = false;walls[99] = false;walls[100] = false;walls[101] = false;walls[102] = false;walls[103] = false;walls[104] = true;walls[105] = true;
            walls[106] = false;walls[107] = false;walls[108] = false;walls[109] = false;walls[110] = false;walls[111] = false;walls[112] = false;walls[113] = false;walls[114] = false;walls[115] = false;walls[116] = false;walls[117] = false;walls[118] = false;walls[119] = true;walls[120] = true;
            walls[121] = false;walls[122] = false;walls[123] = false;walls[124] = false;walls[125] = false;walls[126] = false;walls[127] = false;walls[128] = false;walls[129] = false;walls[130] = false;walls[131] = false;walls[132] = false;walls[133] = false;walls[134] = true;walls[135] = true;
            walls[136] = false;walls[137] = false;walls[138] = false;walls[139] = false;walls[140] = false;walls[141] = false;walls[142] = false;walls[143] = false;walls[144] = false;walls[145] = false;walls[146] = false;walls[147] = true;walls[148] = true;walls[149] = true;walls[150] = true;
            walls[151] = false;walls[152] = false;walls[153] = false;walls[154] = false;walls[155] = false;walls[156] = false;walls[157] = false;walls[158] = false;walls[159] = false;walls[160] = false;walls[161] = false;walls[162] = false;walls[163] = false;walls[164] = true;walls[165] = true;
            walls[166] = false;walls[167] = false;walls[168] = true;walls[169] = false;walls[170] = false;walls[171] = false;walls[172] = false;walls[173] = false;walls[174] = false;walls[175] = false;walls[176] = false;walls[177] = false;walls[178] = false;walls[179] = true;walls[180] = true;
            walls[181] = false;walls[182] = false;walls[183] = false;walls[184] = false;walls[185] = true;walls[186] = false;walls[187] = false;walls[188] = false;walls[189] = false;walls[190] = false;walls[191] = false;walls[192] = false;walls[193] = false;walls[194] = true;walls[195] = true;
            walls[196] = false;walls[197] = false;walls[198] = false;walls[199] = false;walls[200] = true;walls[201] = false;walls[202] = false;walls[203] = false;walls[204] = false;walls[205] = false;walls[206] = false;walls[207] = true;walls[208] = false;walls[209] = true;walls[210] = true;walls[211] = true;
            walls[212] = true;walls[213] = true;walls[214] = true;walls[215] = true;walls[216] = true;walls[217] = true;walls[218] = true;walls[219] = true;walls[220] = true;walls[221] = true;walls[222] = true;walls[223] = false;walls[224] = true;
            // All 225 cells are scanned, and only wall cells add a brick.
            for (int i = 0; i < 15 * 15; i++)
            {
                // Open cells leave numBricks and both arrays untouched.
                if (walls[i])
                {
                    // Records the cell index for the constructor's pixel conversion.
                    brickLocations[numBricks] = i;
                    // The code is a product of primes, one for each side that is a wall or the
                    // grid edge: 2 above, 3 left, 5 right, 7 below. Cell 14 gets 2 for the top
                    // edge and 5 for the right edge. Open cell 13 gives no 3, and wall 29 below
                    // adds 7, for a total of 70.
                    brickAdjacency[numBricks] = 1;
                    // Each bounds test comes before the walls lookup so edge cells never index outside
                    // the array.
                    if((i >= 0 + 15 && walls[i-15]) || (i < 0 + 15))
                        brickAdjacency[numBricks] *= 2;
                    // Column 0 takes the factor 3 from the left edge rather than from the previous
                    // row's last cell.
                    if ((i % 15 != 0 && walls[i - 1]) || (i % 15 == 0))
                        brickAdjacency[numBricks] *= 3;
                    // Column 14 takes the factor 5 from the right edge rather than from the next
                    // row's first cell.
                    if ((i % 15 != 15 - 1 && walls[i + 1]) || (i % 15 == 15 - 1))
                        brickAdjacency[numBricks] *= 5;
                    // Cells 210 and above form the bottom row and take the factor 7 from the edge.
                    if ((i < 15 * 15 - 15 && walls[i + 15]) || (i >= 15 * 15 - 15))
                        brickAdjacency[numBricks] *= 7;
                    // Advances only after both arrays are written; the final value bounds the
                    // constructor's brick loop.
                    numBricks++;
                }
            }
        }


    }
}
