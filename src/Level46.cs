using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Level 2-21, whose board is not to be had: the LevelXX template's room, with the door moved
    /// from the start cell to the floor at the bottom right.
    /// </summary>
    class Level46 : LevelXX
    {
        public Level46(Game game) : base(game)
        {
            title = "LEVEL 2-21";
            screenNumber = 46;
            door.x = 13 * 48;
            door.y = 13 * 48;
        }
    }
}
