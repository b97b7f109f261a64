using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Stage with walls, the player and the door only. There are no locks or moving platforms.
    /// </summary>
    class Level41 : Level
    {
        public Level41(Game game)
            : base(game)
        {
            title = "LEVEL 2-16   PENROSE STAIRS";
            screenNumber = 41;

            // This must run before the placement loop, which uses numBricks and brickLocations.
            grid();

            // Column is index % 15 and row is index / 15, each multiplied by 48. Tile 25 is column
            // 10, row 1, so x = 480 and y = 48.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            // The player starts at column 2, row 13. The door is at column 2, row 2, in the same
            // column.
            character.x = 96;
            character.y = 624;
            door.x = 96;
            door.y = 96;
        }

        /// <summary>
        /// Builds the wall map and the side-adjacency code for each wall tile, in row-major order.
        /// </summary>
        private void grid()
        {
            // A true entry is a wall. There are gaps in the outer ring at index 5 (top row) and
            // index 215 (bottom row).
            bool[] value = new bool[225];

            value[0] = true;
            value[1] = true;
            value[2] = true;
            value[3] = true;
            value[4] = true;
            value[5] = false;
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
            value[25] = true;
            value[26] = false;
            value[27] = false;
            value[28] = false;
            value[29] = true;
            value[30] = true;
            value[31] = false;
            value[32] = false;
            value[33] = false;
            value[34] = false;
            value[35] = false;
            value[36] = false;
            value[37] = false;
            value[38] = false;
            value[39] = true;
            value[40] = false;
            value[41] = false;
            value[42] = false;
            value[43] = false;
            value[44] = true;
            value[45] = true;
            value[46] = true;
            value[47] = true;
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
            value[67] = false;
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
            value[102] = true;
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
            value[114] = false;
            value[115] = true;
            value[116] = false;
            value[117] = false;
            value[118] = false;
            value[119] = true;
            value[120] = true;
            value[121] = false;
            value[122] = false;
            value[123] = false;
            value[124] = false;
            value[125] = false;
            value[126] = false;
            value[127] = false;
            value[128] = true;
            value[129] = false;
            value[130] = false;
            value[131] = false;
            value[132] = true;
            value[133] = true;
            value[134] = true;
            value[135] = true;
            value[136] = false;
            value[137] = false;
            value[138] = false;
            value[139] = false;
            value[140] = false;
            value[141] = true;
            value[142] = false;
            value[143] = false;
            value[144] = false;
            value[145] = false;
            value[146] = false;
            value[147] = false;
            value[148] = false;
            value[149] = true;
            value[150] = true;
            value[151] = true;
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
            value[171] = false;
            value[172] = false;
            value[173] = false;
            value[174] = false;
            value[175] = true;
            value[176] = true;
            value[177] = true;
            value[178] = false;
            value[179] = true;
            value[180] = true;
            value[181] = false;
            value[182] = false;
            value[183] = false;
            value[184] = true;
            value[185] = false;
            value[186] = false;
            value[187] = true;
            value[188] = false;
            value[189] = true;
            value[190] = false;
            value[191] = false;
            value[192] = false;
            value[193] = false;
            value[194] = true;
            value[195] = true;
            value[196] = false;
            value[197] = false;
            value[198] = false;
            value[199] = true;
            value[200] = false;
            value[201] = false;
            value[202] = true;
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
            value[215] = false;
            value[216] = true;
            value[217] = true;
            value[218] = true;
            value[219] = true;
            value[220] = true;
            value[221] = true;
            value[222] = true;
            value[223] = true;
            value[224] = true;

            // Wall tiles are appended in ascending index order from the current numBricks.
            for (int i = 0; i < 225; i++)
            {
                if (value[i])
                {
                    brickLocations[numBricks] = i;
                    // The code is built from 2 (up), 3 (left), 5 (right) and 7 (down). Tile 132
                    // has tile 133 to its right and nothing else, so it scores 5. Tile 134 has 133
                    // to its left, 135 to its right, 119 above and 149 below, so it scores 210.
                    brickAdjacency[numBricks] = 1;
                    // The top row counts the screen edge as a wall. The i >= 15 check keeps i - 15
                    // in range.
                    if ((i >= 15 && value[i - 15]) || i < 15) //up
                        brickAdjacency[numBricks] *= 2;
                    // Column 0 short-circuits here, so a row-wrapped left neighbour is never read.
                    if (i % 15 == 0 || value[i - 1]) //left
                        brickAdjacency[numBricks] *= 3;
                    // Column 14 short-circuits here, so a row-wrapped right neighbour is never
                    // read, and neither is index 225.
                    if (i % 15 == 14 || value[i + 1]) //right
                        brickAdjacency[numBricks] *= 5;
                    // The bottom row counts the screen edge as a wall. The i < 210 check keeps i +
                    // 15 in range.
                    if ((i < 210 && value[i + 15]) || i >= 210) //down
                        brickAdjacency[numBricks] *= 7;
                    numBricks++;
                }
            }
        }

    }
}
