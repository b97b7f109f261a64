/*
 * Sets up another 15 by 15 screen of 48-pixel cells. grid() lists the true cells of its map as
 * bricks with side-adjacency codes, and the constructor sizes and positions those bricks from
 * their cell indices. It then places the character, the door and 15 lock bricks by pixel
 * coordinates. The lock bricks form short columns at x 192 and x 528, plus three more cells on row
 * y 192.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    class Level65 : Level
    {
        public Level65 (Game game) : base (game)
        {
            title = "LEVEL 3-15   THROUGH THE UPRIGHTS";
            screenNumber = 65;
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Index 22 (column 7, row 1) gives x 336, y 48.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            character.x = 336;
            character.y = 624;
            // The door cell is column 9, row 12, close to the character's start at column 7, row
            // 13.
            door.x = 432;
            door.y = 576;
            // 15 matches entries 0 to 14 set below.
            lockBrickNum = 15;
            // Entries 0 to 2 and entry 5 make column 4, rows 1 to 4. Entries 3 and 4 extend row 4
            // to columns 2 and 3.
            lockBricks[0].x = 192;
            lockBricks[0].y = 48;
            lockBricks[1].x = 192;
            lockBricks[1].y = 96;
            lockBricks[2].x = 192;
            lockBricks[2].y = 144;
            lockBricks[3].x = 96;
            lockBricks[3].y = 192;
            lockBricks[4].x = 144;
            lockBricks[4].y = 192;
            lockBricks[5].x = 192;
            lockBricks[5].y = 192;
            // Entry 6 stands alone at column 13, row 4.
            lockBricks[6].x = 624;
            lockBricks[6].y = 192;
            // Entries 7 to 10 fill column 4, rows 10 to 13, down to the character's row.
            lockBricks[7].x = 192;
            lockBricks[7].y = 480;
            lockBricks[8].x = 192;
            lockBricks[8].y = 528;
            lockBricks[9].x = 192;
            lockBricks[9].y = 576;
            lockBricks[10].x = 192;
            lockBricks[10].y = 624;
            // Entries 11 to 14 repeat the same four rows at column 11.
            lockBricks[11].x = 528;
            lockBricks[11].y = 480;
            lockBricks[12].x = 528;
            lockBricks[12].y = 528;
            lockBricks[13].x = 528;
            lockBricks[13].y = 576;
            lockBricks[14].x = 528;
            lockBricks[14].y = 624;
        }

        private void grid()
        {
            // Same row-major layout as the other screens, with index = row * 15 + column.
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
			// Index 16 (row 1, column 1) has gr[1] above and gr[15] to the left set, while gr[17]
			// and gr[31] are false, so its code is 2 × 3 = 6.
			gr[16] = true;
			gr[17] = false;
			gr[18] = false;
			gr[19] = false;
			gr[20] = false;
			gr[21] = false;
			// Index 22 touches only gr[7] above, so its code is 2.
			gr[22] = true;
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
			gr[53] = false;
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
			gr[77] = false;
			gr[78] = false;
			gr[79] = false;
			gr[80] = false;
			gr[81] = false;
			gr[82] = false;
			gr[83] = false;
			gr[84] = false;
			gr[85] = false;
			gr[86] = true;
			gr[87] = false;
			gr[88] = false;
			gr[89] = true;
			gr[90] = true;
			gr[91] = false;
			gr[92] = false;
			gr[93] = false;
			gr[94] = false;
			gr[95] = false;
			gr[96] = false;
			gr[97] = false;
			gr[98] = true;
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
			gr[140] = true;
			gr[141] = false;
			gr[142] = false;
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
			gr[165] = false;
			gr[166] = false;
			gr[167] = false;
			gr[168] = false;
			gr[169] = false;
			gr[170] = false;
			gr[171] = false;
			gr[172] = false;
			gr[173] = false;
			gr[174] = false;
			gr[175] = false;
			gr[176] = false;
			gr[177] = false;
			gr[178] = false;
			gr[179] = false;
			gr[180] = true;
			gr[181] = false;
			gr[182] = false;
			gr[183] = false;
			gr[184] = false;
			gr[185] = false;
			gr[186] = false;
			gr[187] = false;
			gr[188] = true;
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
			
			// Bricks are appended in index order, and each slot in brickLocations and
			// brickAdjacency describes the same cell.
			for (int i = 0; i < 225; i++)
			{
				if (gr[i])
				{
					brickLocations[numBricks] = i;
					brickAdjacency[numBricks] = 1;
					// Top-row cells take factor 2 from the screen edge. The i >= 15 test comes
					// first, so gr[i - 15] never goes negative.
					if ((i >= 15 && gr[i - 15]) || i < 15){brickAdjacency[numBricks] *= 2;}
					// Factor 3 comes from a left neighbour, or from the left edge in column 0. The
					// edge test also prevents a wrap to the previous row.
					if ((i % 15 == 0 || gr[i - 1])){brickAdjacency[numBricks] *= 3;}
					// Factor 5 comes from a right neighbour, or from the right edge in column 14.
					// The edge test also prevents a wrap or a read at 225.
					if ((i % 15 == 14 || gr[i + 1])){brickAdjacency[numBricks] *= 5;}
					// Factor 7 comes from the cell below, or from the bottom edge in row 14.
					if ((i < 210 && gr[i + 15]) || i >= 210){brickAdjacency[numBricks] *= 7;}
					numBricks++;
				}
			}
            
        }

    }
}
