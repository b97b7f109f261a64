/*
 * Builds a static room with no moving parts: a hand-written cell map becomes a row-major list of
 * solid bricks, each with a prime-product code for its solid or edge neighbours. The constructor
 * then gives every brick a 48-pixel size and position and sets the title, screen number, character
 * start and door. Unlike rooms with moving platforms, it configures nothing else, so the bricks
 * alone shape the room. grid() must run first, since the placement loop reads the numBricks and
 * brickLocations it fills.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Flatland
{
    class Level30 : Level
    {
        public Level30(Game game) : base(game)
        {
            title = "LEVEL 2-5   WHAT_A TWIST!";
            screenNumber = 30;
            // grid() adds to brickLocations and numBricks. Without this call, the loop below would
            // run over whatever count the base left.
            grid();
            for (int i = 0; i < numBricks; i++ )
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // The column is index % ROOM_WIDTH and the row is index / ROOM_WIDTH, each scaled
                // by 48. With a width of 15, index 172 lands at column 7, row 11, that is x = 336
                // and y = 528.
                bricks[i].x = (brickLocations[i] % Globals.ROOM_WIDTH) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / Globals.ROOM_WIDTH) * bricks[i].width;
            }
            // The character starts at tile column 2, row 11.
            character.x = 96;
            character.y = 528;
            // The door is at tile column 7, row 7.
            door.x = 336;
            door.y = 336;
        }

        /// <summary>
        /// Fills the cell map, then walks it once, recording each true cell's index and a code that
        /// multiplies 2 (top), 3 (left), 5 (right) and 7 (bottom) for each side backed by a solid
        /// cell or the room edge. The map here has many interior cells, so codes vary widely
        /// between bricks.
        /// </summary>
        private void grid()
        {
            // Cells default to false, so only the true assignments create bricks. Writes reach
            // index 224, which requires the room to hold at least 225 cells.
            bool[] gridLayout = new bool[Globals.ROOM_WIDTH * Globals.ROOM_HEIGHT];
            gridLayout[0] = true;
            gridLayout[1] = true;
            gridLayout[2] = true;
            gridLayout[3] = true;
            gridLayout[4] = true;
            gridLayout[5] = true;
            gridLayout[6] = true;
            gridLayout[7] = true;
            gridLayout[8] = true;
            gridLayout[9] = true;
            gridLayout[10] = true;
            gridLayout[11] = true;
            gridLayout[12] = true;
            gridLayout[13] = true;
            gridLayout[14] = true;
            gridLayout[15] = true;
            gridLayout[16] = false;
            gridLayout[17] = false;
            gridLayout[18] = false;
            gridLayout[19] = false;
            gridLayout[20] = false;
            gridLayout[21] = false;
            gridLayout[22] = false;
            gridLayout[23] = false;
            gridLayout[24] = false;
            gridLayout[25] = false;
            gridLayout[26] = false;
            gridLayout[27] = false;
            gridLayout[28] = false;
            gridLayout[29] = true;
            gridLayout[30] = true;
            gridLayout[31] = false;
            // With a width of 15, index 32 has no solid neighbour (17, 31, 33 and 47 are all
            // false), so its code stays 1. Index 42 below is another such lone cell.
            gridLayout[32] = true;
            gridLayout[33] = false;
            gridLayout[34] = false;
            gridLayout[35] = false;
            gridLayout[36] = false;
            gridLayout[37] = false;
            gridLayout[38] = false;
            gridLayout[39] = false;
            gridLayout[40] = false;
            gridLayout[41] = false;
            gridLayout[42] = true;
            gridLayout[43] = false;
            gridLayout[44] = true;
            gridLayout[45] = true;
            gridLayout[46] = false;
            gridLayout[47] = false;
            gridLayout[48] = false;
            gridLayout[49] = false;
            gridLayout[50] = false;
            gridLayout[51] = false;
            gridLayout[52] = false;
            gridLayout[53] = true;
            gridLayout[54] = false;
            gridLayout[55] = false;
            gridLayout[56] = false;
            gridLayout[57] = false;
            gridLayout[58] = false;
            gridLayout[59] = true;
            gridLayout[60] = true;
            gridLayout[61] = true;
            // With a width of 15, index 62 sits inside the run 61–63 with clear cells above and
            // below, so its code is 3 × 5 = 15.
            gridLayout[62] = true;
            gridLayout[63] = true;
            gridLayout[64] = false;
            gridLayout[65] = false;
            gridLayout[66] = false;
            gridLayout[67] = false;
            gridLayout[68] = true;
            gridLayout[69] = false;
            gridLayout[70] = false;
            gridLayout[71] = false;
            gridLayout[72] = false;
            gridLayout[73] = false;
            gridLayout[74] = true;
            gridLayout[75] = false;
            gridLayout[76] = false;
            gridLayout[77] = false;
            gridLayout[78] = true;
            gridLayout[79] = false;
            gridLayout[80] = false;
            gridLayout[81] = false;
            gridLayout[82] = true;
            // With a width of 15, index 83 has 68 above and 82 and 84 beside it but 98 clear
            // below, so its code is 2 × 3 × 5 = 30.
            gridLayout[83] = true;
            gridLayout[84] = true;
            gridLayout[85] = false;
            gridLayout[86] = false;
            gridLayout[87] = false;
            gridLayout[88] = false;
            gridLayout[89] = false;
            gridLayout[90] = true;
            gridLayout[91] = false;
            gridLayout[92] = false;
            gridLayout[93] = true;
            gridLayout[94] = false;
            gridLayout[95] = true;
            gridLayout[96] = true;
            gridLayout[97] = true;
            gridLayout[98] = false;
            gridLayout[99] = false;
            gridLayout[100] = true;
            gridLayout[101] = true;
            gridLayout[102] = false;
            gridLayout[103] = false;
            gridLayout[104] = true;
            gridLayout[105] = true;
            gridLayout[106] = false;
            gridLayout[107] = false;
            gridLayout[108] = true;
            gridLayout[109] = false;
            gridLayout[110] = true;
            gridLayout[111] = false;
            gridLayout[112] = false;
            gridLayout[113] = false;
            gridLayout[114] = true;
            gridLayout[115] = false;
            gridLayout[116] = false;
            gridLayout[117] = false;
            gridLayout[118] = false;
            gridLayout[119] = true;
            gridLayout[120] = true;
            gridLayout[121] = false;
            gridLayout[122] = false;
            gridLayout[123] = true;
            gridLayout[124] = false;
            gridLayout[125] = true;
            gridLayout[126] = false;
            gridLayout[127] = false;
            gridLayout[128] = false;
            gridLayout[129] = true;
            gridLayout[130] = false;
            gridLayout[131] = false;
            gridLayout[132] = false;
            gridLayout[133] = false;
            gridLayout[134] = true;
            gridLayout[135] = true;
            gridLayout[136] = false;
            gridLayout[137] = false;
            gridLayout[138] = false;
            gridLayout[139] = true;
            gridLayout[140] = false;
            gridLayout[141] = true;
            gridLayout[142] = true;
            gridLayout[143] = true;
            gridLayout[144] = false;
            gridLayout[145] = false;
            gridLayout[146] = false;
            gridLayout[147] = false;
            gridLayout[148] = false;
            gridLayout[149] = true;
            gridLayout[150] = true;
            gridLayout[151] = false;
            gridLayout[152] = false;
            gridLayout[153] = false;
            gridLayout[154] = false;
            gridLayout[155] = false;
            gridLayout[156] = false;
            gridLayout[157] = false;
            gridLayout[158] = false;
            gridLayout[159] = false;
            gridLayout[160] = false;
            gridLayout[161] = false;
            gridLayout[162] = false;
            gridLayout[163] = false;
            gridLayout[164] = true;
            gridLayout[165] = true;
            gridLayout[166] = false;
            gridLayout[167] = false;
            gridLayout[168] = false;
            gridLayout[169] = false;
            gridLayout[170] = false;
            gridLayout[171] = true;
            gridLayout[172] = true;
            gridLayout[173] = true;
            gridLayout[174] = false;
            gridLayout[175] = false;
            gridLayout[176] = false;
            gridLayout[177] = false;
            gridLayout[178] = false;
            gridLayout[179] = true;
            gridLayout[180] = true;
            gridLayout[181] = false;
            gridLayout[182] = true;
            gridLayout[183] = false;
            gridLayout[184] = false;
            gridLayout[185] = true;
            gridLayout[186] = false;
            gridLayout[187] = false;
            gridLayout[188] = false;
            gridLayout[189] = true;
            gridLayout[190] = false;
            gridLayout[191] = false;
            gridLayout[192] = true;
            gridLayout[193] = false;
            gridLayout[194] = true;
            gridLayout[195] = true;
            gridLayout[196] = false;
            gridLayout[197] = false;
            gridLayout[198] = false;
            gridLayout[199] = true;
            gridLayout[200] = false;
            gridLayout[201] = false;
            gridLayout[202] = false;
            gridLayout[203] = false;
            gridLayout[204] = false;
            // With a width of 15, index 205 is clear on the top, left and right but rests on 220
            // in the bottom band, so its code is 7.
            gridLayout[205] = true;
            gridLayout[206] = false;
            gridLayout[207] = false;
            gridLayout[208] = false;
            gridLayout[209] = true;
            gridLayout[210] = true;
            gridLayout[211] = true;
            gridLayout[212] = true;
            gridLayout[213] = true;
            gridLayout[214] = true;
            gridLayout[215] = true;
            gridLayout[216] = true;
            gridLayout[217] = true;
            gridLayout[218] = true;
            gridLayout[219] = true;
            gridLayout[220] = true;
            gridLayout[221] = true;
            gridLayout[222] = true;
            gridLayout[223] = true;
            gridLayout[224] = true;
            // The loop runs over every cell index, so the brick order is row-major and independent
            // of the order of the assignments above.
            for ( int i = 0; i < Globals.ROOM_WIDTH * Globals.ROOM_HEIGHT ; i ++){
            if (gridLayout[i] == true)
            {
                // This slot stays fixed for all four tests and moves only when numBricks is
                // incremented at the end.
                brickLocations[numBricks] = i;
                //product of primes encodes adjacency
                brickAdjacency[numBricks] = 1;
                //top adjacency test
                if (
                    (i >= Globals.ROOM_WIDTH && gridLayout[i - Globals.ROOM_WIDTH] == true) ||
                    i < Globals.ROOM_WIDTH
                    )
                {
                    // A first-row cell gets the top factor with no lookup, because the i <
                    // ROOM_WIDTH operand rescues the case the guarded lookup skips.
                    brickAdjacency[numBricks] *= 2;
                }
                //left and right adjacency tests
                if (
                    i % Globals.ROOM_WIDTH == 0 ||
                    gridLayout[i - 1] == true
                    )
                {
                    // The column-zero test comes first, so i − 1 is read only when it lies in the
                    // same row.
                    brickAdjacency[numBricks] *= 3;
                }
                if (
                    (i % Globals.ROOM_WIDTH == (Globals.ROOM_WIDTH - 1)) ||
                    gridLayout[i + 1] == true
                    )
                {
                    // The last-column test comes first, so i + 1 is read only within the row and
                    // never past index 224.
                    brickAdjacency[numBricks] *= 5;
                }
                //bottom adjacency test
                if (
                    (i < Globals.ROOM_WIDTH * (Globals.ROOM_HEIGHT - 1) &&
                    gridLayout[i + Globals.ROOM_WIDTH] == true) ||
                    i >= Globals.ROOM_WIDTH * (Globals.ROOM_HEIGHT - 1)
                    )
                {
                    // For a bottom-row cell the range check fails and the edge operand supplies
                    // the factor. Other cells read i + ROOM_WIDTH, which is then in range.
                    brickAdjacency[numBricks] *= 7;
                }
                // Incrementing last keeps brickLocations and brickAdjacency in step, one entry per
                // brick.
                numBricks += 1;
            } }
        }
    }
}
