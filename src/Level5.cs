using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Flatland
{
    class Level5:Level
    {
        public Level5(Game game)
            : base(game)
        {
            //set the name of the map
            title = "LEVEL 1-5   CROSSROAD";

            screenNumber = 5;

            //build the blocks
            grid();

            //convert from an arithmetic/shift to an x,y lattice;
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Cell 67, column 7 and row 4, becomes x = 336, y = 192, the brick the character
                // starts on.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            //set the location of the character
            character.x = 336;
            // 336 and 144 are column 7 and row 3, cell 52, which is open and directly above the
            // brick at cell 67.
            character.y = 144;

            //set the location of the end
            door.x = 336;
            // 336 and 48 are column 7 and row 1, cell 22, also open: the door is in the
            // character's column, two rows higher.
            door.y = 48;
        }

        /// <summary>
        /// Fills the layout, then in index order writes each true cell's index and side code at
        /// slot numBricks and steps numBricks by one.
        /// </summary>
        private void grid()
        {
            // Cell index = row * 15 + column, read row by row from the top.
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
            level[15]=true;
            level[16]=false;
            level[17]=false;
            level[18]=false;
            // Cell 19 hangs from top-row cell 4 with nothing at its sides or below, so its code is
            // 2; its corner contact with cell 35 adds nothing.
            level[19]=true;
            level[20]=false;
            level[21]=false;
            level[22]=false;
            level[23]=false;
            level[24]=false;
            level[25]=true;
            level[26]=false;
            level[27]=false;
            level[28]=false;
            level[29]=true;
            level[30]=true;
            level[31]=false;
            level[32]=false;
            level[33]=false;
            level[34]=false;
            // Cell 35 has no set cell on any of its four sides, so its code is 1 even though cells
            // 19 and 51 meet it at corners.
            level[35]=true;
            level[36]=false;
            level[37]=false;
            level[38]=false;
            level[39]=true;
            level[40]=false;
            level[41]=false;
            level[42]=false;
            level[43]=false;
            level[44]=true;
            level[45]=true;
            level[46]=false;
            level[47]=false;
            level[48]=false;
            level[49]=false;
            level[50]=false;
            level[51]=true;
            level[52]=false;
            level[53]=true;
            level[54]=false;
            level[55]=false;
            level[56]=false;
            level[57]=false;
            level[58]=false;
            level[59]=true;
            level[60]=true;
            level[61]=false;
            level[62]=false;
            level[63]=false;
            level[64]=false;
            level[65]=false;
            level[66]=false;
            level[67]=true;
            level[68]=false;
            level[69]=false;
            level[70]=false;
            level[71]=false;
            level[72]=false;
            // Cell 73 touches only the right wall at 74, code 5; cell 163 in row 10 does the same.
            level[73]=true;
            level[74]=true;
            level[75]=true;
            level[76]=false;
            level[77]=true;
            level[78]=false;
            level[79]=false;
            level[80]=false;
            level[81]=false;
            level[82]=false;
            level[83]=false;
            level[84]=false;
            level[85]=false;
            level[86]=false;
            level[87]=true;
            level[88]=false;
            level[89]=true;
            level[90]=true;
            level[91]=false;
            level[92]=false;
            level[93]=true;
            level[94]=false;
            level[95]=false;
            level[96]=false;
            level[97]=false;
            level[98]=false;
            level[99]=false;
            level[100]=false;
            level[101]=true;
            level[102]=false;
            level[103]=false;
            level[104]=true;
            level[105]=true;
            level[106]=false;
            level[107]=false;
            level[108]=false;
            level[109]=true;
            level[110]=false;
            level[111]=false;
            level[112]=false;
            level[113]=false;
            level[114]=false;
            level[115]=true;
            level[116]=false;
            level[117]=false;
            level[118]=false;
            level[119]=true;
            level[120]=true;
            level[121]=false;
            level[122]=false;
            level[123]=true;
            level[124]=false;
            level[125]=false;
            level[126]=false;
            level[127]=false;
            level[128]=false;
            level[129]=false;
            level[130]=false;
            level[131]=true;
            level[132]=false;
            level[133]=false;
            level[134]=true;
            level[135]=true;
            level[136]=false;
            level[137]=true;
            level[138]=false;
            level[139]=false;
            level[140]=false;
            level[141]=false;
            level[142]=false;
            level[143]=false;
            level[144]=false;
            level[145]=false;
            level[146]=false;
            level[147]=true;
            level[148]=false;
            level[149]=true;
            level[150]=true;
            // Cell 151 touches only the left wall at 150, giving code 3.
            level[151]=true;
            level[152]=false;
            level[153]=false;
            level[154]=false;
            level[155]=false;
            level[156]=false;
            level[157]=true;
            level[158]=false;
            level[159]=false;
            level[160]=false;
            level[161]=false;
            level[162]=false;
            level[163]=true;
            level[164]=true;
            level[165]=true;
            level[166]=false;
            level[167]=false;
            level[168]=false;
            level[169]=false;
            level[170]=false;
            level[171]=true;
            level[172]=false;
            level[173]=true;
            level[174]=false;
            level[175]=false;
            level[176]=false;
            level[177]=false;
            level[178]=false;
            level[179]=true;
            level[180]=true;
            level[181]=false;
            level[182]=false;
            level[183]=false;
            level[184]=false;
            level[185]=true;
            level[186]=false;
            level[187]=false;
            level[188]=false;
            level[189]=true;
            level[190]=false;
            level[191]=false;
            level[192]=false;
            level[193]=false;
            level[194]=true;
            level[195]=true;
            level[196]=false;
            level[197]=false;
            level[198]=false;
            level[199]=true;
            level[200]=false;
            level[201]=false;
            level[202]=false;
            level[203]=false;
            level[204]=false;
            level[205]=true;
            level[206]=false;
            level[207]=false;
            level[208]=false;
            level[209]=true;
            // Row 14 is all true, so every column has a brick in the bottom row.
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
                // Only true cells are stored, appended in increasing index order.
                if (level[i])
                {
                    brickLocations[numBricks] = i;
                    // Starting at 1, the code picks up 2 for above, 3 for left, 5 for right and 7
                    // for below. Since these are distinct primes, the code can be factored back
                    // into sides.
                    brickAdjacency[numBricks] = 1;

                    // Row-0 cells count as covered above, and the short-circuit keeps level[i-15]
                    // from taking a negative index.
                    if (i < 15 || level[i-15])
                    {
                        brickAdjacency[numBricks] *= 2;
                    }

                    // Column-0 cells count as covered on the left instead of reading the last cell
                    // of the row above through level[i-1].
                    if (i % 15==0 || level[i-1])
                    {
                        brickAdjacency[numBricks] *= 3;
                    }

                    // Column-14 cells count as covered on the right instead of reading the first
                    // cell of the row below through level[i+1].
                    if (i%15 == 14 || level[i+1])
                    {
                        brickAdjacency[numBricks] *= 5;
                    }

                    // Row-14 cells count as covered below, so level[i+15] stays below index 225.
                    if (i >= 210 || level[i+15])
                    {
                        brickAdjacency[numBricks] *= 7;
                    }
                    // Cell 224, the bottom-right corner, has 209 above and 223 to its left and
                    // both edge tests true, so its code is 210.
                    numBricks++;
                }
            }
        }
    }
}
