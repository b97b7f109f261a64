/*
 * Lists eight sound identifiers; endLevel is the first member, so it has the value 0 and is the
 * enum's default, and the others count upward.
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
    public enum Sounds
    {
        endLevel,
        rotate_error,
        Intro,
        level1,
        level2,
        level3,
        level4,
        level5
    }
}
