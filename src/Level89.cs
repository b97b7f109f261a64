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
    /// A stage on a 15-by-15 grid of 48-pixel blocks, so the playfield spans 15 * 48 = 720 pixels
    /// each way.
    /// </summary>
    class Level89:Level
    {

        public Level89(Game game)
            : base(game)
        {
            title = "LEVEL 4-14   PHOENIX";
            screenNumber = 89;
            // grid() has to run before the loop below, because it is what fills brickLocations and
            // sets numBricks.
            grid();
            for (int i = 0; i < numBricks; i++)
            {
                // The blocks are square, so using height for x and width for y gives the same
                // result as the other way round.
                bricks[i].height = 48; bricks[i].width = 48;
                // Cell index i is row-major: column = i % 15 and row = i / 15. For example, cell
                // 198 is column 3, row 13, at (144, 624).
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }
            // Positions are in pixels. 624 / 48 = 13, so the player starts on row 13, just above
            // the floor row 14.
            character.x = 144; character.y = 624;
            door.x = 96; door.y = 528;
            // lockBrickNum must match the number of lockBricks entries filled in here.
            lockBrickNum = 1; lockBricks[0].x = 48; lockBricks[0].y = 624;
            // movingPlatformNum must match the number of movingPlatform entries filled in on the
            // lines below.
            movingPlatformNum = 3;
            // minX equals maxX, so this platform only travels vertically. It starts at minY and
            // can travel 192 pixels, which is four blocks, down to maxY.
            movingPlatform[0].x = 192; movingPlatform[0].y = 96; movingPlatform[0].minX = 192; movingPlatform[0].maxX = 192; movingPlatform[0].minY = 96; movingPlatform[0].maxY = 288;
            // This platform starts at the bottom of its range, maxY 336, and can rise to minY 192.
            movingPlatform[1].x = 336; movingPlatform[1].y = 336; movingPlatform[1].minX = 336; movingPlatform[1].maxX = 336; movingPlatform[1].minY = 192; movingPlatform[1].maxY = 336;
            movingPlatform[2].x = 528; movingPlatform[2].y = 288; movingPlatform[2].minX = 528; movingPlatform[2].maxX = 528; movingPlatform[2].minY = 96; movingPlatform[2].maxY = 288;
        }


        /// <summary>
        /// Turns the wall map into brickLocations and brickAdjacency, one entry per wall cell.
        /// Entries are added in row-major order, and numBricks ends as the wall count.
        /// </summary>
        private void grid()
        {
            // B[i] is true where cell i is a wall. Cells that are never assigned stay false.
            bool[] B = new bool[15 * 15];
            B[0] = true;B[1] = true;B[2] = true;B[3] = true;B[4] = true;B[5] = true;B[6] = true;B[7] = true;B[8] = true;B[9] = true;B[10] = true;B[11] = true;B[12] = true;B[13] = false;B[14] = true;B[15] = true;
            B[16] = false;B[17] = false;B[18] = false;B[19] = false;B[20] = false;B[21] = false;B[22] = false;B[23] = false;B[24] = true;B[25] = false;B[26] = false;B[27] = false;B[28] = false;B[29] = true;B[30] = true;
            B[31] = false;B[32] = false;B[33] = false;B[34] = false;B[35] = false;B[36] = false;B[37] = false;B[38] = false;B[39] = true;B[40] = false;B[41] = false;B[42] = false;B[43] = false;B[44] = true;B[45] = true;
            B[46] = false;B[47] = false;B[48] = false;B[49] = false;B[50] = false;B[51] = false;B[52] = false;B[53] = false;B[54] = false;B[55] = false;B[56] = false;B[57] = false;B[58] = true;B[59] = true;B[60] = true;
            B[61] = false;B[62] = false;B[63] = false;B[64] = false;B[65] = false;B[66] = false;B[67] = false;B[68] = false;B[69] = false;B[70] = false;B[71] = false;B[72] = false;B[73] = false;B[74] = true;B[75] = true;B[76] = true;B[77] = true;
            B[78] = false;B[79] = false;B[80] = false;B[81] = false;B[82] = false;B[83] = false;B[84] = false;B[85] = false;B[86] = false;B[87] = false;B[88] = false;B[89] = true;B[90] = true;
            B[91] = false;B[92] = false;B[93] = false;B[94] = false;B[95] = false;B[96] = false;B[97] = false;B[98] = false;B[99] = false;B[100] = false;B[101] = false;B[102] = false;B[103] = false;B[104] = true;B[105] = true;
            B[106] = false;B[107] = false;B[108] = false;B[109] = false;B[110] = false;B[111] = false;B[112] = false;B[113] = false;B[114] = false;B[115] = false;B[116] = false;B[117] = false;B[118] = false;B[119] = true;B[120] = true;
            B[121] = false;B[122] = false;B[123] = false;B[124] = false;B[125] = false;B[126] = false;B[127] = false;B[128] = false;B[129] = false;B[130] = false;B[131] = false;B[132] = false;B[133] = false;B[134] = true;B[135] = true;
            B[136] = false;B[137] = false;B[138] = false;B[139] = false;B[140] = false;B[141] = false;B[142] = false;B[143] = false;B[144] = false;B[145] = false;B[146] = false;B[147] = true;B[148] = true;B[149] = true;B[150] = true;
            B[151] = false;B[152] = false;B[153] = false;B[154] = false;B[155] = false;B[156] = false;B[157] = false;B[158] = false;B[159] = false;B[160] = false;B[161] = false;B[162] = false;B[163] = false;B[164] = true;B[165] = true;
            B[166] = false;B[167] = false;B[168] = true;B[169] = false;B[170] = false;B[171] = false;B[172] = false;B[173] = false;B[174] = false;B[175] = false;B[176] = false;B[177] = false;B[178] = false;B[179] = true;B[180] = true;
            B[181] = false;B[182] = false;B[183] = false;B[184] = false;B[185] = true;B[186] = false;B[187] = false;B[188] = false;B[189] = false;B[190] = false;B[191] = false;B[192] = false;B[193] = false;B[194] = true;B[195] = true;
            B[196] = false;B[197] = false;B[198] = false;B[199] = false;B[200] = true;B[201] = false;B[202] = false;B[203] = false;B[204] = false;B[205] = false;B[206] = false;B[207] = true;B[208] = false;B[209] = true;B[210] = true;B[211] = true;
            B[212] = true;B[213] = true;B[214] = true;B[215] = true;B[216] = true;B[217] = true;B[218] = true;B[219] = true;B[220] = true;B[221] = true;B[222] = true;B[223] = false;B[224] = true;
            for (int i = 0; i < 15 * 15; i++)
            {
                if (B[i])
                {
                    brickLocations[numBricks] = i;
                    // Adjacency is a product of primes: 2 = wall above, 3 = left, 5 = right, 7 =
                    // below. A side on the grid edge counts as walled, so the outer frame draws as
                    // closed. For example, cell 0 with walls at cells 1 and 15 gives 2*3*5*7 =
                    // 210.
                    brickAdjacency[numBricks] = 1;
                    // Each bounds test comes before the B lookup so edge cells never index outside
                    // the array.
                    if((i >= 0 + 15 && B[i-15]) || (i < 0 + 15))
                        brickAdjacency[numBricks] *= 2;
                    if ((i % 15 != 0 && B[i - 1]) || (i % 15 == 0))
                        brickAdjacency[numBricks] *= 3;
                    if ((i % 15 != 15 - 1 && B[i + 1]) || (i % 15 == 15 - 1))
                        brickAdjacency[numBricks] *= 5;
                    if ((i < 15 * 15 - 15 && B[i + 15]) || (i >= 15 * 15 - 15))
                        brickAdjacency[numBricks] *= 7;
                    // Increment only after all four factors are applied, because they are written
                    // to the current slot.
                    numBricks++;
                }
            }
        }


    }
}
