/*
 * Sets up a level from a 15 by 15 solid-cell map, placing a 48-pixel brick on each solid cell. It
 * then positions the character, the exit door and a single lock brick. grid runs first and fills
 * the inherited brickLocations, brickAdjacency and numBricks, and the constructor then turns each
 * stored cell index into a brick rectangle. The map's border is not fully closed: cell 13 in the
 * top row and cell 223 in the bottom row stay empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Flatland
{
    class Level71 : Level
    {
        public Level71(Game game) : base(game)
        {
            title = "LEVEL 3-21   CHAOS THEORY";
            screenNumber = 71;

            // Must precede the sizing loop, which relies on numBricks and brickLocations already
            // holding this map's bricks.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Pixel coordinates come straight from the cell index. Cell 196 is column 1, row
                // 13, so it gives x 48 and y 624.
                bricks[i].x = 48 * (brickLocations[i] % 15);
                bricks[i].y = 48 * (brickLocations[i] / 15);
            }
            
            character.x = 336;
            character.y = 624;
            // Pixel (576, 480) is column 12, row 10, which is cell 162, an empty cell in the map.
            door.x = 576;
            door.y = 480;

            // Only lockBricks[0] is placed, so the count is 1.
            lockBrickNum = 1;
            lockBricks[0].x = 48;
            lockBricks[0].y = 624;
        }

        private void grid()
        {
            // Row-major map where index = row * 15 + column and true marks a solid cell. Every
            // entry is assigned explicitly below.
            bool[] sq = new bool[15*15];
            sq[0] = true;
            sq[1] = true;
            sq[2] = true;
            sq[3] = true;
            sq[4] = true;
            sq[5] = true;
            sq[6] = true;
            sq[7] = true;
            sq[8] = true;
            sq[9] = true;
            sq[10] = true;
            sq[11] = true;
            sq[12] = true;
            // This top-row cell is left open, so its neighbours record no solid side toward it.
            sq[13] = false;
            sq[14] = true;
            sq[15] = true;
            sq[16] = false;
            sq[17] = false;
            sq[18] = false;
            sq[19] = false;
            sq[20] = false;
            sq[21] = false;
            sq[22] = false;
            sq[23] = false;
            sq[24] = false;
            sq[25] = false;
            sq[26] = false;
            sq[27] = true;
            sq[28] = false;
            sq[29] = true;
            sq[30] = true;
            sq[31] = false;
            sq[32] = false;
            sq[33] = false;
            sq[34] = true;
            sq[35] = false;
            sq[36] = false;
            sq[37] = false;
            sq[38] = true;
            sq[39] = false;
            sq[40] = false;
            sq[41] = false;
            sq[42] = true;
            sq[43] = false;
            sq[44] = true;
            sq[45] = true;
            sq[46] = false;
            sq[47] = false;
            sq[48] = false;
            sq[49] = false;
            sq[50] = false;
            sq[51] = false;
            sq[52] = false;
            sq[53] = false;
            sq[54] = true;
            sq[55] = false;
            sq[56] = false;
            sq[57] = false;
            sq[58] = false;
            sq[59] = true;
            sq[60] = true;
            sq[61] = false;
            sq[62] = false;
            sq[63] = false;
            sq[64] = false;
            sq[65] = false;
            sq[66] = false;
            sq[67] = false;
            sq[68] = false;
            sq[69] = false;
            sq[70] = false;
            sq[71] = true;
            sq[72] = false;
            sq[73] = false;
            sq[74] = true;
            sq[75] = true;
            sq[76] = false;
            sq[77] = false;
            sq[78] = false;
            sq[79] = false;
            sq[80] = false;
            sq[81] = false;
            sq[82] = false;
            sq[83] = false;
            sq[84] = false;
            sq[85] = false;
            sq[86] = false;
            sq[87] = false;
            sq[88] = false;
            sq[89] = true;
            sq[90] = true;
            sq[91] = false;
            sq[92] = false;
            sq[93] = false;
            sq[94] = false;
            sq[95] = false;
            sq[96] = false;
            sq[97] = false;
            sq[98] = false;
            sq[99] = false;
            sq[100] = false;
            sq[101] = false;
            sq[102] = true;
            sq[103] = false;
            sq[104] = true;
            sq[105] = true;
            sq[106] = false;
            sq[107] = false;
            sq[108] = false;
            sq[109] = false;
            sq[110] = false;
            sq[111] = false;
            sq[112] = false;
            sq[113] = false;
            sq[114] = false;
            sq[115] = false;
            sq[116] = false;
            sq[117] = false;
            sq[118] = false;
            sq[119] = true;
            sq[120] = true;
            sq[121] = false;
            sq[122] = false;
            sq[123] = false;
            sq[124] = false;
            sq[125] = false;
            sq[126] = false;
            sq[127] = false;
            sq[128] = false;
            sq[129] = false;
            sq[130] = false;
            sq[131] = false;
            sq[132] = false;
            sq[133] = false;
            sq[134] = true;
            sq[135] = true;
            sq[136] = false;
            sq[137] = false;
            sq[138] = false;
            sq[139] = false;
            sq[140] = false;
            sq[141] = false;
            sq[142] = false;
            sq[143] = false;
            sq[144] = false;
            sq[145] = false;
            sq[146] = false;
            sq[147] = false;
            sq[148] = false;
            sq[149] = true;
            sq[150] = true;
            sq[151] = false;
            sq[152] = false;
            sq[153] = false;
            sq[154] = false;
            sq[155] = false;
            sq[156] = false;
            sq[157] = false;
            sq[158] = false;
            sq[159] = false;
            sq[160] = false;
            sq[161] = true;
            sq[162] = false;
            sq[163] = false;
            sq[164] = true;
            sq[165] = true;
            sq[166] = false;
            sq[167] = true;
            sq[168] = false;
            sq[169] = false;
            sq[170] = false;
            sq[171] = false;
            sq[172] = true;
            sq[173] = false;
            sq[174] = false;
            sq[175] = false;
            sq[176] = false;
            sq[177] = false;
            sq[178] = false;
            sq[179] = true;
            sq[180] = true;
            sq[181] = false;
            sq[182] = false;
            sq[183] = false;
            sq[184] = false;
            sq[185] = false;
            sq[186] = false;
            sq[187] = false;
            sq[188] = false;
            sq[189] = true;
            sq[190] = false;
            sq[191] = false;
            sq[192] = true;
            sq[193] = false;
            sq[194] = true;
            sq[195] = true;
            sq[196] = true;
            sq[197] = false;
            sq[198] = false;
            sq[199] = false;
            sq[200] = false;
            sq[201] = true;
            sq[202] = false;
            sq[203] = false;
            sq[204] = false;
            sq[205] = false;
            sq[206] = false;
            sq[207] = true;
            sq[208] = false;
            sq[209] = true;
            sq[210] = true;
            sq[211] = true;
            sq[212] = true;
            sq[213] = true;
            sq[214] = true;
            sq[215] = true;
            sq[216] = true;
            sq[217] = true;
            sq[218] = true;
            sq[219] = true;
            sq[220] = true;
            sq[221] = true;
            sq[222] = true;
            // The bottom row has one open cell here, at column 13.
            sq[223] = false;
            sq[224] = true;

            // Each true cell becomes the next brick entry, in index order, with its location and
            // its adjacency product stored at the same position.
            for (int i = 0; i < 225; i++)
            {
                if (sq[i])
                {
                    brickLocations[numBricks] = i;
                    brickAdjacency[numBricks] = 1;
                    // Above: any top-row cell counts as solid, and otherwise the cell 15 earlier
                    // is tested. The i >= 15 guard keeps the index from going negative.
                    if (i >= 15 && sq[i - 15] || i < 15)
                        brickAdjacency[numBricks] *= 2;
                    // Left: column 0 counts as solid, and the guard stops a wrap to the previous
                    // row's last cell. Cell 224 gets no 3 here because cell 223 is open.
                    if (i % 15 == 0 || sq[i - 1])
                        brickAdjacency[numBricks] *= 3;
                    // Right: column 14 counts as solid. Cell 12 has open cell 13 to its right, so
                    // it collects 2 (top row), 3 (cell 11) and 7 (cell 27), giving 42 with no
                    // factor 5.
                    if (i % 15 == 14 || sq[i + 1])
                        brickAdjacency[numBricks] *= 5;
                    // Below: the bottom row counts as solid, and i < 210 keeps sq[i + 15] under
                    // 225. Cell 14 gets 2, 5 and 7, giving 70, because its left neighbour, cell
                    // 13, is open.
                    if (i < 210 && sq[i + 15] || i >= 210)
                        brickAdjacency[numBricks] *= 7;

                    // Moves to the next free slot in the brick arrays.
                    numBricks++;
                }
            }
        }
    }
}
