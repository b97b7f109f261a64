/*
 * Builds one fixed level on a 15 by 15 grid of 48-pixel cells. It sets the title and screen
 * number, turns a hard-coded wall map into bricks, and places the character and the door. The
 * constructor calls grid() first. grid() appends one brickLocations and brickAdjacency entry per
 * wall cell and advances numBricks. The loop after it turns each stored cell index into a pixel
 * position on the bricks inherited from Level.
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
    /// <summary>
    /// Level whose whole layout is set up in its constructor and grid(); it declares no other
    /// members.
    /// </summary>
    class Level49:Level
    {

        public Level49(Game game)
            : base(game)
        {
            title = "LEVEL 2-24   THUMBS UP!";
            screenNumber = 49;
            // grid() must run before the loop below, because the loop reads numBricks and
            // brickLocations, which only grid() fills.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48; bricks[i].width = 48;
                // Cell index to pixels: column is index % 15 and row is index / 15, each times 48.
                // Cell 24 is column 9, row 1, so x = 432 and y = 48. height feeds x and width
                // feeds y, which only matches while both are 48.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
            // Both positions sit on the same 48-pixel grid. The character at (336, 624) is in
            // column 7, row 13, cell 202. The door at (144, 576) is in column 3, row 12, cell 183.
            // Both cells are open in the map below.
            character.x = 336; character.y = 624;
            door.x = 144; door.y = 576;
        }

        /// <summary>
        /// Scans the map once in index order, so brick slots come out row by row, left to right.
        /// Each wall cell gets its index and a neighbour code.
        /// </summary>
        private void grid()
        {
            // A cell's index is row * 15 + column. The source lines below do not line up with grid
            // rows, so read a cell's row as index / 15.
            bool[] walls = new bool[15 * 15];
            walls[0] = true;walls[1] = true;walls[2] = true;walls[3] = true;walls[4] = true;walls[5] = true;walls[6] = true;walls[7] = true;walls[8] = true;walls[9] = false;walls[10] = true;walls[11] = true;walls[12] = true;walls[13] = true;walls[14] = true;walls[15] = true;
            walls[16] = false;walls[17] = false;walls[18] = false;walls[19] = false;walls[20] = false;walls[21] = false;walls[22] = false;walls[23] = false;walls[24] = true;walls[25] = false;walls[26] = false;walls[27] = false;walls[28] = false;walls[29] = true;walls[30] = true;
            walls[31] = false;walls[32] = false;walls[33] = false;walls[34] = false;walls[35] = false;walls[36] = false;walls[37] = false;walls[38] = false;walls[39] = true;walls[40] = false;walls[41] = false;walls[42] = false;walls[43] = false;walls[44] = true;walls[45] = true;
            walls[46] = false;walls[47] = true;walls[48] = false;walls[49] = false;walls[50] = true;walls[51] = false;walls[52] = false;walls[53] = false;walls[54] = true;walls[55] = false;walls[56] = false;walls[57] = false;walls[58] = false;walls[59] = true;walls[60] = true;
            walls[61] = false;walls[62] = false;walls[63] = false;walls[64] = false;walls[65] = false;walls[66] = false;walls[67] = false;walls[68] = false;walls[69] = true;walls[70] = false;walls[71] = false;walls[72] = false;walls[73] = false;walls[74] = true;walls[75] = true;
            walls[76] = false;walls[77] = false;walls[78] = false;walls[79] = false;walls[80] = false;walls[81] = false;walls[82] = false;walls[83] = true;walls[84] = false;walls[85] = true;walls[86] = false;walls[87] = false;walls[88] = false;walls[89] = true;walls[90] = true;
            walls[91] = false;walls[92] = false;walls[93] = false;walls[94] = false;walls[95] = false;walls[96] = false;walls[97] = false;walls[98] = false;walls[99] = false;walls[100] = false;walls[101] = false;walls[102] = false;walls[103] = false;walls[104] = true;walls[105] = true;
            walls[106] = false;walls[107] = false;walls[108] = false;walls[109] = false;walls[110] = false;walls[111] = false;walls[112] = false;walls[113] = false;walls[114] = false;walls[115] = true;walls[116] = false;walls[117] = false;walls[118] = false;walls[119] = true;walls[120] = true;
            walls[121] = false;walls[122] = false;walls[123] = false;walls[124] = false;walls[125] = false;walls[126] = false;walls[127] = false;walls[128] = false;walls[129] = true;walls[130] = true;walls[131] = true;walls[132] = true;walls[133] = true;walls[134] = true;walls[135] = false;walls[136] = true;
            walls[137] = false;walls[138] = false;walls[139] = false;walls[140] = true;walls[141] = false;walls[142] = false;walls[143] = true;walls[144] = false;walls[145] = false;walls[146] = false;walls[147] = false;walls[148] = false;walls[149] = false;walls[150] = true;walls[151] = false;walls[152] = true;
            walls[153] = false;walls[154] = false;walls[155] = true;walls[156] = false;walls[157] = false;walls[158] = false;walls[159] = true;walls[160] = true;walls[161] = true;walls[162] = true;walls[163] = true;walls[164] = true;walls[165] = true;walls[166] = false;walls[167] = false;walls[168] = false;
            walls[169] = false;walls[170] = true;walls[171] = false;walls[172] = true;walls[173] = false;walls[174] = false;walls[175] = false;walls[176] = false;walls[177] = false;walls[178] = false;walls[179] = true;walls[180] = true;walls[181] = false;walls[182] = false;walls[183] = false;walls[184] = true;
            walls[185] = true;walls[186] = false;walls[187] = false;walls[188] = true;walls[189] = true;walls[190] = true;walls[191] = false;walls[192] = false;walls[193] = false;walls[194] = true;walls[195] = true;walls[196] = false;walls[197] = false;walls[198] = false;walls[199] = false;walls[200] = true;
            walls[201] = false;walls[202] = false;walls[203] = true;walls[204] = false;walls[205] = true;walls[206] = false;walls[207] = false;walls[208] = false;walls[209] = true;walls[210] = true;walls[211] = true;walls[212] = true;walls[213] = true;walls[214] = true;walls[215] = true;walls[216] = true;
            walls[217] = true;walls[218] = true;walls[219] = false;walls[220] = true;walls[221] = true;walls[222] = true;walls[223] = true;walls[224] = true;
            // Walks all 225 cells; open cells add nothing.
            for (int i = 0; i < 15 * 15; i++)
            {
                if (walls[i])
                {
                    // The slot records only the cell index; the constructor converts it to pixels
                    // afterwards.
                    brickLocations[numBricks] = i;
                    // The code is a product of primes for the sides that are wall or grid edge: 2
                    // above, 3 left, 5 right, 7 below. Cell 0 has all four, giving 210. Cell 24
                    // has open cells 9, 23 and 25 and wall 39 below, giving 7.
                    brickAdjacency[numBricks] = 1;
                    // The row test comes first so the top row never reads walls[i - 15]; those
                    // cells take the factor 2 from the edge instead.
                    if((i >= 0 + 15 && walls[i-15]) || (i < 0 + 15))
                        brickAdjacency[numBricks] *= 2;
                    // Without the column guard, a cell in column 0 would read the last cell of the
                    // row above through walls[i - 1].
                    if ((i % 15 != 0 && walls[i - 1]) || (i % 15 == 0))
                        brickAdjacency[numBricks] *= 3;
                    // Column 14 is the right edge. walls[i + 1] there would be the first cell of
                    // the next row, so the edge itself supplies the 5.
                    if ((i % 15 != 15 - 1 && walls[i + 1]) || (i % 15 == 15 - 1))
                        brickAdjacency[numBricks] *= 5;
                    // Cells 210 to 224 form the bottom row; they take the 7 from the edge and
                    // never read past index 224.
                    if ((i < 15 * 15 - 15 && walls[i + 15]) || (i >= 15 * 15 - 15))
                        brickAdjacency[numBricks] *= 7;
                    // numBricks is both the count and the next free slot, so it must advance only
                    // after both arrays are written.
                    numBricks++;
                }
            }
        }


    }
}
