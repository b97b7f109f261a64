/*
 * Builds one fixed level screen from a hand-written 15-by-15 map. grid() records every solid cell
 * as a brick index plus a code for which of its sides are closed. The constructor then sizes each
 * recorded brick at 48 pixels and converts its index into a pixel position. The outer walls are
 * solid except cells 3 and 213, which leave an opening in the top and bottom rows, both in column
 * 3. The character and door start one cell apart vertically near the lower right.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    class Level44: Level
    {
        /// <summary>
        /// The call to grid() must come before the loop below, because the loop reads numBricks and
        /// brickLocations as grid() leaves them. The character starts at (528, 576), column 11 of
        /// row 12 (cell 191). The door is at (528, 528), column 11 of row 11 (cell 176), directly
        /// above it. Both cells are empty.
        /// </summary>
        public Level44(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            title = "LEVEL 2-19   FALLING DOUBLE TURN";
            screenNumber = 44;

            //create bricks
            grid();

            // Runs once per brick grid() recorded. If the map had no solid cells, numBricks would
            // not advance and this loop would do nothing.
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Example: index 58 with 15 cells per line is column 13 and row 3, giving x = 13 *
                // 48 = 624 and y = 3 * 48 = 144. The x value uses height and the y value uses
                // width, which only matches cell size while both stay 48.
                bricks[i].x = (brickLocations[i] % BRICKS_PER_LINE) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / BRICKS_PER_LINE) * bricks[i].width;
            }

            //create character
            character.x = 528;
            character.y = 576;

            //create door
            door.x = 528;
            door.y = 528;
        }

        /// <summary>
        /// Sets every one of the 225 cells explicitly, row by row with 15 cells each, true meaning
        /// solid. It then scans them in ascending order and appends each solid cell's index and
        /// neighbour code at position numBricks. Because numBricks advances from its value on
        /// entry, this must run exactly once per level for the arrays to hold only this map.
        /// </summary>
        private void grid()
        {
            bool[] grid = new bool[225];
            /*
           0  1  2  3  4  5  6  7  8  9 10  11 12 13 14
            15 16 17 18 19 20 21 22 23 24  25 26 27 28 29
            30 31 32 33 34 35 36 37 38 39  40 41 42 43 44
            45 46 47 48 49 50 51 52 53 54  55 56 57 58 59
            60 61 62 63 64 65 66 67 68 69  70 71 72 73 74
            75 76 77 78 79 80 81 82 83 84  85 86 87 88 89
            90 91 92 93 94  95 96 97 98 99 100 01 02 103 104
            105106107108 09 10111112113 114 15 16 17 18 19
            120 21 22 23 24125126 27 28 29 30 31 32 33 34
            135 36 37 38 39 40 41 42 43 4144 45 46 47 48 49
            150151 52 53 54 55 56 57 5859 60 61 62 63 64 65
            166 67 68 69 70 71 72 73 7475 76 77 78 79 80 81
            182 83 84 85 86 87 88 8990 91 92 93 94 95 96 97
            198 99200201202 03 04 0506207 08 09 10 11 12 13
            214215216217 18 19 20 21 2223 24
*/
//--------------------------ROW1-----   ROW2----------  -------------ROW3----------------   Row4================
            grid[0] = true; grid[1] = true; grid[2] = true; grid[3] = false; grid[4] = true; grid[5] = true; grid[6] = true; grid[7] = true; grid[8] = true; grid[9] = true; grid[10] = true; grid[11] = true; grid[12] = true; grid[13] = true; grid[14] = true;

            // Columns 0 and 14 are solid in every row. Inside, short columns at 2 and 4 run down
            // from the top wall, and a thick block fills the right side of rows 1 to 4.
            grid[15] = true; grid[16] = false; grid[17] = true; grid[18] = false; grid[19] = true; grid[20] = true; grid[21] = true; grid[22] = true; grid[23] = true; grid[24] = true; grid[25] = true; grid[26] = true; grid[27] = true; grid[28] = true; grid[29] = true; 
            grid[30] = true; grid[31] = false; grid[32] = true; grid[33] = false; grid[34] = true; grid[35] = false; grid[36] = false; grid[37] = false; grid[38] = false; grid[39] = false; grid[40] = false; grid[41] = false; grid[42] = true; grid[43] = true; grid[44] = true; 
            grid[45] = true; grid[46] = false; grid[47] = true; grid[48] = false; grid[49] = true; grid[50] = false; grid[51] = false; grid[52] = false; grid[53] = false; grid[54] = false; grid[55] = false; grid[56] = false; grid[57] = false; grid[58] = true; grid[59] = true; 
            grid[60] = true; grid[61] = false; grid[62] = true; grid[63] = false; grid[64] = true; grid[65] = false; grid[66] = false; grid[67] = false; grid[68] = false; grid[69] = false; grid[70] = false; grid[71] = true; grid[72] = false; grid[73] = false; grid[74] = true; 
            grid[75] = true; grid[76] = false; grid[77] = false; grid[78] = false; grid[79] = false; grid[80] = false; grid[81] = false; grid[82] = false; grid[83] = false; grid[84] = false; grid[85] = false; grid[86] = false; grid[87] = false; grid[88] = false; grid[89] = true; 
            grid[90] = true; grid[91] = false; grid[92] = false; grid[93] = false; grid[94] = false; grid[95] = false; grid[96] = false; grid[97] = false; grid[98] = false; grid[99] = false; grid[100] = false; grid[101] = false; grid[102] = false; grid[103] = false; grid[104] = true;
            grid[105] = true; grid[106] = false; grid[107] = false; grid[108] = false; grid[109] = false; grid[110] = false; grid[111] = false; grid[112] = false; grid[113] = false; grid[114] = false; grid[115] = false; grid[116] = true; grid[117] = false; grid[118] = false; grid[119] = true; 
            grid[120] = true; grid[121] = false; grid[122] = false; grid[123] = false; grid[124] = false; grid[125] = false; grid[126] = false; grid[127] = false; grid[128] = false; grid[129] = false; grid[130] = false; grid[131] = false; grid[132] = false; grid[133] = false; grid[134] = true; 
            grid[135] = true; grid[136] = true; grid[137] = false; grid[138] = false; grid[139] = false; grid[140] = false; grid[141] = false; grid[142] = false; grid[143] = false; grid[144] = false; grid[145] = false; grid[146] = false; grid[147] = false; grid[148] = false; grid[149] = true; 
            grid[150] = true; grid[151] = false; grid[152] = true; grid[153] = false; grid[154] = false; grid[155] = false; grid[156] = false; grid[157] = false; grid[158] = false; grid[159] = false; grid[160] = false; grid[161] = true; grid[162] = false; grid[163] = false; grid[164] = true; 
            grid[165] = true; grid[166] = false; grid[167] = false; grid[168] = false; grid[169] = true; grid[170] = false; grid[171] = false; grid[172] = false; grid[173] = false; grid[174] = false; grid[175] = false; grid[176] = false; grid[177] = false; grid[178] = true; grid[179] = true; 
            // Cells 180 to 184 form a solid ledge along the left of row 12.
            grid[180] = true; grid[181] = true; grid[182] = true; grid[183] = true; grid[184] = true; grid[185] = false; grid[186] = false; grid[187] = false; grid[188] = false; grid[189] = false; grid[190] = false; grid[191] = false; grid[192] = false; grid[193] = true; grid[194] = true; 
            grid[195] = true; grid[196] = false; grid[197] = false; grid[198] = false; grid[199] = true; grid[200] = false; grid[201] = false; grid[202] = false; grid[203] = false; grid[204] = false; grid[205] = false; grid[206] = true; grid[207] = false; grid[208] = true; grid[209] = true; 
            // Cell 213 is empty and is the only gap in the bottom row, matching the gap at cell 3
            // in the top row.
            grid[210] = true; grid[211] = true; grid[212] = true; grid[213] = false;grid[214] = true; grid[215] = true; grid[216] = true; grid[217] = true; grid[218] = true; grid[219] = true; grid[220] = true; grid[221] = true; grid[222] = true; grid[223] = true; grid[224] = true;
            
            // now converts the grid into the indexed bricks
            for (int i = 0; i < (BRICKS_PER_LINE * NUMSCROLL); i++)
            {
                if (grid[i] == true)
                {
                    brickLocations[numBricks] = i;
                    brickAdjacency[numBricks] = 1;
                    // Factor 2 marks a closed top. It applies for any top-row cell, and otherwise
                    // only when the cell 15 positions earlier is solid, so grid[i - 15] is never
                    // read below index 0.
                    if ((i >= 15 && grid[i-15] == true) || i < 15) {brickAdjacency[numBricks] = brickAdjacency[numBricks]*2;}
                    // Factor 3 marks a closed left side. The i % 15 == 0 test comes first, so a
                    // cell in column 0 never looks at the last cell of the previous row.
                    if (i%15 == 0 || grid[i - 1] == true) { brickAdjacency[numBricks] = brickAdjacency[numBricks] * 3; }
                    // Factor 5 marks a closed right side. The column-14 test short-circuits the
                    // read of grid[i + 1], which also keeps i = 224 inside the array.
                    if (i%15 == 14 || grid[i + 1] == true) { brickAdjacency[numBricks] = brickAdjacency[numBricks] * 5; }
                    // Factor 7 marks a closed bottom, taken for granted in row 14 (i >= 210).
                    // Example: cell 2 gets ×2 (top row), ×3 (cell 1 solid), no ×5 (cell 3 empty)
                    // and ×7 (cell 17 solid), so 42. Cell 212 gets ×3 and ×7 but no ×2, since cell
                    // 197 is empty, so 21.
                    if ((i < 210 && grid[i + 15] == true) || i >= 210) { brickAdjacency[numBricks] = brickAdjacency[numBricks] * 7; }
                    // Advancing after both writes keeps brickLocations and brickAdjacency aligned
                    // slot for slot.
                    numBricks++;
                }
            }
        }

    }
}
