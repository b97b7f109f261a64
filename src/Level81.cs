/*
 * Builds one fixed 15-by-15 tile level with two moving platforms. The constructor calls grid() to
 * list the wall cells of a hard-coded map, gives each cell a 48-pixel brick, and sets the
 * character, door and platform bounds. grid() scans row by row. For each wall cell it appends the
 * index to brickLocations and a prime-product side code to brickAdjacency, and advances numBricks,
 * which the constructor's brick loop then iterates over. All four border edges of this map are
 * solid.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    class Level81 : Level
    {
        public Level81(Game game)
            : base(game)
        {
            title = "LEVEL 4-6   AGAIN WITH TIMING";
            screenNumber = 81;

            // The loop below depends on numBricks and brickLocations, and grid() is what fills
            // them, so this call comes first.
            grid();

            // Each cell index becomes a 48-by-48 brick at (column × 48, row × 48). For cell 32, 32
            // % 15 = 2 and 32 / 15 = 2, giving (96, 96). Width and height are both 48, so the two
            // axes step alike.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            // The character starts at (48, 624), which is column 1, row 13 (cell 196). The door is
            // at (336, 144), which is column 7, row 3 (cell 52). Both cells are open in the map.
            character.x = 48;
            character.y = 624;
            door.x = 336;
            door.y = 144;
            // The count is 2, and entries 0 and 1 are filled below. Each platform starts at the
            // minimum corner of its bounds.
            movingPlatformNum = 2;

            // minX equals maxX at 144, so this platform's bounds span only Y. That range runs from
            // 192 to 288, which is rows 4 to 6 (96 pixels), at column 3.
            movingPlatform[0].x = 144;
            movingPlatform[0].y = 192;
            movingPlatform[0].minX = 144;
            movingPlatform[0].maxX = 144;
            movingPlatform[0].minY = 192;
            movingPlatform[0].maxY = 288;

            // minY equals maxY at 432, so this platform's bounds span only X. That range runs from
            // 288 to 432, which is columns 6 to 9 (144 pixels), along row 9.
            movingPlatform[1].x = 288;
            movingPlatform[1].y = 432;
            movingPlatform[1].minX = 288;
            movingPlatform[1].maxX = 432;
            movingPlatform[1].minY = 432;
            movingPlatform[1].maxY = 432;
        }

    /// <summary>
    /// Fills brickLocations, brickAdjacency and numBricks from a local 225-cell map. Each wall cell
    /// is stored at the slot numBricks held when it was reached. Positions beyond the grid count as
    /// covered sides.
    /// </summary>
    private void grid()
    {
        // 225 = 15 × 15 cells, indexed row × 15 + column. A new bool array is all false, so only
        // the true assignments change it.
        bool[] walls = new bool[225];

        // Rows 0 and 14 and columns 0 and 14 are all true here, so the border is fully closed.
        // Every border tile gets its outward factor from the edge clauses below.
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
        walls[32] = true;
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
        walls[56] = false;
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
        walls[67] = true;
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
        walls[114] = true;
        walls[115] = false;
        walls[116] = false;
        walls[117] = false;
        walls[118] = false;
        walls[119] = true;
        walls[120] = true;
        walls[121] = false;
        walls[122] = false;
        walls[123] = false;
        walls[124] = true;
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
        walls[171] = true;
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
        walls[198] = true;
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
        walls[217] = true;
        walls[218] = true;
        walls[219] = true;
        walls[220] = true;
        walls[221] = true;
        walls[222] = true;
        walls[223] = true;
        walls[224] = true;

        // Cells are visited in index order, so brickLocations fills in ascending order from the
        // top-left.
        for (int i = 0; i < 225; i++)
        {
            if (walls[i])
            {
                brickLocations[numBricks] = i;
                // Each covered side multiplies in a distinct prime: 2 up, 3 left, 5 right, 7 down.
                // A side is covered exactly when its prime divides the code. Isolated tile 32,
                // with open cells 17, 31, 33 and 47 around it, keeps the code 1.
                brickAdjacency[numBricks] = 1;
                // i >= 15 is checked first, so walls[i - 15] is never read with a negative index,
                // and the top row counts the edge as covered.
                if ((i >= 15 && walls[i - 15]) || i < 15) //up
                    brickAdjacency[numBricks] *= 2;
                // The i % 15 test runs first. Because of short-circuiting, a tile in column 0
                // never reads walls[i - 1], which would be the last tile of the row above (or
                // index -1 when i is 0).
                if (i % 15 == 0 || walls[i - 1]) //left
                    brickAdjacency[numBricks] *= 3;
                // Column 14 short-circuits here, so walls[i + 1] never reads the first tile of the
                // next row, or index 225 when i is 224.
                if (i % 15 == 14 || walls[i + 1]) //right
                    brickAdjacency[numBricks] *= 5;
                // i < 210 keeps walls[i + 15] within the array, and bottom-row tiles count the
                // edge as covered. Corner tile 224 gets ×2 from wall 209 and ×3 from wall 223,
                // then ×5 from column 14 and ×7 from the bottom edge, so its code is 210.
                if ((i < 210 && walls[i + 15]) || i >= 210) //down
                    brickAdjacency[numBricks] *= 7;
                // numBricks is the next free slot in both arrays and ends as the brick count. It
                // advances only for wall cells.
                numBricks++;
            }
        }
    }

    }
}
