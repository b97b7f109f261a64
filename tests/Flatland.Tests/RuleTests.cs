/*
 * Checks single rules apart from the menus. These cover how a reloaded save merges with the copy
 * in memory, where glyphs sit in the font sheet, how GamePadHelper turns keys into pressed and
 * held inputs, and how the player meets bricks, walls, platforms and board edges.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Flatland.Tests
{
    public class RuleTests
    {
        [Fact]
        public void AReloadKeepsTheHigherLevelAndTheBetterOfEachTime()
        {
            SteppedGame game = new SteppedGame(false);
            game.StepUntil(() => SteppedGame.Screen is TitleScreen, 100);
            FlatlandGame.DoSaveGame(FlatlandGame.Device, 7, 30);
            FlatlandGame.DoSaveGame(FlatlandGame.Device, 5, 55);
            FlatlandGame.DoSaveGame(FlatlandGame.Device, 6, 20);
            // SaveData is the in-memory copy: slot 0 holds the highest level and slot n holds the
            // time for level n, as the asserts below read them.
            int[] memory = SteppedGame.SaveData;
            memory[0] = 5;
            memory[5] = 40;
            memory[6] = 25;
            memory[7] = 0;

            SteppedGame.LoseDevice();
            game.Step(80);
            // Level max(7, 5) gives 7. Level 5 keeps 40 over 55 and level 6 keeps 20 over 25, so
            // the lower time wins. Level 7's 0 in memory loses to the saved 30, so 0 counts as no
            // time.
            Assert.Equal(7, FlatlandGame.MaxLevel);
            Assert.Equal(40, FlatlandGame.getLevelTime(5));
            Assert.Equal(20, FlatlandGame.getLevelTime(6));
            Assert.Equal(30, FlatlandGame.getLevelTime(7));
        }

        [Fact]
        public void GlyphsAreCutFromThreeRowsOfThirteenWithTheirOwnAdvance()
        {
            Text text = new Text();
            // 'M' is column 12 of row 0 and 'N' is column 0 of row 1, with cells 60 wide and 50
            // high. '5' sits at column 5 of row 2, and ' ' at column 13, one past the last of the
            // thirteen.
            Assert.Equal(12 * 60, text.getTextX('M', 60));
            Assert.Equal(0, text.getTextY('M', 50));
            Assert.Equal(0, text.getTextX('N', 60));
            Assert.Equal(50, text.getTextY('N', 50));
            Assert.Equal(5 * 60, text.getTextX('5', 60));
            Assert.Equal(100, text.getTextY('5', 50));
            Assert.Equal(10 * 60, text.getTextX('-', 60));
            Assert.Equal(12 * 60, text.getTextX('.', 60));
            Assert.Equal(13 * 60, text.getTextX(' ', 60));
            Assert.Equal(100, text.getTextY('a', 50));

            Assert.Equal(30, text.getTextOffset('I'));
            Assert.Equal(62, text.getTextOffset('M'));
            Assert.Equal(52, text.getTextOffset('R'));
            Assert.Equal(40, text.getTextOffset('1'));
            Assert.Equal(40, text.getTextOffset(' '));
        }

        [Fact]
        public void APadInputIsPressedOnlyOnTheFrameItGoesDownAndHeldWhileItStaysDown()
        {
            GamePadHelper pad = new GamePadHelper(PlayerIndex.One);
            KeyboardState held = new KeyboardState(Keys.A, Keys.Up, Keys.Left, Keys.Z);
            pad.Update(null, held);
            // Only GamePadState's constructor from parts makes a connected state, so the helper's
            // state is built from the keys. Z stands for the left trigger, Up gives a thumbstick Y
            // of 1, and Left gives an X of -1.
            Assert.True(pad.State.IsConnected);
            Assert.True(pad.APressed && pad.UpPressed && pad.LeftPressed && pad.LeftTriggerPressed);
            Assert.False(pad.BPressed || pad.DownPressed || pad.RightHeld);
            Assert.True(pad.LeftHeld);
            Assert.Equal(-1, pad.ThumbStickLeftX);
            Assert.Equal(1, pad.ThumbStickLeftY);

            pad.Update(null, held);
            Assert.False(pad.APressed || pad.UpPressed || pad.LeftPressed || pad.LeftTriggerPressed);
            Assert.True(pad.LeftHeld);

            pad.Update(null, new KeyboardState());
            Assert.False(pad.LeftHeld);
            Assert.Equal(0, pad.ThumbStickLeftY);
            pad.Update(null, new KeyboardState(Keys.A));
            Assert.True(pad.APressed);
        }

        [Fact]
        public void ThePlayerLandsOnBricksStopsFlushAtWallsAndRidesPlatforms()
        {
            SteppedGame game = new SteppedGame(true);
            Level level = game.Load(1);
            game.Step(20);
            // After 20 steps the character stands with its bottom on the first lock brick's top.
            Assert.Equal(level.lockBricks[0].y - level.character.height, level.character.y);

            level.character.x = 600;
            level.character.y = 624;
            game.Hold(Keys.Right, 20);
            // Walking right from x 600 stops with the right edge at 672, which is 720 less one 48
            // cell, and y stays the same.
            Assert.Equal(672 - level.character.width, level.character.x);
            Assert.Equal(624, level.character.y);

            Sprite platform = level.movingPlatform[0];
            level.character.x = platform.x;
            level.character.y = platform.y - level.character.height;
            game.Step(20);
            Assert.Equal(platform.y - level.character.height, level.character.y);
            Assert.Equal(platform.x, level.character.x);
        }

        [Fact]
        public void ThePlayerWrapsRoundTheEdgesOfAnOpenBoard()
        {
            SteppedGame game = new SteppedGame(true);
            Level level = game.Load(1);
            level.numBricks = 0;
            level.lockBrickNum = 0;
            level.movingPlatformNum = 0;

            level.character.x = 300;
            level.character.y = 720;
            game.Step();
            // Standing at y 720 with nothing below, one step brings the character to y 0.
            Assert.Equal(0, level.character.y);

            level.character.x = 712;
            level.character.y = 300;
            game.Hold(Keys.Right, 2);
            // Two steps of Right from x 712 take the character across the 720 edge to x 4.
            Assert.Equal(4, level.character.x);

            level.character.x = 4 - level.character.width;
            game.Hold(Keys.Left, 1);
            // Going left with the right edge at 4 comes back with it at 716, which is 4 short of
            // the 720 edge.
            Assert.Equal(720 - level.character.width - 4, level.character.x);
        }
    }
}
