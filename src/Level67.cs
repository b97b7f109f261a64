/*
 * Builds a level on a 15-by-15 grid of 48-pixel cells with eight lock bricks. The constructor sets
 * the title and screen number, calls grid to turn a fixed row-major table into a list of filled
 * cell indices with neighbour codes and a count in numBricks, and then sizes and positions one
 * 48-pixel brick per recorded index. After that it places the character and door and writes each
 * lock brick's pixel coordinates. The lock bricks form an L shape next to the door: a vertical arm
 * in column 9 and a horizontal arm along row 4.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
namespace Flatland
{
    /// <summary>
    /// Level67 adds no fields; all the state it writes comes from its base class.
    /// </summary>
    class Level67 : Level
    {
        //Call the parent constructor, modify the level, and populate the grid
        public Level67(Game game) : base(game)
        {
            // The title's numbers and screenNumber fit 25 × (3 − 1) + 17 = 67.
            title = "LEVEL 3-17   NO FALLING!";
            screenNumber = 67;
            // Fills brickLocations and brickAdjacency and sets numBricks, which the loop below
            // needs, so this call must stay first.
            grid();
            // One pass per slot grid filled, in the order grid recorded them.
            for (int i = 0; i < numBricks; i++)
            {
                // Size is set before position because the position lines multiply by these values.
                bricks[i].height = 48;
                bricks[i].width = 48;
                // For example index 67 is column 7, row 4 (67 mod 15 = 7, 67 / 15 = 4), giving a
                // brick at (336, 192).
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
            // The start (192, 624) is column 4, row 13, index 199, which the table leaves empty.
            character.x = 192;
            character.y = 624;
            // The door (528, 288) is column 11, row 6, index 101, also empty; it sits right of the
            // lock bricks' vertical arm and below their horizontal arm.
            door.x = 528;
            door.y = 288;

            // lockBrickNum is 8, matching entries 0 through 7 below; the two must change together.
            lockBrickNum = 8;
            // Entries 0–2 fill column 9 (x 432) at rows 5, 6 and 7, the vertical arm.
            lockBricks[0].x = 432;
            lockBricks[0].y = 240;

            lockBricks[1].x = 432;
            lockBricks[1].y = 288;

            lockBricks[2].x = 432;
            lockBricks[2].y = 336;

            // Entries 3–7 run along row 4 (y 192) from column 9 to column 13; entry 3 is the
            // corner shared with the vertical arm, directly above entry 0.
            lockBricks[3].x = 432;
            lockBricks[3].y = 192;

            lockBricks[4].x = 480;
            lockBricks[4].y = 192;

            lockBricks[5].x = 528;
            lockBricks[5].y = 192;

            lockBricks[6].x = 576;
            lockBricks[6].y = 192;

            // This last lock brick stops at column 13; column 14 at rows 4 to 7 (indices 74, 89,
            // 104, 119) is filled in the table, so it meets the grid wall.
            lockBricks[7].x = 624;
            lockBricks[7].y = 192;
        }

        //Create a grid that has 1 in any spot where the level should have a brick
        private void grid()
        {
            // A cell's index is row × 15 + column; all cells start false.
            bool[] tempBrickPopulation = new bool[225];
            // Rows 0 and 14 are not solid here: index 11 (row 0) and index 221 (row 14) are false,
            // both at column 11.
            tempBrickPopulation[0] = true; tempBrickPopulation[1] = true; tempBrickPopulation[2] = true; tempBrickPopulation[3] = true; tempBrickPopulation[4] = true; tempBrickPopulation[5] = true; tempBrickPopulation[6] = true; tempBrickPopulation[7] = true; tempBrickPopulation[8] = true; tempBrickPopulation[9] = true; tempBrickPopulation[10] = true; tempBrickPopulation[11] = false; tempBrickPopulation[12] = true; tempBrickPopulation[13] = true; tempBrickPopulation[14] = true; tempBrickPopulation[15] = true; tempBrickPopulation[16] = false; tempBrickPopulation[17] = false; tempBrickPopulation[18] = true; tempBrickPopulation[19] = false; tempBrickPopulation[20] = false; tempBrickPopulation[21] = false; tempBrickPopulation[22] = false; tempBrickPopulation[23] = false; tempBrickPopulation[24] = false; tempBrickPopulation[25] = true; tempBrickPopulation[26] = false; tempBrickPopulation[27] = true; tempBrickPopulation[28] = false; tempBrickPopulation[29] = true; tempBrickPopulation[30] = true; tempBrickPopulation[31] = false; tempBrickPopulation[32] = false; tempBrickPopulation[33] = true; tempBrickPopulation[34] = false; tempBrickPopulation[35] = false; tempBrickPopulation[36] = false; tempBrickPopulation[37] = false; tempBrickPopulation[38] = false; tempBrickPopulation[39] = true; tempBrickPopulation[40] = true; tempBrickPopulation[41] = false; tempBrickPopulation[42] = true; tempBrickPopulation[43] = false; tempBrickPopulation[44] = true; tempBrickPopulation[45] = true; tempBrickPopulation[46] = false; tempBrickPopulation[47] = true; tempBrickPopulation[48] = true; tempBrickPopulation[49] = false; tempBrickPopulation[50] = false; tempBrickPopulation[51] = false; tempBrickPopulation[52] = false; tempBrickPopulation[53] = true; tempBrickPopulation[54] = false; tempBrickPopulation[55] = false; tempBrickPopulation[56] = false; tempBrickPopulation[57] = true; tempBrickPopulation[58] = false; tempBrickPopulation[59] = true; tempBrickPopulation[60] = true; tempBrickPopulation[61] = false; tempBrickPopulation[62] = true; tempBrickPopulation[63] = false; tempBrickPopulation[64] = false; tempBrickPopulation[65] = false; tempBrickPopulation[66] = false; tempBrickPopulation[67] = true; tempBrickPopulation[68] = true; tempBrickPopulation[69] = true; tempBrickPopulation[70] = true; tempBrickPopulation[71] = true; tempBrickPopulation[72] = true; tempBrickPopulation[73] = false; tempBrickPopulation[74] = true; tempBrickPopulation[75] = true; tempBrickPopulation[76] = false; tempBrickPopulation[77] = false; tempBrickPopulation[78] = false; tempBrickPopulation[79] = false; tempBrickPopulation[80] = false; tempBrickPopulation[81] = false; tempBrickPopulation[82] = false; tempBrickPopulation[83] = false; tempBrickPopulation[84] = false; tempBrickPopulation[85] = false; tempBrickPopulation[86] = false; tempBrickPopulation[87] = false; tempBrickPopulation[88] = false; tempBrickPopulation[89] = true; tempBrickPopulation[90] = true; tempBrickPopulation[91] = true; tempBrickPopulation[92] = false; tempBrickPopulation[93] = false; tempBrickPopulation[94] = false; tempBrickPopulation[95] = false; tempBrickPopulation[96] = false; tempBrickPopulation[97] = false; tempBrickPopulation[98] = false; tempBrickPopulation[99] = false; tempBrickPopulation[100] = false; tempBrickPopulation[101] = false; tempBrickPopulation[102] = false; tempBrickPopulation[103] = false; tempBrickPopulation[104] = true; tempBrickPopulation[105] = true; tempBrickPopulation[106] = false; tempBrickPopulation[107] = false; tempBrickPopulation[108] = false; tempBrickPopulation[109] = false; tempBrickPopulation[110] = false; tempBrickPopulation[111] = false; tempBrickPopulation[112] = false; tempBrickPopulation[113] = false; tempBrickPopulation[114] = false; tempBrickPopulation[115] = true; tempBrickPopulation[116] = true; tempBrickPopulation[117] = false; tempBrickPopulation[118] = false; tempBrickPopulation[119] = true; tempBrickPopulation[120] = true; tempBrickPopulation[121] = false; tempBrickPopulation[122] = false; tempBrickPopulation[123] = false; tempBrickPopulation[124] = false; tempBrickPopulation[125] = false; tempBrickPopulation[126] = false; tempBrickPopulation[127] = false; tempBrickPopulation[128] = false; tempBrickPopulation[129] = false; tempBrickPopulation[130] = false; tempBrickPopulation[131] = false; tempBrickPopulation[132] = false; tempBrickPopulation[133] = false; tempBrickPopulation[134] = true; tempBrickPopulation[135] = true; tempBrickPopulation[136] = false; tempBrickPopulation[137] = false; tempBrickPopulation[138] = false; tempBrickPopulation[139] = false; tempBrickPopulation[140] = false; tempBrickPopulation[141] = false; tempBrickPopulation[142] = false; tempBrickPopulation[143] = false; tempBrickPopulation[144] = false; tempBrickPopulation[145] = false; tempBrickPopulation[146] = false; tempBrickPopulation[147] = false; tempBrickPopulation[148] = false; tempBrickPopulation[149] = true; tempBrickPopulation[150] = true; tempBrickPopulation[151] = false; tempBrickPopulation[152] = false; tempBrickPopulation[153] = false; tempBrickPopulation[154] = false; tempBrickPopulation[155] = false; tempBrickPopulation[156] = false; tempBrickPopulation[157] = false; tempBrickPopulation[158] = false; tempBrickPopulation[159] = false; tempBrickPopulation[160] = true; tempBrickPopulation[161] = true; tempBrickPopulation[162] = true; tempBrickPopulation[163] = true; tempBrickPopulation[164] = true; tempBrickPopulation[165] = false; tempBrickPopulation[166] = false; tempBrickPopulation[167] = false; tempBrickPopulation[168] = false; tempBrickPopulation[169] = true; tempBrickPopulation[170] = false; tempBrickPopulation[171] = false; tempBrickPopulation[172] = false; tempBrickPopulation[173] = false; tempBrickPopulation[174] = false; tempBrickPopulation[175] = true; tempBrickPopulation[176] = false; tempBrickPopulation[177] = false; tempBrickPopulation[178] = false; tempBrickPopulation[179] = false; tempBrickPopulation[180] = true; tempBrickPopulation[181] = false; tempBrickPopulation[182] = false; tempBrickPopulation[183] = false; tempBrickPopulation[184] = false; tempBrickPopulation[185] = false; tempBrickPopulation[186] = false; tempBrickPopulation[187] = false; tempBrickPopulation[188] = false; tempBrickPopulation[189] = false; tempBrickPopulation[190] = true; tempBrickPopulation[191] = false; tempBrickPopulation[192] = false; tempBrickPopulation[193] = false; tempBrickPopulation[194] = true; tempBrickPopulation[195] = true; tempBrickPopulation[196] = false; tempBrickPopulation[197] = false; tempBrickPopulation[198] = false; tempBrickPopulation[199] = false; tempBrickPopulation[200] = false; tempBrickPopulation[201] = false; tempBrickPopulation[202] = false; tempBrickPopulation[203] = false; tempBrickPopulation[204] = false; tempBrickPopulation[205] = true; tempBrickPopulation[206] = false; tempBrickPopulation[207] = false; tempBrickPopulation[208] = true; tempBrickPopulation[209] = true; tempBrickPopulation[210] = true; tempBrickPopulation[211] = true; tempBrickPopulation[212] = true; tempBrickPopulation[213] = true; tempBrickPopulation[214] = true; tempBrickPopulation[215] = true; tempBrickPopulation[216] = true; tempBrickPopulation[217] = true; tempBrickPopulation[218] = true; tempBrickPopulation[219] = true; tempBrickPopulation[220] = true; tempBrickPopulation[221] = false; tempBrickPopulation[222] = true; tempBrickPopulation[223] = true; tempBrickPopulation[224] = true;

            // Ascending index order, so slots follow rows top to bottom and columns left to right.
            for (int i = 0; i < 225; i++)
            {
                // Only true cells claim a slot and a neighbour code.
                if (tempBrickPopulation[i])
                {
                    // Adjacency multiplies 2 above, 3 left, 5 right and 7 below for each side
                    // holding a brick or the grid edge. For index 67, index 52 above is empty, 66
                    // left is empty, 68 right is filled (×5) and 82 below is empty, giving 5.
                    // Cells on the bottom row multiply by 7 through the i >= 210 test instead of
                    // reading past index 224, and the other edges are guarded the same way.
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

                    // numBricks moves on only after this slot is complete.
                    numBricks++;
                }
            }
        }
    }
}
