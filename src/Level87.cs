using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Level 4-12, whose board is not to be had: the LevelXX template's room, with the door moved
    /// from the start cell to the floor at the bottom right.
    /// </summary>
    class Level87 : LevelXX
    {
        public Level87(Game game) : base(game)
        {
            title = "LEVEL 4-12";
            screenNumber = 87;
            door.x = 13 * 48;
            door.y = 13 * 48;
        }
    }
}
