using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Level 1-22, whose board is not to be had: the LevelXX template's room, with the door moved
    /// from the start cell to the floor at the bottom right.
    /// </summary>
    class Level22 : LevelXX
    {
        public Level22(Game game) : base(game)
        {
            title = "LEVEL 1-22";
            screenNumber = 22;
            door.x = 13 * 48;
            door.y = 13 * 48;
        }
    }
}
