/*
 * Runs one playable board of a rotating-board platformer, from the level's intro through play to
 * the exit door. The constructor sets sprite sizes and animation timings and picks a background
 * from the level number. The public layout fields (bricks, brickLocations, brickAdjacency,
 * numBricks, lockBricks, movingPlatform, their counts, door, title) are not filled by this class,
 * so they must hold the level before the first Update. Update runs once per frame and returns a
 * GameState: it handles pausing and the pause menu, plays a cut scene or "get ready", then moves,
 * collides, wraps and rotates. Render draws that state with the board shifted right by 640 −
 * RIGHTSIDEMOVE.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace Flatland
{
    /// <summary>
    /// Every control test ORs gamepad slots One to Four, so any connected pad can drive the
    /// character and the menus; there is no notion of which pad belongs to the player.
    /// </summary>
    public class Level : FullScreenSplash
    {
        /// <summary>
        /// One slot for every cell of the 15 × 15 board, so a level can fill every cell with a
        /// brick.
        /// </summary>
        const int MAXBRICKS = 225;
        /// <summary>
        /// Fixed array sizes: lockBrickNum and movingPlatformNum must stay within these, because
        /// the draw and collision loops index the arrays directly up to those counts.
        /// </summary>
        const int MAXLOCKBRICKS = 100;
        const int MAXMOVINGPLATFORMS = 10;
        // The board is 15 bricks to a line and 15 lines down.
        protected const int BRICKS_PER_LINE = 15;
        protected const int NUMSCROLL = 15;

        /// <summary>
        /// True during the intro phase (cut scene, then "get ready"). While it is set, Update
        /// returns GameState.None before any movement, timing or rotation code runs.
        /// </summary>
        bool start = true;
        /// <summary>
        /// Accumulates elapsed time only in frames where play is running: unpaused, intro over and
        /// door not yet entered.
        /// </summary>
        TimeSpan levelTime = TimeSpan.Zero;
        /// <summary>
        /// Whole seconds derived from levelTime, for example 1 h 2 min 3 s gives 3 + 120 + 3600 =
        /// 3723. This is the value shown as the level time and passed to the save when the level
        /// ends.
        /// </summary>
        int totalTime = 0;

        /// <summary>
        /// Horizontal shift of the board on screen: board x 0 is drawn at screen x 640 − 250 = 390,
        /// so the 720-pixel board spans 390 to 1110 on a 1280-wide screen.
        /// </summary>
        int RIGHTSIDEMOVE = 250;

        /// <summary>
        /// Board coordinates in pixels, with (0,0) at the board's top-left corner. character.extra
        /// counts jump frames: 0 means not rising, 1 to 18 keep the rise going, and 19 means the
        /// rise is over and gravity applies until landing.
        /// </summary>
        public Sprite character = new Sprite();
        public Sprite  door = new Sprite();
        public Sprite text = new Sprite();
        Sprite getReady = new Sprite();

        /// <summary>
        /// Only entries 0 to numBricks − 1 are live; all 225 Sprite objects exist so that code
        /// writing the layout never finds a null entry.
        /// </summary>
        public Sprite[] bricks = new Sprite[MAXBRICKS];
        public Sprite[] lockBricks = new Sprite[MAXLOCKBRICKS];
        public Sprite[] movingPlatform = new Sprite[MAXMOVINGPLATFORMS];
        /// <summary>
        /// Each brick's board cell, read as row × 15 + column: getBrickX and getBrickY treat values
        /// below 15 as the top row, 210 and above as the bottom row, and values ending in column 0
        /// or 14 as the side columns.
        /// </summary>
        public int[] brickLocations = new int[MAXBRICKS];
        /// <summary>
        /// Read only through divisibility tests in getBrickX and getBrickY, with the divisor chosen
        /// by the current direction (2, 7, 3 or 5).
        /// </summary>
        public int[] brickAdjacency = new int[MAXBRICKS];

        /// <summary>
        /// Chooses the character's sprite row in Render; it keeps the last horizontal direction
        /// pressed, so the character keeps facing that way while idle.
        /// </summary>
        bool movingLeft = false;

        /// <summary>
        /// Board orientation: one of 'U', 'L', 'D' and 'R'. rotateCW and rotateCCW step it through
        /// the cycle in opposite orders, and the brick tile choice depends on it.
        /// </summary>
        char direction = 'U';
        public int numBricks;
        /// <summary>
        /// Set when the character enters the door. While it is set the play block is skipped and
        /// only the door animation runs, which ends the level.
        /// </summary>
        bool openDoor = false;

        /// <summary>
        /// True only if the landing pass in the previous Update found the character standing on a
        /// brick, lock brick or platform. A jump and a door entry both require it, so neither can
        /// start in mid-air.
        /// </summary>
        bool jumpCheck = false;
        bool paused = false;

        /// <summary>
        /// Set when any part of the character lies past a board edge, so that Render draws a second
        /// copy on the opposite edge.
        /// </summary>
        bool characterOffScreen = false;

        /// <summary>
        /// Shared loop counter used by the constructor, Render, the landing pass in Update and all
        /// four rotate methods. A method that loops on it must not be called from inside another
        /// loop on it; loops that call rotate methods therefore declare their own local i.
        /// </summary>
        int i;
        string backgroundName;

        /// <summary>
        /// Edge latches for the pause menu: once a press has moved the selection, the latch stays
        /// set until the stick returns, so one held push moves the selection by exactly one row.
        /// </summary>
        bool upPressed = false;
        bool downPressed = false;

        /// <summary>
        /// Pause menu selection: 1 resets the level, 2 saves, 3 returns to the start screen and 4
        /// opens level select. Option 4 exists only when FlatlandGame.MaxLevel equals LEVELSPER ×
        /// 4.
        /// </summary>
        int activePauseButton = 1;

        Text myText = new Text();
        public int lockBrickNum = 0;
        public int movingPlatformNum = 0;
        public string title;

        /// <summary>
        /// Frame counter for the cut scene timeline. Each unpaused Update adds 1 to it, and the
        /// render methods jump it forward when the player skips a page.
        /// </summary>
        int cutSceneTime;
        /// <summary>
        /// Index of the text page being shown. A press of A in Update adds 1 to it; the render
        /// method then sees a part ahead of the current time window and jumps cutSceneTime to the
        /// next window.
        /// </summary>
        int cutScenePart;
        /// <summary>
        /// Net number of counter-clockwise turns made by the cut scene timelines, kept so that a
        /// skip can undo or square up those turns.
        /// </summary>
        int timesRotated;
        bool showCutScene = false;
        /// <summary>
        /// 0 when idle. A save sets it to 1, after which Update counts it up each frame and clears
        /// it after 80, so Render shows the "saved" row for about 80 frames.
        /// </summary>
        int savedTimer = 0;

        /// <summary>
        /// Sprite animation follows one rule throughout: animcount rises by one each frame, and
        /// when it passes animdelay it resets and curframe advances. With animdelay 5 a new frame
        /// appears every 6 updates, and the character's lastframe of 4 gives frames 0 to 4.
        /// Movement steps of 4 keep positions on a 4-pixel grid, which the collision code snaps
        /// back onto.
        /// </summary>
        public Level(Game game)
            : base(game, TimeSpan.Zero,GameState.PlayGame)
        {
            character.movex = 4;
            character.movey = 4;
            character.animcount = 0;
            character.animdelay = 5;
            character.curframe = 0;
            character.lastframe = 4;
            character.height = 48;
            character.width = 40;
            character.extra = 0;

            door.animcount = 0;
            door.animdelay = 30;
            door.curframe = 0;
            door.lastframe = 3;
            door.height = 48;
            door.width = 48;

            getReady.animcount = 0;
            getReady.animdelay = 50;
            getReady.curframe = 0;
            getReady.lastframe = 3;
            getReady.height = 75;
            getReady.width = 400;

            text.x = 100;
            text.y = 70;
            text.height = 50;
            text.width = 60;

            // Every lock brick is 48 × 48, but only lockBricks[0] carries animation counters.
            // Update advances it, and Render draws every lock brick with lockBricks[0].curframe,
            // so all lock bricks animate in step.
            lockBrickNum = 0;
            for (i = 0; i < MAXLOCKBRICKS; i++)
            {
                lockBricks[i] = new Sprite();
                lockBricks[i].height = 48;
                lockBricks[i].width = 48;
            }
            lockBricks[0].animcount = 0;
            lockBricks[0].curframe = 0;
            lockBricks[0].lastframe = 6;
            lockBricks[0].animdelay = 6;
            lockBricks[0].extra = 1;

            // movex is a platform's speed per frame along whichever axis it moves; vertical
            // platforms use it for y as well. Its sign flips at each end of the range and on some
            // rotations.
            movingPlatformNum = 0;
            for (i = 0; i < MAXMOVINGPLATFORMS; i++)
            {
                movingPlatform[i] = new Sprite();
                movingPlatform[i].height = 48;
                movingPlatform[i].width = 48;
                movingPlatform[i].movex = 2;
            }

            for (i = 0; i < MAXBRICKS; i++)
            {
                bricks[i] = new Sprite();
            }

            // A cut scene is queued only when GameLevel is a multiple of LEVELSPER and cut scenes
            // are enabled in FlatlandGame.PlayCutScene.
            if (FlatlandGame.GameLevel % FlatlandGame.LEVELSPER == 0 && FlatlandGame.PlayCutScene)
            {
                showCutScene = true;
                cutScenePart = 0;
            }


            // Backgrounds change every LEVELSPER levels: levels below LEVELSPER use set1bg, then
            // set2bg and set3bg, and any level from 3 × LEVELSPER upward uses set4bg. The test
            // runs from the highest band down, so each level matches exactly one band.
            if (FlatlandGame.GameLevel >= FlatlandGame.LEVELSPER*3)
            {
                backgroundName = "set4bg";
            }
            else if (FlatlandGame.GameLevel >= FlatlandGame.LEVELSPER*2)
            {
                backgroundName = "set3bg";
            }
            else if (FlatlandGame.GameLevel >= FlatlandGame.LEVELSPER)
            {
                backgroundName = "set2bg";
            }
            else
            {
                backgroundName = "set1bg";
            }

            upPressed = false;
            downPressed = false;


        }

        /// <summary>
        /// The order of the steps matters. Pause state is settled first, then the intro may return
        /// early, then play updates position: horizontal input and side collisions, then jump or
        /// gravity, then landing and head checks, then wrapping, rotation and the door. After the
        /// pause menu it falls through to base.Update unless a branch has returned a state of its
        /// own.
        /// </summary>
        public override GameState Update(TimeSpan time, TimeSpan elapsedTime)
        {
           
            // Start on any pad toggles pause, and each toggle puts the menu selection back on the
            // first option.
            if (XInputHelper.GamePads[PlayerIndex.One].StartPressed || XInputHelper.GamePads[PlayerIndex.Two].StartPressed || XInputHelper.GamePads[PlayerIndex.Three].StartPressed || XInputHelper.GamePads[PlayerIndex.Four].StartPressed)
            {
                activePauseButton = 1;
                paused = !paused;
            }

            // Losing window focus or having no connected pad forces pause on every frame, so play
            // cannot resume until a pad is connected and the game has focus again.
            if (game.IsActive)
            {
                if (!(XInputHelper.GamePads[PlayerIndex.One].State.IsConnected || XInputHelper.GamePads[PlayerIndex.Two].State.IsConnected || XInputHelper.GamePads[PlayerIndex.Three].State.IsConnected || XInputHelper.GamePads[PlayerIndex.Four].State.IsConnected))
                {
                    activePauseButton = 1;
                    paused = true;
                }
            }
            else
            {
                activePauseButton = 1;
                paused = true;
            }

            // Counts while the "saved" message is showing; 0 means no message, and the count is
            // cleared after 80 frames.
            if (savedTimer != 0)
            {
                savedTimer++;

                if (savedTimer > 80)
                {
                    savedTimer = 0;
                }
            }

            if (!paused)
            {
                // Intro phase. It ends when the cut scene and "get ready" are done, or at once on
                // screens that have no intro.
                if (start)
                {
                    // This has to stay consistent with the constructor's GameLevel % LEVELSPER == 0
                    // test. If the two disagree, showCutScene stays false and only "get ready"
                    // plays.
                    if (screenNumber % FlatlandGame.LEVELSPER == 1 && FlatlandGame.PlayCutScene)
                    {
                        // While the cut scene runs, A moves to the next page, B ends the scene at
                        // once, and the update that matches the screen number moves its timeline.
                        // When showCutScene turns false, start is still true, so "get ready" plays
                        // on the following frames.
                        if (showCutScene)
                        {
                            if (XInputHelper.GamePads[PlayerIndex.One].APressed || XInputHelper.GamePads[PlayerIndex.Two].APressed || XInputHelper.GamePads[PlayerIndex.Three].APressed || XInputHelper.GamePads[PlayerIndex.Four].APressed)
                            {
                                cutScenePart++;
                            }

                            if (screenNumber == 1)
                            {
                                cutSceneOneUpdate();
                            }
                            else if (screenNumber == 26)
                            {
                                cutSceneTwoUpdate();
                            }
                            else if (screenNumber == 51)
                            {
                                cutSceneThreeUpdate();
                            }
                            else if (screenNumber == 76)
                            {
                                cutSceneFourUpdate();
                            }

                            if (XInputHelper.GamePads[PlayerIndex.One].BPressed || XInputHelper.GamePads[PlayerIndex.Two].BPressed || XInputHelper.GamePads[PlayerIndex.Three].BPressed || XInputHelper.GamePads[PlayerIndex.Four].BPressed)
                            {
                                showCutScene = false;
                            }
                        }
                        else
                        {
                            // "get ready" shows frames 0 to 3, each for 51 updates, so start
                            // clears after about 4 × 51 = 204 frames.
                            getReady.animcount++;
                            if (getReady.animcount > getReady.animdelay)
                            {
                                getReady.animcount = 0;
                                getReady.curframe++;
                                if (getReady.curframe > getReady.lastframe)
                                {
                                    start = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Screens that do not qualify for the intro skip it in a single frame.
                        start = false;
                    }

                    // Returning here also skips base.Update for every intro frame.
                    return GameState.None;
                }
                // Main play block. Timing, movement and rotation all stop as soon as the door is
                // entered.
                if (openDoor == false && start == false)
                {
                    levelTime += elapsedTime;
                    totalTime = levelTime.Seconds + (levelTime.Minutes * 60) + (levelTime.Hours * 60 * 60);

                    // Shared lock brick animation, looping frames 0 to 6 with a new frame every 7
                    // updates.
                    lockBricks[0].animcount++;
                    if (lockBricks[0].animcount > lockBricks[0].animdelay)
                    {
                        lockBricks[0].animcount = 0;
                        lockBricks[0].curframe++;
                        if (lockBricks[0].curframe > lockBricks[0].lastframe)
                        {
                            lockBricks[0].curframe = 0;
                        }
                    }

                    // Controls Right Movement
                    if (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX > .5 || XInputHelper.GamePads[PlayerIndex.One].RightHeld || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX > .5 || XInputHelper.GamePads[PlayerIndex.Two].RightHeld ||
                        XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX > .5 || XInputHelper.GamePads[PlayerIndex.Three].RightHeld || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX > .5 || XInputHelper.GamePads[PlayerIndex.Four].RightHeld)
                    {
                        movingLeft = false;
                        // Sideways moves are applied only when character.y is at least
                        // character.height, so near the top edge horizontal input is ignored. If
                        // left and right are both held, both steps apply and cancel out, and
                        // movingLeft ends up true.
                        if (character.y >= character.height)
                        {
                            character.x += character.movex;
                        }
                    }
                    // Controls Left Movement
                    if (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX < -.5 || XInputHelper.GamePads[PlayerIndex.One].LeftHeld || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX < -.5 || XInputHelper.GamePads[PlayerIndex.Two].LeftHeld ||
                         XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX < -.5 || XInputHelper.GamePads[PlayerIndex.Three].LeftHeld || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX < -.5 || XInputHelper.GamePads[PlayerIndex.Four].LeftHeld)
                    {
                        movingLeft = true;
                        if (character.y >= character.height)
                        {
                            character.x -= character.movex;
                        }
                    }

                    // Controls Animation
                    if (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX > .5 || XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX < -.5 ||XInputHelper.GamePads[PlayerIndex.One].LeftHeld || XInputHelper.GamePads[PlayerIndex.One].RightHeld || 
                        XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX > .5 || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX < -.5 ||XInputHelper.GamePads[PlayerIndex.Two].LeftHeld || XInputHelper.GamePads[PlayerIndex.Two].RightHeld ||
                        XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX > .5 || XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX < -.5 ||XInputHelper.GamePads[PlayerIndex.Three].LeftHeld || XInputHelper.GamePads[PlayerIndex.Three].RightHeld ||
                        XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX > .5 || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX < -.5 ||XInputHelper.GamePads[PlayerIndex.Four].LeftHeld || XInputHelper.GamePads[PlayerIndex.Four].RightHeld)
                    {
                        // Walk frames advance only while horizontal input is held; when there is
                        // none, the nested test below puts the character back on standing frame 0.
                        character.animcount++;
                        if (character.animcount > character.animdelay)
                        {
                            character.animcount = 0;
                            character.curframe++;
                            if (character.curframe > character.lastframe)
                            {
                                character.curframe = 0;
                            }
                        }
                    }
                    else
                    {
                        if (!(XInputHelper.GamePads[PlayerIndex.One].LeftHeld || XInputHelper.GamePads[PlayerIndex.One].RightHeld || XInputHelper.GamePads[PlayerIndex.Two].LeftHeld || XInputHelper.GamePads[PlayerIndex.Two].RightHeld ||
                        XInputHelper.GamePads[PlayerIndex.Three].LeftHeld || XInputHelper.GamePads[PlayerIndex.Three].RightHeld || XInputHelper.GamePads[PlayerIndex.Four].LeftHeld || XInputHelper.GamePads[PlayerIndex.Four].RightHeld) 
                        && (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX < .5 && XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX > -.5 && XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX < .5 && XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX > -.5 && 
                        XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX < .5 && XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX > -.5 && XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX < .5 && XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX > -.5))
                        {
                            character.curframe = 0;
                        }
                    }

                    // Moving Platforms
                    for (int i = 0; i < movingPlatformNum; i++)
                    {
                        if (movingPlatform[i].maxX == movingPlatform[i].minX)
                        {
                            movingPlatform[i].y += movingPlatform[i].movex;

                            if (movingPlatform[i].y < movingPlatform[i].minY)
                            {
                                movingPlatform[i].movex *= -1;
                                movingPlatform[i].y = movingPlatform[i].minY;
                            }

                            if (movingPlatform[i].y > movingPlatform[i].maxY)
                            {
                                movingPlatform[i].movex *= -1;
                                movingPlatform[i].y = movingPlatform[i].maxY;
                            }
                        }
                        else if (movingPlatform[i].maxY == movingPlatform[i].minY)
                        {
                            movingPlatform[i].x += movingPlatform[i].movex;

                            if (movingPlatform[i].x < movingPlatform[i].minX)
                            {
                                movingPlatform[i].movex *= -1;
                                movingPlatform[i].x = movingPlatform[i].minX;
                            }

                            if (movingPlatform[i].x > movingPlatform[i].maxX)
                            {
                                movingPlatform[i].movex *= -1;
                                movingPlatform[i].x = movingPlatform[i].maxX;
                            }
                        }
                    }
                    // The side pass uses one index for all three kinds of block and checks lock
                    // bricks and platforms only while i is below their own counts. As a result it
                    // reaches lock bricks and platforms only up to numBricks − 1.
                    for (int i = 0; i < numBricks; i++)
                    {
                        if (Collision(character, bricks[i]))
                        {
                            // Pulls the character back onto the 4-pixel grid by moving 2 pixels
                            // away from the brick's x; for example x 102 against a brick at 96
                            // becomes 104.
                            if (character.x % 4 != 0)
                            {
                                if (character.x > bricks[i].x)
                                {
                                    character.x += 2;
                                }
                                else
                                {
                                    character.x -= 2;
                                }
                            }
                            // Undoes a sideways step into a brick. Moving left while the character
                            // is right of the brick adds movex back. This test uses any leftward
                            // stick value, not just values past −0.5, so it can also push back in
                            // frames where no step was actually taken.
                            if (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.One].LeftHeld || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Two].LeftHeld ||
                                XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Three].LeftHeld || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Four].LeftHeld)
                            {
                                if (character.x > bricks[i].x)
                                {
                                    character.x += character.movex;
                                }
                            }
                            if (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.One].RightHeld || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Two].RightHeld ||
                                XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Three].RightHeld || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Four].RightHeld)
                            {
                                if (character.x < bricks[i].x)
                                {
                                    character.x -= character.movex;
                                }
                            }
                        }
                        if (i < lockBrickNum && Collision(character, lockBricks[i]))
                        {
                            if (character.x % 4 != 0)
                            {
                                if (character.x > lockBricks[i].x)
                                {
                                    character.x += 2;
                                }
                                else
                                {
                                    character.x -= 2;
                                }
                            }
                            if (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.One].LeftHeld || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Two].LeftHeld ||
                                XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Three].LeftHeld || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Four].LeftHeld)
                            {
                                if (character.x > lockBricks[i].x)
                                {
                                    character.x += character.movex;
                                }
                            }
                            if (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.One].RightHeld || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Two].RightHeld ||
                                XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Three].RightHeld || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Four].RightHeld)
                            {
                                if (character.x < lockBricks[i].x)
                                {
                                    character.x -= character.movex ;
                                }
                            }
                        }
                        // Platforms block sideways steps the same way as bricks. A horizontal
                        // platform also carries an overlapping character sideways by its own
                        // movex.
                        if (i < movingPlatformNum && Collision(character, movingPlatform[i]))
                        {
                            if (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.One].LeftHeld || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Two].LeftHeld ||
                                XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Three].LeftHeld || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Four].LeftHeld)
                            {
                                if (character.x > movingPlatform[i].x)
                                {
                                    character.x += character.movex;
                                }
                            }
                            if (XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.One].RightHeld || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Two].RightHeld ||
                            XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Three].RightHeld || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Four].RightHeld)
                            {
                                if (character.x < movingPlatform[i].x)
                                {
                                    character.x -= character.movex;
                                }
                            }
                            if (movingPlatform[i].minX != movingPlatform[i].maxX)
                            {
                                character.x += movingPlatform[i].movex;
                            }
                        }
                    }

                    // Controls Jumping
                    if ((XInputHelper.GamePads[PlayerIndex.One].APressed || XInputHelper.GamePads[PlayerIndex.Two].APressed || XInputHelper.GamePads[PlayerIndex.Three].APressed || XInputHelper.GamePads[PlayerIndex.Four].APressed) && character.extra == 0 && jumpCheck || character.extra > 0 && character.extra <= 18)
                    {
                        character.y -= character.movey;
                        character.extra++;

                        // Keeps y on the 4-pixel grid during the rise by moving up a further 2
                        // when y is off it.
                        if (character.y % 4 != 0)
                        {
                            character.y -= 2;
                        }
                    }

                    // gravity
                    else
                    {
                        // Gravity: 4 pixels down in every frame that is not a rising frame.
                        character.y += character.movey;
                    }

                    // jumpCheck is rebuilt by the landing pass below and read by the jump test and
                    // the door test in the next frame.
                    jumpCheck = false;
                    // Landing works because Collision ignores rectangles that only touch. Gravity
                    // pushes a standing character 4 pixels into the block below, this pass lifts
                    // it back by movey, and that contact is what sets jumpCheck.
                    for (i = 0; i < numBricks; i++)
                    {
                        // collision with roof
                        if (Collision(character, bricks[i]) && character.y < bricks[i].y)
                        {
                            character.y -= character.movey;
                            character.extra = 0;
                            jumpCheck = true;
                           if (character.y % 4 != 0)
                           {
                               character.y += movingPlatform[0].movex;
                           }

                           if (character.x % 4 != 0)
                           {
                               if (character.x > bricks[i].x)
                               {
                                   character.x += 2;
                               }
                               else
                               {
                                   character.x -= 2;
                               }
                           }
                        }
                        if (i < lockBrickNum && Collision(character, lockBricks[i]) && character.y < lockBricks[i].y)
                        {
                            character.y -= character.movey;
                            character.extra = 0;
                            jumpCheck = true;
                            if (character.y % 4 != 0)
                            {
                                character.y += movingPlatform[0].movex;
                            }

                            if (character.x % 4 != 0)
                            {
                                if (character.x > lockBricks[i].x)
                                {
                                    character.x += 2;
                                }
                                else
                                {
                                    character.x -= 2;
                                }
                            }
                        }
                        // Standing on a platform: a vertical platform pins the character's feet to
                        // the platform top every frame, and a horizontal one moves the character
                        // by the platform's speed. Landing ends the jump and allows the next one,
                        // as for bricks.
                        if (i < movingPlatformNum && Collision(character, movingPlatform[i]) && character.y < movingPlatform[i].y)
                        {

                            character.y -= character.movey;

                            if (movingPlatform[i].maxY != movingPlatform[i].minY)
                            {
                                character.y = movingPlatform[i].y - character.height;
                            }
                            else
                            {
                                character.x += movingPlatform[i].movex;
                            }

                            
                            if ((XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.One].LeftHeld || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Two].LeftHeld ||
                                XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Three].LeftHeld || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX < 0 || XInputHelper.GamePads[PlayerIndex.Four].LeftHeld)
                                && character.x > movingPlatform[i].x)
                            {
                                character.x -= character.movex;
                            }
                            else if ((XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.One].RightHeld || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Two].RightHeld ||
                            XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Three].RightHeld || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftX > 0 || XInputHelper.GamePads[PlayerIndex.Four].RightHeld)
                            && character.x < movingPlatform[i].x)
                            {
                                character.x += character.movex;
                            }


                            character.extra = 0;
                            jumpCheck = true;
                        }


                        // character jumping into roof
                        if (Collision(character, bricks[i]) && character.y > bricks[i].y && character.extra != 0 && character.y > 0)
                        {
                            character.y += character.movey;
                        }
                        if (i < lockBrickNum && Collision(character, lockBricks[i]) && character.y > lockBricks[i].y && character.extra != 0 && character.y > 0)
                        {
                            character.y += character.movey;
                        }
                        if (i < movingPlatformNum && Collision(character, movingPlatform[i]) && character.y > movingPlatform[i].y && character.extra != 0 && character.y > 0)
                        {
                            character.y += character.movey;
                            if (movingPlatform[i].movex > 0)
                            {
                                character.y += movingPlatform[i].movex;
                            }
                            
                            character.extra = 0;
                        }
                    }

                    // Wrapping for screen
                    if (character.y > 720)
                    {
                        character.y = 0;
                    }
                    if (character.x < 0 - character.width + character.movex)
                    {
                        character.x = 720 - character.width -character.movex;
                        character.y -= character.movey;
                    }
                    if (character.x > 720 - character.movex)
                    {
                        character.x = 0 + character.movex;
                        character.y -= character.movey;
                    }

                    // Check if character is off the map for wrapping handling
                    if (character.y > 720 - character.height || character.y < 0 || character.x < 0 || character.x > 720 - character.width)
                    {
                        characterOffScreen = true;
                    }
                    else
                    {
                        characterOffScreen = false;
                    }

                    // Rotations
                    if (XInputHelper.GamePads[PlayerIndex.One].XPressed || XInputHelper.GamePads[PlayerIndex.Two].XPressed || XInputHelper.GamePads[PlayerIndex.Three].XPressed || XInputHelper.GamePads[PlayerIndex.Four].XPressed)
                    {
                        if (checkRotateCCW())
                        {
                            rotateCCW();
                        }
                        else
                        {
                            Sound.PlayCue(Sounds.rotate_error);
                        }
                    }

                    if (XInputHelper.GamePads[PlayerIndex.One].BPressed || XInputHelper.GamePads[PlayerIndex.Two].BPressed || XInputHelper.GamePads[PlayerIndex.Three].BPressed || XInputHelper.GamePads[PlayerIndex.Four].BPressed)
                    {
                        if (checkRotateCW())
                        {
                            rotateCW();
                        }
                        else
                        {
                            Sound.PlayCue(Sounds.rotate_error);
                        }
                    }

                    // Enter Door
                    if (XInputHelper.GamePads[PlayerIndex.One].UpPressed || XInputHelper.GamePads[PlayerIndex.Two].UpPressed || XInputHelper.GamePads[PlayerIndex.Three].UpPressed || XInputHelper.GamePads[PlayerIndex.Four].UpPressed || XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY >.5f || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY > .5f || XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY > .5f || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY > .5f)
                    {
                        if (Collision(character, door) && character.extra == 0 && jumpCheck == true)
                        {
                            character.x = door.x  + door.width - character.width;
                            character.y = door.y + door.height - character.height;
                            openDoor = true;
                            door.curframe = 1;
                        }
                    }
                 
                }
                // The door animation runs outside the play block, so it continues after openDoor
                // stops movement. The endLevel cue plays only on the first door frame, when
                // curframe is 1 and animcount is 0. Each door frame lasts 31 updates.
                if (openDoor)
                 {
                     if (door.curframe == 1 && door.animcount == 0)
                     {
                         Sound.PlayCue(Sounds.endLevel);
                     }
                     door.animcount++;
                     if (door.animcount > door.animdelay)
                     {
                         door.animcount = 0;
                         door.curframe++;
                         if (door.curframe > door.lastframe)
                         {
                             openDoor = false;
                             door.curframe = 0;

                             // A time of 0 is raised to 1 before saving, so a finished level never
                             // saves a zero time.
                             if (totalTime == 0)
                             {
                                 totalTime = 1;
                             }
                             FlatlandGame.DoSaveGame(FlatlandGame.Device, FlatlandGame.GameLevel, totalTime);

                             // Levels below LEVELSPER × 4 continue to the next PlayGame; finishing
                             // at or beyond that returns Victory.
                             if (FlatlandGame.GameLevel < FlatlandGame.LEVELSPER*4)
                             {
                                 return GameState.PlayGame;
                             }
                             else
                             {
                                 return GameState.Victory;
                             }
                             
                         }
                         else if (door.curframe == 2)
                         {
                             // On door frame 2 the character is moved to (1280, 720), which Render
                             // places outside the visible screen, so it looks as if it went
                             // through the door.
                             character.x = 1280;
                             character.y = 720;
                         }
                     }
                    }
                }
            else
            {
                // Pause menu controls: B resumes play, and down and up move the selection once per
                // push using the latches.
                if (XInputHelper.GamePads[PlayerIndex.One].BPressed || XInputHelper.GamePads[PlayerIndex.Two].BPressed || XInputHelper.GamePads[PlayerIndex.Three].BPressed || XInputHelper.GamePads[PlayerIndex.Four].BPressed)
                {
                    paused = false;
                }
                if (downPressed == false)
                {
                    if (XInputHelper.GamePads[PlayerIndex.One].DownPressed || XInputHelper.GamePads[PlayerIndex.Two].DownPressed || XInputHelper.GamePads[PlayerIndex.Three].DownPressed || XInputHelper.GamePads[PlayerIndex.Four].DownPressed || XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY < -.5 || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY < -.5 || XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY < -.5 || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY < -.5)
                    {
                        downPressed = true;
                        activePauseButton++;
                        // Down wraps the selection: with four options it goes 1→2→3→4→1; without
                        // level select, 3 goes to 4, which is reset straight to 1.
                        if (activePauseButton > 4 || (activePauseButton == 4 && FlatlandGame.MaxLevel != FlatlandGame.LEVELSPER*4))
                        {
                            activePauseButton = 1;
                        }
                    }
                }
                else if(downPressed && !(XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY < -.5) && !(XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY < -.5) && !(XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY < -.5) && !(XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY < -.5))
                {
                    downPressed = false;
                }

                if (upPressed == false)
                {
                    if (XInputHelper.GamePads[PlayerIndex.One].UpPressed || XInputHelper.GamePads[PlayerIndex.Two].UpPressed || XInputHelper.GamePads[PlayerIndex.Three].UpPressed || XInputHelper.GamePads[PlayerIndex.Four].UpPressed || XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY > 0.5 || XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY > 0.5 || XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY > 0.5 || XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY > 0.5)
                    {
                        upPressed = true;
                        activePauseButton--;
                        // Up from option 1 wraps to the last option: 4 when level select is
                        // available, otherwise 3.
                        if (activePauseButton == 0)
                        {
                            if (FlatlandGame.MaxLevel == FlatlandGame.LEVELSPER*4)
                                activePauseButton = 4;
                            else
                                activePauseButton = 3;
                        }
                    }
                }
                else if(upPressed && !(XInputHelper.GamePads[PlayerIndex.One].ThumbStickLeftY > 0.5)&& !(XInputHelper.GamePads[PlayerIndex.Two].ThumbStickLeftY > 0.5)&& !(XInputHelper.GamePads[PlayerIndex.Three].ThumbStickLeftY > 0.5)&& !(XInputHelper.GamePads[PlayerIndex.Four].ThumbStickLeftY > 0.5))
                {
                    upPressed = false;
                }
                // A activates the highlighted option. Option 2 saves GameLevel − 1 with time 0,
                // outside trial mode only, starts the "saved" message and keeps the game paused;
                // every other option returns a new GameState.
                if (XInputHelper.GamePads[PlayerIndex.One].APressed || XInputHelper.GamePads[PlayerIndex.Two].APressed || XInputHelper.GamePads[PlayerIndex.Three].APressed || XInputHelper.GamePads[PlayerIndex.Four].APressed)
                {
                    if (activePauseButton == 1)
                    {
                        return GameState.ResetLevel;
                    }
                    else if (activePauseButton == 2)
                    {
                        if (!Guide.IsTrialMode)
                        {
                            FlatlandGame.DoSaveGame(FlatlandGame.Device, FlatlandGame.GameLevel - 1, 0);
                            savedTimer = 1;
                        }
                        
                    }
                    else if (activePauseButton == 3)
                    {
                        return GameState.StartScreen;
                    }
                    else
                    {
                        return GameState.LevelSelect;
                    }
                }
            }
            // Reached when nothing above has returned a state, whether playing or paused.
            return base.Update(time, elapsedTime);
        }

        /// <summary>
        /// Sprites are sorted FrontToBack with depth writes off, so sprites with a larger
        /// layerDepth are drawn later and end up on top: background 0, door and platform tracks
        /// 0.05, bricks 0.1, lock bricks 0.15, character 0.5, frame 0.6, text and icons 0.9, pause
        /// overlay 0.95 to 0.98.
        /// </summary>
        public override void Render()
        {
            //need to call base render to get the fade to work
            base.Render();

            // The graphics device is needed only to turn off depth buffer writes after Begin, for
            // this batch.
            IGraphicsDeviceService graphics = (IGraphicsDeviceService)game.Services.GetService(typeof(IGraphicsDeviceService));
            GraphicsDevice device = graphics.GraphicsDevice;

            SpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.None);
            device.RenderState.DepthBufferWriteEnable = false;

            // The cut scene layer is drawn only while unpaused. After the scene's own drawing, the
            // skip prompt is put together from pieces of the skipMessage texture and the A and B
            // button icons at reduced scale.
            if (showCutScene && !paused)
            {
                if (screenNumber == 1)
                {
                    cutSceneOneRender();
                }
                else if (screenNumber == 26)
                {
                    cutSceneTwoRender();
                }
                else if (screenNumber == 51)
                {
                    cutSceneThreeRender();
                }
                else if (screenNumber == 76)
                {
                    cutSceneFourRender();
                }

                Texture2D skipMessageTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\skipMessage");
                SpriteBatch.Draw(skipMessageTexture, new Vector2(481, 500), new Rectangle(0, 0, 278, 50), Color.White, 0, new Vector2(0, 0), .8f, SpriteEffects.None, 0.9f);
                SpriteBatch.Draw(skipMessageTexture, new Vector2(704, 497), new Rectangle(0, 50, 112, 50), Color.White, 0, new Vector2(0, 0), .8f, SpriteEffects.None, 0.9f);
                SpriteBatch.Draw(skipMessageTexture, new Vector2(796, 500), new Rectangle(0, 150, 278, 50), Color.White, 0, new Vector2(0, 0), .8f, SpriteEffects.None, 0.9f);
                SpriteBatch.Draw(skipMessageTexture, new Vector2(562, 555), new Rectangle(0, 0, 278, 50), Color.White, 0, new Vector2(0, 0), .8f, SpriteEffects.None, 0.9f);
                SpriteBatch.Draw(skipMessageTexture, new Vector2(786, 552), new Rectangle(0, 50, 278, 50), Color.White, 0, new Vector2(0, 0), .8f, SpriteEffects.None, 0.9f);

                Texture2D aMessageTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\xboxControllerButtonA");
                SpriteBatch.Draw(aMessageTexture, new Vector2(614, 500), new Rectangle(0, 0, 80, 80), Color.White, 0, new Vector2(0, 0), .4f, SpriteEffects.None, 0.9f);
                Texture2D bMessageTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\xboxControllerButtonB");
                SpriteBatch.Draw(bMessageTexture, new Vector2(695, 555), new Rectangle(0, 0, 80, 80), Color.White, 0, new Vector2(0, 0), .4f, SpriteEffects.None, 0.9f);
            }
            Texture2D backgroundTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "Background\\" + backgroundName);
            // The background's 720 × 720 source starts 120 pixels into the texture and is drawn at
            // the board's screen position, so it lines up exactly with the board.
            SpriteBatch.Draw(backgroundTexture, new Vector2(640 - RIGHTSIDEMOVE, 0), new Rectangle(120, 0, 720, 720), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0f);


            // Uses the same screen test as the intro in Update and is hidden while the cut scene
            // is showing. The frame row is curframe × 75 in the strip, and the position works out
            // to (360 − 200 + 392, 360 − 37 + 15) = (552, 338).
            if (start == true && screenNumber % FlatlandGame.LEVELSPER == 1 && !showCutScene)
            {
                Texture2D getReadyTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\get ready");
                Vector2 readyposition = new Vector2(360 - getReady.width / 2 + 560-168, 360 - getReady.height / 2 + 15);
                SpriteBatch.Draw(getReadyTexture, readyposition, new Rectangle(0, getReady.curframe * getReady.height, getReady.width, getReady.height), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0.9f);
            }


            // Character frames are stored at double size (80 × 96) and drawn at scale 0.5. The
            // source x is curframe × 80, and the row is 0 when facing right or 96 (height × 2)
            // when moving left.
            Texture2D characterTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\Character");
            int charY;
            if(!movingLeft)
            {
                charY = 0;
            }
            else
            {
                charY = character.height * 2;
            }
            Vector2 charposition = new Vector2(character.x + (640 - RIGHTSIDEMOVE), character.y);
            SpriteBatch.Draw(characterTexture, charposition, new Rectangle(character.curframe * character.width*2, charY, character.width*2, character.height*2), Color.White, 0, new Vector2(0, 0), .50f, SpriteEffects.None, 0.5f);

            // While the character crosses an edge, a second copy is drawn 720 pixels away on the
            // opposite side. The vertical cases are tested first, so only one extra copy is ever
            // drawn.
            if (characterOffScreen)
            {
                if (character.y < 0)
                {
                    charposition = new Vector2(character.x + (640 - RIGHTSIDEMOVE), character.y + 720);
                    SpriteBatch.Draw(characterTexture, charposition, new Rectangle(character.curframe * character.width*2, charY, character.width*2, character.height*2), Color.White, 0, new Vector2(0, 0), .50f, SpriteEffects.None, .1f);
                }
                else if (character.y > 720 - character.height)
                {
                    charposition = new Vector2(character.x + (640 - RIGHTSIDEMOVE), character.y - 720);
                    SpriteBatch.Draw(characterTexture, charposition, new Rectangle(character.curframe * character.width*2, charY, character.width*2, character.height*2), Color.White, 0, new Vector2(0, 0), .50f, SpriteEffects.None, .1f);
                    
                }
                else if (character.x < 0)
                {
                    
                    charposition = new Vector2(character.x + (640 - RIGHTSIDEMOVE) + 720, character.y);
                    SpriteBatch.Draw(characterTexture, charposition, new Rectangle(character.curframe * character.width*2, charY, character.width*2, character.height*2), Color.White, 0, new Vector2(0,0), .50f, SpriteEffects.None, .1f);
                }
                else
                {
                    charposition = new Vector2(character.x + (640 - RIGHTSIDEMOVE) - 720, character.y);
                    SpriteBatch.Draw(characterTexture, charposition, new Rectangle(character.curframe * character.width*2, charY, character.width*2, character.height*2), Color.White, 0, new Vector2(0,0), .50f, SpriteEffects.None, .1f);
                }
            }

            // Brick tiles come from the Blocks texture at positions chosen by getBrickX and
            // getBrickY; the board position comes from the brick's own x and y.
            Texture2D blocksTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\Blocks");
            i = 0;
            while (i < numBricks)
            {
                Rectangle sourceRectangle1 = new Rectangle(getBrickX(i), getBrickY(i), bricks[i].width, bricks[i].height);
                Vector2 destinationVector1 = new Vector2(bricks[i].x + (640 - RIGHTSIDEMOVE), bricks[i].y);
                
                SpriteBatch.Draw(blocksTexture, destinationVector1, sourceRectangle1, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.1f);
                i++;
            }



            Texture2D doorTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\doors");
            Vector2 doorposition = new Vector2(door.x + (640 - RIGHTSIDEMOVE), door.y);
            // The source x uses door.height as the frame step, which matches the width because the
            // door is 48 × 48.
            SpriteBatch.Draw(doorTexture, doorposition, new Rectangle(door.curframe * door.height, 0, door.width, door.height), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0.05f);


            Texture2D frameTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\frame");
            Vector2 position = new Vector2(0, 0);
            SpriteBatch.Draw(frameTexture, position, new Rectangle(0,0,1280,720), Color.Honeydew, 0, new Vector2(0, 0),1, SpriteEffects.None, 0.6f);

            //arrows on left
            Texture2D arrowsTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\arrows");
            SpriteBatch.Draw(arrowsTexture, new Vector2(105, 440), new Rectangle(0, 0, 300, 300), Color.White, 0, new Vector2(0, 0), .8f, SpriteEffects.None, 0.9f);


            // Display level name
            i = 0;
            Texture2D textTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "Sprites\\textSprite");
            float offsetTextX = text.x;
            float offsetTextY = text.y;
            float textScale = 0.62f;
            char nextLetter;
            string word = title;
            while (i < word.Length)
            {
                nextLetter = word[i];
                Rectangle letter = new Rectangle(myText.getTextX(nextLetter, text.width), myText.getTextY(nextLetter, text.height), text.width, text.height - 2);
                Vector2 textPosition = new Vector2(offsetTextX, offsetTextY);
                SpriteBatch.Draw(textTexture, textPosition, letter, Color.Black, 0, new Vector2(0, 0), textScale, SpriteEffects.None, 0.9f);
                offsetTextX += myText.getTextOffset(nextLetter) * (textScale);
                if (word[i] == ' ')
                {
                    if (i - 1 >= 0 && word[i - 1] == ' ')
                        offsetTextY += text.height * (textScale) / 2;
                    else
                        offsetTextY += (text.height) * (textScale);
                    offsetTextX = text.x;
                }
                i++;
            }

            // Display Level Time and Level Best Time
            i = 0;
            offsetTextX = 100;
            offsetTextY = 300;
            // The same spacing rule splits this string into lines. "LEVEL_TIME", then "_____"
            // followed by the time, then a half-line gap from the double space, then "BEST_TIME"
            // and its value. Although this block starts at x 100, y 300, each line break resets x
            // to text.x.
            word = "LEVEL_TIME _____" + totalTime + "  BEST_TIME _____" + FlatlandGame.getLevelTime(FlatlandGame.GameLevel);

            while (i < word.Length)
            {
                nextLetter = word[i];
                Rectangle letter = new Rectangle(myText.getTextX(nextLetter, text.width), myText.getTextY(nextLetter, text.height), text.width, text.height - 2);
                Vector2 textPosition = new Vector2(offsetTextX, offsetTextY);
                SpriteBatch.Draw(textTexture, textPosition, letter, Color.Black, 0, new Vector2(0, 0), textScale, SpriteEffects.None, 0.9f);
                offsetTextX += myText.getTextOffset(nextLetter) * (textScale);
                if (word[i] == ' ')
                {
                    if (i - 1 >= 0 && word[i - 1] == ' ')
                        offsetTextY += text.height * (textScale) / 2;
                    else
                        offsetTextY += (text.height) * (textScale);
                    offsetTextX = text.x;
                }
                i++;
            }

            // Draw triggered Lock Bricks
            i = 0;
            // All lock bricks draw from row y 192 of Blocks, with the column set by the shared
            // frame lockBricks[0].curframe × 48.
            while (i < lockBrickNum)
            {
                Rectangle sourceRectangle1 = new Rectangle(lockBricks[i].width * lockBricks[0].curframe, 192, lockBricks[i].width, lockBricks[i].height);
                Vector2 destinationVector1 = new Vector2(lockBricks[i].x + (640 - RIGHTSIDEMOVE), lockBricks[i].y);
                
                SpriteBatch.Draw(blocksTexture, destinationVector1, sourceRectangle1, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.15f);
                i++;
            }

            // Draw Moving Platform
            i = 0;
            // Each platform is drawn as the moving block plus a track covering its whole range.
            // The block is at depth 0.1 and the track at 0.05, so the block appears over the
            // track.
            while (i < movingPlatformNum)
            {
                // Draw main block
                Rectangle sourceRectangle1 = new Rectangle(240, 144, movingPlatform[i].width, movingPlatform[i].height);
                Vector2 destinationVector1 = new Vector2(movingPlatform[i].x + (640 - RIGHTSIDEMOVE), movingPlatform[i].y);
                SpriteBatch.Draw(blocksTexture, destinationVector1, sourceRectangle1, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.1f);
                
                // Draw brick directions
                float angle = 0;
                if (movingPlatform[i].minX != movingPlatform[i].maxX)
                {
                    // Track length in tiles: for example minX 96 and maxX 192 give 2, so j runs 0
                    // to 2 and draws three tiles. The first and last are arrows and the ones
                    // between are middle pieces.
                    int numBlocks = (movingPlatform[i].maxX - movingPlatform[i].minX) / 48;
                    for (int j = 0; j <= numBlocks; j++)
                    {
                        if (j == 0 || j == numBlocks)
                        {
                            // first and last blocks are arrows
                            sourceRectangle1 = new Rectangle(0, 240, movingPlatform[i].width, movingPlatform[i].height);

                            // The last arrow is turned by π about its top-left origin, so it is
                            // drawn 48 pixels further right and down to land back in its own cell,
                            // pointing the other way.
                            if (j == numBlocks)
                            {
                                angle = (float) Math.PI;
                            }
                        }
                        else // otherwise, it's a middle brick
                        {
                            sourceRectangle1 = new Rectangle(48, 240, movingPlatform[i].width, movingPlatform[i].height);
                        }

                        if (j != numBlocks)
                        {
                            destinationVector1 = new Vector2(j*48 + movingPlatform[i].minX + (640 - RIGHTSIDEMOVE), movingPlatform[i].y);
                        }
                        else // last block has an offset
                        {
                            destinationVector1 = new Vector2(48 + j*48 + movingPlatform[i].minX + (640 - RIGHTSIDEMOVE), movingPlatform[i].y + 48);
                        }
                        SpriteBatch.Draw(blocksTexture, destinationVector1, sourceRectangle1, Color.White, angle, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.05f);
                    }
                }
                else
                {
                    // Vertical tracks turn the tiles by π/2, which puts them left of their origin,
                    // so they are drawn at minX + 48. The last arrow is turned by −π/2 instead, so
                    // it is drawn at minX and 48 pixels lower to stay in its cell.
                    int numBlocks = (movingPlatform[i].maxY - movingPlatform[i].minY) / 48;
                    angle = (float) (Math.PI/2);
                    for (int j = 0; j <= numBlocks; j++)
                    {
                        if (j == 0 || j == numBlocks)
                        {
                            // first and last blocks are arrows
                            sourceRectangle1 = new Rectangle(0, 240, movingPlatform[i].width, movingPlatform[i].height);

                            if (j == numBlocks)
                            {
                                angle = (float)-(Math.PI / 2);
                            }
                        }
                        else // otherwise, it's a middle brick
                        {
                            sourceRectangle1 = new Rectangle(48, 240, movingPlatform[i].width, movingPlatform[i].height);
                        }

                        if (j != numBlocks)
                        {
                            destinationVector1 = new Vector2(48 + movingPlatform[i].minX + (640 - RIGHTSIDEMOVE), j*48 + movingPlatform[i].minY);
                        }
                        else // last block has an offset
                        {
                            destinationVector1 = new Vector2(movingPlatform[i].minX + (640 - RIGHTSIDEMOVE), 48 + j*48 + movingPlatform[i].minY);
                        }
                        SpriteBatch.Draw(blocksTexture, destinationVector1, sourceRectangle1, Color.White, angle, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.05f);
                    }
                }
                i++;
            }

            // The pause overlay dims the whole screen, then draws five rows of pausedOptions. Row
            // 0 is always in the highlight colour, and so is the row equal to activePauseButton.
            // Row 2 is greyed in trial mode, with an "unavailable" note when selected. Row 4 is
            // drawn only when level select is available, which matches the menu's wrap rule.
            if (paused == true)
            {
                Texture2D blankTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\blank");
                Rectangle place1 = new Rectangle(0, 0, 1280, 720);
                Vector2 position1 = new Vector2(0, 0);
                SpriteBatch.Draw(blankTexture, position1, place1, Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0.95f);
                Texture2D saveGridTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\saveGrid");
                Rectangle place2 = new Rectangle(0, 0, 314, 289);
                Vector2 position2 = new Vector2(592,215);
                SpriteBatch.Draw(saveGridTexture, position2, place2, Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0.96f);
                Texture2D pausedOptionsTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\pausedOptions");
                int j;
                for (j = 0; j < 5; j++)
                {
                    Rectangle place3 = new Rectangle(0, 52 * j, 291, 52);
                    Vector2 position3 = new Vector2(605, 230 + 52 * j);
                    Color buttonColor;
                    if (j == 0 || j ==  activePauseButton)
                    {
                        buttonColor = Color.MidnightBlue;
                    }
                    else
                    {
                        buttonColor = Color.AliceBlue;
                    }
                    if (j == 2 && Guide.IsTrialMode)
                    {
                        buttonColor = Color.Gray;
                        if (activePauseButton == 2)
                        {
                            Texture2D saveTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\button_text");
                            Rectangle unavailableRect = new Rectangle(0, 400, 500, 80);
                            Vector2 unavailablePosition = new Vector2(550, 230 + 52 * j- 10);
                            SpriteBatch.Draw(saveTexture, unavailablePosition, unavailableRect, Color.White, 0, new Vector2(0, 0), .8f, SpriteEffects.None, 0.98f);
                        }
                    }
                    if (j < 4 || FlatlandGame.MaxLevel == FlatlandGame.LEVELSPER*4)
                    {
                        SpriteBatch.Draw(pausedOptionsTexture, position3, place3, buttonColor, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0.97f);
                    }

                }
            }

            // Drawn whenever savedTimer is running, at the position just below the fourth menu
            // row, whether or not the game is still paused.
            if (savedTimer > 0)
            {
                Texture2D pausedOptionsTexture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\pausedOptions");
                Rectangle place3 = new Rectangle(0, 260, 291, 52);  // row 5 column one of the pausedOptions Texture 2d
                Vector2 position3 = new Vector2(605, 520);
                SpriteBatch.Draw(pausedOptionsTexture, position3, place3, Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0.97f);
            }


            SpriteBatch.End();
        }

        /// <summary>
        /// XNA's Rectangle.Intersects needs real overlap, so rectangles that only share an edge do
        /// not collide. A character standing exactly on a brick (y + 48 == brick.y) is therefore
        /// not in contact until gravity pushes it in.
        /// </summary>
        private bool Collision(Sprite sprite1,Sprite sprite2)
        {
            //cant just compare character location, it has to account for width and height 
            Rectangle r1 = new Rectangle(sprite1.x, sprite1.y, sprite1.width, sprite1.height);
            Rectangle r2 = new Rectangle(sprite2.x, sprite2.y, sprite2.width, sprite2.height);

            if (r1.Intersects(r2))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the tile column in pixels in the Blocks texture. Every border cell gets tile 0.
        /// An interior cell uses tiles 0 to 3 (location % 4) when its adjacency value divides by
        /// the direction's divisor, and tiles 4 to 6 (location % 3 + 4) otherwise. For example,
        /// location 16 facing 'U' gives tile 0 with adjacency 4, but tile 5 (x 240) with adjacency
        /// 3.
        /// </summary>
        private int getBrickX(int i)
        {
            int ret;
            int[] brickX = new int[7];
            for (int j = 0; j < 7; j++)
            {
                brickX[j] = j * 48;
            }

            if (brickLocations[i] < 15 || brickLocations[i] >= 210 || brickLocations[i] % 15 == 0 || brickLocations[i] % 15 == 14)
            {
                ret = brickX[0];
            }
            else if (direction == 'U')
            {
                if (brickAdjacency[i] % 2 == 0)
                {
                    ret = brickX[brickLocations[i] % 4];
                }
                else
                {
                    ret = brickX[(brickLocations[i] % 3) + 4];
                }
            }
            else if (direction == 'D')
            {
                if (brickAdjacency[i] % 7 == 0)
                {
                    ret = brickX[brickLocations[i] % 4];
                }
                else
                {
                    ret = brickX[(brickLocations[i] % 3) + 4];
                }
            }
            else if (direction == 'L')
            {
                if (brickAdjacency[i] % 3 == 0)
                {
                    ret = brickX[brickLocations[i] % 4];
                }
                else
                {
                    ret = brickX[(brickLocations[i] % 3) + 4];
                }
            }
            else
            {
                if (brickAdjacency[i] % 5 == 0)
                {
                    ret = brickX[brickLocations[i] % 4];
                }
                else
                {
                    ret = brickX[(brickLocations[i] % 3) + 4];
                }
            }
            return ret;
        }

        /// <summary>
        /// Every entry of brickY holds the same value, ((screenNumber − 1) / LEVELSPER) × 48, so
        /// whichever branch is taken the result is one tile row per block of LEVELSPER screens.
        /// Screens 1 to LEVELSPER use row 0.
        /// </summary>
        private int getBrickY(int i)
        {
            int ret;
            int[] brickY = new int[7];
            for (int j = 0; j < 7; j++)
            {
                brickY[j] = ((screenNumber - 1) / FlatlandGame.LEVELSPER) * 48;
            }

            if (brickLocations[i] < 15 || brickLocations[i] >= 210 || brickLocations[i] % 15 == 0 || brickLocations[i] % 15 == 14)
            {
                ret = brickY[0];
            }
            else if (direction == 'U')
            {
                if (brickAdjacency[i] % 2 == 0)
                {
                    ret = brickY[brickLocations[i] % 4];
                }
                else
                {
                    ret = brickY[(brickLocations[i] % 3) + 4];
                }
            }
            else if (direction == 'D')
            {
                if (brickAdjacency[i] % 7 == 0)
                {
                    ret = brickY[brickLocations[i] % 4];
                }
                else
                {
                    ret = brickY[(brickLocations[i] % 3) + 4];
                }
            }
            else if (direction == 'L')
            {
                if (brickAdjacency[i] % 3 == 0)
                {
                    ret = brickY[brickLocations[i] % 4];
                }
                else
                {
                    ret = brickY[(brickLocations[i] % 3) + 4];
                }
            }
            else
            {
                if (brickAdjacency[i] % 5 == 0)
                {
                    ret = brickY[brickLocations[i] % 4];
                }
                else
                {
                    ret = brickY[(brickLocations[i] % 3) + 4];
                }
            }
            return ret;
        }

        /// <summary>
        /// Tests the clockwise mapping without moving anything: each block's new x is 720 − height
        /// − y and its new y is the old x, so a 48-pixel brick at (96, 0) would move to (672, 96).
        /// One scratch sprite is reused for every test. The method returns false at the first
        /// overlap with the character, and the door is not tested.
        /// </summary>
        private bool checkRotateCW()
        {
            int tempx, tempy;
            Sprite tempBrick = new Sprite();
            bool collisionswitch = true;

            i = 0;
            while (i < numBricks && collisionswitch != false)
            {
                tempx = bricks[i].x;
                tempy = 720 - bricks[i].height - bricks[i].y;
                tempBrick.x = tempy;
                tempBrick.y = tempx;
                tempBrick.height = bricks[i].height;
                tempBrick.width = bricks[i].width;
                if (Collision(character, tempBrick))
                    collisionswitch = false;
                i++;
            }

            i = 0;
            while (i < movingPlatformNum && collisionswitch != false)
            {
                tempx = movingPlatform[i].x;
                tempy = 720 - bricks[i].height - movingPlatform[i].y;
                tempBrick.x = tempy;
                tempBrick.y = tempx;
                tempBrick.height =  movingPlatform[i].height;
                tempBrick.width = movingPlatform[i].width;
                if (Collision(character, tempBrick))
                    collisionswitch = false;
                i++;
            }

            return collisionswitch;
        }

        /// <summary>
        /// Same test for the counter-clockwise mapping: new x is the old y and new y is 720 −
        /// height − x, so a 48-pixel brick at (96, 0) would move to (0, 576).
        /// </summary>
        private bool checkRotateCCW()
        {

            int tempx, tempy;
            Sprite tempBrick = new Sprite();
            bool collisionswitch = true;

            i = 0;
            while (i < numBricks && collisionswitch != false)
            {
                tempy = bricks[i].y;
                tempx = 720 - bricks[i].height - bricks[i].x;
                tempBrick.x = tempy;
                tempBrick.y = tempx;
                tempBrick.height = bricks[i].height;
                tempBrick.width = bricks[i].width;
                if (Collision(character, tempBrick))
                    collisionswitch = false;
                i++;
            }

            i = 0;
            while (i < movingPlatformNum && collisionswitch != false)
            {
                tempy = movingPlatform[i].y;
                tempx = 720 - movingPlatform[i].height - movingPlatform[i].x;
                tempBrick.x = tempy;
                tempBrick.y = tempx;
                tempBrick.height = movingPlatform[i].height;
                tempBrick.width = movingPlatform[i].width;
                if (Collision(character, tempBrick))
                    collisionswitch = false;
                i++;
            }

            return collisionswitch;
        }

        /// <summary>
        /// Applies the mapping checked by checkRotateCW to every brick, platform and the door. The
        /// new X range is [672 − maxY, 672 − minY], where 672 is 720 − 48 because the bounds are
        /// the top-left of a 48-pixel block, and the new Y range is the old X range. For example, a
        /// vertical range 96 to 288 becomes X 384 to 576. A vertical platform turns horizontal
        /// along an axis that runs the opposite way, so its movex is negated.
        /// </summary>
        private void rotateCW()
        {
            i = 0;
            int tempx, tempy;
            while (i < numBricks)
            {
                tempx = bricks[i].x;
                tempy = 720 - bricks[i].height - bricks[i].y;
                bricks[i].y = tempx;
                bricks[i].x = tempy;
                i++;
            }

            i = 0;
            while (i < movingPlatformNum)
            {
                tempx = movingPlatform[i].x;
                tempy = 720 - movingPlatform[i].height - movingPlatform[i].y;
                movingPlatform[i].y = tempx;
                movingPlatform[i].x = tempy;
                if (movingPlatform[i].minX == movingPlatform[i].maxX)
                {
                    movingPlatform[i].movex *= -1;
                }

                int tempMovingMinX;
                int tempMovingMaxX;

                int oldMovingMinX = movingPlatform[i].minX;
                int oldMovingMaxX = movingPlatform[i].maxX;

                tempMovingMinX = 672 - movingPlatform[i].maxY;
                tempMovingMaxX = 672 - movingPlatform[i].minY;
                movingPlatform[i].minX = tempMovingMinX;
                movingPlatform[i].maxX = tempMovingMaxX;
                movingPlatform[i].minY = oldMovingMinX;
                movingPlatform[i].maxY = oldMovingMaxX;
                i++;
            }
            tempx = door.x;
            tempy = 720 - door.height - door.y;
            door.x = tempy;
            door.y = tempx;

            // Clockwise steps the direction U→L→D→R→U, the reverse of rotateCCW's order.
            if (direction == 'U')
            {
                direction = 'L';
            }
            else if (direction == 'L')
            {
                direction = 'D';
            }
            else if (direction == 'D')
            {
                direction = 'R';
            }
            else
            {
                direction = 'U';
            }
        }


        /// <summary>
        /// Exact inverse of rotateCW. For any height, (x, y) goes to (y, 720 − h − x) and back
        /// again. A platform that rotateCW negated and made horizontal is negated once more here,
        /// and the direction is stepped back, so a turn one way followed by a turn the other
        /// restores the board. The cut scenes rely on this when they undo turns.
        /// </summary>
        private void rotateCCW()
        {
            i = 0;
            int tempx, tempy;
            while (i < numBricks)
            {
                tempy = bricks[i].y;
                tempx = 720 - bricks[i].height - bricks[i].x;
                bricks[i].y = tempx;
                bricks[i].x = tempy;
                i++;
            }

            i = 0;
            while (i < movingPlatformNum)
            {
                tempy = movingPlatform[i].y;
                tempx = 720 - movingPlatform[i].height - movingPlatform[i].x;
                movingPlatform[i].y = tempx;
                movingPlatform[i].x = tempy;
                if (movingPlatform[i].minY == movingPlatform[i].maxY)
                {
                    movingPlatform[i].movex *= -1;
                }

                int oldMovingMinY = movingPlatform[i].minY;
                int oldMovingMaxY = movingPlatform[i].maxY;

                int tempMovingMinX = 672 - movingPlatform[i].maxX;
                int tempMovingMaxX = 672 - movingPlatform[i].minX;
                movingPlatform[i].minX = oldMovingMinY;
                movingPlatform[i].maxX = oldMovingMaxY;
                movingPlatform[i].minY = tempMovingMinX;
                movingPlatform[i].maxY = tempMovingMaxX;
                i++;
            }

            tempy = door.y;
            tempx = 720 - door.height - door.x;
            door.y = tempx;
            door.x = tempy;

            if (direction == 'U')
            {
                direction = 'R';
            }
            else if (direction == 'R')
            {
                direction = 'D';
            }
            else if (direction == 'D')
            {
                direction = 'L';
            }
            else
            {
                direction = 'U';
            }
        }

        /// <summary>
        /// Frame-counted demonstration: a walk right from frames 391 to 459, a walk left from 491
        /// to 539, and two jumps of 20 frames up and 20 down (80 pixels each) starting at 776 and
        /// 876. It turns counter-clockwise at 1150 and 1250, back clockwise at 1375 and 1475, walks
        /// left again, plays the error cue at 1900, and ends after 2400. Frames outside these
        /// windows reset the walk frame.
        /// </summary>
        private void cutSceneOneUpdate()
        {
            cutSceneTime++;
            if (cutSceneTime > 400 - 10 && cutSceneTime < 400 + 60)
            {
                character.x += character.movex;
                if (cutSceneTime % character.animdelay == 0)
                {
                    // Cycling modulo lastframe uses walk frames 0 to 3 only, stepping every 5
                    // updates.
                    character.curframe = (character.curframe + 1) % character.lastframe;
                }
            }
            else if (cutSceneTime > 400 + 90 && cutSceneTime < 400 + 140)
            {
                movingLeft = true;
                character.x -= character.movex;
                if (cutSceneTime % character.animdelay == 0)
                {
                    character.curframe = (character.curframe + 1) % character.lastframe;
                }
            }
            else if ((cutSceneTime > 775 && cutSceneTime <= 795) || (cutSceneTime > 875 && cutSceneTime <= 895))
            {
                character.y -= character.movey;
            }
            else if ((cutSceneTime > 795 && cutSceneTime <= 815) || (cutSceneTime > 895 && cutSceneTime <= 915))
            {
                character.y += character.movey;
            }
            else if (cutSceneTime == 1150 || cutSceneTime == 1250)
            {
                rotateCCW();  
                timesRotated++;
            }
            else if (cutSceneTime == 1375 || cutSceneTime == 1475)
            {
                rotateCW();  
                timesRotated--;
            }
            else if (cutSceneTime > 1800 && cutSceneTime < 1820)
            {
                character.x -= character.movex;
                if (cutSceneTime % character.animdelay == 0)
                {
                    character.curframe = (character.curframe + 1) % character.lastframe;
                }
            }
            else if (cutSceneTime == 1900)
            {
                Sound.PlayCue(Sounds.rotate_error);
            }
            else if (cutSceneTime > 2400)
            {
                showCutScene = false;
            }
            else
            {
                character.curframe = 0;
            }
        }

        /// <summary>
        /// Only the clock runs here; all of this scene's pages and pointers come from
        /// cutSceneTwoRender, and the scene ends after frame 1900.
        /// </summary>
        private void cutSceneTwoUpdate()
        {
            cutSceneTime++;
            if (cutSceneTime > 450 + 1450)
            {
                showCutScene = false;
            }
        }

        /// <summary>
        /// Turns the board counter-clockwise at frames 675 and 750 and back clockwise at 850 and
        /// 925, then ends after frame 1000.
        /// </summary>
        private void cutSceneThreeUpdate()
        {
            cutSceneTime++;
            if (cutSceneTime == 400 + 275 ||
                cutSceneTime == 400 + 350)
            {
                rotateCCW();
            }
            else if (cutSceneTime == 400 + 450 ||
                cutSceneTime == 400 + 525)
            {
                rotateCW();
            }
            else if (cutSceneTime > 400 + 600)
            {
                showCutScene = false;
            }
        }

        /// <summary>
        /// Turns counter-clockwise at frames 725 and 800 and clockwise at 900, so the board ends
        /// one turn from where it started. timesRotated tracks the net turns so that a skip can
        /// square them up.
        /// </summary>
        private void cutSceneFourUpdate()
        {
            cutSceneTime++;
            if (cutSceneTime == 500 + 225 ||
                cutSceneTime == 500 + 300)
            {
                rotateCCW();
                timesRotated++;
            }
            else if (cutSceneTime == 500 + 400)
            {
                rotateCW();
                timesRotated--;
            }
            else if (cutSceneTime > 500 + 900)
            {
                showCutScene = false;
            }
        }

        /// <summary>
        /// Besides drawing, this applies skips. Each time window matches one text page. If A has
        /// already pushed cutScenePart past that page, cutSceneTime jumps to the start of the next
        /// window and the character or board is set to where that window's motion would have left
        /// it. Otherwise cutScenePart is set to match the window, so pages also advance as time
        /// passes. Update therefore depends on Render running between frames for a skip to take
        /// effect.
        /// </summary>
        private void cutSceneOneRender()
        {
            Texture2D texture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\cut1");
            int textHeight = 0;
            int textWidth = 720;
            int textAtLine = 0;

            if (cutSceneTime < 200)
            {
                if (cutScenePart == 1)
                {
                    cutSceneTime = 200;
                }
                else
                {
                    textAtLine = 0;
                    textHeight = 40;
                    cutScenePart = 0;
                }
            }
            else if (cutSceneTime < 600)
            {
                if (cutScenePart == 2)
                {
                    cutSceneTime = 600;
                    character.x = 416;
                }
                else
                {
                    textAtLine = 50;
                    textHeight = 110;
                    cutScenePart = 1;
                }
            }
            else if (cutSceneTime < 1000)
            {
                if (cutScenePart == 3)
                {
                    cutSceneTime = 1000;
                    character.y = 624;
                }
                else
                {
                    textAtLine = 175;
                    textHeight = 100;
                    cutScenePart = 2;

                    // Blinks the A icon: shown 60 frames out of every 75.
                    if (cutSceneTime % 75 < 60)
                    {
                        Texture2D message = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\xboxControllerButtonA");
                        Vector2 position = new Vector2(691, 360 - (textHeight / 2) + 60);
                        SpriteBatch.Draw(message, position, new Rectangle(0, 0, 80, 80), Color.White, 0, new Vector2(0, 0), .5f, SpriteEffects.None, 0.9f);
                    }
                }
            }
            else if (cutSceneTime < 1600)
            {
                if (cutScenePart == 4)
                {
                    cutSceneTime = 1600;
                    // Undoes the counter-clockwise turns counted so far. The loop's local i keeps
                    // rotateCW's use of the shared field counter from disturbing this loop.
                    for (int i = 1; i <= timesRotated; i++)
                    {
                        rotateCW();
                    }
                }
                else
                {
                    textAtLine = 300;
                    textHeight = 155;
                    cutScenePart = 3;

                    // Before frame 1300, which covers the counter-clockwise turns made with X, the
                    // B icon is steady and X blinks. After it, X is steady and B blinks, matching
                    // the clockwise turns.
                    if (cutSceneTime < 1300)
                    {
                        Texture2D message = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\xboxControllerButtonB");
                        Vector2 position = new Vector2(758, 360 - (textHeight / 2) + 113);
                        SpriteBatch.Draw(message, position, new Rectangle(0, 0, 80, 80), Color.White, 0, new Vector2(0, 0), .5f, SpriteEffects.None, 0.9f);

                        if (cutSceneTime % 75 < 60)
                        {
                            message = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\xboxControllerButtonX");
                            position = new Vector2(594, 360 - (textHeight / 2) + 113);
                            SpriteBatch.Draw(message, position, new Rectangle(0, 0, 80, 80), Color.White, 0, new Vector2(0, 0), .5f, SpriteEffects.None, 0.9f);
                        }
                    }
                    else
                    {
                        Texture2D message = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\xboxControllerButtonX");
                        Vector2 position = new Vector2(594, 360 - (textHeight / 2) + 113);
                        SpriteBatch.Draw(message, position, new Rectangle(0, 0, 80, 80), Color.White, 0, new Vector2(0, 0), .5f, SpriteEffects.None, 0.9f);

                        if (cutSceneTime % 75 < 60)
                        {
                            message = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\xboxControllerButtonB");
                            position = new Vector2(758, 360 - (textHeight / 2) + 113);
                            SpriteBatch.Draw(message, position, new Rectangle(0, 0, 80, 80), Color.White, 0, new Vector2(0, 0), .5f, SpriteEffects.None, 0.9f);
                        }
                    }
                }
            }
            else if (cutSceneTime < 2000)
            {
                if (cutScenePart == 5)
                {
                    cutSceneTime = 2000;
                }
                else
                {
                    textAtLine = 475;
                    textHeight = 110;
                    cutScenePart = 4;
                }
            }
            else if (cutSceneTime < 2400)
            {
                if (cutScenePart == 6)
                {
                    cutSceneTime = 2400;
                }
                else
                {
                    textAtLine = 600;
                    textHeight = 110;
                    cutScenePart = 5;

                    if (cutSceneTime % 75 < 60)
                    {
                        Texture2D message = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\rings");
                        Vector2 position = new Vector2(920 - RIGHTSIDEMOVE + 32, 24);
                        SpriteBatch.Draw(message, position, new Rectangle(0, 0, 96, 96), Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.9f);
                    }
                }
            }
            // The page is a 720-wide strip of the cut scene texture, drawn at x 392 and centred on
            // y 360; for example, a page 110 high is drawn at y 305. Past the last window the
            // height stays 0 and nothing visible is drawn.
            Vector2 position1 = new Vector2(392, 360 - textHeight / 2);
            SpriteBatch.Draw(texture, position1, new Rectangle(0, textAtLine, textWidth, textHeight), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, .9f);
        }

        /// <summary>
        /// Five pages of the cut2 texture, advanced by time or skipped with A through the same
        /// window rule as scene one; this scene changes no game state.
        /// </summary>
        private void cutSceneTwoRender()
        {
            Texture2D texture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\cut2");
            int textHeight = 0;
            int textWidth = 720;
            int textAtLine = 0;

            if (cutSceneTime < 200)
            {
                if (cutScenePart == 1)
                {
                    cutSceneTime = 200;
                }
                else
                {
                    cutScenePart = 0;
                    textAtLine = 0;
                    textHeight = 40;
                }
            }
            else if (cutSceneTime < 600)
            {
                if (cutScenePart == 2)
                {
                    cutSceneTime = 600;
                }
                else
                {
                    cutScenePart = 1;
                    textAtLine = 50;
                    textHeight = 165;
                }
            }
            else if (cutSceneTime < 1000)
            {
                if (cutScenePart == 3)
                {
                    cutSceneTime = 1000;
                }
                else
                {
                    cutScenePart = 2;
                    textAtLine = 225;
                    textHeight = 105;

                    // The pointer blinks (65 frames out of 75) at x 1280 − 250 − 48 − 112 = 870,
                    // near the bottom before frame 800 and near the top until frame 1100.
                    if (cutSceneTime < 450 + 350 && cutSceneTime % 75 < 65)
                    {
                        Texture2D message = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\pointer");
                        Vector2 position = new Vector2(1280 - RIGHTSIDEMOVE - 48 - 112, 720 - 58);
                        SpriteBatch.Draw(message, position, new Rectangle(0, 0, 48, 48), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0.9f);
                    }
                    else if (cutSceneTime < 450 + 650 && cutSceneTime % 75 < 65)
                    {
                        Texture2D message = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\pointer");
                        Vector2 position = new Vector2(1280 - RIGHTSIDEMOVE - 48 - 112, 10);
                        SpriteBatch.Draw(message, position, new Rectangle(0, 0, 48, 48), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0.9f);
                    }
                }
            }
            else if (cutSceneTime < 1500)
            {
                if (cutScenePart == 4)
                {
                    cutSceneTime = 1500;
                }
                else
                {
                    cutScenePart = 3;
                    textAtLine = 350;
                    textHeight = 105;
                }
            }
            else if (cutSceneTime < 1900)
            {
                if (cutScenePart == 5)
                {
                    cutSceneTime = 1900;
                }
                else
                {
                    cutScenePart = 4;
                    textAtLine = 475;
                    textHeight = 110;
                }
            }
            Vector2 position1 = new Vector2(392, 360 - textHeight / 2);
            SpriteBatch.Draw(texture, position1, new Rectangle(0, textAtLine, textWidth, textHeight), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, .9f);
        }

        /// <summary>
        /// Three pages of the cut3 texture using the same window and skip rule. Skipping a page
        /// does not touch the board, because cutSceneThreeUpdate makes its turns at fixed frames.
        /// </summary>
        private void cutSceneThreeRender()
        {
            Texture2D texture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\cut3");
            int textHeight = 0;
            int textWidth = 720;
            int textAtLine = 0;

            if (cutSceneTime < 200)
            {
                if (cutScenePart == 1)
                {
                    cutSceneTime = 200;
                }
                else
                {
                    cutScenePart = 0;
                    textAtLine = 0;
                    textHeight = 45;
                }
            }
            else if (cutSceneTime < 600)
            {
                if (cutScenePart == 2)
                {
                    cutSceneTime = 600;
                }
                else
                {
                    cutScenePart = 1;
                    textAtLine = 50;
                    textHeight = 100;
                }
            }
            else if (cutSceneTime < 1000)
            {
                if (cutScenePart == 3)
                {
                    cutSceneTime = 1000;
                }
                else
                {
                    cutScenePart = 2;
                    textAtLine = 175;
                    textHeight = 90;
                }
            }
            Vector2 position1 = new Vector2(392, 360 - textHeight / 2);
            SpriteBatch.Draw(texture, position1, new Rectangle(0, textAtLine, textWidth, textHeight), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, .9f);
        }

        /// <summary>
        /// Four pages of the cut4 texture. A skip out of the third window squares up the board by
        /// the net turns: with none made it turns counter-clockwise, with two it turns clockwise,
        /// and with one it leaves the board alone. In every case the board ends one
        /// counter-clockwise turn from the start.
        /// </summary>
        private void cutSceneFourRender()
        {
            Texture2D texture = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\cut4");
            int textHeight = 0;
            int textWidth = 720;
            int textAtLine = 0;
            if (cutSceneTime < 200)
            {
                if (cutScenePart == 1)
                {
                    cutSceneTime = 200;
                }
                else
                {
                    cutScenePart = 0;
                    textAtLine = 0;
                    textHeight = 55;
                }
            }
            else if (cutSceneTime < 600)
            {
                if (cutScenePart == 2)
                {
                    cutSceneTime = 600;
                }
                else
                {
                    cutScenePart = 1;
                    textAtLine = 75;
                    textHeight = 100;

                    // Adding 30 shifts this blink by 30 frames relative to the others, so the
                    // rings are hidden while (time + 30) % 75 is 60 or more.
                    if ((cutSceneTime + 30) % 75 < 60)
                    {
                        Texture2D message = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\rings");
                        Vector2 position = new Vector2(920 - RIGHTSIDEMOVE - 208, 120);
                        SpriteBatch.Draw(message, position, new Rectangle(0, 0, 96, 96), Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.9f);
                    }
                }
            }
            else if (cutSceneTime < 1000)
            {
                if (cutScenePart == 3)
                {
                    cutSceneTime = 1000;
                    if (timesRotated == 0)
                    {
                        rotateCCW();
                    }
                    else if (timesRotated == 2)
                    {
                        rotateCW();
                    }
                }
                else
                {
                    cutScenePart = 2;
                    textAtLine = 200;
                    textHeight = 100;
                }
            }
            else if (cutSceneTime < 1400)
            {
                if (cutScenePart == 4)
                {
                    cutSceneTime = 1400;
                }
                else
                {
                    cutScenePart = 3;
                    textAtLine = 325;
                    textHeight = 105;

                    if (cutSceneTime % 75 < 60)
                    {
                        Texture2D message = FlatlandGame.ContentManager.Load<Texture2D>(FlatlandGame.Settings.MediaPath + "textures\\rings");
                        // This highlight uses a wider 260-pixel strip of the rings texture,
                        // starting 100 pixels in, drawn near the bottom of the board.
                        Vector2 position = new Vector2(920 - RIGHTSIDEMOVE - 160, 552);
                        SpriteBatch.Draw(message, position, new Rectangle(100, 0, 260, 96), Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0.9f);
                    }
                }
            }
            Vector2 position1 = new Vector2(392, 360 - textHeight / 2);
            SpriteBatch.Draw(texture, position1, new Rectangle(0, textAtLine, textWidth, textHeight), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, .9f);
        }
    }
}
