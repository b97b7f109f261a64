/*
 * Builds one level from a hard-coded 15 by 15 map of cells. grid() turns the map into a list of
 * brick cells, each with a code for its blocked sides. The constructor then sizes and places those
 * bricks at 48 pixels per cell and sets the character, door, lock bricks and moving platforms.
 * grid() must run before the placement loop, since it fills brickLocations and advances numBricks.
 * Every fixed coordinate below is a multiple of 48, so each one lands on the same cell grid as the
 * bricks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Flatland
{
    class Level98 : Level
    {
        public Level98(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            title = "LEVEL 4-23   RAIL FENCE";
            screenNumber = 98;

            // Fills brickLocations with cell indices and counts them into numBricks, which the
            // loop below reads, so this call has to stay first.
            grid();
            for (int i = 0; i < numBricks; ++i)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Column is index % 15 and row is index / 15, each times 48. x uses height and y
                // uses width, which agree here only because both are 48. Example: index 33 is
                // column 3, row 2, so x is 144 and y is 96.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            // Cell column 7, row 13 (336 = 7 * 48, 624 = 13 * 48).
            character.x = 336;
            character.y = 624;

            door.x = 576;
            door.y = 384;

            // The count has to match the number of lockBricks entries set below.
            lockBrickNum = 2;
            lockBricks[0].x = 336;
            lockBricks[0].y = 144;

            lockBricks[1].x = 336;
            lockBricks[1].y = 432;

            // Both platforms get minY equal to maxY, so their vertical range is zero. Platform 0
            // starts at its lower x bound of 144 and platform 1 at its upper x bound of 528.
            movingPlatformNum = 2;
            movingPlatform[0].x = 144;
            movingPlatform[0].y = 528;
            movingPlatform[0].minX = 144;
            movingPlatform[0].maxX = 240;
            movingPlatform[0].minY = 528;
            movingPlatform[0].maxY = 528;

            movingPlatform[1].x = 528;
            movingPlatform[1].y = 528;
            movingPlatform[1].minX = 432;
            movingPlatform[1].maxX = 528;
            movingPlatform[1].minY = 528;
            movingPlatform[1].maxY = 528;

        }

        /// <summary>
        /// Index i is row i / 15 and column i % 15, and true marks a brick. Rows 0 (cells 0-14) and
        /// 14 (cells 210-224) are solid.
        /// </summary>
        private void grid()
        {
            // 225 cells make 15 rows of 15, and any index not set to true keeps the default false.
            bool[] grid = new bool[225];

            grid[0] = true; grid[1] = true; grid[2] = true; grid[3] = true; grid[4] = true; grid[5] = true; grid[6] = true; grid[7] = true; grid[8] = true;
            grid[9] = true; grid[10] = true; grid[11] = true; grid[12] = true; grid[13] = true; grid[14] = true;


            grid[15] = true; grid[16] = false; grid[17] = false; grid[18] = false; grid[19] = false; grid[20] = false;
            grid[21] = false; grid[22] = false; grid[23] = false; grid[24] = false; grid[25] = false; grid[26] = false;
            grid[27] = false; grid[28] = false;


            grid[29] = true; grid[30] = true; grid[31] = false; grid[32] = false; grid[33] = true; grid[34] = false; grid[35] = false;
            grid[36] = false; grid[37] = false; grid[38] = false; grid[39] = false; grid[40] = false; grid[41] = false; grid[42] = false;
            grid[43] = false; grid[44] = true; grid[45] = true;


            grid[46] = false; grid[47] = false; grid[48] = false; grid[49] = false; grid[50] = false;
            grid[51] = false; grid[52] = false; grid[53] = false; grid[54] = false; grid[55] = false; grid[56] = false;
            grid[57] = false; grid[58] = true; grid[59] = true; grid[60] = true;


            grid[61] = false; grid[62] = false; grid[63] = false; grid[64] = false; grid[65] = false; grid[66] = false; grid[67] = false;
            grid[68] = false; grid[69] = false; grid[70] = false; grid[71] = false; grid[72] = false; grid[73] = false; grid[74] = true;
            grid[75] = true;


            grid[76] = false; grid[77] = false; grid[78] = false; grid[79] = false; grid[80] = false; grid[81] = false; grid[82] = false;
            grid[83] = false; grid[84] = false; grid[85] = false; grid[86] = false; grid[87] = false; grid[88] = false; grid[89] = true;
            grid[90] = true;


            grid[91] = false; grid[92] = false; grid[93] = false; grid[94] = false; grid[95] = false; grid[96] = false; grid[97] = false;
            grid[98] = false; grid[99] = false; grid[100] = false; grid[101] = false; grid[102] = false; grid[103] = false; grid[104] = true;
            grid[105] = true;


            grid[106] = false; grid[107] = true; grid[108] = false; grid[109] = false; grid[110] = false; grid[111] = false; grid[112] = false;
            grid[113] = false; grid[114] = false; grid[115] = false; grid[116] = false; grid[117] = false; grid[118] = false; grid[119] = true; grid[120] = true;


            grid[121] = false; grid[122] = false; grid[123] = false; grid[124] = false; grid[125] = false; grid[126] = false;
            grid[127] = false; grid[128] = false; grid[129] = false; grid[130] = false; grid[131] = true; grid[132] = false;
            grid[133] = false; grid[134] = true; grid[135] = true;



            grid[136] = false; grid[137] = false; grid[138] = false; grid[139] = false; grid[140] = false; grid[141] = false;
            grid[142] = false; grid[143] = false; grid[144] = false; grid[145] = false; grid[146] = false; grid[147] = false;
            grid[148] = false; grid[149] = true; grid[150] = true;


            grid[151] = false; grid[152] = false; grid[153] = false; grid[154] = false; grid[155] = false; grid[156] = false;
            grid[157] = false; grid[158] = false; grid[159] = false; grid[160] = false; grid[161] = false; grid[162] = false;
            grid[163] = false; grid[164] = true; grid[165] = true;


            grid[166] = false; grid[167] = false; grid[168] = false; grid[169] = false; grid[170] = false; grid[171] = false;
            grid[172] = false; grid[173] = false; grid[174] = false; grid[175] = false; grid[176] = false; grid[177] = false;
            grid[178] = false; grid[179] = true; grid[180] = true;


            grid[181] = false; grid[182] = false; grid[183] = false; grid[184] = false; grid[185] = false; grid[186] = false;
            grid[187] = false; grid[188] = false; grid[189] = false; grid[190] = false; grid[191] = false; grid[192] = false;
            grid[193] = false; grid[194] = true; grid[195] = true;


            grid[196] = false; grid[197] = false; grid[198] = false; grid[199] = false; grid[200] = false; grid[201] = false;
            grid[202] = false; grid[203] = true; grid[204] = false; grid[205] = false; grid[206] = false; grid[207] = false;
            grid[208] = false; grid[209] = true; grid[210] = true;



            grid[211] = true; grid[212] = true; grid[213] = true; grid[214] = true; grid[215] = true; grid[216] = true; grid[217] = true;
            grid[218] = true; grid[219] = true; grid[220] = true; grid[221] = true; grid[222] = true; grid[223] = true; grid[224] = true;

            for (int i = 0; i < 225; ++i)
            {
                if (grid[i])
                {

                    brickLocations[numBricks] = i;
                    // The adjacency code multiplies in one prime for each blocked side: 2 above, 3
                    // left, 5 right, 7 below, and a map edge counts as blocked. Example: cell 0
                    // has the edge above and to its left and bricks at 1 and 15, so its code is
                    // 2*3*5*7 = 210. Cell 33 has no brick next to it and keeps 1.
                    brickAdjacency[numBricks] = 1;
                    if (((i >= 15) && (grid[i - 15])) || (i < 15))
                        brickAdjacency[numBricks] *= 2;
                    // The i % 15 == 0 test runs first, so grid[i - 1] is never read across a row
                    // start or at index -1.
                    if (((i % 15 == 0) || grid[i - 1]))
                        brickAdjacency[numBricks] *= 3;
                    // The column-14 test likewise keeps grid[i + 1] from wrapping into the next
                    // row or reading past 224.
                    if (((i % 15 == 14) || grid[i + 1]))
                        brickAdjacency[numBricks] *= 5;
                    // Cells 210 and up are the bottom row, so grid[i + 15] is read only while it
                    // stays inside the array.
                    if (((i < 210) && (grid[i + 15])) || (i >= 210))
                    {
                        brickAdjacency[numBricks] *= 7;
                    }

                    ++numBricks;
                }
            }
        }
    }
}
