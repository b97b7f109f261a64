/*
 * Checks level play by stepping a SteppedGame: starting a game, going on to the next level,
 * refused board turns, music cues, tower cut scenes, and which Level class each GameLevel builds.
 * The tests take Walks turning true as the end of the cut scene and the get-ready pause.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Flatland.Tests
{
    public class PlayTests
    {
        [Fact]
        public void NewGameOpensLevel1WithItsCutSceneThenGetReady()
        {
            SteppedGame game = new SteppedGame(true);
            game.StepUntil(() => SteppedGame.Screen is TitleScreen, 400);
            game.Choose(0);
            Assert.IsType<Level1>(SteppedGame.Screen);
            Assert.Equal(1, FlatlandGame.GameLevel);
            Assert.False(game.Walks());

            game.Press(Keys.S);
            // After S skips the cut scene, the player must still be held at 180 steps and free by
            // 210, which bounds the get-ready pause.
            game.Step(180);
            Assert.False(game.Walks());
            game.Step(30);
            Assert.True(game.Walks());
        }

        [Fact]
        public void ALevelIsPlayedToItsDoorAndTheNextOneIsBuilt()
        {
            SteppedGame game = new SteppedGame(true);
            // This ends on Level3 with GameLevel 3, so Load(1) sets up level 2 and its door builds
            // level 3.
            game.Load(1);
            game.PlayToDoor();
            Assert.IsType<Level3>(SteppedGame.Screen);
            Assert.Equal(3, FlatlandGame.GameLevel);
        }

        [Fact]
        public void ATurnThatWouldDropABrickOnThePlayerIsRefused()
        {
            SteppedGame game = new SteppedGame(true);
            Level level = game.Load(0);
            // Level 1's wall bricks at rows 7 turn onto the start cell either way.
            game.Press(Keys.S);
            game.Press(Keys.Q);
            // Both turns, S and Q, would drop a wall brick on the player, so the door must remain
            // at (336, 48).
            Assert.Equal(7 * 48, level.door.x);
            Assert.Equal(1 * 48, level.door.y);

            game.Hold(Keys.Left, 30);
            game.Press(Keys.S);
            // The S turn now goes through, and (336, 48) becomes (720 - 48 - 48, 336) = (624,
            // 336). The new x is 720 less one cell less the old y, and the new y is the old x.
            Assert.Equal(720 - 48 - 1 * 48, level.door.x);
            Assert.Equal(7 * 48, level.door.y);
        }

        [Fact]
        public void EachTowersFirstLevelPlaysItsMusicAndZTurnsItOffAndOn()
        {
            SteppedGame game = new SteppedGame(true);
            game.StepUntil(() => SteppedGame.Screen is TitleScreen, 400);
            game.Choose(0);
            Assert.Equal("level1", game.Cue.Name);
            Assert.True(game.Cue.IsPlaying);
            game.Press(Keys.Z);
            Assert.False(game.Cue.IsPlaying);
            game.Press(Keys.Z);
            Assert.Equal("level1", game.Cue.Name);
            Assert.True(game.Cue.IsPlaying);

            // GameLevel 50 builds level 51, the first of the third tower, whose cue is level3.
            FlatlandGame.GameLevel = 50;
            game.ChangeState(GameState.PlayGame);
            Assert.Equal("level3", game.Cue.Name);
            Assert.True(game.Cue.IsPlaying);
        }

        [Theory]
        [InlineData(25)]
        [InlineData(50)]
        [InlineData(75)]
        public void TowersTwoToFourOpenWithACutSceneThatBSkips(int gameLevel)
        {
            SteppedGame game = new SteppedGame(true);
            FlatlandGame.GameLevel = gameLevel;
            game.ChangeState(GameState.PlayGame);
            Level level = (Level)SteppedGame.Screen;
            Assert.Equal(gameLevel + 1, level.screenNumber);
            // The cut scene must still hold the player after 300 steps. Only after S and 210 more
            // steps may the player walk.
            game.Step(300);
            Assert.False(game.Walks());

            game.Press(Keys.S);
            game.Step(210);
            Assert.True(game.Walks());
        }

        [Fact]
        public void EveryLevelIsBuiltForItsGameLevel()
        {
            SteppedGame game = new SteppedGame(true);
            for (int gameLevel = 0; gameLevel < 100; gameLevel++)
            {
                FlatlandGame.GameLevel = gameLevel;
                // ChangeState builds the level after GameLevel and advances GameLevel to it, so 0
                // gives Level1 and 99 gives Level100. That is why each pass sets GameLevel again.
                game.ChangeState(GameState.PlayGame);
                game.Step();
                Level level = (Level)SteppedGame.Screen;
                Assert.Equal("Level" + (gameLevel + 1), level.GetType().Name);
                Assert.Equal(gameLevel + 1, level.screenNumber);
                Assert.Equal(gameLevel + 1, FlatlandGame.GameLevel);
            }
        }
    }
}
