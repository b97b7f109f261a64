/*
 * Builds a 15 by 15 screen of 48-pixel cells. grid() scans a map of solid cells and appends each
 * one to brickLocations with an adjacency code. The constructor then sizes every listed brick and
 * turns its cell index into pixel coordinates. grid() has to run first, because the positioning
 * loop reads the numBricks and brickLocations it fills.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    class Level50 : Level
    {
        public Level50 (Game game) : base (game)
        {
            title = "LEVEL 2-25   FTW!!!";
            screenNumber = 50;
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Column is index mod 15 and row is index div 15, each scaled by 48. Height and
                // width are equal, so using height for x and width for y gives the same result.
                // Index 25 is column 10, row 1, which gives x 480, y 48.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            // 336 and 624 are 7 and 13 times 48, so the character starts at column 7, row 13, one
            // row above the solid bottom row.
            character.x = 336;
            character.y = 624;
            // The door cell is column 7, row 2.
            door.x = 336;
            door.y = 96;
        }

        private void grid()
        {
            // Row-major map where index = row * 15 + column and true marks a brick cell.
            bool[] gr = new bool[225];
			
			gr[0] = true;
			gr[1] = true;
			gr[2] = true;
			gr[3] = true;
			gr[4] = true;
			gr[5] = true;
			gr[6] = true;
			gr[7] = true;
			gr[8] = true;
			gr[9] = true;
			gr[10] = true;
			gr[11] = true;
			gr[12] = true;
			gr[13] = true;
			gr[14] = true;
			gr[15] = true;
			gr[16] = false;
			gr[17] = false;
			gr[18] = false;
			gr[19] = false;
			gr[20] = false;
			gr[21] = false;
			gr[22] = false;
			gr[23] = false;
			gr[24] = false;
			gr[25] = true;
			gr[26] = false;
			gr[27] = false;
			gr[28] = false;
			gr[29] = true;
			gr[30] = true;
			gr[31] = false;
			gr[32] = true;
			gr[33] = true;
			gr[34] = true;
			gr[35] = false;
			gr[36] = false;
			gr[37] = false;
			gr[38] = false;
			gr[39] = false;
			gr[40] = true;
			gr[41] = false;
			gr[42] = false;
			gr[43] = false;
			gr[44] = true;
			gr[45] = true;
			gr[46] = true;
			gr[47] = true;
			gr[48] = false;
			gr[49] = false;
			gr[50] = false;
			gr[51] = true;
			gr[52] = true;
			gr[53] = true;
			gr[54] = true;
			gr[55] = true;
			gr[56] = true;
			gr[57] = true;
			gr[58] = true;
			gr[59] = true;
			gr[60] = false;
			gr[61] = false;
			gr[62] = true;
			gr[63] = true;
			gr[64] = false;
			gr[65] = false;
			gr[66] = true;
			gr[67] = false;
			gr[68] = false;
			gr[69] = false;
			gr[70] = false;
			gr[71] = false;
			gr[72] = false;
			gr[73] = false;
			gr[74] = false;
			gr[75] = true;
			gr[76] = true;
			gr[77] = true;
			gr[78] = false;
			gr[79] = false;
			gr[80] = true;
			gr[81] = true;
			gr[82] = true;
			gr[83] = true;
			gr[84] = true;
			gr[85] = true;
			gr[86] = true;
			gr[87] = true;
			gr[88] = true;
			gr[89] = true;
			gr[90] = true;
			gr[91] = false;
			gr[92] = true;
			gr[93] = false;
			gr[94] = false;
			gr[95] = false;
			gr[96] = false;
			gr[97] = true;
			gr[98] = false;
			gr[99] = false;
			gr[100] = false;
			gr[101] = false;
			gr[102] = false;
			gr[103] = false;
			gr[104] = true;
			gr[105] = true;
			gr[106] = false;
			gr[107] = true;
			gr[108] = false;
			gr[109] = false;
			gr[110] = false;
			gr[111] = true;
			gr[112] = true;
			gr[113] = false;
			gr[114] = false;
			gr[115] = false;
			gr[116] = false;
			gr[117] = false;
			gr[118] = false;
			gr[119] = true;
			gr[120] = true;
			gr[121] = false;
			gr[122] = false;
			gr[123] = false;
			gr[124] = false;
			gr[125] = false;
			gr[126] = false;
			gr[127] = true;
			gr[128] = false;
			gr[129] = false;
			gr[130] = false;
			gr[131] = false;
			gr[132] = false;
			gr[133] = false;
			gr[134] = true;
			gr[135] = true;
			gr[136] = false;
			gr[137] = false;
			gr[138] = false;
			gr[139] = false;
			gr[140] = false;
			gr[141] = false;
			gr[142] = true;
			gr[143] = false;
			gr[144] = true;
			gr[145] = false;
			gr[146] = false;
			gr[147] = false;
			gr[148] = true;
			gr[149] = true;
			gr[150] = true;
			gr[151] = false;
			gr[152] = false;
			gr[153] = false;
			gr[154] = false;
			gr[155] = false;
			gr[156] = false;
			gr[157] = false;
			gr[158] = false;
			gr[159] = true;
			gr[160] = false;
			gr[161] = true;
			gr[162] = false;
			gr[163] = true;
			gr[164] = true;
			gr[165] = true;
			gr[166] = false;
			gr[167] = false;
			gr[168] = false;
			gr[169] = false;
			gr[170] = false;
			gr[171] = false;
			gr[172] = true;
			gr[173] = false;
			gr[174] = false;
			gr[175] = true;
			gr[176] = false;
			gr[177] = true;
			gr[178] = false;
			gr[179] = true;
			gr[180] = true;
			gr[181] = false;
			gr[182] = false;
			gr[183] = false;
			gr[184] = false;
			gr[185] = false;
			gr[186] = false;
			gr[187] = false;
			gr[188] = false;
			gr[189] = false;
			gr[190] = true;
			gr[191] = false;
			gr[192] = true;
			gr[193] = false;
			gr[194] = true;
			gr[195] = true;
			gr[196] = false;
			gr[197] = false;
			gr[198] = false;
			gr[199] = false;
			gr[200] = true;
			gr[201] = false;
			gr[202] = false;
			gr[203] = true;
			gr[204] = false;
			gr[205] = false;
			gr[206] = false;
			gr[207] = false;
			gr[208] = false;
			gr[209] = true;
			gr[210] = true;
			gr[211] = true;
			gr[212] = true;
			gr[213] = true;
			gr[214] = true;
			gr[215] = true;
			gr[216] = true;
			gr[217] = true;
			gr[218] = true;
			gr[219] = true;
			gr[220] = true;
			gr[221] = true;
			gr[222] = true;
			gr[223] = true;
			gr[224] = true;
			
			// Index order lists bricks row by row, left to right. numBricks counts up from
			// whatever value it has on entry.
			for (int i = 0; i < 225; i++)
			{
				if (gr[i])
				{
					brickLocations[numBricks] = i;
					// The code is a product of distinct primes: 2 above, 3 left, 5 right and 7
					// below, so each side can be recovered by divisibility. A brick touching
					// nothing keeps 1, and a fully enclosed one reaches 210.
					brickAdjacency[numBricks] = 1;
					// The i >= 15 test short-circuits, so gr[i - 15] is never read below index 0.
					// Top-row cells count the screen edge above as a neighbour.
					if ((i >= 15 && gr[i - 15]) || i < 15){brickAdjacency[numBricks] *= 2;}
					// Column 0 counts the left edge and skips gr[i - 1]. That read would otherwise
					// reach the previous row's last cell, or index -1 at i = 0.
					if ((i % 15 == 0 || gr[i - 1])){brickAdjacency[numBricks] *= 3;}
					// Column 14 counts the right edge and skips gr[i + 1]. That read would
					// otherwise wrap into the next row, or pass the end of the array at 224.
					if ((i % 15 == 14 || gr[i + 1])){brickAdjacency[numBricks] *= 5;}
					// Row 14 counts the bottom edge. For index 25, gr[10] and gr[40] are true
					// while gr[24] and gr[26] are false, so its code is 2 × 7 = 14.
					if ((i < 210 && gr[i + 15]) || i >= 210){brickAdjacency[numBricks] *= 7;}
					numBricks++;
				}
			}
            
        }

    }
}
