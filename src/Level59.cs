using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    /// <summary>
    /// Stage 59 (3-9) has walls, a player start, an exit and sixteen locked blocks, but no moving
    /// platforms.
    /// </summary>
    class Level59:Level
    {
        public Level59(Game game)
            : base(game)
        {
            title = "LEVEL 3-9   PINKY AND POINTER";
            screenNumber = 59;
            // grid() must precede the loop, because it sets how many bricks the loop positions.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // For example, index 132 is row 8, column 12, giving x = 576 and y = 384.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            character.x = 336;
            character.y = 624;
            door.x =576;
            door.y = 528;
            // This must match the sixteen entries 0 to 15 set below.
            lockBrickNum =16;
            // 3*64 = 192 = 4 * 48, so blocks 0 to 4 lie on column 4, rows 5 to 9.
            lockBricks[0].x = 3*64;
            lockBricks[0].y = 5*48;
            lockBricks[1].x = 3*64;
            lockBricks[1].y = 6*48;
            lockBricks[2].x = 3*64;
            lockBricks[2].y = 7*48;
            lockBricks[3].x = 3*64;
            lockBricks[3].y = 8*48;
            lockBricks[4].x = 3*64;
            lockBricks[4].y = 9*48;
            // Blocks 5 to 10 form column 10, rows 3 to 8. Block 11 is offset to column 11, row 9.
            lockBricks[5].x = 10*48;
            lockBricks[5].y = 3*48;
            lockBricks[6].x = 10*48;
            lockBricks[6].y = 4*48;
            lockBricks[7].x = 10*48;
            lockBricks[7].y = 5*48;
            lockBricks[8].x = 10*48;
            lockBricks[8].y = 6*48;
            lockBricks[9].x = 10*48;
            lockBricks[9].y = 7*48;
            lockBricks[10].x = 10*48;
            lockBricks[10].y = 8*48;
            lockBricks[11].x = 11*48;
            lockBricks[11].y = 9*48;
            // Blocks 12 and 13 occupy row 12 at columns 8 and 9. Blocks 14 and 15 stack above
            // column 8 at rows 10 and 11.
            lockBricks[12].x = 8*48;
            lockBricks[12].y = 12*48;
            lockBricks[13].x = 9*48;
            lockBricks[13].y = 12*48;
            lockBricks[14].x = 8*48;
            lockBricks[14].y = 10*48;
            lockBricks[15].x = 8*48;
            lockBricks[15].y = 11*48;

        }
        /// <summary>
        /// Turns the 15 by 15 map (index = row * 15 + column) into brick indices and adjacency
        /// codes. Each code is the product of 2 (above), 3 (left), 5 (right) and 7 (below) for the
        /// sides touching another wall or the grid edge. For example, an inner wall cell with walls
        /// only above and below gets 2 * 7 = 14.
        /// </summary>
        private void grid()
        {
            // Cells not set to true stay false by default.
            bool[] test = new bool[15 * 15];
            test[0] = true;
            test[1] = true;
            test[2] = true;
            test[3] = true;
            test[4] = true;
            test[5] = true;
            test[6] = true;
            test[7] = true;
            test[8] = true;
            test[9] = true;
            test[10] = true;
            test[11] = true;
            test[12] = true;
            test[13] = true;
            test[14] = true;
            test[15] = true;
            test[16] = false;
            test[17] = false;
            test[18] = false;
            test[19] = false;
            test[20] = true;
            test[21] = false;
            test[22] = false;
            test[23] = false;
            test[24] = false;
            test[25] = false;
            test[26] = false;
            test[27] = false;
            test[28] = false;
            test[29] = true;
            test[30] = true;
            test[31] = false;
            test[32] = false;
            test[33] = false;
            test[34] = false;
            test[35] = false;
            test[36] = false;
            test[37] = false;
            test[38] = false;
            test[39] = false;
            test[40] = false;
            test[41] = true;
            test[42] = false;
            test[43] = false;
            test[44] = true;
            test[45] = true;
            test[46] = false;
            test[47] = false;
            test[48] = false;
            test[49] = false;
            test[50] = false;
            test[51] = false;
            test[52] = false;
            test[53] = false;
            test[54] = false;
            test[55] = false;
            test[56] = false;
            test[57] = false;
            test[58] = false;
            test[59] = true;
            test[60] = true;
            test[61] = true;
            test[62] = false;
            test[63] = false;
            test[64] = false;
            test[65] = false;
            test[66] = false;
            test[67] = false;
            test[68] = false;
            test[69] = false;
            test[70] = false;
            test[71] = false;
            test[72] = false;
            test[73] = false;
            test[74] = true;
            test[75] = true;
            test[76] = false;
            test[77] = false;
            test[78] = false;
            test[79] = false;
            test[80] = false;
            test[81] = false;
            test[82] = false;
            test[83] = false;
            test[84] = false;
            test[85] = false;
            test[86] = false;
            test[87] = false;
            test[88] = false;
            test[89] = true;
            test[90] = true;
            test[91] = false;
            test[92] = false;
            test[93] = false;
            test[94] = false;
            test[95] = false;
            test[96] = false;
            test[97] = false;
            test[98] = false;
            test[99] = false;
            test[100] = false;
            test[101] = false;
            test[102] = false;
            test[103] = false;
            test[104] = true;
            test[105] = true;
            test[106] = false;
            test[107] = true;
            test[108] = false;
            test[109] = false;
            test[110] = false;
            test[111] = false;
            test[112] = false;
            test[113] = false;
            test[114] = false;
            test[115] = false;
            test[116] = false;
            test[117] = false;
            test[118] = false;
            test[119] = true;
            test[120] = true;
            test[121] = false;
            test[122] = false;
            test[123] = false;
            test[124] = false;
            test[125] = false;
            test[126] = false;
            test[127] = false;
            test[128] = false;
            test[129] = false;
            test[130] = false;
            test[131] = false;
            test[132] = true;
            test[133] = false;
            test[134] = true;
            test[135] = true;
            test[136] = false;
            test[137] = false;
            test[138] = false;
            test[139] = false;
            test[140] = false;
            test[141] = false;
            test[142] = false;
            test[143] = false;
            test[144] = false;
            test[145] = false;
            test[146] = false;
            test[147] = false;
            test[148] = false;
            test[149] = true;
            test[150] = true;
            test[151] = false;
            test[152] = true;
            test[153] = false;
            test[154] = false;
            test[155] = false;
            test[156] = false;
            test[157] = false;
            test[158] = false;
            test[159] = false;
            test[160] = false;
            test[161] = false;
            test[162] = false;
            test[163] = false;
            test[164] = true;
            test[165] = true;
            test[166] = false;
            test[167] = false;
            test[168] = false;
            test[169] = false;
            test[170] = false;
            test[171] = false;
            test[172] = false;
            test[173] = false;
            test[174] = false;
            test[175] = false;
            test[176] = true;
            test[177] = false;
            test[178] = false;
            test[179] = true;
            test[180] = true;
            test[181] = false;
            test[182] = false;
            test[183] = false;
            test[184] = false;
            test[185] = false;
            test[186] = false;
            test[187] = false;
            test[188] = false;
            test[189] = false;
            test[190] = false;
            test[191] = false;
            test[192] = false;
            test[193] = false;
            test[194] = true;
            test[195] = true;
            test[196] = false;
            test[197] = false;
            test[198] = false;
            test[199] = false;
            test[200] = false;
            test[201] = false;
            test[202] = false;
            test[203] = true;
            test[204] = false;
            test[205] = false;
            test[206] = false;
            test[207] = false;
            test[208] = false;
            test[209] = true;
            test[210] = true;
            test[211] = true;
            test[212] = true;
            test[213] = true;
            test[214] = true;
            test[215] = true;
            test[216] = true;
            test[217] = true;
            test[218] = true;
            test[219] = true;
            test[220] = true;
            test[221] = true;
            test[222] = true;
            test[223] = true;
            test[224] = true;
            for (int i = 0; i < 15 * 15; i++)
            {
                if (test[i])
                {
                    brickLocations[numBricks] = i;
                    brickAdjacency[numBricks] = 1;
                    // Short-circuiting keeps i - 15 from being read for the top row, which counts
                    // as touching above.
                    if ((i >= 15 && test[i - 15]) || (i < 15))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    }
                    // The edge test guards i - 1, so there is no negative index at 0 and no wrap
                    // from the previous row's last column.
                    if ((i % 15 == 0 || test[i - 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    }
                    // The edge test guards i + 1, so there is no read past 224 and no wrap into
                    // the next row.
                    if ((i % 15 == 14 || test[i + 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    }
                    // For the bottom row (index 210 and up), the grid edge counts as touching, and
                    // i + 15 is not read.
                    if ((i < 15 * 14 && test[i + 15]) || (i >= 15 * 14))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    }


                    // The inherited counter grows with each brick, so the order of bricks follows
                    // ascending grid index.
                    numBricks++;
                }
            }
        }
    }
}
