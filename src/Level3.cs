using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Level 1-3, whose board is not to be had: the LevelXX template's room, with the door moved
    /// from the start cell to the floor at the bottom right.
    /// </summary>
    class Level3 : LevelXX
    {
        public Level3(Game game) : base(game)
        {
            title = "LEVEL 1-3";
            screenNumber = 3;
            door.x = 13 * 48;
            door.y = 13 * 48;
        }
    }
}
