/*
 * Lays out stage 51 on the same 15×15, 48-pixel scheme, adding a set of lock bricks. grid() writes
 * a wall map that is empty inside except for cells 53, 93 and 131, and records each solid cell
 * with its neighbour code. The constructor then converts those cells to pixels, places the player
 * and door, and fills 48 lockBricks entries forming four horizontal lines. Each line spans columns
 * 1 to 13 minus one column: in rows 3, 6 and 8 the missing column is one of those three wall
 * cells, while in row 11 it is an open cell.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Flatland
{
    class Level51 : Level
    {
        public Level51(Game game)
            : base(game)
        {
            title = "LEVEL 3-1   THROUGH THE CRACKS";
            screenNumber = 51;

            // Runs before the placement loop, which consumes the numBricks and brickLocations it
            // produces.
            grid();

            // Converts each cell to pixels as column × 48 and row × 48; cell 53 is column 8, row
            // 3, so that brick lands at x = 384, y = 144, inside the first lock line.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                bricks[i].x = (brickLocations[i] %15) * bricks[i].height;
                bricks[i].y = (brickLocations[i]/15) * bricks[i].width;
            }

            // The player starts at column 3, row 2 (cell 33) and the door is at column 1, row 1
            // (cell 16); both are open cells above the first lock line at y = 144.
            character.x = 144;
            character.y = 96;
            door.x = 48;
            door.y = 48;

            // 48 matches the entries 0 to 47 written below. Only x and y are set here, in pixels
            // on the same 48-pixel grid as the wall bricks, so each value divided by 48 gives the
            // column and row.
            lockBrickNum = 48;
            // First line, y = 144 (row 3): columns 1 to 7 and 9 to 13, twelve entries; column 8 is
            // the wall brick at cell 53.
            lockBricks[0].x = 48;
            lockBricks[0].y = 144;
            
            lockBricks[1].x = 96;
            lockBricks[1].y = 144;
            
            lockBricks[2].x = 144;
            lockBricks[2].y = 144;
            
            lockBricks[3].x = 192;
            lockBricks[3].y = 144;
            
            lockBricks[4].x = 240;
            lockBricks[4].y = 144;
            
            lockBricks[5].x = 288;
            lockBricks[5].y = 144;
            
            lockBricks[6].x = 336;
            lockBricks[6].y = 144;
                        
            // x jumps from 336 to 432, leaving out column 8.
            lockBricks[7].x = 432;
            lockBricks[7].y = 144;
            
            lockBricks[8].x = 480;
            lockBricks[8].y = 144;
            
            lockBricks[9].x = 528;
            lockBricks[9].y = 144;
            
            lockBricks[10].x = 576;
            lockBricks[10].y = 144;
            
            lockBricks[11].x = 624;
            lockBricks[11].y = 144;
            
            // Second line, y = 288 (row 6): columns 1 and 2, then 4 to 13; column 3 is the wall
            // brick at cell 93.
            lockBricks[12].x = 48;
            lockBricks[12].y = 288;
            
            lockBricks[13].x = 96;
            lockBricks[13].y = 288;
            
            // x jumps from 96 to 192, leaving out column 3.
            lockBricks[14].x = 192;
            lockBricks[14].y = 288;
            
            lockBricks[15].x = 240;
            lockBricks[15].y = 288;
            
            lockBricks[16].x = 288;
            lockBricks[16].y = 288;
            
            lockBricks[17].x = 336;
            lockBricks[17].y = 288;
            
            lockBricks[18].x = 384;
            lockBricks[18].y = 288;
            
            lockBricks[19].x = 432;
            lockBricks[19].y = 288;
            
            lockBricks[20].x = 480;
            lockBricks[20].y = 288;
            
            lockBricks[21].x = 528;
            lockBricks[21].y = 288;
            
            lockBricks[22].x = 576;
            lockBricks[22].y = 288;
            
            lockBricks[23].x = 624;
            lockBricks[23].y = 288;
            
            // Third line, y = 384 (row 8): columns 1 to 10, 12 and 13; column 11 is the wall brick
            // at cell 131.
            lockBricks[24].x = 48;
            lockBricks[24].y = 384;

            lockBricks[25].x = 96;
            lockBricks[25].y = 384;

            lockBricks[26].x = 144;
            lockBricks[26].y = 384;

            lockBricks[27].x = 192;
            lockBricks[27].y = 384;

            lockBricks[28].x = 240;
            lockBricks[28].y = 384;

            lockBricks[29].x = 288;
            lockBricks[29].y = 384;

            lockBricks[30].x = 336;
            lockBricks[30].y = 384;

            lockBricks[31].x = 384;
            lockBricks[31].y = 384;

            lockBricks[32].x = 432;
            lockBricks[32].y = 384;

            lockBricks[33].x = 480;
            lockBricks[33].y = 384;

            // x jumps from 480 to 576, leaving out column 11.
            lockBricks[34].x = 576;
            lockBricks[34].y = 384;

            lockBricks[35].x = 624;
            lockBricks[35].y = 384;
            
            // Fourth line, y = 528 (row 11): columns 1 to 5 and 7 to 13. Column 6 (cell 171) is
            // left out, and the grid has no brick there either, so this line has an open cell.
            lockBricks[36].x = 48;
            lockBricks[36].y = 528;
            
            lockBricks[37].x = 96;
            lockBricks[37].y = 528;
            
            lockBricks[38].x = 144;
            lockBricks[38].y = 528;
            
            lockBricks[39].x = 192;
            lockBricks[39].y = 528;
            
            lockBricks[40].x = 240;
            lockBricks[40].y = 528;
            
            // x jumps from 240 to 336, leaving out column 6.
            lockBricks[41].x = 336;
            lockBricks[41].y = 528;
            
            lockBricks[42].x = 384;
            lockBricks[42].y = 528;
            
            lockBricks[43].x = 432;
            lockBricks[43].y = 528;
            
            lockBricks[44].x = 480;
            lockBricks[44].y = 528;
            
            lockBricks[45].x = 528;
            lockBricks[45].y = 528;
            
            lockBricks[46].x = 576;
            lockBricks[46].y = 528;
            
            lockBricks[47].x = 624;
            lockBricks[47].y = 528;

        }

        /// <summary>
        /// Writes the map into a local array indexed row * 15 + column, true for solid, then
        /// appends every solid cell to the inherited brick arrays.
        /// </summary>
        private void grid()
        {
            bool[] grid = new bool[15 * 15];

            // Rows 0 and 14 and columns 0 and 14 are solid, enclosing the stage.
            grid[0] = true;
            grid[1] = true;
            grid[2] = true;
            grid[3] = true;
            grid[4] = true;
            grid[5] = true;
            grid[6] = true;
            grid[7] = true;
            grid[8] = true;
            grid[9] = true;
            grid[10] = true;
            grid[11] = true;
            grid[12] = true;
            grid[13] = true;
            grid[14] = true;

            grid[15] = true;
            grid[16] = false;
            grid[17] = false;
            grid[18] = false;
            grid[19] = false;
            grid[20] = false;
            grid[21] = false;
            grid[22] = false;
            grid[23] = false;
            grid[24] = false;
            grid[25] = false;
            grid[26] = false;
            grid[27] = false;
            grid[28] = false;
            grid[29] = true;

            grid[30] = true;
            grid[31] = false;
            grid[32] = false;
            grid[33] = false;
            grid[34] = false;
            grid[35] = false;
            grid[36] = false;
            grid[37] = false;
            grid[38] = false;
            grid[39] = false;
            grid[40] = false;
            grid[41] = false;
            grid[42] = false;
            grid[43] = false;
            grid[44] = true;

            grid[45] = true;
            grid[46] = false;
            grid[47] = false;
            grid[48] = false;
            grid[49] = false;
            grid[50] = false;
            grid[51] = false;
            grid[52] = false;
            // Cell 53 is row 3, column 8, the only interior brick in that row.
            grid[53] = true;
            grid[54] = false;
            grid[55] = false;
            grid[56] = false;
            grid[57] = false;
            grid[58] = false;
            grid[59] = true;

            grid[60] = true;
            grid[61] = false;
            grid[62] = false;
            grid[63] = false;
            grid[64] = false;
            grid[65] = false;
            grid[66] = false;
            grid[67] = false;
            grid[68] = false;
            grid[69] = false;
            grid[70] = false;
            grid[71] = false;
            grid[72] = false;
            grid[73] = false;
            grid[74] = true;

            grid[75] = true;
            grid[76] = false;
            grid[77] = false;
            grid[78] = false;
            grid[79] = false;
            grid[80] = false;
            grid[81] = false;
            grid[82] = false;
            grid[83] = false;
            grid[84] = false;
            grid[85] = false;
            grid[86] = false;
            grid[87] = false;
            grid[88] = false;
            grid[89] = true;

            grid[90] = true;
            grid[91] = false;
            grid[92] = false;
            // Cell 93 is row 6, column 3.
            grid[93] = true;
            grid[94] = false;
            grid[95] = false;
            grid[96] = false;
            grid[97] = false;
            grid[98] = false;
            grid[99] = false;
            grid[100] = false;
            grid[101] = false;
            grid[102] = false;
            grid[103] = false;
            grid[104] = true;

            grid[105] = true;
            grid[106] = false;
            grid[107] = false;
            grid[108] = false;
            grid[109] = false;
            grid[110] = false;
            grid[111] = false;
            grid[112] = false;
            grid[113] = false;
            grid[114] = false;
            grid[115] = false;
            grid[116] = false;
            grid[117] = false;
            grid[118] = false;
            grid[119] = true;

            grid[120] = true;
            grid[121] = false;
            grid[122] = false;
            grid[123] = false;
            grid[124] = false;
            grid[125] = false;
            grid[126] = false;
            grid[127] = false;
            grid[128] = false;
            grid[129] = false;
            grid[130] = false;
            // Cell 131 is row 8, column 11.
            grid[131] = true;
            grid[132] = false;
            grid[133] = false;
            grid[134] = true;

            grid[135] = true;
            grid[136] = false;
            grid[137] = false;
            grid[138] = false;
            grid[139] = false;
            grid[140] = false;
            grid[141] = false;
            grid[142] = false;
            grid[143] = false;
            grid[144] = false;
            grid[145] = false;
            grid[146] = false;
            grid[147] = false;
            grid[148] = false;
            grid[149] = true;

            grid[150] = true;
            grid[151] = false;
            grid[152] = false;
            grid[153] = false;
            grid[154] = false;
            grid[155] = false;
            grid[156] = false;
            grid[157] = false;
            grid[158] = false;
            grid[159] = false;
            grid[160] = false;
            grid[161] = false;
            grid[162] = false;
            grid[163] = false;
            grid[164] = true;

            grid[165] = true;
            grid[166] = false;
            grid[167] = false;
            grid[168] = false;
            grid[169] = false;
            grid[170] = false;
            grid[171] = false;
            grid[172] = false;
            grid[173] = false;
            grid[174] = false;
            grid[175] = false;
            grid[176] = false;
            grid[177] = false;
            grid[178] = false;
            grid[179] = true;

            grid[180] = true;
            grid[181] = false;
            grid[182] = false;
            grid[183] = false;
            grid[184] = false;
            grid[185] = false;
            grid[186] = false;
            grid[187] = false;
            grid[188] = false;
            grid[189] = false;
            grid[190] = false;
            grid[191] = false;
            grid[192] = false;
            grid[193] = false;
            grid[194] = true;

            grid[195] = true;
            grid[196] = false;
            grid[197] = false;
            grid[198] = false;
            grid[199] = false;
            grid[200] = false;
            grid[201] = false;
            grid[202] = false;
            grid[203] = false;
            grid[204] = false;
            grid[205] = false;
            grid[206] = false;
            grid[207] = false;
            grid[208] = false;
            grid[209] = true;

            grid[210] = true;
            grid[211] = true;
            grid[212] = true;
            grid[213] = true;
            grid[214] = true;
            grid[215] = true;
            grid[216] = true;
            grid[217] = true;
            grid[218] = true;
            grid[219] = true;
            grid[220] = true;
            grid[221] = true;
            grid[222] = true;
            grid[223] = true;
            grid[224] = true;

            // Row-major scan: bricks are numbered in cell order, and brick k's cell and neighbour
            // code are both stored at slot k.
            for (int i = 0; i < 15 * 15; i++)
            {
                if (grid[i])
                {
                    brickLocations[numBricks] = i;

                    #region adjacency

                    // The code is a product of primes, one per solid side: 2 above, 3 left, 5
                    // right, 7 below. Cell 53 has open cells 38, 52, 54 and 68 around it, so its
                    // code stays 1.
                    brickAdjacency[numBricks] = 1;

                    // brick above?
                    if ((i >= 15 && grid[i - 15]) || (i < 15))
                    {
                        // A row-0 cell has no cell above and counts as covered; i >= 15 guards
                        // grid[i - 15] against negative indexes.
                        brickAdjacency[numBricks] *= 2;
                    }

                    // brick left?
                    if ((i % 15 == 0) || (grid[i - 1]))
                    {
                        // Column 0 counts as covered on the left; the column test short-circuits
                        // grid[i - 1], which would be index -1 or wrap to the previous row.
                        brickAdjacency[numBricks] *= 3;
                    }

                    // brick right?
                    if ((i % 15 == (15 - 1)) || (grid[i + 1]))
                    {
                        // Column 14 counts as covered on the right, so grid[i + 1] never reaches
                        // 225 or wraps to the next row.
                        brickAdjacency[numBricks] *= 5;
                    }

                    // brick below?
                    if ((i < (15 * (15 - 1)) && grid[i + 15]) || (i >= (15 * (15 - 1))))
                    {
                        // Row 14 counts as covered below. Example: cell 29, the right end of row
                        // 1, has cell 14 above, open cell 28 to its left, the right edge and cell
                        // 44 below, giving 2 × 5 × 7 = 70.
                        brickAdjacency[numBricks] *= 7;
                    }

                    #endregion

                    // Advanced after both slots are written, so it ends as the count of solid
                    // cells.
                    numBricks++;
                }
            }
        }
    }
}
