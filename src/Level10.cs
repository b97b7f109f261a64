using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Level 1-10, whose board is not to be had: the LevelXX template's room, with the door moved
    /// from the start cell to the floor at the bottom right.
    /// </summary>
    class Level10 : LevelXX
    {
        public Level10(Game game) : base(game)
        {
            title = "LEVEL 1-10";
            screenNumber = 10;
            door.x = 13 * 48;
            door.y = 13 * 48;
        }
    }
}
