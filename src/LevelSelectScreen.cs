/*
 * Runs a level-select menu: a grid of 25 level tiles for the current set, a total-time line, and
 * three buttons that switch to the other sets. Update moves a cursor, currentLevel, where 1 to 25
 * are levels laid out nine per row and 26 to 28 are the set buttons. Update either returns a new
 * GameState or rewrites the set fields (currentSet, setName and the option labels), and Render
 * reads those fields on the next frame to pick the texture, labels and highlight. The direction
 * flags make one stick push move the cursor one step until the stick is released.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Flatland
{
    /// <summary>
    /// When no input here picks a state, Update hands its result over to FullScreenSplash.Update.
    /// </summary>
    class LevelSelectScreen : FullScreenSplash
    {
        // Private Member Variables
        private Text myText = new Text();
        /// <summary>
        /// Cursor position from 1 to 28. Values 1-25 pick a level in the current set, and 26, 27
        /// and 28 pick option1, option2 and option3.
        /// </summary>
        private int currentLevel;
        /// <summary>
        /// Set number from 1 to 4. It turns a cursor position into a game level index and forms the
        /// "set-level" tile labels.
        /// </summary>
        private int currentSet;
        /// <summary>
        /// Summed only in the constructor, so the time line shows the totals as they stood when
        /// this screen was built.
        /// </summary>
        private int totalTime;
        private string timeString;
        /// <summary>
        /// Texture name under textures\\ that holds the tile images of the current set.
        /// </summary>
        private string setName;
        /// <summary>
        /// Label of the chosen set button, compared against the fixed labels to decide the new set.
        /// </summary>
        private string screenSwitch;

        private Sprite text = new Sprite();
        /// <summary>
        /// Labels of the three sets other than the current one. They also act as the keys that
        /// Update matches, so the strings here and in Update must be identical.
        /// </summary>
        private string option1;
        private string option2;
        private string option3;

        /// <summary>
        /// Each flag is set when its direction moves the cursor. It is cleared only once that
        /// thumbstick axis is back within ±0.5 on all four pads, so holding the stick moves the
        /// cursor just one step.
        /// </summary>
        private bool upPressed;
        private bool downPressed;
        private bool rightPressed;
        private bool leftPressed;

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="game"></param>
        public LevelSelectScreen(Microsoft.Xna.Framework.Game game)
            : base(game, TimeSpan.Zero, GameState.PlayGame)
        {
            // Private Member Variables
            currentLevel = 1;
            // The screen starts on set 1, so the labels name sets 2 to 4 and setName loads the set
            // 1 tiles.
            currentSet = 1;
            
            setName = "set1";
            option1 = "26-50";
            option2 = "51-75";
            option3 = "76-100";
            text.height = 50;
            text.width = 60;

            // Adds the stored times of levels 1 to LEVELSPER * 4, which covers all four sets.
            for (int i = 1; i <= FlatlandGame.LEVELSPER*4; i++)
            {
                totalTime += FlatlandGame.getLevelTime(i);
            }
            timeString = "TOTAL_TIME_-_" + totalTime;

            upPressed = false;
            downPressed = false;
            rightPressed = false;
            leftPressed = false;
        }

        /// <summary>
        /// Update the GameState of the LevelSelectScreen
        /// </summary>
        /// <param name="time">Completion time</param>
        /// <param name="elapsedTime">Time since last Update</param>
        /// <returns>New GameState</returns>
        public override GameState Update(TimeSpan time, TimeSpan elapsedTime)
        {
            // Return to start Screen
            if (XInputHelper.GamePads[PlayerIndex.One].BPressed ||
                XInputHelper.GamePads[PlayerIndex.Two].BPressed ||
                XInputHelper.GamePads[PlayerIndex.Three].BPressed ||
                XInputHelper.GamePads[PlayerIndex.Four].BPressed)
            {
                // B on any pad leaves at once, before movement or selection is looked at.
                return GameState.StartScreen;

            }

            // If Left Stick is moved to the right, then we move the selected level to the right
            if (!rightPressed && ((XInputHelper.GamePads[PlayerIndex.One].RightPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Two].RightPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Three].RightPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Four].RightPressed) ||
                (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX > 0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX > 0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX > 0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX > 0.5)))
            {
                // Right wraps from 28, the last set button, back to level 1. Because the branches
                // form an else-if chain, at most one move or one selection happens per Update.
                if (++currentLevel > 28)
                {
                    currentLevel = 1;
                }

                rightPressed = true;
            }

            // If Left Stick is moved to the left, then we move the selected level to the left
            else if (!leftPressed && ((XInputHelper.GamePads[PlayerIndex.One].LeftPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Two].LeftPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Three].LeftPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Four].LeftPressed) ||
                (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX < -0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX < -0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX < -0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX < -0.5)))
            {
                // Left wraps from level 1 to button 28.
                if (--currentLevel == 0)
                {
                    currentLevel = 28;
                }

                leftPressed = true;
            }

            // If Left Stick is moved up, then we move the selected level up
            else if (!upPressed && ((XInputHelper.GamePads[PlayerIndex.One].UpPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Two].UpPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Three].UpPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Four].UpPressed) ||
                (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY > 0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY > 0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY > 0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY > 0.5)))
            {
                // The rows are 1-9, 10-18, 19-25 and the buttons 26-28. Up from 10-25 moves one
                // row up (12 becomes 3). From the top row it goes to button 26, and from any
                // button to 19, the first tile of the last level row.
                if (currentLevel > 9 && currentLevel < 26)
                {
                    currentLevel -= 9;
                }
                else if (currentLevel <= 9)
                {
                    currentLevel = 26;
                }
                else
                {
                    currentLevel = 19;
                }

                upPressed = true;
            }

            // If Left Stick is moved down, then we move the selected level down
            else if (!downPressed && ((XInputHelper.GamePads[PlayerIndex.One].DownPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Two].DownPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Three].DownPressed) ||
                (XInputHelper.GamePads[PlayerIndex.Four].DownPressed) ||
                (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY < -0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY < -0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY < -0.5) ||
                (XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY < -0.5)))
            {
                // Down from 1-16 moves one row down (16 becomes 25). From 17-25, where adding 9
                // would pass 25, it goes to button 26, and from the buttons it wraps to 1.
                if (currentLevel <= 16)
                {
                    currentLevel += 9;
                }
                else if (currentLevel > 25)
                {
                    currentLevel = 1;
                }
                else
                {
                    currentLevel = 26;
                }

                downPressed = true;
            }

            // Select the currently highlighted level
            else if (XInputHelper.GamePads[PlayerIndex.One].APressed ||
                XInputHelper.GamePads[PlayerIndex.One].StartPressed ||
                XInputHelper.GamePads[PlayerIndex.Two].APressed ||
                XInputHelper.GamePads[PlayerIndex.Two].StartPressed ||
                XInputHelper.GamePads[PlayerIndex.Three].APressed ||
                XInputHelper.GamePads[PlayerIndex.Three].StartPressed ||
                XInputHelper.GamePads[PlayerIndex.Four].APressed ||
                XInputHelper.GamePads[PlayerIndex.Four].StartPressed)
            {
                //load level
                if (currentLevel <= 25)
                {
                    // Gives a 0-based overall level index. Example: set 2, level 3 gives LEVELSPER
                    // + 2.
                    FlatlandGame.GameLevel = ((currentSet - 1) * FlatlandGame.LEVELSPER + currentLevel - 1);
                    return GameState.LoadSelected;
                }
                else if (currentLevel == 26)
                {
                    // Buttons 26-28 take the label shown in that slot, and the label, not the
                    // slot, then decides the set.
                    screenSwitch = option1;
                }
                else if (currentLevel == 27)
                {
                    screenSwitch = option2;
                }
                else
                {
                    screenSwitch = option3;
                }

                // Each branch sets the new set number, its texture name and the labels of the
                // other three sets, then puts the cursor back on level 1. Any label not matched
                // above reaches the last branch and selects set 4.
                if (screenSwitch == "__1-25")
                {
                    option1 = "26-50";
                    option2 = "51-75";
                    option3 = "76-100";
                    setName = "set1";
                    currentLevel = 1;
                    currentSet = 1;
                }
                else if (screenSwitch == "26-50")
                {
                    option1 = "__1-25";
                    option2 = "51-75";
                    option3 = "76-100";
                    setName = "set2";
                    currentLevel = 1;
                    currentSet = 2;
                }
                else if (screenSwitch == "51-75")
                {
                    option1 = "__1-25";
                    option2 = "26-50";
                    option3 = "76-100";
                    setName = "set3";
                    currentLevel = 1;
                    currentSet = 3;
                }
                else
                {
                    option1 = "__1-25";
                    option2 = "26-50";
                    option3 = "51-75";
                    setName = "set4";
                    currentLevel = 1;
                    currentSet = 4;
                }
            }

            // These release checks read only the thumbstick axes. After a D-pad move the flag
            // therefore clears in this same Update unless a stick is also held past 0.5 that way.
            if (downPressed && !(XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY < -0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY < -0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY < -0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY < -0.5))
            {
                downPressed = false;
            }
            if (upPressed && !(XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY > 0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY > 0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY > 0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY > 0.5))
            {
                upPressed = false;
            }
            if (leftPressed && !(XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX < -0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX < -0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX < -0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX < -0.5))
            {
                leftPressed = false;
            }
            if (rightPressed && !(XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX > 0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX > 0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX > 0.5) &&
                !(XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX > 0.5))
            {
                rightPressed = false;
            }

            // Parent Update
            return (base.Update(time, elapsedTime));

        }

        /// <summary>
        /// Render the LevelSelect Screen
        /// </summary>
        public override void Render()
        {
            // Width in pixels of a string at its draw scale, summed from per-character offsets and
            // used to center text.
            int hOff;
            // Parent Method
            base.Render();

            // Get GraphicsDeviceService and device
            IGraphicsDeviceService graphicsService = (IGraphicsDeviceService)game.Services.GetService(typeof(IGraphicsDeviceService));
            GraphicsDevice device = graphicsService.GraphicsDevice;

            // SpriteBatch Begin
            SpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.None);

            // Z - Buffer Write -> False
            device.RenderState.DepthBufferWriteEnable = false;

            // Both textures are loaded on every Render. levelSprite follows setName, so a set
            // change made in Update shows on the next frame.
            Texture2D letterSprite = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "Sprites\\textSprite");
            Texture2D levelSprite = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\" + setName);

            //Levels
            int i;
            // i is declared outside the loop because the set-button code below reuses its final
            // value, 25.
            for (i = 0; i < 25; ++i)
            {
                Color lightness = Color.Gray;
                if ((i + 1) == currentLevel)
                {
                    lightness = Color.White;
                }

                // Source tiles are 125 px squares, nine per row in the set texture. Screen slots
                // are 130 px apart across and 150 px apart down, starting at (55, 100). Example: i
                // = 10 reads the tile at (125, 125) and draws it at (185, 250).
                Rectangle bgBox = new Rectangle((i % 9) * 125, (i / 9) * 125, 125, 125);
                Vector2 bgLocation = new Vector2(((i % 9) * 130) + 55, ((i/9) * 150) + 100);
                // Tiles use layer depth 0.5 and their text uses 0.6. With FrontToBack sorting, the
                // text is drawn after its tile.
                SpriteBatch.Draw(levelSprite, bgLocation, bgBox, lightness, 0.0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.5f);

                // The label is the set and level, for example "2-7" for the seventh tile of set 2.
                string txt = currentSet + "-" + (i + 1);
                hOff = 0;
                for (int j = 0; j < txt.Length; ++j)
                {
                    // Offsets are scaled by 3/5 in integer math to match the 0.6 draw scale. The
                    // label is then centered in the 125 px slot that starts 58 px in.
                    hOff += (myText.getTextOffset(txt[j]) * 3) / 5;
                }

                text.x = ((i % 9) * 130) + 58 + (125 - hOff) / 2;
                text.y = ((i / 9) * 150) + 132;
                for (int j = 0; j < txt.Length; ++j)
                {
                    Rectangle textRect = new Rectangle(myText.getTextX(txt[j], text.width),
                        myText.getTextY(txt[j], text.height), text.width, text.height - 2);

                    Vector2 bounds = new Vector2(text.x,
                        text.y);

                    SpriteBatch.Draw(letterSprite, bounds, textRect, lightness,
                                    0.0f, new Vector2(0, 0), 0.6f, SpriteEffects.None, 0.6f);

                    text.x += (myText.getTextOffset(txt[j]) * 3) / 5;
                }

                // This is the 1-based overall level number, while Update stores a 0-based
                // GameLevel.
                int time = FlatlandGame.getLevelTime(((currentSet - 1) * FlatlandGame.LEVELSPER) + i + 1);
                txt = "" + time + "S";

                float fontSize = 0.6f;
                text.y = ((i / 9) * 150) + 172;
                // A 5-character string such as "1234S" drops to scale 0.5 and moves down 3 px, and
                // longer strings drop to 0.4 and move down 5 px. A time of 45 gives "45S", which
                // stays at 0.6.
                if (txt.Length == 5)
                {
                    fontSize = 0.5f;
                    text.y += 3;
                }
                if (txt.Length > 5)
                {
                    fontSize = 0.4f;
                    text.y += 5;
                }

                hOff = 0;
                for (int j = 0; j < txt.Length; ++j)
                {
                    // Each character's scaled offset is truncated to an int before summing, just
                    // as in the draw loop, so the two widths agree.
                    hOff += (int)(myText.getTextOffset(txt[j]) * fontSize);
                }
                text.x = ((i % 9) * 130) + 58 + (125 - hOff) / 2;

                for (int j = 0; j < txt.Length; ++j)
                {
                    // The trailing S moves down by half the current scaled glyph height and is
                    // drawn at half the scale. The centering width above still counts it at the
                    // full scale.
                    if (txt[j] == 'S')
                    {
                        text.y += (int)(text.height * fontSize / 2);
                        fontSize /= 2;
                    }
                    Rectangle textRect = new Rectangle(myText.getTextX(txt[j], text.width),
                        myText.getTextY(txt[j], text.height), text.width, text.height - 2);

                    Vector2 bounds = new Vector2(text.x,
                        text.y);

                    SpriteBatch.Draw(letterSprite, bounds, textRect, lightness,
                                    0.0f, new Vector2(0, 0), fontSize, SpriteEffects.None, 0.6f);


                    text.x += (int)(myText.getTextOffset(txt[j]) * fontSize);
                }
            }

            //Time
            float textSize = 0.6f;
            hOff = 0;
            for (int j = 0; j < timeString.Length; ++j)
            {
                hOff += (int)(myText.getTextOffset(timeString[j]) * textSize);
            }
            // The total-time line is centered on FixedDrawingWidth and drawn white at y 550.
            text.x = (FlatlandGame.FixedDrawingWidth - hOff) / 2;
            for (int j = 0; j < timeString.Length; ++j)
            {
                Rectangle textRect = new Rectangle(myText.getTextX(timeString[j], text.width),
                    myText.getTextY(timeString[j], text.height), text.width, text.height - 2);

                Vector2 bounds = new Vector2(text.x,
                    550);

                SpriteBatch.Draw(letterSprite, bounds, textRect, Color.White,
                                0.0f, new Vector2(0, 0), textSize, SpriteEffects.None, 0.1f);

                text.x += (int)(myText.getTextOffset(timeString[j]) * textSize);
            }
            
            //Set Switch
            text.x = 200;
            // After the tile loop i is 25, so i + 1 is 26 for option1. Each ++i below moves the
            // highlight check on to 27 and then 28 for the next two buttons.
            for (int j = 0; j < option1.Length; ++j)
            {
                Color lightness = Color.Gray;
                if ((i + 1) == currentLevel)
                {
                    lightness = Color.White;
                }
                Rectangle textRect = new Rectangle(myText.getTextX(option1[j], text.width),
                    myText.getTextY(option1[j], text.height), text.width, text.height - 2);

                Vector2 bounds = new Vector2(text.x,
                    600);

                // The set buttons are drawn at scale 1.0 along y 600, starting at x 200, 535 and
                // 850.
                SpriteBatch.Draw(letterSprite, bounds, textRect, lightness,
                                0.0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.1f);

                text.x += myText.getTextOffset(option1[j]);
            }
            ++i;
            text.x = 535;
            for (int j = 0; j < option2.Length; ++j)
            {
                Color lightness = Color.Gray;
                if ((i + 1) == currentLevel)
                {
                    lightness = Color.White;
                }
                Rectangle textRect = new Rectangle(myText.getTextX(option2[j], text.width),
                    myText.getTextY(option2[j], text.height), text.width, text.height - 2);

                Vector2 bounds = new Vector2(text.x,
                    600);

                SpriteBatch.Draw(letterSprite, bounds, textRect, lightness,
                                0.0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.1f);

                text.x += myText.getTextOffset(option2[j]);
            }
            ++i;

            text.x = 850;
            for (int j = 0; j < option3.Length; ++j)
            {
                Color lightness = Color.Gray;
                if ((i + 1) == currentLevel)
                {
                    lightness = Color.White;
                }
                Rectangle textRect = new Rectangle(myText.getTextX(option3[j], text.width),
                    myText.getTextY(option3[j], text.height), text.width, text.height - 2);

                Vector2 bounds = new Vector2(text.x,
                    600);

                SpriteBatch.Draw(letterSprite, bounds, textRect, lightness,
                                0.0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.1f);

                text.x += myText.getTextOffset(option3[j]);
            }
            // End of SpriteBatch
            SpriteBatch.End();
        }

        public override void OnCreateDevice()
        {
          
            base.OnCreateDevice();
        }
    }
}
