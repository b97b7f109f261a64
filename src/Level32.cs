using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Level 2-7, whose board is not to be had: the LevelXX template's room, with the door moved
    /// from the start cell to the floor at the bottom right.
    /// </summary>
    class Level32 : LevelXX
    {
        public Level32(Game game) : base(game)
        {
            title = "LEVEL 2-7";
            screenNumber = 32;
            door.x = 13 * 48;
            door.y = 13 * 48;
        }
    }
}
