/*
 * Builds one fixed 15 by 15 board. grid() converts a hard-coded 225-cell pattern into
 * brickLocations and brickAdjacency entries, counted by numBricks, and the constructor then sizes
 * and places each brick at 48 pixels per cell. Unlike a fully walled layout, this pattern leaves
 * both side columns open in rows 3, 7 and 11. The constructor then places the character and door,
 * and fills 33 lockBricks entries by pixel coordinate, with lockBrickNum set to match.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Flatland
{
    /// <summary>
    /// Declares no fields; its constructor only sets inherited state.
    /// </summary>
    class Level63 : Level
    {
        /// <summary>
        /// The steps must stay in this order: grid() produces the brick count and indexes, then the
        /// loop lays the bricks out, then the fixed positions follow.
        /// </summary>
        public Level63(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            title = "LEVEL 3-13   ZIG_ZAG";
            screenNumber = 63;
            // Fills numBricks, which bounds the next loop, so this call has to come first.
            grid();
            // Each index becomes pixels through index % 15 for the column and index / 15 for the
            // row, each times 48. For example, cell 26 (row 1, column 11) lands at x = 528, y =
            // 48.
            for (int i = 0; i < numBricks; i++)
            {
                // Every brick is 48 by 48, so the board is 720 pixels each way.
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The column times 48; cell 60 is column 0, so x = 0.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                // The row times 48; cell 60 is row 4, so y = 192.
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;
            }

            // The character at (432, 624) is in column 9, row 13, which is cell 204. The door at
            // (576, 144) is in column 12, row 3, which is cell 57. The pattern leaves both cells
            // open.
            character.x = 432; character.y = 624;
            door.x = 576; door.y = 144;
            // Equals the 33 entries filled below, indexes 0 through 32.
            lockBrickNum = 33;
            // Lock brick positions are given in pixels and do not pass through grid(), so none of
            // them is counted in numBricks. (144, 96) is column 3, row 2.
            lockBricks[0].x = 144; lockBricks[0].y = 96;
            lockBricks[1].x = 528; lockBricks[1].y = 96;
            lockBricks[2].x = 576; lockBricks[2].y = 96;
            lockBricks[3].x = 624; lockBricks[3].y = 96;
            lockBricks[4].x = 144; lockBricks[4].y = 144;
            lockBricks[5].x = 528; lockBricks[5].y = 144;
            // Entries 6 to 8 form a run along row 4, from column 1 to column 3.
            lockBricks[6].x = 48; lockBricks[6].y = 192;
            lockBricks[7].x = 96; lockBricks[7].y = 192;
            lockBricks[8].x = 144; lockBricks[8].y = 192;
            lockBricks[9].x = 432; lockBricks[9].y = 192;
            lockBricks[10].x = 528; lockBricks[10].y = 192;
            lockBricks[11].x = 576; lockBricks[11].y = 192;
            lockBricks[12].x = 624; lockBricks[12].y = 192;
            lockBricks[13].x = 432; lockBricks[13].y = 240;
            // Entries 14, 18 and 15 fill column 3 (x = 144) at rows 6, 7 and 8, so the entries are
            // not in screen order.
            lockBricks[14].x = 144; lockBricks[14].y = 288;
            lockBricks[15].x = 144; lockBricks[15].y = 384;
            lockBricks[16].x = 480; lockBricks[16].y = 288;
            lockBricks[17].x = 528; lockBricks[17].y = 288;
            lockBricks[18].x = 144; lockBricks[18].y = 336;
            lockBricks[19].x = 528; lockBricks[19].y = 336;
            // Entries 20 and 21 continue row 8 at columns 1 and 2, beside entry 15 in column 3.
            lockBricks[20].x = 48; lockBricks[20].y = 384;
            lockBricks[21].x = 96; lockBricks[21].y = 384;
            lockBricks[22].x = 528; lockBricks[22].y = 384;
            lockBricks[23].x = 576; lockBricks[23].y = 384;
            lockBricks[24].x = 624; lockBricks[24].y = 384;
            lockBricks[25].x = 528; lockBricks[25].y = 480;
            lockBricks[26].x = 528; lockBricks[26].y = 528;
            lockBricks[27].x = 528; lockBricks[27].y = 576;
            lockBricks[28].x = 576; lockBricks[28].y = 576;
            lockBricks[29].x = 624; lockBricks[29].y = 576;
            lockBricks[30].x = 144; lockBricks[30].y = 624;
            lockBricks[31].x = 336; lockBricks[31].y = 624;
            // (528, 624) is column 11, row 13, the last entry at index 32.
            lockBricks[32].x = 528; lockBricks[32].y = 624;
        }


        /// <summary>
        /// Reads the layout as 225 booleans in row-major order (index = row * 15 + column), true
        /// meaning brick. It turns them into the inherited brick arrays, and the local array is
        /// discarded afterwards.
        /// </summary>
        private void grid()
        {
            // All entries start false, so only the true assignments below add bricks.
            bool[] gridPattern = new bool[225];
            // The top row, cells 0 to 14, is all brick.
            gridPattern[0] = true;
            gridPattern[1] = true;
            gridPattern[2] = true;
            gridPattern[3] = true;
            gridPattern[4] = true;
            gridPattern[5] = true;
            gridPattern[6] = true;
            gridPattern[7] = true;
            gridPattern[8] = true;
            gridPattern[9] = true;
            gridPattern[10] = true;
            gridPattern[11] = true;
            gridPattern[12] = true;
            gridPattern[13] = true;
            gridPattern[14] = true;
            gridPattern[15] = true;
            gridPattern[16] = false;
            gridPattern[17] = false;
            gridPattern[18] = false;
            gridPattern[19] = false;
            gridPattern[20] = false;
            gridPattern[21] = false;
            gridPattern[22] = false;
            gridPattern[23] = false;
            gridPattern[24] = false;
            gridPattern[25] = false;
            // Cell 26 (row 1, column 11) has only cell 11 above it, so its code is 2.
            gridPattern[26] = true;
            gridPattern[27] = false;
            gridPattern[28] = false;
            gridPattern[29] = true;
            gridPattern[30] = true;
            gridPattern[31] = false;
            // Cell 32 (row 2, column 2) has no brick on any side, so its code is 1.
            gridPattern[32] = true;
            gridPattern[33] = false;
            gridPattern[34] = false;
            gridPattern[35] = false;
            gridPattern[36] = false;
            gridPattern[37] = true;
            gridPattern[38] = false;
            gridPattern[39] = false;
            gridPattern[40] = false;
            gridPattern[41] = false;
            gridPattern[42] = false;
            gridPattern[43] = false;
            gridPattern[44] = true;
            // Cell 45 (column 0, row 3) is open, and so is cell 59 at the far right of that row.
            // As a result cell 30 above it gets no factor 7: it has 15 above, the left edge, open
            // cell 31 to its right and open cell 45 below, giving 2 * 3 = 6.
            gridPattern[45] = false;
            gridPattern[46] = false;
            gridPattern[47] = false;
            gridPattern[48] = false;
            gridPattern[49] = false;
            gridPattern[50] = false;
            gridPattern[51] = false;
            gridPattern[52] = false;
            gridPattern[53] = false;
            gridPattern[54] = false;
            gridPattern[55] = false;
            gridPattern[56] = false;
            gridPattern[57] = false;
            gridPattern[58] = false;
            gridPattern[59] = false;
            // Cell 60 has open cell 45 above it, the left edge and brick 75 below, giving 3 * 7 =
            // 21.
            gridPattern[60] = true;
            gridPattern[61] = false;
            gridPattern[62] = false;
            gridPattern[63] = false;
            gridPattern[64] = false;
            gridPattern[65] = false;
            gridPattern[66] = false;
            gridPattern[67] = false;
            gridPattern[68] = false;
            gridPattern[69] = false;
            gridPattern[70] = false;
            gridPattern[71] = false;
            gridPattern[72] = false;
            gridPattern[73] = false;
            gridPattern[74] = true;
            gridPattern[75] = true;
            gridPattern[76] = false;
            gridPattern[77] = false;
            gridPattern[78] = false;
            gridPattern[79] = false;
            gridPattern[80] = true;
            gridPattern[81] = false;
            gridPattern[82] = false;
            gridPattern[83] = false;
            gridPattern[84] = false;
            gridPattern[85] = false;
            gridPattern[86] = false;
            gridPattern[87] = false;
            gridPattern[88] = false;
            gridPattern[89] = true;
            gridPattern[90] = true;
            gridPattern[91] = false;
            gridPattern[92] = false;
            gridPattern[93] = false;
            gridPattern[94] = false;
            gridPattern[95] = false;
            gridPattern[96] = true;
            gridPattern[97] = false;
            gridPattern[98] = false;
            gridPattern[99] = false;
            gridPattern[100] = false;
            gridPattern[101] = false;
            gridPattern[102] = false;
            gridPattern[103] = false;
            gridPattern[104] = true;
            // Row 7 is open at both ends too, at cells 105 and 119.
            gridPattern[105] = false;
            gridPattern[106] = false;
            gridPattern[107] = false;
            gridPattern[108] = false;
            gridPattern[109] = false;
            gridPattern[110] = false;
            gridPattern[111] = false;
            gridPattern[112] = true;
            gridPattern[113] = false;
            gridPattern[114] = false;
            gridPattern[115] = false;
            gridPattern[116] = false;
            gridPattern[117] = false;
            gridPattern[118] = false;
            gridPattern[119] = false;
            gridPattern[120] = true;
            gridPattern[121] = false;
            gridPattern[122] = false;
            gridPattern[123] = false;
            gridPattern[124] = false;
            gridPattern[125] = false;
            gridPattern[126] = false;
            gridPattern[127] = false;
            gridPattern[128] = false;
            gridPattern[129] = false;
            gridPattern[130] = false;
            gridPattern[131] = false;
            gridPattern[132] = false;
            gridPattern[133] = false;
            gridPattern[134] = true;
            gridPattern[135] = true;
            gridPattern[136] = false;
            gridPattern[137] = false;
            gridPattern[138] = false;
            gridPattern[139] = true;
            gridPattern[140] = false;
            gridPattern[141] = false;
            gridPattern[142] = false;
            gridPattern[143] = false;
            gridPattern[144] = false;
            gridPattern[145] = false;
            gridPattern[146] = false;
            gridPattern[147] = false;
            gridPattern[148] = false;
            gridPattern[149] = true;
            gridPattern[150] = true;
            gridPattern[151] = false;
            gridPattern[152] = false;
            gridPattern[153] = false;
            gridPattern[154] = false;
            gridPattern[155] = false;
            gridPattern[156] = false;
            gridPattern[157] = false;
            gridPattern[158] = false;
            gridPattern[159] = false;
            gridPattern[160] = true;
            gridPattern[161] = false;
            gridPattern[162] = false;
            gridPattern[163] = false;
            gridPattern[164] = true;
            // Row 11 repeats the same opening, at cells 165 and 179.
            gridPattern[165] = false;
            gridPattern[166] = false;
            gridPattern[167] = false;
            gridPattern[168] = false;
            gridPattern[169] = false;
            gridPattern[170] = false;
            gridPattern[171] = false;
            gridPattern[172] = false;
            gridPattern[173] = true;
            gridPattern[174] = false;
            gridPattern[175] = false;
            gridPattern[176] = false;
            gridPattern[177] = false;
            gridPattern[178] = false;
            gridPattern[179] = false;
            gridPattern[180] = true;
            gridPattern[181] = false;
            gridPattern[182] = false;
            gridPattern[183] = false;
            gridPattern[184] = false;
            gridPattern[185] = false;
            gridPattern[186] = false;
            gridPattern[187] = false;
            gridPattern[188] = false;
            gridPattern[189] = false;
            gridPattern[190] = false;
            gridPattern[191] = false;
            gridPattern[192] = false;
            gridPattern[193] = false;
            gridPattern[194] = true;
            gridPattern[195] = true;
            gridPattern[196] = false;
            gridPattern[197] = false;
            gridPattern[198] = false;
            gridPattern[199] = false;
            gridPattern[200] = false;
            gridPattern[201] = false;
            gridPattern[202] = false;
            gridPattern[203] = false;
            gridPattern[204] = false;
            gridPattern[205] = false;
            gridPattern[206] = false;
            gridPattern[207] = false;
            gridPattern[208] = false;
            gridPattern[209] = true;
            // Cells 210 to 224, the bottom row, are all brick.
            gridPattern[210] = true;
            gridPattern[211] = true;
            gridPattern[212] = true;
            gridPattern[213] = true;
            gridPattern[214] = true;
            gridPattern[215] = true;
            gridPattern[216] = true;
            gridPattern[217] = true;
            gridPattern[218] = true;
            gridPattern[219] = true;
            gridPattern[220] = true;
            gridPattern[221] = true;
            gridPattern[222] = true;
            gridPattern[223] = true;
            gridPattern[224] = true;

            // The scan goes in ascending order, so brickLocations ends up sorted by row, then
            // column.
            for (int i = 0; i < 225; i++)
            {
                // Only brick cells produce entries.
                if (gridPattern[i] == true)
                {
                    // Index and adjacency code share a slot, so entry k of each array belongs to
                    // the same brick. The code multiplies a distinct prime per covered side (2
                    // above, 3 left, 5 right, 7 below), and the board edge counts as covered. A
                    // code of 21 = 3 * 7 therefore means left and below only. The open side cells
                    // matter here: at cell 30 the brick below is missing, so no factor 7 is
                    // applied.
                    brickLocations[numBricks] = i;

                    //check adjacency
                    brickAdjacency[numBricks] = 1;
                    //above
                    if ((i >= 15 && gridPattern[i - 15] == true) || i < 15)
                        brickAdjacency[numBricks] *= 2;
                    //left
                    if (i % 15 == 0 || gridPattern[i - 1] == true)
                        brickAdjacency[numBricks] *= 3;
                    //right
                    if (i % 15 == 14 || gridPattern[i + 1] == true)
                        brickAdjacency[numBricks] *= 5;
                    //below
                    if ((i < 210 && gridPattern[i + 15] == true) || i >= 210)
                        brickAdjacency[numBricks] *= 7;

                    // The range guards above (i >= 15, i < 210) and the column tests, which are
                    // checked before indexing, keep every read inside the array and inside the
                    // current row. The count is advanced only after both entries are written.
                    numBricks++;
                }

            }
        }
    }
}
