/*
 * Keeps one GamePadHelper per player, returns the one for a given PlayerIndex, and updates all
 * four in array order.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace Flatland
{
    public class GamePads
    {
        public GamePadHelper this[PlayerIndex player]
        {
            // The int cast indexes the array directly, so its entries must stay in One to Four
            // order.
            get { return gamePads[(int)player]; }
        }

        public void Update(Game game, KeyboardState keyState)
        {
            foreach (GamePadHelper h in gamePads)
                h.Update(game, keyState);
        }

        GamePadHelper[] gamePads = {
            new GamePadHelper(PlayerIndex.One),
            new GamePadHelper(PlayerIndex.Two),
            new GamePadHelper(PlayerIndex.Three),
            new GamePadHelper(PlayerIndex.Four)
        };
    }
}
