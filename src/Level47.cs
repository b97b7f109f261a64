using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Level 2-22, whose board is not to be had: the LevelXX template's room, with the door moved
    /// from the start cell to the floor at the bottom right.
    /// </summary>
    class Level47 : LevelXX
    {
        public Level47(Game game) : base(game)
        {
            title = "LEVEL 2-22";
            screenNumber = 47;
            door.x = 13 * 48;
            door.y = 13 * 48;
        }
    }
}
