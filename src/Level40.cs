/*
 * Builds one fixed level on a 15-by-15 grid of 48-pixel cells. The constructor sets the title and
 * screen number, then calls grid, which walks a hard-coded 225-entry table in row-major order and
 * appends each filled cell to brickLocations, with a neighbour code in brickAdjacency and a
 * running count in numBricks. The constructor then turns each stored index into a 48-by-48 brick
 * at column × 48, row × 48, and places the character and door at pixel positions that are also
 * multiples of 48. grid has to run before the placement loop, because that loop reads the count
 * and the indices grid writes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
namespace Flatland
{
    /// <summary>
    /// Level40 declares no state of its own; it only fills inherited fields, and unlike levels with
    /// locks it sets no lock-brick or moving-platform values.
    /// </summary>
    class Level40 : Level
    {
        //Call the parent constructor, modify the level, and populate the grid
        public Level40(Game game) : base(game)
        {
			//Identifier variables
            title = "LEVEL 2-15   ASTERION";
            // The title's numbers and screenNumber fit 25 × (2 − 1) + 15 = 40.
            screenNumber = 40;
			//Bricks
            grid();
            // grid advances numBricks once per filled cell, so this loop visits every slot grid
            // filled, in ascending cell order.
            for (int i = 0; i < numBricks; i++)
            {
                // Every brick covers exactly one cell, so 15 columns of 48 pixels span 720 pixels
                // across and 15 rows span 720 down.
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The column is the index mod 15 and the row is the index divided by 15; for
                // example index 18 gives column 3, row 1, so the brick lands at (144, 48).
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
			//Player Initial Position
            character.x = 336;
            // The start (336, 624) is column 7, row 13, which is index 13 × 15 + 7 = 202, a cell
            // the table leaves empty.
            character.y = 624;
			//Door
            door.x = 384;
            // The door at (384, 336) is column 8, row 7, index 113, which is also empty in the
            // table.
            door.y = 336;
			
        }

        //Create a grid that has 1 in any spot where the level should have a brick
        private void grid()
        {
            // A cell's index is row × 15 + column; the array starts all false, so only entries set
            // true below become bricks.
            bool[] tempBrickPopulation = new bool[225];
            // Row 0 is indices 0–14, row 1 is 15–29, and so on down to row 14 at 210–224; editing
            // the layout means flipping entries here, and the brick count and pixel positions
            // follow from it without other changes.
            tempBrickPopulation[0] = true; tempBrickPopulation[1] = true; tempBrickPopulation[2] = true; tempBrickPopulation[3] = true; tempBrickPopulation[4] = false; tempBrickPopulation[5] = true; tempBrickPopulation[6] = true; tempBrickPopulation[7] = true; tempBrickPopulation[8] = true; tempBrickPopulation[9] = true; tempBrickPopulation[10] = false; tempBrickPopulation[11] = true; tempBrickPopulation[12] = true; tempBrickPopulation[13] = true; tempBrickPopulation[14] = true; tempBrickPopulation[15] = true; tempBrickPopulation[16] = false; tempBrickPopulation[17] = false; tempBrickPopulation[18] = true; tempBrickPopulation[19] = false; tempBrickPopulation[20] = false; tempBrickPopulation[21] = false; tempBrickPopulation[22] = true; tempBrickPopulation[23] = false; tempBrickPopulation[24] = false; tempBrickPopulation[25] = false; tempBrickPopulation[26] = true; tempBrickPopulation[27] = true; tempBrickPopulation[28] = false; tempBrickPopulation[29] = true; tempBrickPopulation[30] = true; tempBrickPopulation[31] = true; tempBrickPopulation[32] = true; tempBrickPopulation[33] = true; tempBrickPopulation[34] = true; tempBrickPopulation[35] = false; tempBrickPopulation[36] = false; tempBrickPopulation[37] = true; tempBrickPopulation[38] = false; tempBrickPopulation[39] = false; tempBrickPopulation[40] = true; tempBrickPopulation[41] = true; tempBrickPopulation[42] = false; tempBrickPopulation[43] = false; tempBrickPopulation[44] = true; tempBrickPopulation[45] = true; tempBrickPopulation[46] = true; tempBrickPopulation[47] = true; tempBrickPopulation[48] = false; tempBrickPopulation[49] = true; tempBrickPopulation[50] = true; tempBrickPopulation[51] = false; tempBrickPopulation[52] = true; tempBrickPopulation[53] = false; tempBrickPopulation[54] = true; tempBrickPopulation[55] = false; tempBrickPopulation[56] = true; tempBrickPopulation[57] = false; tempBrickPopulation[58] = false; tempBrickPopulation[59] = true; tempBrickPopulation[60] = true; tempBrickPopulation[61] = true; tempBrickPopulation[62] = true; tempBrickPopulation[63] = false; tempBrickPopulation[64] = false; tempBrickPopulation[65] = false; tempBrickPopulation[66] = true; tempBrickPopulation[67] = false; tempBrickPopulation[68] = true; tempBrickPopulation[69] = false; tempBrickPopulation[70] = false; tempBrickPopulation[71] = true; tempBrickPopulation[72] = false; tempBrickPopulation[73] = true; tempBrickPopulation[74] = true; tempBrickPopulation[75] = false; tempBrickPopulation[76] = false; tempBrickPopulation[77] = false; tempBrickPopulation[78] = false; tempBrickPopulation[79] = true; tempBrickPopulation[80] = false; tempBrickPopulation[81] = false; tempBrickPopulation[82] = false; tempBrickPopulation[83] = true; tempBrickPopulation[84] = false; tempBrickPopulation[85] = false; tempBrickPopulation[86] = true; tempBrickPopulation[87] = false; tempBrickPopulation[88] = false; tempBrickPopulation[89] = false; tempBrickPopulation[90] = true; tempBrickPopulation[91] = true; tempBrickPopulation[92] = true; tempBrickPopulation[93] = true; tempBrickPopulation[94] = true; tempBrickPopulation[95] = true; tempBrickPopulation[96] = true; tempBrickPopulation[97] = true; tempBrickPopulation[98] = true; tempBrickPopulation[99] = false; tempBrickPopulation[100] = true; tempBrickPopulation[101] = false; tempBrickPopulation[102] = true; tempBrickPopulation[103] = true; tempBrickPopulation[104] = true; tempBrickPopulation[105] = true; tempBrickPopulation[106] = false; tempBrickPopulation[107] = false; tempBrickPopulation[108] = false; tempBrickPopulation[109] = false; tempBrickPopulation[110] = true; tempBrickPopulation[111] = true; tempBrickPopulation[112] = true; tempBrickPopulation[113] = false; tempBrickPopulation[114] = false; tempBrickPopulation[115] = true; tempBrickPopulation[116] = false; tempBrickPopulation[117] = true; tempBrickPopulation[118] = false; tempBrickPopulation[119] = true; tempBrickPopulation[120] = true; tempBrickPopulation[121] = false; tempBrickPopulation[122] = false; tempBrickPopulation[123] = false; tempBrickPopulation[124] = true; tempBrickPopulation[125] = false; tempBrickPopulation[126] = false; tempBrickPopulation[127] = true; tempBrickPopulation[128] = true; tempBrickPopulation[129] = true; tempBrickPopulation[130] = true; tempBrickPopulation[131] = false; tempBrickPopulation[132] = true; tempBrickPopulation[133] = false; tempBrickPopulation[134] = true; tempBrickPopulation[135] = true; tempBrickPopulation[136] = true; tempBrickPopulation[137] = true; tempBrickPopulation[138] = false; tempBrickPopulation[139] = true; tempBrickPopulation[140] = true; tempBrickPopulation[141] = true; tempBrickPopulation[142] = false; tempBrickPopulation[143] = false; tempBrickPopulation[144] = false; tempBrickPopulation[145] = true; tempBrickPopulation[146] = true; tempBrickPopulation[147] = true; tempBrickPopulation[148] = false; tempBrickPopulation[149] = true; tempBrickPopulation[150] = true; tempBrickPopulation[151] = false; tempBrickPopulation[152] = false; tempBrickPopulation[153] = true; tempBrickPopulation[154] = true; tempBrickPopulation[155] = false; tempBrickPopulation[156] = false; tempBrickPopulation[157] = true; tempBrickPopulation[158] = true; tempBrickPopulation[159] = true; tempBrickPopulation[160] = false; tempBrickPopulation[161] = true; tempBrickPopulation[162] = false; tempBrickPopulation[163] = false; tempBrickPopulation[164] = true; tempBrickPopulation[165] = true; tempBrickPopulation[166] = false; tempBrickPopulation[167] = false; tempBrickPopulation[168] = false; tempBrickPopulation[169] = true; tempBrickPopulation[170] = true; tempBrickPopulation[171] = true; tempBrickPopulation[172] = false; tempBrickPopulation[173] = true; tempBrickPopulation[174] = false; tempBrickPopulation[175] = false; tempBrickPopulation[176] = false; tempBrickPopulation[177] = true; tempBrickPopulation[178] = false; tempBrickPopulation[179] = true; tempBrickPopulation[180] = true; tempBrickPopulation[181] = false; tempBrickPopulation[182] = true; tempBrickPopulation[183] = false; tempBrickPopulation[184] = true; tempBrickPopulation[185] = true; tempBrickPopulation[186] = true; tempBrickPopulation[187] = false; tempBrickPopulation[188] = true; tempBrickPopulation[189] = true; tempBrickPopulation[190] = true; tempBrickPopulation[191] = false; tempBrickPopulation[192] = true; tempBrickPopulation[193] = false; tempBrickPopulation[194] = true; tempBrickPopulation[195] = true; tempBrickPopulation[196] = false; tempBrickPopulation[197] = false; tempBrickPopulation[198] = true; tempBrickPopulation[199] = false; tempBrickPopulation[200] = false; tempBrickPopulation[201] = false; tempBrickPopulation[202] = false; tempBrickPopulation[203] = false; tempBrickPopulation[204] = false; tempBrickPopulation[205] = false; tempBrickPopulation[206] = true; tempBrickPopulation[207] = true; tempBrickPopulation[208] = false; tempBrickPopulation[209] = true; tempBrickPopulation[210] = true; tempBrickPopulation[211] = true; tempBrickPopulation[212] = true; tempBrickPopulation[213] = true; tempBrickPopulation[214] = false; tempBrickPopulation[215] = true; tempBrickPopulation[216] = true; tempBrickPopulation[217] = true; tempBrickPopulation[218] = true; tempBrickPopulation[219] = true; tempBrickPopulation[220] = false; tempBrickPopulation[221] = true; tempBrickPopulation[222] = true; tempBrickPopulation[223] = true; tempBrickPopulation[224] = true;
            
			// Scanning in ascending index leaves brickLocations sorted by row, then by column
			// within a row.
			for (int i = 0; i < 225; i++)
            {
                // Empty cells get no slot, so a brick's slot number stops matching its cell index
                // once the first empty cell has been passed.
                if (tempBrickPopulation[i])
                {
                    // Adjacency multiplies one prime per side that has a brick or the grid edge: 2
                    // above, 3 left, 5 right, 7 below, so each combination gives a distinct value,
                    // 210 means closed on all four sides, 1 means open on all, and a side is
                    // tested by divisibility. Each bound test runs before the array read it
                    // guards, so no read leaves 0–224 and left or right never wraps into another
                    // row. For index 18: index 3 above is filled (×2), 17 and 19 are empty, index
                    // 33 below is filled (×7), giving 14.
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

                    // The count advances only after both arrays are written for this slot, so
                    // numBricks always names the next free slot.
                    numBricks++;
                }
            }
        }

    }
}
