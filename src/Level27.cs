using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// Level 2-2, whose board is not to be had: the LevelXX template's room, with the door moved
    /// from the start cell to the floor at the bottom right.
    /// </summary>
    class Level27 : LevelXX
    {
        public Level27(Game game) : base(game)
        {
            title = "LEVEL 2-2";
            screenNumber = 27;
            door.x = 13 * 48;
            door.y = 13 * 48;
        }
    }
}
