/*
 * Sets up a level on a 15-by-15 grid of 48-pixel cells and places 28 lock bricks over it. grid
 * reads a fixed row-major table, records every filled cell's index and a neighbour code, and
 * counts them in numBricks; the constructor then sizes and positions one brick per recorded index,
 * sets the character and door, and writes lock-brick coordinates directly in pixels. Lock bricks
 * are given only x and y here. Entries 0 to 22 trace a rectangular ring around the door, and
 * entries 23 to 27 are single cells placed elsewhere.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
namespace Flatland
{
    /// <summary>
    /// Level56 keeps no fields of its own; everything it sets, including lockBrickNum and
    /// lockBricks, is inherited.
    /// </summary>
    class Level56 : Level
    {
        //Call the parent constructor, modify the level, and populate the grid
        public Level56(Game game) : base(game)
        {
            // The title's numbers and screenNumber fit 25 × (3 − 1) + 6 = 56.
            title = "LEVEL 3-6   PICKING SIDES";
            screenNumber = 56;
            // Must come before the loop below, since it fills brickLocations and sets numBricks,
            // the data and the bound that loop uses.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                // Bricks are one cell square, so grid coordinates and pixels differ only by the
                // factor 48.
                bricks[i].height = 48;
                bricks[i].width = 48;
                // For example index 32 is column 2, row 2 (32 mod 15 = 2, 32 / 15 = 2), giving a
                // brick at (96, 96).
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
            // The start (144, 624) is column 3, row 13, index 198, which the table leaves empty.
            character.x = 144;
            character.y = 624;
            // The door (288, 288) is column 6, row 6, index 96, an empty cell that lies inside the
            // ring formed by lock bricks 0 to 22.
            door.x = 288;
            door.y = 288;

            // lockBrickNum is 28, the number of entries 0 through 27 written below; adding or
            // removing an entry means changing this count with it.
            lockBrickNum = 28;
            // Entries 0–5 form the top of the ring on row 4 (y 192) at columns 4, 5, 6, 8, 9 and
            // 10; column 7 (x 336) is skipped, which is the only gap in the ring.
            lockBricks[0].x = 192;
            lockBricks[0].y = 192;

            lockBricks[1].x = 240;
            lockBricks[1].y = 192;

            lockBricks[2].x = 288;
            lockBricks[2].y = 192;

            lockBricks[3].x = 384;
            lockBricks[3].y = 192;

            lockBricks[4].x = 432;
            lockBricks[4].y = 192;

            lockBricks[5].x = 480;
            lockBricks[5].y = 192;

            // Entries 6–15 alternate between column 4 (x 192) and column 10 (x 480), one pair per
            // row from row 5 to row 9, forming the ring's two sides.
            lockBricks[6].x = 192;
            lockBricks[6].y = 240;

            lockBricks[7].x = 480;
            lockBricks[7].y = 240;

            lockBricks[8].x = 192;
            lockBricks[8].y = 288;

            lockBricks[9].x = 480;
            lockBricks[9].y = 288;

            lockBricks[10].x = 192;
            lockBricks[10].y = 336;

            lockBricks[11].x = 480;
            lockBricks[11].y = 336;

            lockBricks[12].x = 192;
            lockBricks[12].y = 384;

            lockBricks[13].x = 480;
            lockBricks[13].y = 384;

            lockBricks[14].x = 192;
            lockBricks[14].y = 432;

            lockBricks[15].x = 480;
            lockBricks[15].y = 432;

            lockBricks[16].x = 192;
            lockBricks[16].y = 480;

            // Entries 16–22 fill row 10 (y 480) across every column from 4 to 10, closing the
            // bottom, so the ring encloses rows 5–9, columns 5–9.
            lockBricks[17].x = 240;
            lockBricks[17].y = 480;

            lockBricks[18].x = 288;
            lockBricks[18].y = 480;

            lockBricks[19].x = 336;
            lockBricks[19].y = 480;

            lockBricks[20].x = 384;
            lockBricks[20].y = 480;

            lockBricks[21].x = 432;
            lockBricks[21].y = 480;

            lockBricks[22].x = 480;
            lockBricks[22].y = 480;

            // Entries 23–27 stand apart from the ring; as (column, row) they are (1, 7), (11, 5),
            // (3, 9), (10, 12) and (10, 13).
            lockBricks[23].x = 48;
            lockBricks[23].y = 336;

            lockBricks[24].x = 528;
            lockBricks[24].y = 240;

            lockBricks[25].x = 144;
            lockBricks[25].y = 432;

            lockBricks[26].x = 480;
            // The last two stack in column 10 at rows 12 and 13, and row 13 is the same row as the
            // character's start.
            lockBricks[26].y = 576;

            lockBricks[27].x = 480;
            lockBricks[27].y = 624;
        }

        //Create a grid that has 1 in any spot where the level should have a brick
        private void grid()
        {
            // A cell's index is row × 15 + column, and the array starts all false.
            bool[] tempBrickPopulation = new bool[225];
            // Every cell on the outer border is true in this table (all of rows 0 and 14 and all
            // of columns 0 and 14), so the level is walled on all four sides.
            tempBrickPopulation[0] = true; tempBrickPopulation[1] = true; tempBrickPopulation[2] = true; tempBrickPopulation[3] = true; tempBrickPopulation[4] = true; tempBrickPopulation[5] = true; tempBrickPopulation[6] = true; tempBrickPopulation[7] = true; tempBrickPopulation[8] = true; tempBrickPopulation[9] = true; tempBrickPopulation[10] = true; tempBrickPopulation[11] = true; tempBrickPopulation[12] = true; tempBrickPopulation[13] = true; tempBrickPopulation[14] = true; tempBrickPopulation[15] = true; tempBrickPopulation[16] = false; tempBrickPopulation[17] = false; tempBrickPopulation[18] = false; tempBrickPopulation[19] = false; tempBrickPopulation[20] = false; tempBrickPopulation[21] = false; tempBrickPopulation[22] = false; tempBrickPopulation[23] = false; tempBrickPopulation[24] = false; tempBrickPopulation[25] = false; tempBrickPopulation[26] = false; tempBrickPopulation[27] = false; tempBrickPopulation[28] = true; tempBrickPopulation[29] = true; tempBrickPopulation[30] = true; tempBrickPopulation[31] = false; tempBrickPopulation[32] = true; tempBrickPopulation[33] = false; tempBrickPopulation[34] = false; tempBrickPopulation[35] = false; tempBrickPopulation[36] = false; tempBrickPopulation[37] = false; tempBrickPopulation[38] = true; tempBrickPopulation[39] = false; tempBrickPopulation[40] = false; tempBrickPopulation[41] = false; tempBrickPopulation[42] = false; tempBrickPopulation[43] = false; tempBrickPopulation[44] = true; tempBrickPopulation[45] = true; tempBrickPopulation[46] = false; tempBrickPopulation[47] = false; tempBrickPopulation[48] = false; tempBrickPopulation[49] = false; tempBrickPopulation[50] = false; tempBrickPopulation[51] = false; tempBrickPopulation[52] = false; tempBrickPopulation[53] = false; tempBrickPopulation[54] = false; tempBrickPopulation[55] = false; tempBrickPopulation[56] = false; tempBrickPopulation[57] = false; tempBrickPopulation[58] = false; tempBrickPopulation[59] = true; tempBrickPopulation[60] = true; tempBrickPopulation[61] = false; tempBrickPopulation[62] = false; tempBrickPopulation[63] = false; tempBrickPopulation[64] = false; tempBrickPopulation[65] = false; tempBrickPopulation[66] = false; tempBrickPopulation[67] = false; tempBrickPopulation[68] = false; tempBrickPopulation[69] = false; tempBrickPopulation[70] = false; tempBrickPopulation[71] = true; tempBrickPopulation[72] = false; tempBrickPopulation[73] = false; tempBrickPopulation[74] = true; tempBrickPopulation[75] = true; tempBrickPopulation[76] = true; tempBrickPopulation[77] = false; tempBrickPopulation[78] = false; tempBrickPopulation[79] = false; tempBrickPopulation[80] = true; tempBrickPopulation[81] = true; tempBrickPopulation[82] = false; tempBrickPopulation[83] = false; tempBrickPopulation[84] = true; tempBrickPopulation[85] = false; tempBrickPopulation[86] = false; tempBrickPopulation[87] = false; tempBrickPopulation[88] = false; tempBrickPopulation[89] = true; tempBrickPopulation[90] = true; tempBrickPopulation[91] = false; tempBrickPopulation[92] = false; tempBrickPopulation[93] = false; tempBrickPopulation[94] = false; tempBrickPopulation[95] = true; tempBrickPopulation[96] = false; tempBrickPopulation[97] = true; tempBrickPopulation[98] = false; tempBrickPopulation[99] = false; tempBrickPopulation[100] = false; tempBrickPopulation[101] = false; tempBrickPopulation[102] = false; tempBrickPopulation[103] = false; tempBrickPopulation[104] = true; tempBrickPopulation[105] = true; tempBrickPopulation[106] = false; tempBrickPopulation[107] = false; tempBrickPopulation[108] = false; tempBrickPopulation[109] = false; tempBrickPopulation[110] = true; tempBrickPopulation[111] = true; tempBrickPopulation[112] = true; tempBrickPopulation[113] = false; tempBrickPopulation[114] = false; tempBrickPopulation[115] = false; tempBrickPopulation[116] = false; tempBrickPopulation[117] = true; tempBrickPopulation[118] = false; tempBrickPopulation[119] = true; tempBrickPopulation[120] = true; tempBrickPopulation[121] = false; tempBrickPopulation[122] = false; tempBrickPopulation[123] = false; tempBrickPopulation[124] = false; tempBrickPopulation[125] = false; tempBrickPopulation[126] = false; tempBrickPopulation[127] = true; tempBrickPopulation[128] = false; tempBrickPopulation[129] = false; tempBrickPopulation[130] = false; tempBrickPopulation[131] = false; tempBrickPopulation[132] = false; tempBrickPopulation[133] = false; tempBrickPopulation[134] = true; tempBrickPopulation[135] = true; tempBrickPopulation[136] = false; tempBrickPopulation[137] = true; tempBrickPopulation[138] = false; tempBrickPopulation[139] = false; tempBrickPopulation[140] = false; tempBrickPopulation[141] = false; tempBrickPopulation[142] = false; tempBrickPopulation[143] = true; tempBrickPopulation[144] = false; tempBrickPopulation[145] = false; tempBrickPopulation[146] = false; tempBrickPopulation[147] = false; tempBrickPopulation[148] = false; tempBrickPopulation[149] = true; tempBrickPopulation[150] = true; tempBrickPopulation[151] = false; tempBrickPopulation[152] = false; tempBrickPopulation[153] = false; tempBrickPopulation[154] = false; tempBrickPopulation[155] = false; tempBrickPopulation[156] = false; tempBrickPopulation[157] = true; tempBrickPopulation[158] = false; tempBrickPopulation[159] = false; tempBrickPopulation[160] = false; tempBrickPopulation[161] = false; tempBrickPopulation[162] = false; tempBrickPopulation[163] = false; tempBrickPopulation[164] = true; tempBrickPopulation[165] = true; tempBrickPopulation[166] = false; tempBrickPopulation[167] = false; tempBrickPopulation[168] = false; tempBrickPopulation[169] = false; tempBrickPopulation[170] = false; tempBrickPopulation[171] = false; tempBrickPopulation[172] = false; tempBrickPopulation[173] = false; tempBrickPopulation[174] = false; tempBrickPopulation[175] = false; tempBrickPopulation[176] = true; tempBrickPopulation[177] = false; tempBrickPopulation[178] = false; tempBrickPopulation[179] = true; tempBrickPopulation[180] = true; tempBrickPopulation[181] = false; tempBrickPopulation[182] = false; tempBrickPopulation[183] = false; tempBrickPopulation[184] = true; tempBrickPopulation[185] = false; tempBrickPopulation[186] = false; tempBrickPopulation[187] = false; tempBrickPopulation[188] = false; tempBrickPopulation[189] = false; tempBrickPopulation[190] = false; tempBrickPopulation[191] = false; tempBrickPopulation[192] = false; tempBrickPopulation[193] = false; tempBrickPopulation[194] = true; tempBrickPopulation[195] = true; tempBrickPopulation[196] = false; tempBrickPopulation[197] = false; tempBrickPopulation[198] = false; tempBrickPopulation[199] = false; tempBrickPopulation[200] = false; tempBrickPopulation[201] = false; tempBrickPopulation[202] = false; tempBrickPopulation[203] = true; tempBrickPopulation[204] = false; tempBrickPopulation[205] = false; tempBrickPopulation[206] = false; tempBrickPopulation[207] = false; tempBrickPopulation[208] = false; tempBrickPopulation[209] = true; tempBrickPopulation[210] = true; tempBrickPopulation[211] = true; tempBrickPopulation[212] = true; tempBrickPopulation[213] = true; tempBrickPopulation[214] = true; tempBrickPopulation[215] = true; tempBrickPopulation[216] = true; tempBrickPopulation[217] = true; tempBrickPopulation[218] = true; tempBrickPopulation[219] = true; tempBrickPopulation[220] = true; tempBrickPopulation[221] = true; tempBrickPopulation[222] = true; tempBrickPopulation[223] = true; tempBrickPopulation[224] = true;

            // Ascending scan, so bricks are recorded row by row, left to right.
            for (int i = 0; i < 225; i++)
            {
                // Only filled cells take a slot; empty cells are passed over without changing
                // numBricks.
                if (tempBrickPopulation[i])
                {
                    // Adjacency multiplies 2, 3, 5 and 7 for a brick or the grid edge above, left,
                    // right and below. Index 32 has empty cells 17 above, 31 left, 33 right and 47
                    // below, so it stays 1; index 224 has 209 above and 223 left filled and sits
                    // on the right and bottom edges, giving 2 × 3 × 5 × 7 = 210. The edge tests
                    // run first, so the array reads after them stay within 0–224.
                    brickLocations[numBricks] = i;
                    // adjacency shouldn't really be needed unless we have collisions and stuff
                    brickAdjacency[numBricks] = 1;
                    // Above
                    if (((i >= 15) && (tempBrickPopulation[i - 15])) || i < 15) brickAdjacency[numBricks] *= 2;
                    // Left
                    if ((i % 15 == 0) || tempBrickPopulation[i - 1]) brickAdjacency[numBricks] *= 3;
                    // Right
                    if ((i % 15 == 14) || tempBrickPopulation[i + 1]) brickAdjacency[numBricks] *= 5;
                    // Below
                    if ((i < 210 && (tempBrickPopulation[i + 15])) || i >= 210) brickAdjacency[numBricks] *= 7;

                    // Incremented last, so both arrays are written at the same slot before it
                    // moves on.
                    numBricks++;
                }
            }
        }

    }
}
