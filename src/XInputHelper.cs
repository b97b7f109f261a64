using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    /// <summary>
    /// The game's one set of four pads, which every screen reads its input from.
    /// </summary>
    public static class XInputHelper
    {
        private static GamePads gamePads = new GamePads();

        public static GamePads GamePads
        {
            get { return gamePads; }
        }

        /// <summary>
        /// FlatlandGame calls this once a frame, before the current screen updates.
        /// </summary>
        public static void Update(Game game, KeyboardState keyState)
        {
            gamePads.Update(game, keyState);
        }
    }
}
