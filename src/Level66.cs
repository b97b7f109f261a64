/*
 * Sets up a screen whose map has a one-cell gap in its top row and one in its bottom row, then
 * adds 19 lock bricks by pixel coordinates. grid() lists the true cells as bricks with
 * side-adjacency codes, and the constructor positions each brick from its cell index. The
 * character, the door and the lock bricks are set last. grid() must run before the positioning
 * loop, because that loop is bounded by the numBricks it produces.
 */
using Microsoft.Xna.Framework;

namespace Flatland
{
    class Level66 : Level
    {
        public Level66 (Game game) : base (game)
        {
            title = "LEVEL 3-16   FORCING THE ISSUE";
            screenNumber = 66;
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Index 17 (column 2, row 1) gives x 96, y 48.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            character.x = 336;
            character.y = 624;
            // The door cell is column 6, row 2, next to the lock brick at column 7, row 2.
            door.x = 288;
            door.y = 96;
            // 19 matches entries 0 to 18 set below.
            lockBrickNum = 19;
            // Entries 0 to 6 form column 7 from row 1 to row 7, which is the column the character
            // starts in.
            lockBricks[0].x = 336;
            lockBricks[0].y = 48;
            lockBricks[1].x = 336;
            lockBricks[1].y = 96;
            lockBricks[2].x = 336;
            lockBricks[2].y = 144;
            lockBricks[3].x = 336;
            lockBricks[3].y = 192;
            lockBricks[4].x = 336;
            lockBricks[4].y = 240;
            lockBricks[5].x = 336;
            lockBricks[5].y = 288;
            lockBricks[6].x = 336;
            lockBricks[6].y = 336;
            // Entries 7 to 10 cover row 10, columns 1 to 4. Entries 11 to 14 cover row 10, columns
            // 10 to 13.
            lockBricks[7].x = 48;
            lockBricks[7].y = 480;
            lockBricks[8].x = 96;
            lockBricks[8].y = 480;
            lockBricks[9].x = 144;
            lockBricks[9].y = 480;
            lockBricks[10].x = 192;
            lockBricks[10].y = 480;
            lockBricks[11].x = 480;
            lockBricks[11].y = 480;
            lockBricks[12].x = 528;
            lockBricks[12].y = 480;
            lockBricks[13].x = 576;
            lockBricks[13].y = 480;
            lockBricks[14].x = 624;
            lockBricks[14].y = 480;
            // Entries 15 to 17 continue column 10 down from row 11 to row 13.
            lockBricks[15].x = 480;
            lockBricks[15].y = 528;
            lockBricks[16].x = 480;
            lockBricks[16].y = 576;
            lockBricks[17].x = 480;
            lockBricks[17].y = 624;
            // Entry 18 is a single cell at column 3, row 13, on the character's row.
            lockBricks[18].x = 144;
            lockBricks[18].y = 624;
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
			// Index 10 has the top edge and gr[9] on its left, but no brick at 11 or 25, so its
			// code is 2 × 3 = 6.
			gr[10] = true;
			// Cell 11 is the gap in the top row. As a false cell it gets no entry, and its
			// neighbours lose the factor for that side.
			gr[11] = false;
			// Index 12 gets 2 from the top edge and 5 from gr[13], but no 3 (gr[11]) and no 7
			// (gr[27]), so its code is 10.
			gr[12] = true;
			gr[13] = true;
			gr[14] = true;
			gr[15] = true;
			gr[16] = false;
			gr[17] = true;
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
			gr[51] = true;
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
			gr[69] = true;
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
			gr[86] = false;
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
			gr[130] = true;
			gr[131] = false;
			gr[132] = false;
			gr[133] = false;
			gr[134] = true;
			gr[135] = true;
			gr[136] = false;
			gr[137] = false;
			gr[138] = false;
			gr[139] = true;
			gr[140] = false;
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
			gr[157] = true;
			gr[158] = false;
			gr[159] = false;
			gr[160] = false;
			gr[161] = false;
			gr[162] = false;
			gr[163] = false;
			gr[164] = true;
			gr[165] = true;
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
			gr[189] = true;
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
			// Index 220 has no brick above at 205, gr[219] on its left, the gap at 221 on its
			// right and the bottom edge below, so its code is 3 × 7 = 21.
			gr[220] = true;
			// Cell 221 is the gap in the bottom row.
			gr[221] = false;
			gr[222] = true;
			gr[223] = true;
			gr[224] = true;
			
			// The scan writes bricks in ascending index order. numBricks is the next slot during
			// the scan and the count afterwards.
			for (int i = 0; i < 225; i++)
			{
				if (gr[i])
				{
					brickLocations[numBricks] = i;
					brickAdjacency[numBricks] = 1;
					// Row 0 always counts the top edge, so the cells beside the gap at 11 keep
					// factor 2.
					if ((i >= 15 && gr[i - 15]) || i < 15){brickAdjacency[numBricks] *= 2;}
					if ((i % 15 == 0 || gr[i - 1])){brickAdjacency[numBricks] *= 3;}
					if ((i % 15 == 14 || gr[i + 1])){brickAdjacency[numBricks] *= 5;}
					// Row 14 always counts the bottom edge, so cells 220 and 222 keep factor 7
					// despite the gap between them.
					if ((i < 210 && gr[i + 15]) || i >= 210){brickAdjacency[numBricks] *= 7;}
					numBricks++;
				}
			}
            
        }

    }
}
