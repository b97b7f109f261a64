/*
 * Builds a single screen on a 15-by-15 lattice of 48-pixel cells. The constructor sets the title
 * and screen number, then calls grid() to turn a hard-coded boolean layout into occupied cell
 * indices and a side code for each brick. It then converts each index into a pixel position and
 * places the character and the door. All of it writes into members inherited from Level. grid()
 * has to run before the conversion loop, because that loop is bounded by the numBricks value
 * grid() leaves and reads the indices it stored.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Flatland
{
    class Level13:Level
    {
        public Level13(Game game)
            : base(game)
        {
            //set the name of the map
            title = "LEVEL 1-13   PINWHEEL";
            screenNumber = 13;

            //build the blocks
            grid();

            //convert from an arithmetic/shift to an x,y lattice;
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Column is index mod 15 and row is index divided by 15, each times 48: cell 196
                // is column 1, row 13, so x = 48 and y = 624.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            //set the location of the character
            character.x = 336;
            // 336 and 624 are 7 and 13 times 48, which puts the character in cell 202. grid()
            // leaves that cell open, and it sits directly above the bottom-row brick at cell 217.
            character.y = 624;

            //set the location of the end
            door.x = 528;
            // 528 and 480 are 11 and 10 times 48, which is cell 161, an open cell just right of
            // the lone brick at cell 160.
            door.y = 480;
        }

        /// <summary>
        /// Walks the layout in index order. For each true cell it writes the index and side code at
        /// position numBricks, then increments numBricks, so numBricks grows by one per true cell.
        /// </summary>
        private void grid()
        {
            // Row-major: index = row * 15 + column, so row r occupies indices 15r to 15r + 14.
            bool[] level = new bool[225];
            level[0]=true;
            level[1]=true;
            level[2]=true;
            level[3]=true;
            level[4]=true;
            level[5]=true;
            level[6]=true;
            level[7]=true;
            level[8]=true;
            level[9]=true;
            level[10]=true;
            level[11]=true;
            level[12]=true;
            level[13]=true;
            level[14]=true;
            // Rows 1 to 13 each set column 0 and column 14, so with the solid rows 0 and 14 the
            // border is closed all round.
            level[15]=true;
            level[16]=false;
            level[17]=false;
            level[18]=false;
            level[19]=false;
            level[20]=false;
            level[21]=false;
            level[22]=false;
            level[23]=false;
            level[24]=false;
            level[25]=false;
            level[26]=false;
            level[27]=false;
            level[28]=false;
            level[29]=true;
            level[30]=true;
            level[31]=false;
            level[32]=false;
            level[33]=false;
            level[34]=false;
            level[35]=false;
            level[36]=false;
            level[37]=false;
            level[38]=false;
            level[39]=false;
            level[40]=false;
            level[41]=false;
            level[42]=true;
            level[43]=false;
            level[44]=true;
            level[45]=true;
            level[46]=false;
            level[47]=false;
            level[48]=true;
            level[49]=false;
            level[50]=false;
            level[51]=false;
            level[52]=false;
            level[53]=false;
            level[54]=false;
            level[55]=false;
            level[56]=true;
            level[57]=false;
            level[58]=false;
            level[59]=true;
            level[60]=true;
            level[61]=false;
            level[62]=false;
            level[63]=false;
            level[64]=true;
            level[65]=false;
            level[66]=false;
            level[67]=false;
            level[68]=false;
            level[69]=false;
            level[70]=false;
            level[71]=false;
            level[72]=false;
            level[73]=false;
            level[74]=true;
            level[75]=true;
            level[76]=false;
            level[77]=false;
            level[78]=false;
            level[79]=false;
            level[80]=false;
            level[81]=false;
            level[82]=false;
            level[83]=false;
            level[84]=false;
            level[85]=false;
            level[86]=false;
            level[87]=false;
            level[88]=false;
            level[89]=true;
            level[90]=true;
            level[91]=false;
            level[92]=false;
            level[93]=false;
            level[94]=false;
            level[95]=false;
            level[96]=false;
            level[97]=false;
            level[98]=false;
            level[99]=false;
            level[100]=false;
            level[101]=false;
            level[102]=false;
            level[103]=false;
            level[104]=true;
            level[105]=true;
            level[106]=false;
            level[107]=false;
            level[108]=false;
            level[109]=false;
            level[110]=false;
            level[111]=false;
            level[112]=true;
            level[113]=false;
            level[114]=false;
            level[115]=false;
            level[116]=false;
            level[117]=false;
            level[118]=false;
            level[119]=true;
            level[120]=true;
            level[121]=false;
            level[122]=false;
            level[123]=false;
            level[124]=false;
            level[125]=false;
            level[126]=true;
            level[127]=false;
            level[128]=false;
            level[129]=false;
            level[130]=false;
            level[131]=false;
            level[132]=false;
            level[133]=false;
            level[134]=true;
            level[135]=true;
            level[136]=false;
            level[137]=false;
            level[138]=false;
            level[139]=false;
            level[140]=true;
            level[141]=false;
            level[142]=false;
            level[143]=false;
            level[144]=true;
            level[145]=false;
            level[146]=false;
            level[147]=false;
            level[148]=false;
            level[149]=true;
            level[150]=true;
            level[151]=false;
            level[152]=false;
            level[153]=false;
            level[154]=false;
            level[155]=false;
            level[156]=false;
            level[157]=false;
            level[158]=false;
            level[159]=false;
            // Cell 160 (row 10, column 10) has none of its four neighbours set, so its side code
            // stays 1.
            level[160]=true;
            level[161]=false;
            level[162]=false;
            level[163]=false;
            level[164]=true;
            level[165]=true;
            level[166]=false;
            level[167]=false;
            level[168]=false;
            level[169]=false;
            level[170]=false;
            level[171]=false;
            level[172]=false;
            level[173]=false;
            level[174]=false;
            level[175]=false;
            level[176]=false;
            level[177]=false;
            level[178]=false;
            level[179]=true;
            level[180]=true;
            level[181]=false;
            level[182]=true;
            level[183]=false;
            level[184]=false;
            level[185]=false;
            level[186]=false;
            level[187]=false;
            level[188]=false;
            level[189]=false;
            level[190]=false;
            level[191]=false;
            level[192]=false;
            level[193]=false;
            level[194]=true;
            level[195]=true;
            // Cell 196 has wall cell 195 on its left and bottom-row cell 211 below, with open
            // cells above and to the right, so its code is 3 * 7 = 21.
            level[196]=true;
            level[197]=false;
            level[198]=false;
            level[199]=false;
            level[200]=false;
            level[201]=false;
            level[202]=false;
            level[203]=false;
            level[204]=false;
            level[205]=false;
            level[206]=false;
            level[207]=false;
            level[208]=false;
            level[209]=true;
            level[210]=true;
            level[211]=true;
            level[212]=true;
            level[213]=true;
            level[214]=true;
            level[215]=true;
            level[216]=true;
            level[217]=true;
            level[218]=true;
            level[219]=true;
            level[220]=true;
            level[221]=true;
            level[222]=true;
            level[223]=true;
            level[224]=true;
            //save the blocks
            for (int i = 0; i < 225; i++)
            {
                // True cells are appended in increasing index order, so brick numbers run left to
                // right within a row and rows go top to bottom.
                if (level[i])
                {
                    brickLocations[numBricks] = i;
                    // The code starts at 1 and gains one distinct prime per covered side (2 above,
                    // 3 left, 5 right, 7 below). Each of the 16 combinations therefore gives a
                    // different value from 1 to 210.
                    brickAdjacency[numBricks] = 1;

                    // The edge test comes first and || short-circuits, so row 0 counts as covered
                    // above and never reads a negative index.
                    if (i < 15 || level[i-15])
                    {
                        brickAdjacency[numBricks] *= 2;
                    }

                    // Column 0 counts as covered on the left; otherwise level[i-1] would read the
                    // last cell of the previous row, or index -1 when i is 0.
                    if (i % 15==0 || level[i-1])
                    {
                        brickAdjacency[numBricks] *= 3;
                    }

                    // Column 14 counts as covered on the right rather than reading the first cell
                    // of the next row, or index 225 when i is 224.
                    if (i%15 == 14 || level[i+1])
                    {
                        brickAdjacency[numBricks] *= 5;
                    }

                    // Indices 210 to 224 are row 14, which counts as covered below and keeps
                    // level[i+15] under 225.
                    if (i >= 210 || level[i+15])
                    {
                        brickAdjacency[numBricks] *= 7;
                    }
                    // Cell 0 is in row 0 and column 0 with cells 1 and 15 set, so its code is 2 *
                    // 3 * 5 * 7 = 210.
                    numBricks++;
                }
            }
        }
    }
}
