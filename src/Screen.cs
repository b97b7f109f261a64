using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Flatland
{
    /// <summary>
    /// Base of every screen the game shows: it keeps the game and a SpriteBatch made on the game's
    /// graphics device. FlatlandGame updates and renders the current screen once a frame.
    /// </summary>
    public class Screen
    {
        protected Game game;

        /// <summary>
        /// Levels set their number here; FlatlandGame copies it into GameLevel after each switch, so
        /// it stays 0 on the other screens.
        /// </summary>
        public int screenNumber;

        private SpriteBatch spriteBatch;

        public Screen(Game game)
        {
            this.game = game;
            CreateSpriteBatch();
        }

        protected SpriteBatch SpriteBatch
        {
            get { return spriteBatch; }
        }

        /// <summary>
        /// Returns the state to change to, or GameState.None to stay on this screen.
        /// </summary>
        public virtual GameState Update(TimeSpan time, TimeSpan elapsedTime)
        {
            return GameState.None;
        }

        public virtual void Render()
        {
        }

        /// <summary>
        /// Called before FlatlandGame replaces the screen: releases the SpriteBatch.
        /// </summary>
        public virtual void Shutdown()
        {
            if (spriteBatch != null)
            {
                spriteBatch.Dispose();
                spriteBatch = null;
            }
        }

        /// <summary>
        /// Called after the graphics device is made again, so the SpriteBatch is made on the new one.
        /// </summary>
        public virtual void OnCreateDevice()
        {
            CreateSpriteBatch();
        }

        private void CreateSpriteBatch()
        {
            IGraphicsDeviceService graphics = (IGraphicsDeviceService)game.Services.GetService(typeof(IGraphicsDeviceService));
            spriteBatch = new SpriteBatch(graphics.GraphicsDevice);
        }
    }
}
