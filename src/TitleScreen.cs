/*
 * Runs the main menu: four stacked buttons (new game, load or level select, info, exit) picked
 * with the D-pad or left stick of any of four gamepads, plus an info page shown in place of the
 * buttons. Update moves the highlight, handles Start/A and B, and writes the per-button tints into
 * buttonColors, which Render then uses. Each button's Sprite only holds a source rectangle inside
 * a shared button texture, and Render stacks the buttons below the centred title image. Update
 * returns the next GameState when a choice leaves the menu; otherwise it returns whatever the base
 * screen returns.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Flatland
{
    internal class TitleScreen : FullScreenSplash
    {
        /// <summary>
        /// buttonColors and currentButton use indices 0 to NUMBUTTONS-1 in draw order: new game,
        /// load level, info, exit.
        /// </summary>
        const int NUMBUTTONS = 4;
        private int currentButton;
        private int maxLevel;
        private bool infoScreen;

        Color[] buttonColors = new Color[NUMBUTTONS];

        Sprite title = new Sprite();
        Sprite newGame = new Sprite();
        Sprite loadLevel = new Sprite();
        Sprite info = new Sprite();
        Sprite exitGame = new Sprite();
        Sprite unavailable = new Sprite();

        /// <summary>
        /// Latches for edge-triggered navigation: while a latch is set, held input does not move
        /// the highlight again.
        /// </summary>
        private bool downPressed;
        private bool upPressed;

        public TitleScreen(Game game)
            : base(game, TimeSpan.Zero, GameState.PlayGame)
        {
            currentButton = 0;
            // maxLevel is read once here, so a later change to FlatlandGame.MaxLevel is not seen
            // by this screen.
            maxLevel = FlatlandGame.MaxLevel;
            infoScreen = false;

            downPressed = false;
            upPressed = false;

            // These Sprite fields describe source rectangles in the textures, not on-screen
            // positions; Render computes the positions.
            title.x = 0;
            title.y = 0;
            title.height = 155;
            title.width = 954;

            //Initial settings for button locations on main menu
            newGame.x = 0;
            newGame.y = 5;
            newGame.width = 500;
            newGame.height = 65;

            loadLevel.x = 0;
            loadLevel.width = 500;
            loadLevel.height = 70;
            // The load button has two images in the texture, chosen by whether MaxLevel equals
            // LEVELSPER * 4.
            if (FlatlandGame.MaxLevel != FlatlandGame.LEVELSPER*4)
            {
                loadLevel.y = 75;
            }
            else
            {
                loadLevel.y = 320;
            }
            info.x = 0;
            info.y = 160;
            info.width = 500;
            info.height = 70;

            exitGame.x = 0;
            exitGame.y = 240;
            exitGame.width = 500;
            exitGame.height = 70;

            unavailable.x = 0;
            unavailable.y = 400;
            unavailable.width = 500;
            unavailable.height = 80;

            // Initial tints before the first Update. Update overwrites all four with White and
            // RoyalBlue every frame.
            for (int i = 0; i < NUMBUTTONS; i++)
            {
                if (i != currentButton)
                {
                    buttonColors[i] = Color.LightBlue;
                }
                else
                {
                    buttonColors[i] = Color.DarkBlue;
                }
            }

            // Button 1 is grayed when no level has been reached (maxLevel 0) or in trial mode, and
            // Update refuses to act on it in those same cases.
            if (maxLevel == 0 || Guide.IsTrialMode)
            {
                buttonColors[1] = Color.Gray;
            }
        }

        public override GameState Update(TimeSpan time, TimeSpan elapsedTime)
        {
            if (downPressed == false)
            {
                // D-pad down on any pad, or a left stick pushed below -0.5, moves the highlight
                // one step down, wrapping from exit (3) back to new game (0).
                if (XInputHelper.GamePads[PlayerIndex.One].DownPressed || XInputHelper.GamePads[PlayerIndex.Two].DownPressed || XInputHelper.GamePads[PlayerIndex.Three].DownPressed || XInputHelper.GamePads[PlayerIndex.Four].DownPressed || XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY < -0.5 || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY < -0.5 || XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY < -0.5 || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY < -0.5)
                {
                    currentButton = (currentButton + 1) % NUMBUTTONS;
                    downPressed = true;
                }
            }
            else if (downPressed == true)
            {
                // The latch clears only when every pad's stick is back at or above -0.5, so
                // holding a stick down moves the highlight once rather than every frame.
                if (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY >= -0.5 && XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY >= -0.5 && XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY >= -0.5 && XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY >= -0.5)
                {
                    downPressed = false;
                }
            }

            if (upPressed == false)
            {
                if (XInputHelper.GamePads[PlayerIndex.One].UpPressed || XInputHelper.GamePads[PlayerIndex.Two].UpPressed || XInputHelper.GamePads[PlayerIndex.Three].UpPressed || XInputHelper.GamePads[PlayerIndex.Four].UpPressed || XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY > 0.5 || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY > 0.5 || XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY > 0.5 || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY > 0.5)
                {
                    // Pre-decrement, then wrap: from button 0 the index goes to -1 and is reset to
                    // 3.
                    if (--currentButton < 0)
                        currentButton = NUMBUTTONS - 1;
                    upPressed = true;
                }
            }
            else if (upPressed == true)
            {
                if (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY <= 0.5 && XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY <= 0.5 && XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY <= 0.5 && XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY <= 0.5)
                {
                    upPressed = false;
                }
            }

            if (XInputHelper.GamePads[PlayerIndex.One].StartPressed || XInputHelper.GamePads[PlayerIndex.One].APressed || XInputHelper.GamePads[PlayerIndex.Two].StartPressed || XInputHelper.GamePads[PlayerIndex.Two].APressed || XInputHelper.GamePads[PlayerIndex.Three].StartPressed || XInputHelper.GamePads[PlayerIndex.Three].APressed || XInputHelper.GamePads[PlayerIndex.Four].StartPressed || XInputHelper.GamePads[PlayerIndex.Four].APressed)
            {
                // Start/A does nothing while the info page is up; only B leaves it.
                if (infoScreen == false)
                {
                    if (currentButton == 0)
                    {
                        return GameState.PlayGame; } //Transition to new game
                    else if (currentButton == 1 && maxLevel != 0 && Guide.IsTrialMode == false)
                    {
                        // With fewer than LEVELSPER * 4 levels reached, the menu goes to Load; at
                        // or above that count it opens level selection. A grayed button 1 falls
                        // through without returning.
                        if (maxLevel < FlatlandGame.LEVELSPER*4)
                        { return GameState.Load; }
                        else
                        { return GameState.LevelSelect; } //Transition to level selection 
                    }
                    else if (currentButton == 2)
                    {
                        // Opening the info page returns no new state, so execution continues to
                        // the base screen's result below.
                        infoScreen = true; //Transition to info screen
                    }
                    else if (currentButton == 3)
                    {
                        return GameState.QuitGame; 
                    } //Exit the game
                }
            }

            if (XInputHelper.GamePads[PlayerIndex.One].BPressed || XInputHelper.GamePads[PlayerIndex.Two].BPressed || XInputHelper.GamePads[PlayerIndex.Three].BPressed || XInputHelper.GamePads[PlayerIndex.Four].BPressed)
            {
                if (infoScreen == true)
                {
                    infoScreen = false;
                }
            }

            // Tints are rebuilt from currentButton every frame, so the highlight follows any move
            // made above in the same frame.
            for (int i = 0; i < NUMBUTTONS; i++)
            {
                if (i != currentButton)
                {
                    buttonColors[i] = Color.White;
                }
                else
                {
                    buttonColors[i] = Color.RoyalBlue;
                }
            }

            if (maxLevel == 0 || Guide.IsTrialMode)
            {
                buttonColors[1] = Color.Gray;
            }
            // Reached whenever no choice returned earlier, including the frame that opens or
            // closes the info page.
            return base.Update(time, elapsedTime);
        }

        public override void Render()
        {
            // The base screen renders first, and this SpriteBatch pass then draws the title and
            // menu.
            base.Render();

            IGraphicsDeviceService graphicsDeviceService = (IGraphicsDeviceService)game.Services.GetService(typeof(IGraphicsDeviceService));
            GraphicsDevice device = graphicsDeviceService.GraphicsDevice;

            SpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.None);
            device.RenderState.DepthBufferWriteEnable = false;

            // ContentManager caches loaded assets, so loading the texture every frame returns the
            // same instance after the first call.
            Texture2D backTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures/title");
            Rectangle rectBackground = new Rectangle(title.x, title.y, title.width, title.height);
            // Centred horizontally: with a drawing width of 1280, for example, (1280 - 954) / 2 =
            // 163.
            Vector2 posBackground = new Vector2((FlatlandGame.FixedDrawingWidth - title.width) / 2, 75);
            SpriteBatch.Draw(backTexture, posBackground, rectBackground, Color.RoyalBlue, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.5f);

            if (infoScreen == false)
            {
                // Every button is 500 pixels wide, so one left edge centred on newGame serves all
                // four.
                int leftEdge = (FlatlandGame.FixedDrawingWidth - newGame.width) / 2;
                int y = 310; //Vertical location of first button

                Texture2D buttonTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures/button_text");
                Rectangle rectButton = new Rectangle(newGame.x, newGame.y, newGame.width, newGame.height);
                Vector2 posButton = new Vector2(leftEdge, y);
                SpriteBatch.Draw(buttonTexture, posButton, rectButton, buttonColors[0], 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.5f);

                // Each button sits 10 pixels below the previous one: new game at y 310, load at
                // 385, info at 465 and exit at 545.
                y += 10 + newGame.height;
                rectButton = new Rectangle(loadLevel.x, loadLevel.y, loadLevel.width, loadLevel.height);
                posButton = new Vector2(leftEdge, y);
                SpriteBatch.Draw(buttonTexture, posButton, rectButton, buttonColors[1], 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.5f);

                // In trial mode the unavailable image is drawn at the load button's position, but
                // only while that button is highlighted.
                if (Guide.IsTrialMode && currentButton == 1)
                {
                    rectButton = new Rectangle(unavailable.x, unavailable.y, unavailable.width, unavailable.height);
                    SpriteBatch.Draw(buttonTexture, posButton, rectButton, Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.6f);
                }

                y += 10 + loadLevel.height;
                rectButton = new Rectangle(info.x, info.y, info.width, info.height);
                posButton = new Vector2(leftEdge, y);
                SpriteBatch.Draw(buttonTexture, posButton, rectButton, buttonColors[2], 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.5f);

                y += 10 + info.height;
                rectButton = new Rectangle(exitGame.x, exitGame.y, exitGame.width, exitGame.height);
                posButton = new Vector2(leftEdge, y);
                SpriteBatch.Draw(buttonTexture, posButton, rectButton, buttonColors[3], 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.5f);
            }
            else
            {
                Texture2D helpTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\helpScreen");
                // The help image fills the whole fixed drawing area in place of the buttons.
                SpriteBatch.Draw(helpTexture, new Rectangle(0, 0, FlatlandGame.FixedDrawingWidth, FlatlandGame.FixedDrawingHeight), Color.White);
            }

            SpriteBatch.End();
        }

        public override void OnCreateDevice()
        {
            base.OnCreateDevice();
        }
    }
}
