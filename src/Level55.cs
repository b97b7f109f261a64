/*
 * Sets up a 15 by 15 screen, then adds 35 lock bricks that are placed by pixel coordinates rather
 * than through the grid map. grid() fills numBricks, brickLocations and brickAdjacency, and the
 * loop that follows turns each brick's cell index into a 48-pixel position. The character, the
 * door and the lockBricks entries are set afterwards. lockBrickNum and the lock positions are both
 * written only here, so their counts have to be kept in step by hand.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    class Level55 : Level
    {
        public Level55 (Game game) : base (game)
        {
            title = "LEVEL 3-5   GRIDS";
            screenNumber = 55;
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Index 53 (column 8, row 3) gives x 384, y 144.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            // The character starts at column 7, row 13.
            character.x = 336;
            character.y = 624;
            // The door is at column 8, row 2, and no lock brick is placed on that cell.
            door.x = 384;
            door.y = 96;

            // 35 equals the number of entries set below, 0 through 34.
            lockBrickNum = 35;
            // Every lock coordinate is a multiple of 96, so lock bricks sit on even columns 2 to
            // 12 and even rows 2 to 12, one cell apart.
            lockBricks[0].x = 96;
            lockBricks[0].y = 96;
            lockBricks[1].x = 192;
            lockBricks[1].y = 96;
            lockBricks[2].x = 288;
            lockBricks[2].y = 96;
            // Row y 96 has only five entries because x 384, the door's cell, is skipped, so this
            // row jumps from 288 to 480.
            lockBricks[3].x = 480;
            lockBricks[3].y = 96;
            lockBricks[4].x = 576;
            lockBricks[4].y = 96;
            // From row y 192 to row y 576, every row has all six columns from 96 to 576, giving 5
            // + 6 × 5 = 35.
            lockBricks[5].x = 96;
            lockBricks[5].y = 192;
            lockBricks[6].x = 192;
            lockBricks[6].y = 192;
            lockBricks[7].x = 288;
            lockBricks[7].y = 192;
            lockBricks[8].x = 384;
            lockBricks[8].y = 192;
            lockBricks[9].x = 480;
            lockBricks[9].y = 192;
            lockBricks[10].x = 576;
            lockBricks[10].y = 192;
            lockBricks[11].x = 96;
            lockBricks[11].y = 288;
            lockBricks[12].x = 192;
            lockBricks[12].y = 288;
            lockBricks[13].x = 288;
            lockBricks[13].y = 288;
            lockBricks[14].x = 384;
            lockBricks[14].y = 288;
            lockBricks[15].x = 480;
            lockBricks[15].y = 288;
            lockBricks[16].x = 576;
            lockBricks[16].y = 288;
            lockBricks[17].x = 96;
            lockBricks[17].y = 384;
            lockBricks[18].x = 192;
            lockBricks[18].y = 384;
            lockBricks[19].x = 288;
            lockBricks[19].y = 384;
            lockBricks[20].x = 384;
            lockBricks[20].y = 384;
            lockBricks[21].x = 480;
            lockBricks[21].y = 384;
            lockBricks[22].x = 576;
            lockBricks[22].y = 384;
            lockBricks[23].x = 96;
            lockBricks[23].y = 480;
            lockBricks[24].x = 192;
            lockBricks[24].y = 480;
            lockBricks[25].x = 288;
            lockBricks[25].y = 480;
            lockBricks[26].x = 384;
            lockBricks[26].y = 480;
            lockBricks[27].x = 480;
            lockBricks[27].y = 480;
            lockBricks[28].x = 576;
            lockBricks[28].y = 480;
            lockBricks[29].x = 96;
            lockBricks[29].y = 576;
            lockBricks[30].x = 192;
            lockBricks[30].y = 576;
            lockBricks[31].x = 288;
            lockBricks[31].y = 576;
            lockBricks[32].x = 384;
            lockBricks[32].y = 576;
            lockBricks[33].x = 480;
            lockBricks[33].y = 576;
            lockBricks[34].x = 576;
            lockBricks[34].y = 576;
        }

        private void grid()
        {
            // Row-major 15 by 15 map where index = row * 15 + column and true marks a brick cell.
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
			// Index 15 (row 1, column 0) has gr[0] above and gr[30] below set, and column 0 counts
			// the left edge, giving 2 × 3 × 7 = 42. gr[16] is false, so there is no factor 5.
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
			gr[25] = false;
			gr[26] = false;
			gr[27] = false;
			gr[28] = false;
			gr[29] = true;
			gr[30] = true;
			gr[31] = false;
			gr[32] = false;
			gr[33] = false;
			gr[34] = false;
			gr[35] = false;
			gr[36] = false;
			gr[37] = false;
			gr[38] = false;
			gr[39] = false;
			gr[40] = false;
			gr[41] = false;
			gr[42] = false;
			gr[43] = false;
			gr[44] = true;
			gr[45] = true;
			gr[46] = false;
			gr[47] = false;
			gr[48] = false;
			gr[49] = false;
			gr[50] = false;
			gr[51] = false;
			gr[52] = false;
			// Index 53 is a lone brick: cells 38, 52, 54 and 68 are all false, so its adjacency
			// code stays 1.
			gr[53] = true;
			gr[54] = false;
			gr[55] = false;
			gr[56] = false;
			gr[57] = false;
			gr[58] = false;
			gr[59] = true;
			gr[60] = true;
			gr[61] = false;
			gr[62] = false;
			gr[63] = false;
			gr[64] = false;
			gr[65] = false;
			gr[66] = false;
			gr[67] = false;
			gr[68] = false;
			gr[69] = false;
			gr[70] = false;
			gr[71] = false;
			gr[72] = false;
			gr[73] = false;
			gr[74] = true;
			gr[75] = true;
			gr[76] = false;
			gr[77] = true;
			gr[78] = false;
			gr[79] = true;
			gr[80] = false;
			gr[81] = false;
			gr[82] = false;
			gr[83] = true;
			gr[84] = false;
			gr[85] = false;
			gr[86] = false;
			gr[87] = false;
			gr[88] = true;
			gr[89] = true;
			gr[90] = true;
			gr[91] = false;
			gr[92] = false;
			gr[93] = false;
			gr[94] = false;
			gr[95] = false;
			gr[96] = false;
			gr[97] = false;
			gr[98] = false;
			gr[99] = false;
			gr[100] = false;
			gr[101] = false;
			gr[102] = false;
			gr[103] = false;
			gr[104] = true;
			gr[105] = true;
			gr[106] = false;
			gr[107] = false;
			gr[108] = false;
			gr[109] = false;
			gr[110] = false;
			gr[111] = false;
			gr[112] = false;
			gr[113] = false;
			gr[114] = false;
			gr[115] = true;
			gr[116] = false;
			gr[117] = true;
			gr[118] = false;
			gr[119] = true;
			gr[120] = true;
			gr[121] = true;
			gr[122] = false;
			gr[123] = false;
			gr[124] = false;
			gr[125] = false;
			gr[126] = false;
			gr[127] = false;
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
			gr[144] = false;
			gr[145] = false;
			gr[146] = false;
			gr[147] = false;
			gr[148] = false;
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
			gr[159] = false;
			gr[160] = false;
			gr[161] = false;
			gr[162] = false;
			gr[163] = false;
			gr[164] = true;
			gr[165] = true;
			gr[166] = true;
			gr[167] = false;
			gr[168] = false;
			gr[169] = false;
			gr[170] = false;
			gr[171] = false;
			gr[172] = false;
			gr[173] = true;
			gr[174] = false;
			gr[175] = false;
			gr[176] = true;
			gr[177] = false;
			gr[178] = false;
			gr[179] = true;
			gr[180] = true;
			gr[181] = false;
			gr[182] = false;
			gr[183] = true;
			gr[184] = false;
			gr[185] = false;
			gr[186] = false;
			gr[187] = false;
			gr[188] = false;
			gr[189] = false;
			gr[190] = false;
			gr[191] = false;
			gr[192] = false;
			gr[193] = false;
			gr[194] = true;
			gr[195] = true;
			gr[196] = false;
			gr[197] = false;
			gr[198] = false;
			gr[199] = false;
			gr[200] = false;
			gr[201] = false;
			gr[202] = false;
			gr[203] = false;
			gr[204] = false;
			gr[205] = true;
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
			
			// Bricks are appended in index order, row by row, so brickLocations ends up in
			// ascending order.
			for (int i = 0; i < 225; i++)
			{
				if (gr[i])
				{
					brickLocations[numBricks] = i;
					// Starts at 1 so each matched side multiplies in its own prime: 2 above, 3
					// left, 5 right, 7 below.
					brickAdjacency[numBricks] = 1;
					// The short-circuit keeps gr[i - 15] from being read for row 0, where the top
					// edge counts instead.
					if ((i >= 15 && gr[i - 15]) || i < 15){brickAdjacency[numBricks] *= 2;}
					// Column 0 treats the left edge as a neighbour. The || also keeps gr[i - 1]
					// from being read at i = 0 or from the row before.
					if ((i % 15 == 0 || gr[i - 1])){brickAdjacency[numBricks] *= 3;}
					// Column 14 treats the right edge as a neighbour, which also keeps gr[i + 1]
					// from reading index 225 or wrapping to the next row.
					if ((i % 15 == 14 || gr[i + 1])){brickAdjacency[numBricks] *= 5;}
					// Row 14 (i from 210 to 224) treats the bottom edge as a neighbour, while
					// earlier rows read the cell 15 further on.
					if ((i < 210 && gr[i + 15]) || i >= 210){brickAdjacency[numBricks] *= 7;}
					// numBricks serves as the next free slot during the scan and as the brick
					// count after it.
					numBricks++;
				}
			}
            
        }

    }
}
