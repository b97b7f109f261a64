using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Level 2-10, whose board is not to be had: the LevelXX template's room, with the door moved
    /// from the start cell to the floor at the bottom right.
    /// </summary>
    class Level35 : LevelXX
    {
        public Level35(Game game) : base(game)
        {
            title = "LEVEL 2-10";
            screenNumber = 35;
            door.x = 13 * 48;
            door.y = 13 * 48;
        }
    }
}
