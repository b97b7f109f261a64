using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Stage with two moving platforms. Walls come from a 15×15 map of 48-pixel tiles, so the room
    /// is 720 pixels on each side.
    /// </summary>
    class Level81 : Level
    {
        public Level81(Game game)
            : base(game)
        {
            title = "LEVEL 4-6   AGAIN WITH TIMING";
            screenNumber = 81;

            // This must run before the loop below, because it sets numBricks and fills
            // brickLocations, which the loop reads.
            grid();

            // Turns each tile index into a pixel position: the column is index % 15 and the row is
            // index / 15. For index 16, that gives column 1, row 1, so x = 48 and y = 48. Height
            // and width are both 48, so swapping them in the products changes nothing.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            // Positions are in pixels and are multiples of 48, so they line up with tiles. The
            // player starts at column 1, row 13, just above the bottom wall row (row 14).
            character.x = 48;
            character.y = 624;
            door.x = 336;
            door.y = 144;
            // This should match the number of movingPlatform entries set up below (0 and 1).
            movingPlatformNum = 2;

            // minX equals maxX, so this platform's range is vertical only: y from 192 to 288,
            // which is two tiles.
            movingPlatform[0].x = 144;
            movingPlatform[0].y = 192;
            movingPlatform[0].minX = 144;
            movingPlatform[0].maxX = 144;
            movingPlatform[0].minY = 192;
            movingPlatform[0].maxY = 288;

            // minY equals maxY, so this platform's range is horizontal only: x from 288 to 432,
            // which is three tiles.
            movingPlatform[1].x = 288;
            movingPlatform[1].y = 432;
            movingPlatform[1].minX = 288;
            movingPlatform[1].maxX = 432;
            movingPlatform[1].minY = 432;
            movingPlatform[1].maxY = 432;
        }

    /// <summary>
    /// Builds the wall map, then records each wall tile's index and a code for which of its sides
    /// touch other walls. Tiles are listed in row-major order, 15 per row.
    /// </summary>
    private void grid()
    {
        // Index = row * 15 + column. A true entry is a wall tile. Row 0, row 14, column 0 and
        // column 14 are all true, which closes the room.
        bool[] value = new bool[225];

        value[0] = true;
        value[1] = true;
        value[2] = true;
        value[3] = true;
        value[4] = true;
        value[5] = true;
        value[6] = true;
        value[7] = true;
        value[8] = true;
        value[9] = true;
        value[10] = true;
        value[11] = true;
        value[12] = true;
        value[13] = true;
        value[14] = true;
        value[15] = true;
        value[16] = false;
        value[17] = false;
        value[18] = false;
        value[19] = false;
        value[20] = false;
        value[21] = false;
        value[22] = false;
        value[23] = false;
        value[24] = false;
        value[25] = false;
        value[26] = false;
        value[27] = false;
        value[28] = false;
        value[29] = true;
        value[30] = true;
        value[31] = false;
        value[32] = true;
        value[33] = false;
        value[34] = false;
        value[35] = false;
        value[36] = false;
        value[37] = false;
        value[38] = false;
        value[39] = false;
        value[40] = false;
        value[41] = false;
        value[42] = false;
        value[43] = false;
        value[44] = true;
        value[45] = true;
        value[46] = false;
        value[47] = false;
        value[48] = false;
        value[49] = false;
        value[50] = false;
        value[51] = false;
        value[52] = false;
        value[53] = false;
        value[54] = false;
        value[55] = false;
        value[56] = false;
        value[57] = false;
        value[58] = false;
        value[59] = true;
        value[60] = true;
        value[61] = false;
        value[62] = false;
        value[63] = false;
        value[64] = false;
        value[65] = false;
        value[66] = false;
        value[67] = true;
        value[68] = false;
        value[69] = false;
        value[70] = false;
        value[71] = false;
        value[72] = false;
        value[73] = false;
        value[74] = true;
        value[75] = true;
        value[76] = false;
        value[77] = false;
        value[78] = false;
        value[79] = false;
        value[80] = false;
        value[81] = false;
        value[82] = false;
        value[83] = false;
        value[84] = false;
        value[85] = false;
        value[86] = false;
        value[87] = false;
        value[88] = false;
        value[89] = true;
        value[90] = true;
        value[91] = false;
        value[92] = false;
        value[93] = false;
        value[94] = false;
        value[95] = false;
        value[96] = false;
        value[97] = false;
        value[98] = false;
        value[99] = false;
        value[100] = false;
        value[101] = false;
        value[102] = false;
        value[103] = false;
        value[104] = true;
        value[105] = true;
        value[106] = false;
        value[107] = false;
        value[108] = false;
        value[109] = false;
        value[110] = false;
        value[111] = false;
        value[112] = false;
        value[113] = false;
        value[114] = true;
        value[115] = false;
        value[116] = false;
        value[117] = false;
        value[118] = false;
        value[119] = true;
        value[120] = true;
        value[121] = false;
        value[122] = false;
        value[123] = false;
        value[124] = true;
        value[125] = false;
        value[126] = false;
        value[127] = false;
        value[128] = false;
        value[129] = false;
        value[130] = false;
        value[131] = false;
        value[132] = false;
        value[133] = false;
        value[134] = true;
        value[135] = true;
        value[136] = false;
        value[137] = false;
        value[138] = false;
        value[139] = false;
        value[140] = false;
        value[141] = false;
        value[142] = false;
        value[143] = false;
        value[144] = false;
        value[145] = false;
        value[146] = false;
        value[147] = false;
        value[148] = false;
        value[149] = true;
        value[150] = true;
        value[151] = false;
        value[152] = false;
        value[153] = false;
        value[154] = false;
        value[155] = false;
        value[156] = false;
        value[157] = false;
        value[158] = false;
        value[159] = false;
        value[160] = false;
        value[161] = false;
        value[162] = false;
        value[163] = false;
        value[164] = true;
        value[165] = true;
        value[166] = false;
        value[167] = false;
        value[168] = false;
        value[169] = false;
        value[170] = false;
        value[171] = true;
        value[172] = false;
        value[173] = false;
        value[174] = false;
        value[175] = false;
        value[176] = false;
        value[177] = false;
        value[178] = false;
        value[179] = true;
        value[180] = true;
        value[181] = false;
        value[182] = false;
        value[183] = false;
        value[184] = false;
        value[185] = false;
        value[186] = false;
        value[187] = false;
        value[188] = false;
        value[189] = false;
        value[190] = false;
        value[191] = false;
        value[192] = false;
        value[193] = false;
        value[194] = true;
        value[195] = true;
        value[196] = false;
        value[197] = false;
        value[198] = true;
        value[199] = false;
        value[200] = false;
        value[201] = false;
        value[202] = false;
        value[203] = false;
        value[204] = false;
        value[205] = false;
        value[206] = false;
        value[207] = false;
        value[208] = false;
        value[209] = true;
        value[210] = true;
        value[211] = true;
        value[212] = true;
        value[213] = true;
        value[214] = true;
        value[215] = true;
        value[216] = true;
        value[217] = true;
        value[218] = true;
        value[219] = true;
        value[220] = true;
        value[221] = true;
        value[222] = true;
        value[223] = true;
        value[224] = true;

        // Wall tiles are added in ascending index order, starting from the current numBricks.
        for (int i = 0; i < 225; i++)
        {
            if (value[i])
            {
                brickLocations[numBricks] = i;
                // The code is a product of primes: 2 for up, 3 for left, 5 for right, 7 for down.
                // Because each prime appears at most once, the code can be factored back into
                // sides. A sealed tile scores 210. Tile 29 (row 1, right edge) has walls above and
                // below but nothing to its left, so it scores 2 × 5 × 7 = 70.
                brickAdjacency[numBricks] = 1;
                // The screen edge counts as a neighbouring wall. The i >= 15 test keeps i - 15
                // from going below 0.
                if ((i >= 15 && value[i - 15]) || i < 15) //up
                    brickAdjacency[numBricks] *= 2;
                // The i % 15 test runs first. Because of short-circuiting, a tile in column 0
                // never reads value[i - 1], which would be the last tile of the row above (or
                // index -1 when i is 0).
                if (i % 15 == 0 || value[i - 1]) //left
                    brickAdjacency[numBricks] *= 3;
                // Column 14 short-circuits here, so value[i + 1] never reads the first tile of the
                // next row, or index 225 when i is 224.
                if (i % 15 == 14 || value[i + 1]) //right
                    brickAdjacency[numBricks] *= 5;
                // The bottom row (index 210 and up) counts as bordered below. The i < 210 test
                // keeps i + 15 inside the array.
                if ((i < 210 && value[i + 15]) || i >= 210) //down
                    brickAdjacency[numBricks] *= 7;
                numBricks++;
            }
        }
    }

    }
}
