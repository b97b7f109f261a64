/*
 * Maps a character to a cell in a grid that is 13 cells wide and three rows tall. getTextX returns
 * the column times a caller-supplied cell width, getTextY returns the row times a cell height, and
 * getTextOffset returns a fixed per-character number. The class holds no state, so its methods can
 * be called in any order and repeatedly.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Flatland
{
    class Text
    {

        /// <summary>
        /// There are no fields to initialise.
        /// </summary>
        public Text()
        {

        }

        /// <summary>
        /// Letters wrap with mod 13, so 'A' and 'N' both give column 0, and 'P' gives (15 mod 13) =
        /// 2, or 2 * width. Digits take columns 0 to 9, and '-', '!' and '.' take 10 to 12. Any
        /// other character, including lowercase letters and space, falls through to column 13.
        /// </summary>
        public int getTextX(char currentLetter, int width)
        {
            int cellNumber;

            if (currentLetter >= 'A' && currentLetter <= 'Z')
            {
                cellNumber = (currentLetter - 'A') % 13;
                return cellNumber * width;
            }
            if (currentLetter >= '0' && currentLetter <= '9')
            {
                cellNumber = (currentLetter - '0');
                return cellNumber * width;
            }
            if (currentLetter == '-') {
                return 10 * width;
            }
            if (currentLetter == '!') {
                return 11 * width;
            }
            if (currentLetter == '.') {
                return 12 * width;
            }

            return 13 * width;
        }

        /// <summary>
        /// A to M is row 0, N to Z is row 1, and everything else, including digits and punctuation,
        /// is row 2. Combined with getTextX, 'P' lands at (2w, h) and '7' at (7w, 2h).
        /// </summary>
        public int getTextY(char currentLetter, int height)
        {
            if (currentLetter >= 'A' && currentLetter <= 'M') {
                return 0;
            }
            if (currentLetter >= 'N' && currentLetter <= 'Z') {
                return height;
            }
            return height * 2;
        }

        /// <summary>
        /// Values range from 24 for '!' and '.' up to 62 for 'M'. '_' has its own value of 30 even
        /// though getTextX sends it to column 13.
        /// </summary>
        public int getTextOffset(char currentLetter)
        {
            switch (currentLetter)
            {
                case 'I':
                case '_':
                    return 30;
                case '!':
                case '.':
                    return 24;

                case 'M':
                    return 62;
                case 'W':
                case '4':
                    return 58;

                case 'A':
                case 'K':
                case 'V':
                case 'X':
                case 'Z':
                    return 48;

                case 'S':
                case '2':
                case '3':
                case '5':
                case '6':
                case '9':
                case 'R':
                    return 52;

                case 'C':
                    return 36;

                case '0':
                case '7':
                case '8':
                case 'E':
                case 'H':
                case 'N':
                case 'Q':
                case 'T':
                case 'Y':
                    return 44;

                // These labels fall through to default and share its value of 40, as does any
                // character not listed.
                case 'F':
                case 'B':
                case 'G':
                case 'J':
                case 'L':
                case 'O':
                case 'P':
                case 'U':
                case '1':

                default:
                    return 40;
            }
        }  

    }
}
