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
    /// A stage with only walls, the start position and the door set in this constructor.
    /// </summary>
    class Level49:Level
    {

        public Level49(Game game)
            : base(game)
        {
            title = "LEVEL 2-24   THUMBS UP!";
            screenNumber = 49;
            // Run before the placement loop, which depends on the numBricks value that grid()
            // produces.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48; bricks[i].width = 48;
                // Pixel position is the grid column and row times 48. For example, index 129 is
                // column 9, row 8, at (432, 384).
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
            // (336, 624) is column 7, row 13, directly above the floor row 14.
            character.x = 336; character.y = 624;
            // The door is at column 3, row 12.
            door.x = 144; door.y = 576;
        }

        /// <summary>
        /// Fills brickLocations and brickAdjacency in row-major order, one slot per wall cell.
        /// </summary>
        private void grid()
        {
            // Row-major 15-by-15 wall map, where cell i is row i / 15, column i % 15.
            bool[] B = new bool[15 * 15];
            B[0] = true;B[1] = true;B[2] = true;B[3] = true;B[4] = true;B[5] = true;B[6] = true;B[7] = true;B[8] = true;B[9] = false;B[10] = true;B[11] = true;B[12] = true;B[13] = true;B[14] = true;B[15] = true;
            B[16] = false;B[17] = false;B[18] = false;B[19] = false;B[20] = false;B[21] = false;B[22] = false;B[23] = false;B[24] = true;B[25] = false;B[26] = false;B[27] = false;B[28] = false;B[29] = true;B[30] = true;
            B[31] = false;B[32] = false;B[33] = false;B[34] = false;B[35] = false;B[36] = false;B[37] = false;B[38] = false;B[39] = true;B[40] = false;B[41] = false;B[42] = false;B[43] = false;B[44] = true;B[45] = true;
            B[46] = false;B[47] = true;B[48] = false;B[49] = false;B[50] = true;B[51] = false;B[52] = false;B[53] = false;B[54] = true;B[55] = false;B[56] = false;B[57] = false;B[58] = false;B[59] = true;B[60] = true;
            B[61] = false;B[62] = false;B[63] = false;B[64] = false;B[65] = false;B[66] = false;B[67] = false;B[68] = false;B[69] = true;B[70] = false;B[71] = false;B[72] = false;B[73] = false;B[74] = true;B[75] = true;
            B[76] = false;B[77] = false;B[78] = false;B[79] = false;B[80] = false;B[81] = false;B[82] = false;B[83] = true;B[84] = false;B[85] = true;B[86] = false;B[87] = false;B[88] = false;B[89] = true;B[90] = true;
            B[91] = false;B[92] = false;B[93] = false;B[94] = false;B[95] = false;B[96] = false;B[97] = false;B[98] = false;B[99] = false;B[100] = false;B[101] = false;B[102] = false;B[103] = false;B[104] = true;B[105] = true;
            B[106] = false;B[107] = false;B[108] = false;B[109] = false;B[110] = false;B[111] = false;B[112] = false;B[113] = false;B[114] = false;B[115] = true;B[116] = false;B[117] = false;B[118] = false;B[119] = true;B[120] = true;
            B[121] = false;B[122] = false;B[123] = false;B[124] = false;B[125] = false;B[126] = false;B[127] = false;B[128] = false;B[129] = true;B[130] = true;B[131] = true;B[132] = true;B[133] = true;B[134] = true;B[135] = false;B[136] = true;
            B[137] = false;B[138] = false;B[139] = false;B[140] = true;B[141] = false;B[142] = false;B[143] = true;B[144] = false;B[145] = false;B[146] = false;B[147] = false;B[148] = false;B[149] = false;B[150] = true;B[151] = false;B[152] = true;
            B[153] = false;B[154] = false;B[155] = true;B[156] = false;B[157] = false;B[158] = false;B[159] = true;B[160] = true;B[161] = true;B[162] = true;B[163] = true;B[164] = true;B[165] = true;B[166] = false;B[167] = false;B[168] = false;
            B[169] = false;B[170] = true;B[171] = false;B[172] = true;B[173] = false;B[174] = false;B[175] = false;B[176] = false;B[177] = false;B[178] = false;B[179] = true;B[180] = true;B[181] = false;B[182] = false;B[183] = false;B[184] = true;
            B[185] = true;B[186] = false;B[187] = false;B[188] = true;B[189] = true;B[190] = true;B[191] = false;B[192] = false;B[193] = false;B[194] = true;B[195] = true;B[196] = false;B[197] = false;B[198] = false;B[199] = false;B[200] = true;
            B[201] = false;B[202] = false;B[203] = true;B[204] = false;B[205] = true;B[206] = false;B[207] = false;B[208] = false;B[209] = true;B[210] = true;B[211] = true;B[212] = true;B[213] = true;B[214] = true;B[215] = true;B[216] = true;
            B[217] = true;B[218] = true;B[219] = false;B[220] = true;B[221] = true;B[222] = true;B[223] = true;B[224] = true;
            for (int i = 0; i < 15 * 15; i++)
            {
                if (B[i])
                {
                    brickLocations[numBricks] = i;
                    brickAdjacency[numBricks] = 1;
                    // Prime factors record neighbours: 2 above, 3 left, 5 right, 7 below. A side
                    // on the grid edge counts as a neighbour. For example, a lone interior wall
                    // such as cell 47 touches no wall on any side, so its code stays 1.
                    if((i >= 0 + 15 && B[i-15]) || (i < 0 + 15))
                        brickAdjacency[numBricks] *= 2;
                    if ((i % 15 != 0 && B[i - 1]) || (i % 15 == 0))
                        brickAdjacency[numBricks] *= 3;
                    // A wall in the last column, where i % 15 == 14, always gets the factor 5.
                    if ((i % 15 != 15 - 1 && B[i + 1]) || (i % 15 == 15 - 1))
                        brickAdjacency[numBricks] *= 5;
                    if ((i < 15 * 15 - 15 && B[i + 15]) || (i >= 15 * 15 - 15))
                        brickAdjacency[numBricks] *= 7;
                    // This must follow the adjacency updates, because they write to slot
                    // numBricks.
                    numBricks++;
                }
            }
        }


    }
}
