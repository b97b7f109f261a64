/*
 * Builds one fixed room by turning a boolean cell map into a list of solid bricks, then sizing and
 * placing them in pixels. Each brick also gets a prime-product code recording which of its sides
 * touch another solid cell or the room edge. The constructor also sets the title, screen number,
 * character and door positions, and seven moving platforms with their travel bounds. grid() must
 * run before the placement loop, because grid() fills brickLocations and advances numBricks, the
 * shared count that the loop reads. Every position here is a multiple of 48, so all objects sit on
 * the same tile lattice as the bricks.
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
    class Level100 : Level
    {
        /// <summary>
        /// The order matters. grid() appends bricks starting at whatever numBricks holds on entry,
        /// and the loop below converts only entries 0 to numBricks − 1, so it has to run after
        /// grid().
        /// </summary>
        public Level100(Game game) : base(game)
        {
            title = "LEVEL 4-25   OF_THE CIRCULAR ORDER";
            screenNumber = 100;
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // A cell index becomes pixels as column = index % ROOM_WIDTH and row = index /
                // ROOM_WIDTH, each times 48. Height and width are both 48, so either field gives
                // the same multiplier. Example with a width of 15: index 168 gives column 3, row
                // 11, so x = 144 and y = 528.
                bricks[i].x = (brickLocations[i] % Globals.ROOM_WIDTH) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / Globals.ROOM_WIDTH) * bricks[i].width;
            }
            // The character starts at tile column 7, row 13 in 48-pixel units (336 / 48, 624 /
            // 48).
            character.x = 336;
            character.y = 624;
            // The door sits at tile column 3, row 12.
            door.x = 144;
            door.y = 576;
            // Seven platforms are configured below, at indices 0 through 6, matching this count.
            // Each has equal min and max on one axis, so its bounds span only the other axis.
            movingPlatformNum = 7;
            // Platform 0 is pinned at x = 96 and spans y from 96 to 192, two tiles. It starts at
            // the top of that range.
            movingPlatform[0].x = 96;
            movingPlatform[0].y = 96;
            movingPlatform[0].minX = 96;
            movingPlatform[0].maxX = 96;
            movingPlatform[0].minY = 96;
            movingPlatform[0].maxY = 192;
            // Platform 1 is the only horizontal one in this room. Its y is pinned at 96, its x
            // spans 240 to 336, and it starts at maxX, the right end.
            movingPlatform[1].x = 336;
            movingPlatform[1].y = 96;
            movingPlatform[1].minX = 240;
            movingPlatform[1].maxX = 336;
            movingPlatform[1].minY = 96;
            movingPlatform[1].maxY = 96;
            // Platforms 2 to 5 follow platform 0's vertical pattern, each starting at minY with a
            // 96-pixel span: 96–192, 240–336, 288–384 and 384–480.
            movingPlatform[2].x = 576;
            movingPlatform[2].y = 96;
            movingPlatform[2].minX = 576;
            movingPlatform[2].maxX = 576;
            movingPlatform[2].minY = 96;
            movingPlatform[2].maxY = 192;
            movingPlatform[3].x = 384;
            movingPlatform[3].y = 240;
            movingPlatform[3].minX = 384;
            movingPlatform[3].maxX = 384;
            movingPlatform[3].minY = 240;
            movingPlatform[3].maxY = 336;
            movingPlatform[4].x = 288;
            movingPlatform[4].y = 288;
            movingPlatform[4].minX = 288;
            movingPlatform[4].maxX = 288;
            movingPlatform[4].minY = 288;
            movingPlatform[4].maxY = 384;
            movingPlatform[5].x = 576;
            movingPlatform[5].y = 384;
            movingPlatform[5].minX = 576;
            movingPlatform[5].maxX = 576;
            movingPlatform[5].minY = 384;
            movingPlatform[5].maxY = 480;
            // Platform 6 is vertical over 480–576 but starts at maxY, the bottom of its range, in
            // tile column 5.
            movingPlatform[6].x = 240;
            movingPlatform[6].y = 576;
            movingPlatform[6].minX = 240;
            movingPlatform[6].maxX = 240;
            movingPlatform[6].minY = 480;
            movingPlatform[6].maxY = 576;
        }

        /// <summary>
        /// Converts the cell map into bricks. Each true cell, visited in ascending index order,
        /// takes the next brickLocations slot. Its adjacency code multiplies in 2 for top, 3 for
        /// left, 5 for right and 7 for bottom whenever that neighbour is solid or lies outside the
        /// room. A code of 210 therefore means enclosed on all four sides and 1 means
        /// free-standing, and each side can be read back with code % prime == 0.
        /// </summary>
        private void grid()
        {
            // A new bool array starts all false, so only the true assignments add bricks; the
            // false lines restate the default. The highest index written is 224, so ROOM_WIDTH ×
            // ROOM_HEIGHT must be at least 225 or these writes throw IndexOutOfRangeException.
            bool[] gridLayout = new bool[Globals.ROOM_WIDTH * Globals.ROOM_HEIGHT];
            gridLayout[0] = true;
            gridLayout[1] = true;
            gridLayout[2] = true;
            gridLayout[3] = true;
            gridLayout[4] = true;
            gridLayout[5] = true;
            gridLayout[6] = true;
            gridLayout[7] = true;
            gridLayout[8] = true;
            gridLayout[9] = true;
            gridLayout[10] = true;
            gridLayout[11] = true;
            gridLayout[12] = true;
            gridLayout[13] = true;
            gridLayout[14] = true;
            gridLayout[15] = true;
            gridLayout[16] = false;
            gridLayout[17] = false;
            gridLayout[18] = false;
            gridLayout[19] = false;
            gridLayout[20] = false;
            gridLayout[21] = false;
            gridLayout[22] = false;
            gridLayout[23] = false;
            gridLayout[24] = false;
            gridLayout[25] = false;
            gridLayout[26] = false;
            gridLayout[27] = false;
            gridLayout[28] = false;
            gridLayout[29] = true;
            gridLayout[30] = true;
            gridLayout[31] = false;
            gridLayout[32] = false;
            gridLayout[33] = false;
            gridLayout[34] = false;
            gridLayout[35] = false;
            gridLayout[36] = false;
            gridLayout[37] = false;
            gridLayout[38] = false;
            gridLayout[39] = false;
            gridLayout[40] = false;
            gridLayout[41] = false;
            gridLayout[42] = false;
            gridLayout[43] = false;
            gridLayout[44] = true;
            gridLayout[45] = true;
            gridLayout[46] = false;
            gridLayout[47] = false;
            gridLayout[48] = false;
            gridLayout[49] = false;
            gridLayout[50] = false;
            gridLayout[51] = false;
            gridLayout[52] = false;
            gridLayout[53] = false;
            gridLayout[54] = false;
            gridLayout[55] = false;
            gridLayout[56] = false;
            gridLayout[57] = false;
            gridLayout[58] = false;
            gridLayout[59] = true;
            gridLayout[60] = true;
            gridLayout[61] = false;
            gridLayout[62] = false;
            gridLayout[63] = false;
            gridLayout[64] = false;
            gridLayout[65] = false;
            gridLayout[66] = false;
            gridLayout[67] = false;
            gridLayout[68] = false;
            gridLayout[69] = false;
            gridLayout[70] = false;
            gridLayout[71] = false;
            gridLayout[72] = false;
            gridLayout[73] = false;
            gridLayout[74] = true;
            gridLayout[75] = true;
            gridLayout[76] = false;
            gridLayout[77] = false;
            gridLayout[78] = false;
            gridLayout[79] = false;
            gridLayout[80] = false;
            gridLayout[81] = false;
            gridLayout[82] = false;
            gridLayout[83] = false;
            gridLayout[84] = false;
            gridLayout[85] = false;
            gridLayout[86] = false;
            gridLayout[87] = false;
            gridLayout[88] = false;
            gridLayout[89] = true;
            gridLayout[90] = true;
            gridLayout[91] = false;
            gridLayout[92] = false;
            gridLayout[93] = false;
            gridLayout[94] = false;
            gridLayout[95] = false;
            gridLayout[96] = false;
            gridLayout[97] = false;
            gridLayout[98] = false;
            gridLayout[99] = false;
            gridLayout[100] = false;
            gridLayout[101] = false;
            gridLayout[102] = false;
            gridLayout[103] = false;
            gridLayout[104] = true;
            gridLayout[105] = true;
            gridLayout[106] = false;
            gridLayout[107] = false;
            gridLayout[108] = false;
            gridLayout[109] = false;
            gridLayout[110] = false;
            gridLayout[111] = false;
            gridLayout[112] = false;
            gridLayout[113] = false;
            gridLayout[114] = false;
            gridLayout[115] = false;
            gridLayout[116] = false;
            gridLayout[117] = false;
            gridLayout[118] = false;
            gridLayout[119] = true;
            gridLayout[120] = true;
            gridLayout[121] = false;
            gridLayout[122] = false;
            gridLayout[123] = false;
            gridLayout[124] = false;
            gridLayout[125] = false;
            gridLayout[126] = false;
            gridLayout[127] = false;
            gridLayout[128] = false;
            gridLayout[129] = false;
            gridLayout[130] = false;
            gridLayout[131] = false;
            gridLayout[132] = false;
            gridLayout[133] = false;
            gridLayout[134] = true;
            gridLayout[135] = true;
            gridLayout[136] = false;
            gridLayout[137] = false;
            gridLayout[138] = false;
            gridLayout[139] = false;
            gridLayout[140] = false;
            gridLayout[141] = false;
            gridLayout[142] = false;
            gridLayout[143] = false;
            gridLayout[144] = false;
            gridLayout[145] = false;
            gridLayout[146] = false;
            gridLayout[147] = false;
            gridLayout[148] = false;
            gridLayout[149] = true;
            gridLayout[150] = true;
            gridLayout[151] = false;
            gridLayout[152] = false;
            gridLayout[153] = false;
            gridLayout[154] = false;
            gridLayout[155] = false;
            gridLayout[156] = false;
            gridLayout[157] = false;
            gridLayout[158] = false;
            gridLayout[159] = false;
            gridLayout[160] = false;
            gridLayout[161] = false;
            gridLayout[162] = false;
            gridLayout[163] = false;
            gridLayout[164] = true;
            gridLayout[165] = true;
            gridLayout[166] = false;
            gridLayout[167] = false;
            // Index 168 is one of only two true cells away from the outer band. With a width of
            // 15, its neighbours 153, 167, 169 and 183 are all false, so its adjacency code stays
            // 1.
            gridLayout[168] = true;
            gridLayout[169] = false;
            gridLayout[170] = false;
            gridLayout[171] = false;
            gridLayout[172] = false;
            gridLayout[173] = false;
            gridLayout[174] = false;
            gridLayout[175] = false;
            gridLayout[176] = false;
            gridLayout[177] = false;
            gridLayout[178] = false;
            gridLayout[179] = true;
            gridLayout[180] = true;
            gridLayout[181] = false;
            gridLayout[182] = false;
            gridLayout[183] = false;
            gridLayout[184] = false;
            gridLayout[185] = false;
            gridLayout[186] = false;
            gridLayout[187] = false;
            gridLayout[188] = false;
            gridLayout[189] = false;
            gridLayout[190] = false;
            gridLayout[191] = false;
            gridLayout[192] = false;
            gridLayout[193] = false;
            gridLayout[194] = true;
            gridLayout[195] = true;
            // With a width of 15, index 196 has 195 solid on its left and 211 solid below, while
            // 181 and 197 are clear, so its code is 3 × 7 = 21.
            gridLayout[196] = true;
            gridLayout[197] = false;
            gridLayout[198] = false;
            gridLayout[199] = false;
            gridLayout[200] = false;
            gridLayout[201] = false;
            gridLayout[202] = false;
            gridLayout[203] = false;
            gridLayout[204] = false;
            gridLayout[205] = false;
            gridLayout[206] = false;
            gridLayout[207] = false;
            gridLayout[208] = false;
            gridLayout[209] = true;
            gridLayout[210] = true;
            gridLayout[211] = true;
            gridLayout[212] = true;
            gridLayout[213] = true;
            gridLayout[214] = true;
            gridLayout[215] = true;
            gridLayout[216] = true;
            gridLayout[217] = true;
            gridLayout[218] = true;
            gridLayout[219] = true;
            gridLayout[220] = true;
            gridLayout[221] = true;
            gridLayout[222] = true;
            gridLayout[223] = true;
            gridLayout[224] = true;
            // The bound equals the array length, so each cell is checked once and bricks come out
            // in row-major order.
            for (int i = 0; i < Globals.ROOM_WIDTH * Globals.ROOM_HEIGHT; i++)
            {
                if (gridLayout[i] == true)
                {
                    // numBricks serves as both the write slot and the running count. It advances
                    // only at the end of this block, so all writes for one brick land in the same
                    // slot.
                    brickLocations[numBricks] = i;
                    //product of primes encodes adjacency
                    brickAdjacency[numBricks] = 1;
                    //top adjacency test
                    if (
                        (i >= Globals.ROOM_WIDTH && gridLayout[i - Globals.ROOM_WIDTH] == true) ||
                        i < Globals.ROOM_WIDTH
                        )
                    {
                        // The top factor is taken when the cell above is solid, or when i is in
                        // the first row, where the edge counts as solid. The i >= ROOM_WIDTH check
                        // runs first, so i − ROOM_WIDTH is never negative.
                        brickAdjacency[numBricks] *= 2;
                    }
                    //left and right adjacency tests
                    if (
                        i % Globals.ROOM_WIDTH == 0 ||
                        gridLayout[i - 1] == true
                        )
                    {
                        // The i % ROOM_WIDTH == 0 check short-circuits before gridLayout[i − 1] is
                        // read. Index 0 therefore never reads −1, and a first-column cell never
                        // looks at the previous row's last cell.
                        brickAdjacency[numBricks] *= 3;
                    }
                    if (
                        (i % Globals.ROOM_WIDTH == (Globals.ROOM_WIDTH - 1)) ||
                        gridLayout[i + 1] == true
                        )
                    {
                        // On the right, a last-column cell takes the factor without reading i + 1.
                        // This keeps the final index in range and prevents a wrap onto the next
                        // row's first cell.
                        brickAdjacency[numBricks] *= 5;
                    }
                    //bottom adjacency test
                    if (
                        (i < Globals.ROOM_WIDTH * (Globals.ROOM_HEIGHT - 1) &&
                        gridLayout[i + Globals.ROOM_WIDTH] == true) ||
                        i >= Globals.ROOM_WIDTH * (Globals.ROOM_HEIGHT - 1)
                        )
                    {
                        // Last-row cells take the factor from the edge alone, and other rows check
                        // the range before reading i + ROOM_WIDTH. Example with a width of 15:
                        // index 0 collects 2, 3, 5 (index 1 set) and 7 (index 15 set), giving 210.
                        brickAdjacency[numBricks] *= 7;
                    }
                    // Advancing only here keeps brickLocations and brickAdjacency aligned slot for
                    // slot.
                    numBricks += 1;
                }
            }
        }
    }
}
