namespace Flatland
{
    /// <summary>
    /// The size of a level's room, in bricks.
    /// </summary>
    static class Globals
    {
        public const int ROOM_WIDTH = 15;
        public const int ROOM_HEIGHT = 15;
    }
}
