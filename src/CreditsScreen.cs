/*
 * Scrolls a column of credit bands, all cut from one texture, up the screen one pixel per Update
 * call, then holds the last band in place and waits for a B press. Update moves every band's
 * screen y (extra) together until theEnd reaches its resting row, and after that counts frames in
 * sceneTime. Render reads the same fields to choose which bands overlap the 720-pixel-high view
 * and, once sceneTime passes 100, draws the skip prompt. Both methods use the same 100-frame
 * threshold, so the prompt appears on the same frame that a B press starts returning
 * GameState.StartScreen.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace Flatland
{
    /// <summary>
    /// This is a game screen that displays the scrolling credits using spritebatch.
    /// </summary>
    class CreditsScreen : FullScreenSplash
    {
        /// <summary>
        /// Counts Update calls made after scrolling stops; it stays 0 while the bands are moving.
        /// </summary>
        private int sceneTime;
        /// <summary>
        /// Each Sprite is one horizontal band of the credits texture: y is the band's top row in
        /// the texture, height is its row count, and extra is the screen y where Render draws it.
        /// </summary>
        private Sprite title = new Sprite();
        private Sprite msg1 = new Sprite();
        private Sprite msg2 = new Sprite();
        private Sprite msg3 = new Sprite();
        private Sprite credits = new Sprite();
        private Sprite concept = new Sprite();
        private Sprite backgrounds = new Sprite();
        private Sprite music = new Sprite();
        private Sprite thanks = new Sprite();
        private Sprite saying = new Sprite();
        private Sprite theEnd = new Sprite();

        /// <summary>
        /// Constructor.
        /// </summary>
        public CreditsScreen(Game game)
            : base(game, TimeSpan.Zero, GameState.PlayGame)
        {
            // Every starting extra lies below the 720-pixel view, so nothing shows on the first
            // frame; title enters after 31 updates (750 down to 719). The gaps on screen are wider
            // than in the texture: msg1 starts 250 below title but sits only 75 below it in the
            // texture.
            title.extra = 750;
            title.y = 0;
            title.height = 75;
            msg1.extra = 1000;
            msg1.y = 75;
            msg1.height = 110;
            msg2.extra = 1300;
            msg2.y = 200;
            msg2.height = 110;
            msg3.extra = 1600;
            msg3.y = 325;
            msg3.height = 110;
            credits.extra = 2200;
            credits.y = 450;
            credits.height = 50;
            concept.extra = 2300;
            concept.y = 500;
            concept.height = 110;
            backgrounds.extra = 2550;
            backgrounds.y = 625;
            backgrounds.height = 110;
            music.extra = 2800;
            music.y = 750;
            music.height = 100;
            thanks.extra = 3050;
            thanks.y = 850;
            thanks.height = 275;
            saying.extra = 3800;
            saying.y = 1125;
            saying.height = 435;
            // theEnd starts lowest and stops at 335, so by then every band has moved 4800 - 335 =
            // 4465 pixels.
            theEnd.extra = 4800;
            theEnd.y = 1600;
            theEnd.height = 50;

            credScreen = true;
        }
        
        /// <summary>
        /// Apply time passing effects on the sprite.
        /// </summary>
        public override GameState Update(TimeSpan time, TimeSpan elapsedTime)
        {
            // (720 - 50) / 2 = 335 is the row that centres theEnd's 50-pixel band vertically;
            // while theEnd is below it, all eleven bands move up one pixel together and keep their
            // spacing.
            if (theEnd.extra > (720 - theEnd.height) / 2)
            {
                title.extra--;
                msg1.extra--;
                msg2.extra--;
                msg3.extra--;
                credits.extra--;
                concept.extra--;
                backgrounds.extra--;
                music.extra--;
                thanks.extra--;
                saying.extra--;
                theEnd.extra--;
            }
            else
            {
                // Reached only after scrolling has stopped, so B presses during the scroll are
                // never checked.
                sceneTime++;
                // A B press from any of the four pads counts, but it is ignored until more than
                // 100 frames have passed since the scroll stopped.
                if (XInputHelper.GamePads[PlayerIndex.One].BPressed || XInputHelper.GamePads[PlayerIndex.Two].BPressed ||
                    XInputHelper.GamePads[PlayerIndex.Three].BPressed || XInputHelper.GamePads[PlayerIndex.Four].BPressed)
                {
                    if (sceneTime > 100)
                    {
                        return GameState.StartScreen;
                    }
                }
            }

            // When no exit is taken, the base class decides the returned state.
            return base.Update(time, elapsedTime);
        }

        /// <summary>
        /// Draw the sprite.
        /// </summary>
        public override void Render()
        {
            base.Render();

            IGraphicsDeviceService graphics = (IGraphicsDeviceService)game.Services.GetService(
                typeof(IGraphicsDeviceService));
            GraphicsDevice device = graphics.GraphicsDevice;

            // SaveStateMode.None means the batch does not restore the previous device state at
            // End; depth writes are then switched off on the same device.
            SpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.None);
            device.RenderState.DepthBufferWriteEnable = false;
            Texture2D texture2D = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\credits");

            // A band is drawn only if its span from extra to extra + height overlaps 0..720. For
            // example, when the scroll ends saying sits at 3800 - 4465 = -665 and ends at -230, so
            // it is skipped.
            if (title.extra < 720 && title.extra + title.height > 0)
            {
                // Cuts a 720-pixel-wide band starting at the sprite's texture row and places it at
                // x 280.
                Rectangle src = new Rectangle(0, title.y, 720, title.height);
                Vector2 pos = new Vector2(280, title.extra);
                SpriteBatch.Draw(texture2D, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
            }
            if (msg1.extra < 720 && msg1.extra + msg1.height > 0)
            {
                Rectangle src = new Rectangle(0, msg1.y, 720, msg1.height);
                Vector2 pos = new Vector2(280, msg1.extra);
                SpriteBatch.Draw(texture2D, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
            }
            if (msg2.extra < 720 && msg2.extra + msg2.height > 0)
            {
                Rectangle src = new Rectangle(0, msg2.y, 720, msg2.height);
                Vector2 pos = new Vector2(280, msg2.extra);
                SpriteBatch.Draw(texture2D, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
            }
            if (msg3.extra < 720 && msg3.extra + msg3.height > 0)
            {
                Rectangle src = new Rectangle(0, msg3.y, 720, msg3.height);
                Vector2 pos = new Vector2(280, msg3.extra);
                SpriteBatch.Draw(texture2D, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
            }
            if (credits.extra < 720 && credits.extra + credits.height > 0)
            {
                Rectangle src = new Rectangle(0, credits.y, 720, credits.height);
                Vector2 pos = new Vector2(280, credits.extra);
                SpriteBatch.Draw(texture2D, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
            }
            if (concept.extra < 720 && concept.extra + concept.height > 0)
            {
                Rectangle src = new Rectangle(0, concept.y, 720, concept.height);
                Vector2 pos = new Vector2(280, concept.extra);
                SpriteBatch.Draw(texture2D, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
            }
            if (backgrounds.extra < 720 && backgrounds.extra + backgrounds.height > 0)
            {
                Rectangle src = new Rectangle(0, backgrounds.y, 720, backgrounds.height);
                Vector2 pos = new Vector2(280, backgrounds.extra);
                SpriteBatch.Draw(texture2D, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
            }
            if (music.extra < 720 && music.extra + music.height > 0)
            {
                Rectangle src = new Rectangle(0, music.y, 720, music.height);
                Vector2 pos = new Vector2(280, music.extra);
                SpriteBatch.Draw(texture2D, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
            }
            if (thanks.extra < 720 && thanks.extra + thanks.height > 0)
            {
                Rectangle src = new Rectangle(0, thanks.y, 720, thanks.height);
                Vector2 pos = new Vector2(280, thanks.extra);
                SpriteBatch.Draw(texture2D, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
            }
            if (saying.extra < 720 && saying.extra + saying.height > 0)
            {
                Rectangle src = new Rectangle(0, saying.y, 720, saying.height);
                Vector2 pos = new Vector2(280, saying.extra);
                SpriteBatch.Draw(texture2D, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
            }
            if (theEnd.extra < 720 && theEnd.extra + theEnd.height > 0)
            {
                Rectangle src = new Rectangle(0, theEnd.y, 720, theEnd.height);
                Vector2 pos = new Vector2(280, theEnd.extra);
                SpriteBatch.Draw(texture2D, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
            }
            // Uses the same conditions as the input check in Update, so the prompt shows exactly
            // when B will be accepted.
            if (theEnd.extra <= (720 - theEnd.height) / 2 && sceneTime > 100)
            {
                Texture2D texture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\skipMessage");
                // Two slices of skipMessage sit at y 550, and the B-button image is placed between
                // their x positions.
                Rectangle src = new Rectangle(0, 0, 278, 40);
                Vector2 pos = new Vector2(440, 550);
                SpriteBatch.Draw(texture, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
                src = new Rectangle(0, 104, 130, 40);
                pos = new Vector2(725, 550);
                SpriteBatch.Draw(texture, pos, src, Color.White, 0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);
                // The 80 by 80 button cell is drawn at scale 0.5, so it is 40 pixels tall like the
                // text slices. Its depth is 0.9 rather than 0.5, so the FrontToBack sort places it
                // apart from them.
                Texture2D controllerBButton = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\xboxControllerButtonB");
                SpriteBatch.Draw(controllerBButton, new Vector2(607, 548), new Rectangle(0, 0, 80, 80), Color.White, 0f,
                       new Vector2(0, 0), 0.5f, SpriteEffects.None, 0.9f);
            }

            // With a sorted mode, End is where the queued sprites are sorted by layer depth and
            // drawn.
            SpriteBatch.End();
        }

        /// <summary>
        /// Turn on any device specific settings.
        /// </summary>
        public override void OnCreateDevice()
        {
            // Call the base class implementation.
            base.OnCreateDevice();
        }
    }
}
