using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Level 2-13, whose board is not to be had: the LevelXX template's room, with the door moved
    /// from the start cell to the floor at the bottom right.
    /// </summary>
    class Level38 : LevelXX
    {
        public Level38(Game game) : base(game)
        {
            title = "LEVEL 2-13";
            screenNumber = 38;
            door.x = 13 * 48;
            door.y = 13 * 48;
        }
    }
}
