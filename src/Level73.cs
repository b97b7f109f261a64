/*
 * Builds one fixed 15-by-15 level whose outer wall has one gap at the top and one at the bottom.
 * grid scans a hard-coded occupancy table, appending filled cell indices to brickLocations and
 * neighbour codes to brickAdjacency while advancing numBricks. The constructor then turns each
 * index into a 48-pixel square and places the character and door. It also fills 36 lockBricks
 * entries with pixel positions, and lockBrickNum holds that count. grid must run once, before the
 * sizing loop, because numBricks is never reset here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;

namespace Flatland
{
    /// <summary>
    /// Only a constructor and grid; all state it sets lives in fields inherited from Level.
    /// </summary>
    class Level73 : Level
    {
        /// <summary>
        /// Sets the title and screen number, builds and positions the bricks, then the character,
        /// door and the 36 lock brick positions.
        /// </summary>
        public Level73(Game game) : base(game)
        {

            title = "LEVEL 3-23   SINK BASIN";

            screenNumber = 73;

            // Produces numBricks, brickLocations and brickAdjacency, which the loop below depends
            // on, so it runs first.
            grid();

            // Sizes and places one brick for each filled table cell, up to numBricks.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The column is index % 15 times 48. Location 88 is column 13, so x = 624.
                bricks[i].x = brickLocations[i] % 15 * bricks[i].height;
                // The row is index / 15 with integer division. Location 88 is row 5, so y = 240.
                bricks[i].y = brickLocations[i] / 15 * bricks[i].width;

            }

            // The start is column 1, row 13 (cell 196), an empty cell in the bottom-left corner,
            // inside the wall.
            character.x = 48;
            character.y = 624;
            // The door is at column 2, row 8 (cell 122), which the table leaves empty.
            door.x = 96;
            door.y = 384;

            // Equals the number of entries set below (indices 0 to 35); edit both together.
            lockBrickNum = 36;

            // Entries 0 to 7 run down column 4 (x = 192) from row 6 to row 13 (y 288 to 624),
            // ending just above the bottom wall.
            lockBricks[0].x = 192;
            lockBricks[0].y = 288;

            lockBricks[1].x = 192;
            lockBricks[1].y = 336;

            lockBricks[2].x = 192;
            lockBricks[2].y = 384;

            lockBricks[3].x = 192;
            lockBricks[3].y = 432;

            lockBricks[4].x = 192;
            lockBricks[4].y = 480;

            lockBricks[5].x = 192;
            lockBricks[5].y = 528;

            lockBricks[6].x = 192;
            lockBricks[6].y = 576;

            lockBricks[7].x = 192;
            lockBricks[7].y = 624;

            // Entries 8 and 9 sit on row 10 (y = 480) in columns 5 and 6. They join entry 4, which
            // is column 4 on the same row.
            lockBricks[8].x = 240;
            lockBricks[8].y = 480;

            lockBricks[9].x = 288;
            lockBricks[9].y = 480;

            // Entries 10 to 17 run down column 7 (x = 336) from row 3 to row 10 (y 144 to 480).
            // Entry 17 meets entries 8 and 9, so row 10 is continuous from column 4 to column 7.
            lockBricks[10].x = 336;
            lockBricks[10].y = 144;

            lockBricks[11].x = 336;
            lockBricks[11].y = 192;

            lockBricks[12].x = 336;
            lockBricks[12].y = 240;

            lockBricks[13].x = 336;
            lockBricks[13].y = 288;

            lockBricks[14].x = 336;
            lockBricks[14].y = 336;

            lockBricks[15].x = 336;
            lockBricks[15].y = 384;

            lockBricks[16].x = 336;
            lockBricks[16].y = 432;

            lockBricks[17].x = 336;
            lockBricks[17].y = 480;

            // Entries 18 to 27 run down column 9 (x = 432) from row 1 to row 10 (y 48 to 480).
            lockBricks[18].x = 432;
            lockBricks[18].y = 48;

            lockBricks[19].x = 432;
            lockBricks[19].y = 96;

            lockBricks[20].x = 432;
            lockBricks[20].y = 144;

            lockBricks[21].x = 432;
            lockBricks[21].y = 192;

            lockBricks[22].x = 432;
            lockBricks[22].y = 240;

            lockBricks[23].x = 432;
            lockBricks[23].y = 288;

            lockBricks[24].x = 432;
            lockBricks[24].y = 336;

            lockBricks[25].x = 432;
            lockBricks[25].y = 384;

            lockBricks[26].x = 432;
            lockBricks[26].y = 432;

            lockBricks[27].x = 432;
            lockBricks[27].y = 480;

            // Entries 28 to 30 extend row 2 (y = 96) from column 10 to column 12, continuing from
            // entry 19 at column 9. Entry 31 then drops to row 3 under column 12.
            lockBricks[28].x = 480;
            lockBricks[28].y = 96;

            lockBricks[29].x = 528;
            lockBricks[29].y = 96;

            lockBricks[30].x = 576;
            lockBricks[30].y = 96;

            lockBricks[31].x = 576;
            lockBricks[31].y = 144;

            // Entries 32 and 33 fill row 5 (y = 240) at columns 11 and 12.
            lockBricks[32].x = 528;
            lockBricks[32].y = 240;

            lockBricks[33].x = 576;
            lockBricks[33].y = 240;

            // Entry 34 is a single cell at column 13, row 10, and entry 35 a single cell at column
            // 1, row 4; neither touches the other groups.
            lockBricks[34].x = 624;
            lockBricks[34].y = 480;

            lockBricks[35].x = 48;
            lockBricks[35].y = 192;


        }

        /// <summary>
        /// Converts a row-major 225-cell table (index = row * 15 + column) into the inherited brick
        /// lists. A filled cell's code multiplies 2, 3, 5 and 7 for a filled or off-grid neighbour
        /// above, left, right and below. The distinct primes let the product identify exactly which
        /// sides are covered. Cells next to the wall gaps lose the factor for that side, as the
        /// examples below show.
        /// </summary>
        private void grid()
        {
            // Unset elements are false by default, so the false lines below change nothing; only
            // true entries add bricks.
            bool[] bricksPlaced = new bool[225];
            // Row 0 is indices 0 to 14; all are filled except cell 10.
            bricksPlaced[0] = true;
            bricksPlaced[1] = true;
            bricksPlaced[2] = true;
            bricksPlaced[3] = true;
            bricksPlaced[4] = true;
            bricksPlaced[5] = true;
            bricksPlaced[6] = true;
            bricksPlaced[7] = true;
            bricksPlaced[8] = true;
            bricksPlaced[9] = true;
            // Cell 10 leaves a gap in the top wall at column 10. Cell 9 then gets just 2 * 3 = 6:
            // the top edge and cell 8 count, but cells 10 and 24 are empty.
            bricksPlaced[10] = false;
            bricksPlaced[11] = true;
            bricksPlaced[12] = true;
            bricksPlaced[13] = true;
            bricksPlaced[14] = true;
            // Row 1 begins here. Rows 1 to 13 each have bricks in column 0 and column 14, such as
            // cells 29 and 30.
            bricksPlaced[15] = true;
            bricksPlaced[16] = false;
            bricksPlaced[17] = false;
            bricksPlaced[18] = false;
            bricksPlaced[19] = false;
            bricksPlaced[20] = false;
            bricksPlaced[21] = false;
            bricksPlaced[22] = false;
            bricksPlaced[23] = false;
            bricksPlaced[24] = false;
            bricksPlaced[25] = false;
            bricksPlaced[26] = false;
            bricksPlaced[27] = false;
            bricksPlaced[28] = false;
            bricksPlaced[29] = true;
            bricksPlaced[30] = true;
            bricksPlaced[31] = false;
            bricksPlaced[32] = false;
            bricksPlaced[33] = false;
            bricksPlaced[34] = false;
            bricksPlaced[35] = false;
            bricksPlaced[36] = true;
            bricksPlaced[37] = false;
            bricksPlaced[38] = false;
            bricksPlaced[39] = false;
            bricksPlaced[40] = false;
            bricksPlaced[41] = false;
            bricksPlaced[42] = true;
            bricksPlaced[43] = false;
            bricksPlaced[44] = true;
            bricksPlaced[45] = true;
            bricksPlaced[46] = false;
            bricksPlaced[47] = false;
            bricksPlaced[48] = false;
            bricksPlaced[49] = true;
            bricksPlaced[50] = false;
            bricksPlaced[51] = false;
            bricksPlaced[52] = false;
            bricksPlaced[53] = false;
            bricksPlaced[54] = false;
            bricksPlaced[55] = false;
            bricksPlaced[56] = false;
            bricksPlaced[57] = false;
            bricksPlaced[58] = false;
            bricksPlaced[59] = true;
            bricksPlaced[60] = true;
            bricksPlaced[61] = false;
            bricksPlaced[62] = false;
            bricksPlaced[63] = false;
            bricksPlaced[64] = false;
            bricksPlaced[65] = false;
            bricksPlaced[66] = false;
            bricksPlaced[67] = false;
            bricksPlaced[68] = false;
            bricksPlaced[69] = true;
            bricksPlaced[70] = false;
            bricksPlaced[71] = false;
            bricksPlaced[72] = false;
            bricksPlaced[73] = false;
            bricksPlaced[74] = true;
            bricksPlaced[75] = true;
            bricksPlaced[76] = false;
            bricksPlaced[77] = false;
            bricksPlaced[78] = false;
            bricksPlaced[79] = false;
            bricksPlaced[80] = false;
            bricksPlaced[81] = true;
            bricksPlaced[82] = false;
            bricksPlaced[83] = false;
            bricksPlaced[84] = false;
            bricksPlaced[85] = false;
            bricksPlaced[86] = false;
            bricksPlaced[87] = false;
            // Cell 88 (row 5, column 13) gets only 5, from wall cell 89 on its right; cells 73, 87
            // and 103 are empty.
            bricksPlaced[88] = true;
            bricksPlaced[89] = true;
            bricksPlaced[90] = true;
            bricksPlaced[91] = false;
            bricksPlaced[92] = false;
            bricksPlaced[93] = false;
            bricksPlaced[94] = false;
            bricksPlaced[95] = false;
            bricksPlaced[96] = false;
            bricksPlaced[97] = false;
            bricksPlaced[98] = false;
            bricksPlaced[99] = false;
            bricksPlaced[100] = false;
            bricksPlaced[101] = false;
            bricksPlaced[102] = false;
            bricksPlaced[103] = false;
            bricksPlaced[104] = true;
            bricksPlaced[105] = true;
            bricksPlaced[106] = false;
            bricksPlaced[107] = true;
            bricksPlaced[108] = false;
            bricksPlaced[109] = false;
            bricksPlaced[110] = false;
            bricksPlaced[111] = false;
            bricksPlaced[112] = false;
            bricksPlaced[113] = false;
            bricksPlaced[114] = true;
            bricksPlaced[115] = false;
            bricksPlaced[116] = false;
            bricksPlaced[117] = false;
            bricksPlaced[118] = false;
            bricksPlaced[119] = true;
            bricksPlaced[120] = true;
            bricksPlaced[121] = false;
            bricksPlaced[122] = false;
            bricksPlaced[123] = false;
            bricksPlaced[124] = false;
            bricksPlaced[125] = false;
            bricksPlaced[126] = false;
            bricksPlaced[127] = false;
            bricksPlaced[128] = false;
            bricksPlaced[129] = false;
            bricksPlaced[130] = false;
            bricksPlaced[131] = false;
            bricksPlaced[132] = false;
            bricksPlaced[133] = false;
            bricksPlaced[134] = true;
            bricksPlaced[135] = true;
            bricksPlaced[136] = false;
            bricksPlaced[137] = false;
            bricksPlaced[138] = false;
            bricksPlaced[139] = false;
            bricksPlaced[140] = false;
            bricksPlaced[141] = true;
            bricksPlaced[142] = false;
            bricksPlaced[143] = false;
            bricksPlaced[144] = false;
            bricksPlaced[145] = false;
            bricksPlaced[146] = false;
            bricksPlaced[147] = false;
            bricksPlaced[148] = false;
            bricksPlaced[149] = true;
            bricksPlaced[150] = true;
            bricksPlaced[151] = false;
            bricksPlaced[152] = false;
            bricksPlaced[153] = false;
            bricksPlaced[154] = false;
            bricksPlaced[155] = false;
            bricksPlaced[156] = false;
            bricksPlaced[157] = false;
            bricksPlaced[158] = false;
            bricksPlaced[159] = false;
            bricksPlaced[160] = false;
            bricksPlaced[161] = true;
            bricksPlaced[162] = false;
            bricksPlaced[163] = false;
            bricksPlaced[164] = true;
            // Cell 165 is column 0 with cells 150, 166 and 180 filled, so it gets 210. Its
            // neighbour 166 gets only 3, since cells 151, 167 and 181 are empty.
            bricksPlaced[165] = true;
            bricksPlaced[166] = true;
            bricksPlaced[167] = false;
            bricksPlaced[168] = false;
            bricksPlaced[169] = false;
            bricksPlaced[170] = false;
            bricksPlaced[171] = false;
            bricksPlaced[172] = false;
            bricksPlaced[173] = false;
            bricksPlaced[174] = false;
            bricksPlaced[175] = false;
            bricksPlaced[176] = false;
            bricksPlaced[177] = false;
            bricksPlaced[178] = true;
            bricksPlaced[179] = true;
            bricksPlaced[180] = true;
            bricksPlaced[181] = false;
            bricksPlaced[182] = false;
            bricksPlaced[183] = false;
            bricksPlaced[184] = false;
            bricksPlaced[185] = false;
            bricksPlaced[186] = false;
            bricksPlaced[187] = false;
            bricksPlaced[188] = false;
            bricksPlaced[189] = false;
            bricksPlaced[190] = true;
            bricksPlaced[191] = false;
            bricksPlaced[192] = false;
            bricksPlaced[193] = false;
            bricksPlaced[194] = true;
            bricksPlaced[195] = true;
            bricksPlaced[196] = false;
            bricksPlaced[197] = false;
            bricksPlaced[198] = false;
            bricksPlaced[199] = false;
            bricksPlaced[200] = false;
            bricksPlaced[201] = false;
            bricksPlaced[202] = false;
            bricksPlaced[203] = false;
            bricksPlaced[204] = false;
            bricksPlaced[205] = false;
            bricksPlaced[206] = false;
            bricksPlaced[207] = false;
            bricksPlaced[208] = false;
            bricksPlaced[209] = true;
            // Row 14 is indices 210 to 224; all are filled except cell 220.
            bricksPlaced[210] = true;
            bricksPlaced[211] = true;
            bricksPlaced[212] = true;
            bricksPlaced[213] = true;
            bricksPlaced[214] = true;
            bricksPlaced[215] = true;
            bricksPlaced[216] = true;
            bricksPlaced[217] = true;
            bricksPlaced[218] = true;
            bricksPlaced[219] = true;
            // The gap at cell 220 sits in column 10, the same column as the top gap. Cell 219 gets
            // 3 * 7 = 21 (cell 218 plus the bottom edge), and cell 221 gets 5 * 7 = 35 (cell 222
            // plus the bottom edge).
            bricksPlaced[220] = false;
            bricksPlaced[221] = true;
            bricksPlaced[222] = true;
            bricksPlaced[223] = true;
            bricksPlaced[224] = true;

            // Visits cells in ascending index, so bricks are stored row by row from the top.
            for (int i = 0; i < bricksPlaced.Length; i++)
            {
                if (bricksPlaced[i])
                {
                    // numBricks is the next free slot; starting from 0, brick k is written to slot
                    // k.
                    brickLocations[numBricks] = i;

                    brickAdjacency[numBricks] = 1;
                    // Parses as (i >= 15 && cell above filled) || i < 15. The first test stops i -
                    // 15 going negative, and row 0 treats the top edge as covered.
                    if (i >= 15 && bricksPlaced[i - 15] || i < 15)
                    {
                        brickAdjacency[numBricks] *= 2;
                    }

                    // Column 0 short-circuits, so i - 1 is never read there. That read would land
                    // in the previous row, or at -1 for cell 0.
                    if (i % 15 == 0 || bricksPlaced[i - 1])
                    {
                        brickAdjacency[numBricks] *= 3;
                    }

                    // Column 14 short-circuits before i + 1, so cell 224 does not read past the
                    // end of the array.
                    if (i % 15 == 14 || bricksPlaced[i + 1])
                    {
                        brickAdjacency[numBricks] *= 5;
                    }

                    // Row 14 treats the bottom edge as covered. Every other row reads i + 15,
                    // which stays at most 224.
                    if (i < 210 && bricksPlaced[i + 15] || i >= 210)
                    {
                        brickAdjacency[numBricks] *= 7;
                    }

                    // The increment comes after both writes so the location and code for one brick
                    // always share a slot.
                    numBricks++;
                }
            }
        }
    }
}
