/*
 * Sets up a level from a 15 by 15 solid-cell map and places a 48-pixel brick on each solid cell.
 * It positions the character and the exit door, then sets up two moving platforms, each given a
 * start point and minimum and maximum bounds on x and y. grid runs first and fills the inherited
 * brickLocations, brickAdjacency and numBricks, which the constructor's loop then turns into brick
 * rectangles. Row 7 of the map is a solid shelf broken by a two-cell gap at columns 7 and 8.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Flatland
{
    class Level79 : Level
    {
        public Level79(Game game) : base(game)
        {
            title = "LEVEL 4-4   APOGEES AND PERIGEES";
            screenNumber = 79;

            // The brick loop below depends on numBricks and brickLocations that this call sets, so
            // it has to run first.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // For cell 111, column 6 and row 7 give x 288 and y 336.
                bricks[i].x = 48 * (brickLocations[i] % 15);
                bricks[i].y = 48 * (brickLocations[i] / 15);
            }
            
            // Pixel (480, 624) is column 10, row 13, which is cell 205. The map leaves that cell
            // empty, just above the solid bottom row.
            character.x = 480;
            character.y = 624;
            // Pixel (528, 144) is column 11, row 3, which is cell 56, an empty cell.
            door.x = 528;
            door.y = 144;

            // Two entries of movingPlatform are filled below, matching this count.
            movingPlatformNum = 2;
            // The start x equals maxX. minY and maxY are both 96, so the y range has zero size and
            // only x has room, spanning 96 pixels, which is two cells.
            movingPlatform[0].x = 192;   
            movingPlatform[0].y = 96;
            movingPlatform[0].minX = 96;
            movingPlatform[0].maxX = 192;
            movingPlatform[0].minY = 96;
            movingPlatform[0].maxY = 96;
            
            // Same layout as platform 0, one row span lower: it starts at maxX 528, x spans 432 to
            // 528, and y is fixed at 480.
            movingPlatform[1].x = 528;   
            movingPlatform[1].y = 480;
            movingPlatform[1].minX = 432;
            movingPlatform[1].maxX = 528;
            movingPlatform[1].minY = 480;
            movingPlatform[1].maxY = 480;
        }

        private void grid()
        {
            // Row-major map where index = row * 15 + column and true marks a solid cell. Every
            // border cell is set true.
            bool[] sq = new bool[15*15];
            sq[0] = true;
            sq[1] = true;
            sq[2] = true;
            sq[3] = true;
            sq[4] = true;
            sq[5] = true;
            sq[6] = true;
            sq[7] = true;
            sq[8] = true;
            sq[9] = true;
            sq[10] = true;
            sq[11] = true;
            sq[12] = true;
            sq[13] = true;
            sq[14] = true;
            sq[15] = true;
            sq[16] = false;
            sq[17] = false;
            sq[18] = false;
            sq[19] = false;
            sq[20] = false;
            sq[21] = false;
            sq[22] = true;
            sq[23] = false;
            sq[24] = false;
            sq[25] = false;
            sq[26] = false;
            sq[27] = false;
            sq[28] = false;
            sq[29] = true;
            sq[30] = true;
            sq[31] = false;
            sq[32] = false;
            sq[33] = false;
            sq[34] = false;
            sq[35] = false;
            sq[36] = false;
            sq[37] = true;
            sq[38] = false;
            sq[39] = false;
            sq[40] = false;
            sq[41] = false;
            sq[42] = false;
            sq[43] = false;
            sq[44] = true;
            sq[45] = true;
            sq[46] = false;
            sq[47] = false;
            sq[48] = false;
            sq[49] = false;
            sq[50] = false;
            sq[51] = false;
            sq[52] = true;
            sq[53] = false;
            sq[54] = false;
            sq[55] = false;
            sq[56] = false;
            sq[57] = false;
            sq[58] = false;
            sq[59] = true;
            sq[60] = true;
            sq[61] = false;
            sq[62] = false;
            sq[63] = false;
            sq[64] = false;
            sq[65] = false;
            sq[66] = true;
            sq[67] = true;
            sq[68] = false;
            sq[69] = false;
            sq[70] = false;
            sq[71] = true;
            sq[72] = false;
            sq[73] = false;
            sq[74] = true;
            sq[75] = true;
            sq[76] = false;
            sq[77] = false;
            sq[78] = false;
            sq[79] = false;
            sq[80] = false;
            sq[81] = false;
            sq[82] = true;
            sq[83] = false;
            sq[84] = false;
            sq[85] = false;
            sq[86] = false;
            sq[87] = false;
            sq[88] = false;
            sq[89] = true;
            sq[90] = true;
            sq[91] = false;
            sq[92] = false;
            sq[93] = false;
            sq[94] = false;
            sq[95] = false;
            sq[96] = false;
            sq[97] = false;
            sq[98] = false;
            sq[99] = false;
            sq[100] = false;
            sq[101] = false;
            sq[102] = false;
            sq[103] = false;
            sq[104] = true;
            sq[105] = true;
            sq[106] = true;
            sq[107] = true;
            sq[108] = true;
            sq[109] = true;
            sq[110] = true;
            sq[111] = true;
            // Cells 112 and 113 open a gap in the row-7 shelf between columns 7 and 8.
            sq[112] = false;
            sq[113] = false;
            sq[114] = true;
            sq[115] = true;
            sq[116] = true;
            sq[117] = true;
            sq[118] = true;
            sq[119] = true;
            sq[120] = true;
            sq[121] = false;
            sq[122] = false;
            sq[123] = false;
            sq[124] = false;
            sq[125] = false;
            sq[126] = false;
            sq[127] = false;
            sq[128] = false;
            sq[129] = false;
            sq[130] = false;
            sq[131] = false;
            sq[132] = false;
            sq[133] = false;
            sq[134] = true;
            sq[135] = true;
            sq[136] = false;
            sq[137] = false;
            sq[138] = false;
            sq[139] = false;
            sq[140] = false;
            sq[141] = false;
            sq[142] = true;
            sq[143] = false;
            sq[144] = false;
            sq[145] = false;
            sq[146] = false;
            sq[147] = false;
            sq[148] = false;
            sq[149] = true;
            sq[150] = true;
            sq[151] = false;
            sq[152] = false;
            sq[153] = false;
            sq[154] = false;
            sq[155] = false;
            sq[156] = false;
            sq[157] = true;
            sq[158] = false;
            sq[159] = false;
            sq[160] = false;
            sq[161] = false;
            sq[162] = false;
            sq[163] = false;
            sq[164] = true;
            sq[165] = true;
            sq[166] = false;
            sq[167] = false;
            sq[168] = false;
            sq[169] = false;
            sq[170] = false;
            sq[171] = false;
            sq[172] = true;
            sq[173] = false;
            sq[174] = false;
            sq[175] = false;
            sq[176] = false;
            sq[177] = false;
            sq[178] = false;
            sq[179] = true;
            sq[180] = true;
            sq[181] = true;
            sq[182] = false;
            sq[183] = false;
            sq[184] = false;
            sq[185] = false;
            sq[186] = false;
            sq[187] = true;
            sq[188] = false;
            sq[189] = false;
            sq[190] = false;
            sq[191] = false;
            sq[192] = false;
            sq[193] = false;
            sq[194] = true;
            sq[195] = true;
            sq[196] = false;
            sq[197] = false;
            sq[198] = false;
            sq[199] = false;
            sq[200] = false;
            sq[201] = false;
            sq[202] = true;
            sq[203] = false;
            sq[204] = false;
            sq[205] = false;
            sq[206] = false;
            sq[207] = false;
            sq[208] = true;
            sq[209] = true;
            sq[210] = true;
            sq[211] = true;
            sq[212] = true;
            sq[213] = true;
            sq[214] = true;
            sq[215] = true;
            sq[216] = true;
            sq[217] = true;
            sq[218] = true;
            sq[219] = true;
            sq[220] = true;
            sq[221] = true;
            sq[222] = true;
            sq[223] = true;
            sq[224] = true;

            // Walks all 225 cells in order and records one brick per true cell.
            for (int i = 0; i < 225; i++)
            {
                if (sq[i])
                {
                    brickLocations[numBricks] = i;
                    // Starts at 1 and multiplies by 2, 3, 5 or 7 for a solid side above, left,
                    // right or below. Cell 111, at the end of the shelf's left part, has only cell
                    // 110 solid beside it, so it ends at 3.
                    brickAdjacency[numBricks] = 1;
                    // The top row counts as solid above, and the i >= 15 guard keeps sq[i - 15] in
                    // range.
                    if (i >= 15 && sq[i - 15] || i < 15)
                        brickAdjacency[numBricks] *= 2;
                    // Column 0 counts as solid on the left. The modulo test short-circuits before
                    // sq[i - 1] could read the previous row.
                    if (i % 15 == 0 || sq[i - 1])
                        brickAdjacency[numBricks] *= 3;
                    // Column 14 counts as solid on the right. Cell 66 has only cell 67 solid
                    // around it, so its product is 5.
                    if (i % 15 == 14 || sq[i + 1])
                        brickAdjacency[numBricks] *= 5;
                    // The bottom row counts as solid below, and the i < 210 guard keeps sq[i + 15]
                    // below 225.
                    if (i < 210 && sq[i + 15] || i >= 210)
                        brickAdjacency[numBricks] *= 7;

                    numBricks++;
                }
            }
        }
    }
}
