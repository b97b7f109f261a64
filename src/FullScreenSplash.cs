using System;
using Microsoft.Xna.Framework;

namespace Flatland
{
    /// <summary>
    /// A screen that covers the whole window and can hand over to nextState by itself once time has
    /// passed. A time of zero never hands over, so the screen returns its own states.
    /// </summary>
    public class FullScreenSplash : Screen
    {
        private TimeSpan time;
        private GameState nextState;
        private TimeSpan shownTime = TimeSpan.Zero;

        /// <summary>
        /// Set by the logo splash and the credits.
        /// </summary>
        protected bool credScreen;

        public FullScreenSplash(Game game, TimeSpan time, GameState nextState)
            : base(game)
        {
            this.time = time;
            this.nextState = nextState;
        }

        public override GameState Update(TimeSpan time, TimeSpan elapsedTime)
        {
            shownTime += elapsedTime;
            if (this.time != TimeSpan.Zero && shownTime >= this.time)
            {
                return nextState;
            }
            return GameState.None;
        }
    }
}
