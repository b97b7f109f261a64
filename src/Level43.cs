using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    /// <summary>
    /// Stage 43 (2-18) has walls, a player start and an exit only, with no locked blocks and no
    /// platforms.
    /// </summary>
    class Level43:Level
    {
        public Level43(Game game)
            : base(game)
        {
            title = "LEVEL 2-18   STACK EFFECT";
            screenNumber = 43;
            // grid() sets numBricks and brickLocations before the loop uses them.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // For example, index 186 is row 12, column 6, giving x = 288 and y = 576. height
                // and width are crossed, which is harmless at 48 by 48.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }
            // Column 7, row 13. The exit is at column 8, row 6.
            character.x = 336;
            character.y = 624;
            door.x = 384;
            door.y = 288;
        }
        /// <summary>
        /// Same row-major 15 by 15 layout. The adjacency code for each brick is the product of 2,
        /// 3, 5 and 7 for touching above, left, right and below, and a grid edge counts as
        /// touching. Cells 5 and 215 are open gaps in the top and bottom rows, so the bricks beside
        /// them lose their left or right factor.
        /// </summary>
        private void grid()
        {
            // false is the default value, so only the true entries change the layout.
            bool[] test = new bool[15 * 15];
            test[0] = true;
            test[1] = true;
            test[2] = true;
            test[3] = true;
            test[4] = true;
            test[5] = false;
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
            test[18] = true;
            test[19] = true;
            test[20] = false;
            test[21] = true;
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
            test[33] = true;
            test[34] = true;
            test[35] = false;
            test[36] = true;
            test[37] = false;
            test[38] = false;
            test[39] = false;
            test[40] = false;
            test[41] = false;
            test[42] = false;
            test[43] = false;
            test[44] = true;
            test[45] = true;
            test[46] = false;
            test[47] = false;
            test[48] = false;
            test[49] = true;
            test[50] = false;
            test[51] = true;
            test[52] = false;
            test[53] = false;
            test[54] = false;
            test[55] = false;
            test[56] = true;
            test[57] = false;
            test[58] = false;
            test[59] = true;
            test[60] = true;
            test[61] = false;
            test[62] = false;
            test[63] = false;
            test[64] = true;
            test[65] = false;
            test[66] = true;
            test[67] = true;
            test[68] = true;
            test[69] = true;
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
            test[81] = true;
            test[82] = false;
            test[83] = false;
            test[84] = false;
            test[85] = true;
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
            test[107] = false;
            test[108] = false;
            test[109] = false;
            test[110] = false;
            test[111] = false;
            test[112] = false;
            test[113] = true;
            test[114] = false;
            test[115] = false;
            test[116] = true;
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
            test[132] = false;
            test[133] = false;
            test[134] = true;
            test[135] = true;
            test[136] = false;
            test[137] = false;
            test[138] = false;
            test[139] = false;
            test[140] = true;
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
            test[152] = false;
            test[153] = false;
            test[154] = false;
            test[155] = false;
            test[156] = false;
            test[157] = false;
            test[158] = false;
            test[159] = false;
            test[160] = false;
            test[161] = true;
            test[162] = false;
            test[163] = false;
            test[164] = true;
            test[165] = true;
            test[166] = true;
            test[167] = false;
            test[168] = false;
            test[169] = false;
            test[170] = false;
            test[171] = false;
            test[172] = false;
            test[173] = false;
            test[174] = false;
            test[175] = false;
            test[176] = false;
            test[177] = false;
            test[178] = false;
            test[179] = true;
            test[180] = true;
            test[181] = false;
            test[182] = true;
            test[183] = true;
            test[184] = true;
            test[185] = true;
            test[186] = true;
            test[187] = true;
            test[188] = true;
            test[189] = true;
            test[190] = true;
            test[191] = false;
            test[192] = true;
            test[193] = true;
            test[194] = true;
            test[195] = true;
            test[196] = false;
            test[197] = false;
            test[198] = false;
            test[199] = false;
            test[200] = false;
            test[201] = false;
            test[202] = false;
            test[203] = false;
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
            test[215] = false;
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
                    // The top row counts as touching above, and short-circuiting avoids a negative
                    // index.
                    if ((i >= 15 && test[i - 15]) || (i < 15))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 2;
                    }
                    // Column 0 counts as touching on the left. The edge check keeps i - 1 from
                    // reading the row above.
                    if ((i % 15 == 0 || test[i - 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3;
                    }
                    // Column 14 counts as touching on the right. The edge check keeps i + 1 within
                    // the row and the array.
                    if ((i % 15 == 14 || test[i + 1]))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5;
                    }
                    // The bottom row counts as touching below. Other rows read the cell 15 indices
                    // ahead.
                    if ((i < 15 * 14 && test[i + 15]) || (i >= 15 * 14))
                    {
                        brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7;
                    }


                    // numBricks is never reset here, so grid() must run only once per instance.
                    numBricks++;
                }
            }
        }
    }
}
