/*
 * Builds a room whose outer frame has openings: one gap near the start of the top band and one in
 * the bottom band. It also sets a few interior cells, three lock bricks and one vertical moving
 * platform. grid() converts the cell map into row-major brick indices and prime-product adjacency
 * codes. The constructor must call it before the loop that sizes each brick to 48 pixels and
 * positions it from its index. The constructor then sets the title, screen number, character,
 * door, lock-brick positions and the platform's bounds.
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
    class Level91 : Level
    {
        public Level91(Game game) : base(game)
        {
            title = "LEVEL 4-16   LOSING THE HANDLE";
            screenNumber = 91;
            // This call fills the arrays the following loop reads, so it has to come first.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Each brick gets x = column × 48 and y = row × 48 from its index. With a width of
                // 15, index 141 becomes column 6, row 9, that is (288, 432).
                bricks[i].x = (brickLocations[i] % Globals.ROOM_WIDTH) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / Globals.ROOM_WIDTH) * bricks[i].width;
            }
            // The character starts at tile column 7, row 13.
            character.x = 336;
            character.y = 624;
            // The door is at tile column 6, row 2.
            door.x = 288;
            door.y = 96;
            // Three lock-brick entries are filled below, matching this count. Only their x and y
            // are set in this class, at tiles (13, 13), (1, 13) and (8, 5).
            lockBrickNum = 3;
            lockBricks[0].x = 624;
            lockBricks[0].y = 624;
            lockBricks[1].x = 48;
            lockBricks[1].y = 624;
            lockBricks[2].x = 384;
            lockBricks[2].y = 240;
            // One platform is configured. It is pinned at x = 144 (tile column 3), spans y from
            // 384 to 576, and starts at the top of that range.
            movingPlatformNum = 1;
            movingPlatform[0].x = 144;
            movingPlatform[0].y = 384;
            movingPlatform[0].minX = 144;
            movingPlatform[0].maxX = 144;
            movingPlatform[0].minY = 384;
            movingPlatform[0].maxY = 576;
        }

        /// <summary>
        /// Sets the cell map, then records each true cell's index and an adjacency code built from
        /// 2 (top), 3 (left), 5 (right) and 7 (bottom). A side scores its factor when the neighbour
        /// is solid or lies past the room edge. The gaps in this map change the codes of the bricks
        /// beside them.
        /// </summary>
        private void grid()
        {
            // Unassigned cells stay false by default. Writes go up to index 224, so the room needs
            // at least 225 cells.
            bool[] gridLayout = new bool[Globals.ROOM_WIDTH * Globals.ROOM_HEIGHT];
            gridLayout[0] = true;
            // Clearing index 1 removes the right factor from index 0. With a width of 15, index 0
            // scores 2 (edge) × 3 (edge) × 7 (index 15) = 42, and index 2 scores 2 × 5 × 7 = 70
            // because it loses its left factor.
            gridLayout[1] = false;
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
            // With a width of 15, index 17 sits directly below 2 but has clear cells at 16, 18 and
            // 32, so its code is just 2.
            gridLayout[17] = true;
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
            gridLayout[42] = true;
            gridLayout[43] = false;
            gridLayout[44] = true;
            gridLayout[45] = true;
            gridLayout[46] = false;
            gridLayout[47] = false;
            gridLayout[48] = false;
            gridLayout[49] = false;
            gridLayout[50] = false;
            gridLayout[51] = true;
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
            gridLayout[112] = true;
            gridLayout[113] = false;
            gridLayout[114] = false;
            gridLayout[115] = true;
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
            // With a width of 15, index 141 has four clear neighbours (126, 140, 142 and 156), so
            // its code is 1.
            gridLayout[141] = true;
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
            gridLayout[168] = false;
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
            gridLayout[196] = false;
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
            // Leaving 211 clear opens the bottom band. With a width of 15, index 210 scores 2 × 3
            // × 7 = 42, and 212, with 197 clear above it, scores 5 × 7 = 35.
            gridLayout[211] = false;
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
            // One pass over all cells. A gap such as index 1 or 211 simply produces no brick and
            // changes only its neighbours' codes.
            for (int i = 0; i < Globals.ROOM_WIDTH * Globals.ROOM_HEIGHT; i++)
            {
                if (gridLayout[i] == true)
                {
                    // The same slot receives both the index and the code before numBricks moves
                    // on.
                    brickLocations[numBricks] = i;
                    //product of primes encodes adjacency
                    brickAdjacency[numBricks] = 1;
                    //top adjacency test
                    if (
                        (i >= Globals.ROOM_WIDTH && gridLayout[i - Globals.ROOM_WIDTH] == true) ||
                        i < Globals.ROOM_WIDTH
                        )
                    {
                        // First-row cells take this factor without a lookup, so index 0 and index
                        // 2 both get it even beside the gap at 1.
                        brickAdjacency[numBricks] *= 2;
                    }
                    //left and right adjacency tests
                    if (
                        i % Globals.ROOM_WIDTH == 0 ||
                        gridLayout[i - 1] == true
                        )
                    {
                        // Column-zero cells get the left factor from the wall, and the other cells
                        // test gridLayout[i − 1].
                        brickAdjacency[numBricks] *= 3;
                    }
                    if (
                        (i % Globals.ROOM_WIDTH == (Globals.ROOM_WIDTH - 1)) ||
                        gridLayout[i + 1] == true
                        )
                    {
                        // Last-column cells get the right factor from the wall, and the other
                        // cells test gridLayout[i + 1].
                        brickAdjacency[numBricks] *= 5;
                    }
                    //bottom adjacency test
                    if (
                        (i < Globals.ROOM_WIDTH * (Globals.ROOM_HEIGHT - 1) &&
                        gridLayout[i + Globals.ROOM_WIDTH] == true) ||
                        i >= Globals.ROOM_WIDTH * (Globals.ROOM_HEIGHT - 1)
                        )
                    {
                        // Every last-row cell takes this factor from the edge alone, including 210
                        // and 212 on either side of the cleared cell.
                        brickAdjacency[numBricks] *= 7;
                    }
                    // After the loop, numBricks counts every true cell and bounds the
                    // constructor's placement loop.
                    numBricks += 1;
                }
            }
        }
    }
}
