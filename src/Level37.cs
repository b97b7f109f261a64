using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Flatland
{
    class Level37:Level
    {
        public Level37(Game game)
            : base(game)
        {
            //set the name of the map
            title = "LEVEL 2-12   GYRE_AND GIMBLE";

            // Set independently of the title, which reads 2-12 while this is 37.
            screenNumber = 37;

            //build the blocks
            grid();

            //convert from an arithmetic/shift to an x,y lattice;
            for (int i = 0; i < numBricks; i++)
            {
                bricks[i].height = 48;
                bricks[i].width = 48;
                // Index mod 15 gives the column and index / 15 the row, each times 48; cell 207
                // becomes x = 12 * 48 = 576, y = 13 * 48 = 624.
                bricks[i].x = (brickLocations[i] % 15) * bricks[i].height;
                bricks[i].y = (brickLocations[i] / 15) * bricks[i].width;
            }

            //set the location of the character
            character.x = 48;
            // 48 and 528 are column 1 and row 11, cell 166, which is open and sits on the brick at
            // cell 181.
            character.y = 528;

            //set the location of the end
            door.x = 240;
            // 240 and 480 are column 5 and row 10, cell 155, open and directly under the brick at
            // cell 140.
            door.y = 480;
        }

        /// <summary>
        /// Fills the layout, then appends each true cell's index and side code at slot numBricks of
        /// brickLocations and brickAdjacency, moving numBricks on by one per brick.
        /// </summary>
        private void grid()
        {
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
            // Cells 15 and 29, the two ends of row 1, are open. Cell 0 therefore gets 2 * 3 * 5 =
            // 30, lacking the 7 for below, and cell 30 gets 3 * 5 * 7 = 105, lacking the 2 for
            // above.
            level[15]=false;
            level[16]=false;
            // Cell 17 hangs from top-row cell 2 and rests on cell 32, with open cells on either
            // side, giving 2 * 7 = 14.
            level[17]=true;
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
            level[29]=false;
            level[30]=true;
            level[31]=true;
            level[32]=true;
            level[33]=false;
            level[34]=false;
            level[35]=false;
            level[36]=false;
            level[37]=false;
            level[38]=false;
            level[39]=false;
            level[40]=false;
            level[41]=true;
            level[42]=true;
            level[43]=true;
            level[44]=true;
            level[45]=true;
            level[46]=false;
            level[47]=false;
            level[48]=false;
            level[49]=false;
            level[50]=false;
            level[51]=false;
            level[52]=false;
            level[53]=false;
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
            level[84]=true;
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
            level[112]=false;
            level[113]=false;
            level[114]=true;
            level[115]=false;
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
            level[131]=false;
            level[132]=false;
            level[133]=false;
            level[134]=true;
            level[135]=true;
            level[136]=true;
            level[137]=false;
            level[138]=false;
            level[139]=false;
            level[140]=true;
            level[141]=false;
            level[142]=false;
            level[143]=false;
            level[144]=false;
            level[145]=true;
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
            level[160]=false;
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
            // Row 12 starts with a three-cell run at columns 0 to 2, joined to the left wall.
            level[180]=true;
            level[181]=true;
            level[182]=true;
            level[183]=false;
            level[184]=false;
            level[185]=true;
            level[186]=false;
            level[187]=false;
            level[188]=false;
            level[189]=true;
            level[190]=false;
            level[191]=false;
            // Cell 192 and cell 207 below it form a short stack in column 12. Cell 192 has only
            // 207 beneath it, code 7, and 207 has 192 above and row-14 cell 222 below, code 2 * 7
            // = 14.
            level[192]=true;
            level[193]=false;
            level[194]=true;
            level[195]=true;
            level[196]=false;
            level[197]=false;
            // Cell 198 touches only the bottom row at 213, so its code is 7.
            level[198]=true;
            level[199]=false;
            level[200]=true;
            level[201]=false;
            level[202]=false;
            level[203]=false;
            level[204]=false;
            level[205]=false;
            level[206]=false;
            level[207]=true;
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
                // False cells, such as the open ends of row 1, are never stored.
                if (level[i])
                {
                    brickLocations[numBricks] = i;
                    // One prime per covered side multiplies in: 2 above, 3 left, 5 right, 7 below;
                    // 1 means no side is covered.
                    brickAdjacency[numBricks] = 1;

                    // Because || short-circuits, top-row cells count as covered above and never
                    // read below index 0.
                    if (i < 15 || level[i-15])
                    {
                        brickAdjacency[numBricks] *= 2;
                    }

                    // Column-0 cells count as covered on the left; otherwise level[i-1] would pick
                    // up the last cell of the previous row.
                    if (i % 15==0 || level[i-1])
                    {
                        brickAdjacency[numBricks] *= 3;
                    }

                    // Column-14 cells count as covered on the right; otherwise level[i+1] would
                    // pick up the first cell of the next row, or index 225.
                    if (i%15 == 14 || level[i+1])
                    {
                        brickAdjacency[numBricks] *= 5;
                    }

                    // Bottom-row cells count as covered below, keeping level[i+15] inside the
                    // array.
                    if (i >= 210 || level[i+15])
                    {
                        brickAdjacency[numBricks] *= 7;
                    }
                    numBricks++;
                }
            }
        }
    }
}
