/*
 * Builds one fixed 15-by-15 tile level from a hard-coded map and sets its heading text, screen
 * number and the character and door start points. grid() stores the map as a flat row-major bool
 * array, where index = row * 15 + column. For every true cell it records that index in
 * brickLocations and a prime-product neighbour code in brickAdjacency, using numBricks as the
 * shared slot counter. The constructor afterwards converts those numBricks stored indices into
 * 48-pixel squares, so the grid() call has to come before that loop.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace Flatland
{
    class Level23 : Level
    {
        /// <summary>
        /// Only assigns values to members inherited from Level. The base constructor runs first.
        /// </summary>
        public Level23(Game game) : base(game)
        {
            title = "LEVEL 1-23   SODIUM";
            screenNumber = 23;
            // Has to precede the loop below, which reads numBricks and brickLocations. Both are
            // written only by this call.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Column = index % 15 and row = index / 15, each times 48. Because x uses height
                // and y uses width, the two sizes must stay equal. Example: index 137 is column 2,
                // row 9, giving x = 96 and y = 432.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
            // 336 / 48 = column 7 and 624 / 48 = row 13, index 202. That cell is open and has the
            // brick at 217 beneath it.
            character.x = 336;
            character.y = 624;
            // 480 / 48 = column 10 and 96 / 48 = row 2, index 40. That cell is empty and sits
            // above the brick at 55.
            door.x = 480;
            door.y = 96;
        }

        /// <summary>
        /// A single pass in index order means brickLocations is ascending and brickAdjacency[k]
        /// belongs to the brick stored at brickLocations[k].
        /// </summary>
        void grid()
        {
            // Entries 0 to 14 form the top row and 210 to 224 the bottom row. Unassigned entries
            // default to false.
            bool[] grid = new bool[15 * 15];
            grid[0] = true;
            grid[1] = true;
            grid[2] = true;
            grid[3] = true;
            grid[4] = true;
            grid[5] = true;
            grid[6] = true;
            grid[7] = true;
            grid[8] = true;
            grid[9] = true;
            grid[10] = true;
            grid[11] = true;
            grid[12] = true;
            grid[13] = true;
            grid[14] = true;

            grid[15] = true;
            grid[16] = false;
            // Index 17 is column 2, row 1. Its cell below, 32, and its side cells 16 and 18 are
            // all empty, so its code is 2 from the top-row brick 2 alone.
            grid[17] = true;
            grid[18] = false;
            grid[19] = false;
            grid[20] = false;
            grid[21] = false;
            grid[22] = false;
            grid[23] = false;
            grid[24] = false;
            grid[25] = false;
            grid[26] = false;
            grid[27] = false;
            grid[28] = false;
            grid[29] = true;

            grid[30] = true;
            grid[31] = false;
            grid[32] = false;
            grid[33] = false;
            grid[34] = false;
            grid[35] = false;
            grid[36] = true;
            grid[37] = false;
            grid[38] = false;
            grid[39] = false;
            grid[40] = false;
            grid[41] = false;
            grid[42] = false;
            grid[43] = false;
            grid[44] = true;

            grid[45] = true;
            grid[46] = false;
            grid[47] = false;
            grid[48] = false;
            grid[49] = false;
            grid[50] = false;
            grid[51] = false;
            grid[52] = false;
            grid[53] = false;
            grid[54] = false;
            grid[55] = true;
            grid[56] = false;
            grid[57] = false;
            grid[58] = true;
            grid[59] = true;

            grid[60] = true;
            grid[61] = false;
            grid[62] = false;
            grid[63] = false;
            grid[64] = false;
            grid[65] = false;
            grid[66] = false;
            grid[67] = false;
            grid[68] = false;
            grid[69] = false;
            grid[70] = false;
            grid[71] = true;
            grid[72] = false;
            grid[73] = false;
            grid[74] = true;
            // 75 / 15 = 5, so this is column 0 of row 5. From here the blank-line groups are
            // offset one cell from the map rows, so rely on index / 15 for the row.
            grid[75] = true;

            grid[76] = false;
            grid[77] = false;
            grid[78] = true;
            grid[79] = false;
            grid[80] = false;
            grid[81] = false;
            grid[82] = false;
            grid[83] = false;
            grid[84] = false;
            grid[85] = false;
            grid[86] = false;
            grid[87] = false;
            grid[88] = false;
            grid[89] = true;
            grid[90] = true;

            grid[91] = false;
            grid[92] = false;
            grid[93] = false;
            grid[94] = false;
            grid[95] = false;
            grid[96] = false;
            grid[97] = false;
            grid[98] = false;
            grid[99] = false;
            grid[100] = false;
            grid[101] = false;
            grid[102] = false;
            grid[103] = false;
            grid[104] = true;
            grid[105] = true;

            grid[106] = false;
            grid[107] = false;
            grid[108] = false;
            grid[109] = false;
            grid[110] = false;
            grid[111] = false;
            grid[112] = false;
            grid[113] = false;
            grid[114] = false;
            grid[115] = false;
            grid[116] = false;
            grid[117] = true;
            grid[118] = false;
            grid[119] = true;
            grid[120] = true;

            grid[121] = false;
            grid[122] = false;
            grid[123] = false;
            grid[124] = false;
            grid[125] = false;
            grid[126] = false;
            grid[127] = false;
            grid[128] = false;
            grid[129] = false;
            grid[130] = false;
            grid[131] = false;
            grid[132] = false;
            grid[133] = false;
            grid[134] = true;
            grid[135] = true;

            grid[136] = false;
            // Index 137 has empty cells 122, 136, 138 and 152 on all four sides, so it gets no
            // factor and its adjacency stays 1.
            grid[137] = true;
            grid[138] = false;
            grid[139] = false;
            grid[140] = false;
            grid[141] = false;
            grid[142] = false;
            grid[143] = false;
            grid[144] = false;
            grid[145] = false;
            grid[146] = false;
            grid[147] = false;
            grid[148] = false;
            grid[149] = true;
            grid[150] = true;

            grid[151] = false;
            grid[152] = false;
            grid[153] = false;
            grid[154] = false;
            grid[155] = false;
            grid[156] = false;
            grid[157] = false;
            grid[158] = false;
            grid[159] = false;
            grid[160] = false;
            grid[161] = false;
            grid[162] = false;
            grid[163] = false;
            grid[164] = true;
            grid[165] = true;

            grid[166] = false;
            grid[167] = false;
            grid[168] = false;
            grid[169] = false;
            grid[170] = false;
            grid[171] = false;
            grid[172] = false;
            grid[173] = false;
            grid[174] = false;
            grid[175] = false;
            grid[176] = false;
            grid[177] = false;
            grid[178] = false;
            grid[179] = true;
            grid[180] = true;

            grid[181] = false;
            grid[182] = false;
            grid[183] = false;
            grid[184] = false;
            grid[185] = false;
            grid[186] = true;
            grid[187] = false;
            grid[188] = false;
            grid[189] = false;
            grid[190] = false;
            grid[191] = false;
            grid[192] = false;
            grid[193] = false;
            grid[194] = true;
            grid[195] = true;

            grid[196] = true;
            grid[197] = false;
            grid[198] = false;
            grid[199] = false;
            grid[200] = false;
            grid[201] = false;
            grid[202] = false;
            grid[203] = false;
            grid[204] = false;
            grid[205] = true;
            grid[206] = false;
            grid[207] = false;
            grid[208] = false;
            grid[209] = true;
            grid[210] = true;

            // With 210 assigned just above, the full bottom row from 210 to 224 is brick.
            grid[211] = true;
            grid[212] = true;
            grid[213] = true;
            grid[214] = true;
            grid[215] = true;
            grid[216] = true;
            grid[217] = true;
            grid[218] = true;
            grid[219] = true;
            grid[220] = true;
            grid[221] = true;
            grid[222] = true;
            grid[223] = true;
            grid[224] = true;

            // Runs after all 225 cells are set, so every neighbour lookup reads the final map.
            for (int i = 0; i < 15 * 15; i++)
            {
                if (grid[i])
                {
                    // numBricks indexes the next free slot shared by brickLocations and
                    // brickAdjacency. It is not advanced until both are complete for this brick.
                    brickLocations[numBricks] = i;
                    // 1 is the empty product. Each solid side multiplies in its own prime (2 up, 3
                    // left, 5 right, 7 down), so the four sides can be decoded with value % prime
                    // == 0.
                    brickAdjacency[numBricks] = 1;
                    //up
                    if ((i >= 15 && grid[i - 15]) || i < 15)
                    {
                        // The i >= 15 guard keeps grid[i - 15] from reading a negative index. A
                        // brick in the top row counts the edge above as solid.
                        brickAdjacency[numBricks] *= 2;
                    }
                    //left
                    if ((i % 15 == 0 || grid[i - 1]))
                    {
                        // The i % 15 == 0 test runs first, so a row-start brick never reads grid[i
                        // - 1]. That read would be index -1 at 0, or the previous row's last cell
                        // elsewhere.
                        brickAdjacency[numBricks] *= 3;
                    }
                    //right
                    if ((i % 15 == 15 - 1 || grid[i + 1]))
                    {
                        // The column-14 test prevents grid[i + 1] from wrapping into the next row,
                        // or from reaching index 225 when i is 224. Example: index 17 has 18
                        // empty, so it gets no ×5.
                        brickAdjacency[numBricks] *= 5;
                    }
                    //down
                    if ((i < (15 - 1) * 15 && grid[i + 15]) || i >= (15 - 1) * 15)
                    {
                        // Indices below 210 read the cell underneath; bottom-row bricks count the
                        // edge as solid. A top-left corner with bricks right and below, like index
                        // 0 here, ends at 210.
                        brickAdjacency[numBricks] *= 7;
                    }
                    // Moves on only for true cells, so numBricks grows by the number of bricks
                    // this map contains.
                    numBricks++;
                }
            }
        }
    }
}
