/*
 * Shows a logo splash. Update counts seconds while the system guide is hidden and switches to the
 * start screen once more than five have passed. Render draws the base splash first and then the
 * logo over it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Flatland
{
    class LogoSplash : FullScreenSplash
    {
        /// <summary>
        /// Seconds accumulated while the guide is hidden. It starts at 0 in the constructor.
        /// </summary>
        double totalTime;
        public LogoSplash(Game game) : base(game, TimeSpan.Zero, GameState.PlayGame)
        {
            credScreen = true;
            totalTime = 0;
        }

        public override GameState Update(TimeSpan time, TimeSpan elapsedTime)
        {
            // Time spent with the guide open is not counted, so the five seconds cover only
            // visible splash time.
            if (!Guide.IsVisible)
                totalTime += elapsedTime.TotalSeconds;

            // Strictly greater than 5, so the switch happens on the first update after five
            // seconds have built up. Until then the base class decides the state.
            if (totalTime > 5)
                return GameState.StartScreen;
            
            return base.Update(time, elapsedTime);
        }

        public override void Render()
        {
            base.Render();

            IGraphicsDeviceService graphics = (IGraphicsDeviceService)game.Services.GetService(typeof(IGraphicsDeviceService));
            GraphicsDevice device = graphics.GraphicsDevice;

            // Draw the logo to the center of the screen.
            SpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.None);
            // Turns off depth writes for this batch.
            device.RenderState.DepthBufferWriteEnable = false;

            Texture2D tex = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + @"textures\flash");
            // Source rectangle of 790 by 273 pixels at the texture's origin. Drawn at (245, 224)
            // with scale 1, it covers x 245 to 1035 and y 224 to 497.
            Rectangle r = new Rectangle(0, 0, 790, 273);

            Vector2 pos = new Vector2(245, 224);

            SpriteBatch.Draw(tex, pos, r, Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0.5f);


            SpriteBatch.End();
        }
    }
}
