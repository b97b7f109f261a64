/*
 * Builds a level whose 15 by 15 cell table has an opening in the middle of each edge, plus one
 * lock brick and six movingPlatform entries with fixed bounds. grid() turns the table into a
 * packed list of brick indices and side codes. The constructor then scales the indices to 48-pixel
 * rectangles, places the character, door and lock brick, and sets each platform's position and
 * range. The brick loop relies on grid() having already advanced numBricks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    class Level94:Level
    {
        public Level94(Game game)
            : base(game)
        {
            title = "LEVEL 4-19   CONFUSION TACTICS PLUS_1";
            screenNumber = 94;
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Cell 113 is column 113 % 15 = 8 and row 113 / 15 = 7, giving x = 384 and y =
                // 336, using the 48 assigned just above.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // The start is at cell 187 (column 7, row 12), and the door at column 11, row 2 is
            // cell 41. Both are false in walls.
            character.x = 336;
            character.y = 576;
            door.x = 528;
            door.y = 96;
            // The single lock brick sits at column 7, row 13 (cell 202), one cell directly below
            // the start position. That cell is false in walls, so it does not coincide with a grid
            // brick.
            lockBrickNum = 1;
            lockBricks[0].x = 336;
            lockBricks[0].y = 624;
            // Six entries, matching slots 0 to 5 set below.
            movingPlatformNum = 6;
            // Entry 0 has equal minX and maxX, so only y has a span, from 288 to 528, and it
            // starts at maxY. Entry 1 follows the same pattern at x = 384, with y from 144 to 240.
            movingPlatform[0].x = 144;
            movingPlatform[0].y = 528;
            movingPlatform[0].minX = 144;
            movingPlatform[0].maxX = 144;
            movingPlatform[0].minY = 288;
            movingPlatform[0].maxY = 528;
            movingPlatform[1].x = 384;
            movingPlatform[1].y = 240;
            movingPlatform[1].minX = 384;
            movingPlatform[1].maxX = 384;
            movingPlatform[1].minY = 144;
            movingPlatform[1].maxY = 240;
            // Entries 2 to 5 instead fix y (minY equals maxY) and span x. Entry 2 covers 96 to 336
            // at y = 528, entry 3 covers 240 to 336 at y = 432, and entry 4 covers 432 to 576 at y
            // = 480. These three start at maxX.
            movingPlatform[2].x = 336;
            movingPlatform[2].y = 528;
            movingPlatform[2].minX = 96;
            movingPlatform[2].maxX = 336;
            movingPlatform[2].minY = 528;
            movingPlatform[2].maxY = 528;
            movingPlatform[3].x = 336;
            movingPlatform[3].y = 432;
            movingPlatform[3].minX = 240;
            movingPlatform[3].maxX = 336;
            movingPlatform[3].minY = 432;
            movingPlatform[3].maxY = 432;
            movingPlatform[4].x = 576;
            movingPlatform[4].y = 480;
            movingPlatform[4].minX = 432;
            movingPlatform[4].maxX = 576;
            movingPlatform[4].minY = 480;
            movingPlatform[4].maxY = 480;
            // This is the only fixed-y entry that starts at its minX, 432.
            movingPlatform[5].x = 432;
            movingPlatform[5].y = 576;
            movingPlatform[5].minX = 432;
            movingPlatform[5].maxX = 576;
            movingPlatform[5].minY = 576;
            movingPlatform[5].maxY = 576;
        }
        /// <summary>
        /// Appends a brick for every true cell of the table below, in index order, with a side code
        /// built from its four neighbours.
        /// </summary>
        private void grid()
        {
            // This is a row-major table with index = row * 15 + column. The edges are true except
            // at cells 7 (top), 105 (left), 119 (right) and 217 (bottom), each in the middle of
            // its edge.
            bool[] walls = new bool[15 * 15];
            walls[0] = true;
            walls[1] = true;
            walls[2] = true;
            walls[3] = true;
            walls[4] = true;
            walls[5] = true;
            walls[6] = true;
            // This is the top-row gap. Cell 6 beside it gets 2 (top row) * 3 (cell 5) = 6, with no
            // 5 and no 7 because cells 7 and 21 are false.
            walls[7] = false;
            walls[8] = true;
            walls[9] = true;
            walls[10] = true;
            walls[11] = true;
            walls[12] = true;
            walls[13] = true;
            walls[14] = true;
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
            walls[54] = false;
            walls[55] = false;
            walls[56] = true;
            walls[57] = false;
            walls[58] = false;
            walls[59] = true;
            walls[60] = true;
            walls[61] = false;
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
            // Cell 91 is true next to wall cell 90, so its code is 3. Cells 76, 92 and 106 around
            // it are false.
            walls[91] = true;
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
            // This is the left-edge gap. Cell 120 below it takes 3 for column 0 and 7 for cell 135
            // but no 2, giving 21.
            walls[105] = false;
            walls[106] = false;
            walls[107] = false;
            walls[108] = false;
            walls[109] = false;
            walls[110] = false;
            walls[111] = false;
            walls[112] = false;
            walls[113] = true;
            walls[114] = false;
            walls[115] = false;
            walls[116] = false;
            walls[117] = false;
            walls[118] = false;
            // This is the right-edge gap, in the same row as the left one. Cell 104 above it
            // scores 2 (cell 89) * 5 (column 14) = 10.
            walls[119] = false;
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
            walls[210] = true;
            walls[211] = true;
            walls[212] = true;
            walls[213] = true;
            walls[214] = true;
            walls[215] = true;
            walls[216] = true;
            // This is the bottom-edge gap. Cells 216 and 218 each lose the factor for the side
            // that faces it.
            walls[217] = false;
            walls[218] = true;
            walls[219] = true;
            walls[220] = true;
            walls[221] = true;
            walls[222] = true;
            walls[223] = true;
            walls[224] = true;
            // Walks all 225 cells. A false cell leaves both arrays and numBricks untouched.
            for (int i = 0; i < 15 * 15; i++)
            {
                if (walls[i])
                {
                    brickLocations[numBricks] = i;
                    brickAdjacency[numBricks] = 1;
                    // Because of short-circuit evaluation, walls[i - 15] is read only when i >= 15.
                    // Cells in the top row count the space above them as touching.
                    if ((i >= 15 && walls[i - 15]) || (i < 15))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    }
                    // Column 0 satisfies the test before walls[i - 1] runs, so the first cell
                    // never reads index -1.
                    if ((i % 15 == 0 || walls[i - 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    }
                    // Column 14 satisfies the test first, so walls[i + 1] never reaches 225 and
                    // never reads into the following row.
                    if ((i % 15 == 14 || walls[i + 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    }
                    // Row 14 takes the factor 7 outright. Other rows read the cell 15 indices
                    // ahead.
                    if ((i < 15 * 14 && walls[i + 15]) || (i >= 15 * 14))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    }


                    numBricks++;
                }
            }
        }
    }
}
