using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Level 4-11, whose board is not to be had: the LevelXX template's room, with the door moved
    /// from the start cell to the floor at the bottom right.
    /// </summary>
    class Level86 : LevelXX
    {
        public Level86(Game game) : base(game)
        {
            title = "LEVEL 4-11";
            screenNumber = 86;
            door.x = 13 * 48;
            door.y = 13 * 48;
        }
    }
}
