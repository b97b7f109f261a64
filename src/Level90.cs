/*
 * Builds a level on a 15-by-15 grid of 48-pixel cells, then adds fourteen lock bricks and one
 * moving platform. grid converts a fixed row-major table into filled-cell indices with neighbour
 * codes and a count in numBricks, and the constructor turns each index into a 48-pixel brick
 * before placing the character, door, lock bricks and platform. Row 7 of the table is solid from
 * edge to edge, so the door (row 4) and the start (row 12) lie on opposite sides of it. The
 * platform moves in column 11, between two vertical runs of lock bricks in columns 10 and 12.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
namespace Flatland
{
	/// <summary>
	/// Level90 holds no fields of its own; it sets inherited layout, lock-brick and platform
	/// values.
	/// </summary>
	class Level90 : Level
	{
		/// <summary>
		/// The order is fixed: grid, then the brick loop that reads its output, then the objects
		/// that are positioned in pixels.
		/// </summary>
		public Level90(Game game)
         : base(game)
		{
			// metadata
			title = "LEVEL 4-15   CIRCULAR REFERENCE";
			// The title's numbers and screenNumber fit 25 × (4 − 1) + 15 = 90.
			screenNumber = 90;
			// populate grid / brickLocations / brickAdjacency
			grid();
			// actually populate bricks (from the grid)
			for (int i = 0; i < numBricks; i++)
			{
				// Each brick fills one 48-pixel cell, matching the 48-pixel steps of every other
				// position in this constructor.
				bricks[i].height = 48;
				bricks[i].width = 48;
				// For example index 105 is column 0, row 7 (105 mod 15 = 0, 105 / 15 = 7), giving
				// a brick at (0, 336).
				bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
				bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
			}
			// player / door
			character.x = 288;
			// The start (288, 576) is column 6, row 12, index 186, which the table leaves empty.
			character.y = 576;
			// The door (576, 192) is column 12, row 4, index 72, also empty and above the solid
			// row 7.
			door.x = 576;
			door.y = 192;
			//lock bricks
			lockBrickNum = 14;
			// Entry 0 is a single lock brick at column 2, row 6, just above the solid row 7.
			lockBricks[0].x = 96;
			lockBricks[0].y = 288;
			
			// Entries 1 and 2 stack in column 11 at rows 5 and 6, also resting above row 7.
			lockBricks[1].x = 528;
			lockBricks[1].y = 240;
			
			lockBricks[2].x = 528;
			lockBricks[2].y = 288;
			
			// Entry 3 is column 6, row 13, the cell directly beneath the character's start at
			// column 6, row 12.
			lockBricks[3].x = 288;
			lockBricks[3].y = 624;
			
			// Entries 4–8 fill column 10 (x 480) from row 9 down to row 13.
			lockBricks[4].x = 480;
			lockBricks[4].y = 432;
			
			lockBricks[5].x = 480;
			lockBricks[5].y = 480;
			
			lockBricks[6].x = 480;
			lockBricks[6].y = 528;
			
			lockBricks[7].x = 480;
			lockBricks[7].y = 576;
			
			lockBricks[8].x = 480;
			lockBricks[8].y = 624;
			
			// Entries 9–13 fill column 12 (x 576) from row 8 down to row 12, one row higher than
			// the column-10 run.
			lockBricks[9].x = 576;
			lockBricks[9].y = 384;
			
			lockBricks[10].x = 576;
			lockBricks[10].y = 432;
			
			lockBricks[11].x = 576;
			lockBricks[11].y = 480;
			
			lockBricks[12].x = 576;
			lockBricks[12].y = 528;
			
			lockBricks[13].x = 576;
			lockBricks[13].y = 576;
			//moving platforms
			movingPlatformNum = 1;
			// The platform starts at (528, 432), column 11, row 9, equal to its minX and minY, so
			// it begins at the top corner of its range.
			movingPlatform[0].x = 528;
			movingPlatform[0].y = 432;
			// minX equals maxX, so the platform's horizontal range is zero and it can only travel
			// vertically.
			movingPlatform[0].minX = 528;
			movingPlatform[0].maxX = 528;
			// Vertical range 432 to 576 is 144 pixels, three cells: rows 9 to 12 of column 11, the
			// column between the two lock-brick runs.
			movingPlatform[0].minY = 432;
			// movingPlatformNum is 1, matching the single entry set here.
			movingPlatform[0].maxY = 576;
		}

		/// <summary>
		/// Appends one slot per filled cell to brickLocations and brickAdjacency and counts them in
		/// numBricks; the constructor reads all three afterwards.
		/// </summary>
		private void grid()
		{

			// A cell's index is row × 15 + column; every entry starts false.
			bool[] tempBrickPopulation = new bool[225];
			// Indices 105–119, all of row 7, are true, giving a wall across the full width; rows 0
			// and 14 are also fully true.
			tempBrickPopulation[0] = true; tempBrickPopulation[1] = true; tempBrickPopulation[2] = true; tempBrickPopulation[3] = true; tempBrickPopulation[4] = true; tempBrickPopulation[5] = true; tempBrickPopulation[6] = true; tempBrickPopulation[7] = true; tempBrickPopulation[8] = true; tempBrickPopulation[9] = true; tempBrickPopulation[10] = true; tempBrickPopulation[11] = true; tempBrickPopulation[12] = true; tempBrickPopulation[13] = true; tempBrickPopulation[14] = true; tempBrickPopulation[15] = true; tempBrickPopulation[16] = false; tempBrickPopulation[17] = false; tempBrickPopulation[18] = true; tempBrickPopulation[19] = false; tempBrickPopulation[20] = false; tempBrickPopulation[21] = false; tempBrickPopulation[22] = true; tempBrickPopulation[23] = false; tempBrickPopulation[24] = false; tempBrickPopulation[25] = false; tempBrickPopulation[26] = false; tempBrickPopulation[27] = false; tempBrickPopulation[28] = false; tempBrickPopulation[29] = true; tempBrickPopulation[30] = true; tempBrickPopulation[31] = false; tempBrickPopulation[32] = false; tempBrickPopulation[33] = false; tempBrickPopulation[34] = false; tempBrickPopulation[35] = false; tempBrickPopulation[36] = false; tempBrickPopulation[37] = true; tempBrickPopulation[38] = false; tempBrickPopulation[39] = true; tempBrickPopulation[40] = false; tempBrickPopulation[41] = false; tempBrickPopulation[42] = false; tempBrickPopulation[43] = false; tempBrickPopulation[44] = true; tempBrickPopulation[45] = true; tempBrickPopulation[46] = false; tempBrickPopulation[47] = false; tempBrickPopulation[48] = false; tempBrickPopulation[49] = false; tempBrickPopulation[50] = false; tempBrickPopulation[51] = false; tempBrickPopulation[52] = true; tempBrickPopulation[53] = false; tempBrickPopulation[54] = false; tempBrickPopulation[55] = false; tempBrickPopulation[56] = false; tempBrickPopulation[57] = false; tempBrickPopulation[58] = false; tempBrickPopulation[59] = true; tempBrickPopulation[60] = true; tempBrickPopulation[61] = false; tempBrickPopulation[62] = false; tempBrickPopulation[63] = false; tempBrickPopulation[64] = false; tempBrickPopulation[65] = false; tempBrickPopulation[66] = false; tempBrickPopulation[67] = true; tempBrickPopulation[68] = false; tempBrickPopulation[69] = false; tempBrickPopulation[70] = false; tempBrickPopulation[71] = true; tempBrickPopulation[72] = false; tempBrickPopulation[73] = false; tempBrickPopulation[74] = true; tempBrickPopulation[75] = true; tempBrickPopulation[76] = false; tempBrickPopulation[77] = false; tempBrickPopulation[78] = false; tempBrickPopulation[79] = false; tempBrickPopulation[80] = false; tempBrickPopulation[81] = false; tempBrickPopulation[82] = true; tempBrickPopulation[83] = false; tempBrickPopulation[84] = false; tempBrickPopulation[85] = false; tempBrickPopulation[86] = false; tempBrickPopulation[87] = false; tempBrickPopulation[88] = false; tempBrickPopulation[89] = true; tempBrickPopulation[90] = false; tempBrickPopulation[91] = false; tempBrickPopulation[92] = false; tempBrickPopulation[93] = false; tempBrickPopulation[94] = false; tempBrickPopulation[95] = false; tempBrickPopulation[96] = false; tempBrickPopulation[97] = true; tempBrickPopulation[98] = false; tempBrickPopulation[99] = false; tempBrickPopulation[100] = false; tempBrickPopulation[101] = false; tempBrickPopulation[102] = false; tempBrickPopulation[103] = false; tempBrickPopulation[104] = false; tempBrickPopulation[105] = true; tempBrickPopulation[106] = true; tempBrickPopulation[107] = true; tempBrickPopulation[108] = true; tempBrickPopulation[109] = true; tempBrickPopulation[110] = true; tempBrickPopulation[111] = true; tempBrickPopulation[112] = true; tempBrickPopulation[113] = true; tempBrickPopulation[114] = true; tempBrickPopulation[115] = true; tempBrickPopulation[116] = true; tempBrickPopulation[117] = true; tempBrickPopulation[118] = true; tempBrickPopulation[119] = true; tempBrickPopulation[120] = false; tempBrickPopulation[121] = false; tempBrickPopulation[122] = false; tempBrickPopulation[123] = false; tempBrickPopulation[124] = false; tempBrickPopulation[125] = false; tempBrickPopulation[126] = true; tempBrickPopulation[127] = true; tempBrickPopulation[128] = false; tempBrickPopulation[129] = false; tempBrickPopulation[130] = false; tempBrickPopulation[131] = false; tempBrickPopulation[132] = false; tempBrickPopulation[133] = false; tempBrickPopulation[134] = false; tempBrickPopulation[135] = true; tempBrickPopulation[136] = false; tempBrickPopulation[137] = false; tempBrickPopulation[138] = false; tempBrickPopulation[139] = false; tempBrickPopulation[140] = false; tempBrickPopulation[141] = false; tempBrickPopulation[142] = true; tempBrickPopulation[143] = false; tempBrickPopulation[144] = false; tempBrickPopulation[145] = false; tempBrickPopulation[146] = false; tempBrickPopulation[147] = false; tempBrickPopulation[148] = false; tempBrickPopulation[149] = true; tempBrickPopulation[150] = true; tempBrickPopulation[151] = false; tempBrickPopulation[152] = true; tempBrickPopulation[153] = false; tempBrickPopulation[154] = false; tempBrickPopulation[155] = false; tempBrickPopulation[156] = false; tempBrickPopulation[157] = true; tempBrickPopulation[158] = false; tempBrickPopulation[159] = false; tempBrickPopulation[160] = false; tempBrickPopulation[161] = false; tempBrickPopulation[162] = false; tempBrickPopulation[163] = false; tempBrickPopulation[164] = true; tempBrickPopulation[165] = true; tempBrickPopulation[166] = false; tempBrickPopulation[167] = false; tempBrickPopulation[168] = false; tempBrickPopulation[169] = false; tempBrickPopulation[170] = false; tempBrickPopulation[171] = false; tempBrickPopulation[172] = true; tempBrickPopulation[173] = false; tempBrickPopulation[174] = false; tempBrickPopulation[175] = false; tempBrickPopulation[176] = false; tempBrickPopulation[177] = false; tempBrickPopulation[178] = false; tempBrickPopulation[179] = true; tempBrickPopulation[180] = true; tempBrickPopulation[181] = false; tempBrickPopulation[182] = false; tempBrickPopulation[183] = false; tempBrickPopulation[184] = false; tempBrickPopulation[185] = false; tempBrickPopulation[186] = false; tempBrickPopulation[187] = true; tempBrickPopulation[188] = false; tempBrickPopulation[189] = false; tempBrickPopulation[190] = false; tempBrickPopulation[191] = false; tempBrickPopulation[192] = false; tempBrickPopulation[193] = false; tempBrickPopulation[194] = true; tempBrickPopulation[195] = true; tempBrickPopulation[196] = false; tempBrickPopulation[197] = false; tempBrickPopulation[198] = false; tempBrickPopulation[199] = false; tempBrickPopulation[200] = false; tempBrickPopulation[201] = false; tempBrickPopulation[202] = true; tempBrickPopulation[203] = false; tempBrickPopulation[204] = false; tempBrickPopulation[205] = false; tempBrickPopulation[206] = false; tempBrickPopulation[207] = false; tempBrickPopulation[208] = false; tempBrickPopulation[209] = true; tempBrickPopulation[210] = true; tempBrickPopulation[211] = true; tempBrickPopulation[212] = true; tempBrickPopulation[213] = true; tempBrickPopulation[214] = true; tempBrickPopulation[215] = true; tempBrickPopulation[216] = true; tempBrickPopulation[217] = true; tempBrickPopulation[218] = true; tempBrickPopulation[219] = true; tempBrickPopulation[220] = true; tempBrickPopulation[221] = true; tempBrickPopulation[222] = true; tempBrickPopulation[223] = true; tempBrickPopulation[224] = true;

			// Ascending scan, so bricks are recorded in reading order, row by row.
			for (int i = 0; i < 225; i++)
			{
				// False cells are skipped and claim no slot.
				if (tempBrickPopulation[i])
				{
					// Adjacency multiplies 2 above, 3 left, 5 right and 7 below for each side with
					// a brick or the grid edge. Index 112 in the solid row has 97 above, 111 left,
					// 113 right and 127 below all filled, giving 210; index 105 has 90 above
					// empty, the left edge (×3), 106 right filled (×5) and 120 below empty, giving
					// 15. Edge tests are evaluated before the reads they guard, keeping every read
					// within 0–224.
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
					
					// Advanced last, so numBricks always points at the next unused slot.
					numBricks++;
				}
			}
		}

	}
}
