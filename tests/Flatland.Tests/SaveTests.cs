/*
 * Drives the stepped game through a level to check that its finish time is saved to disk, is kept
 * across a second start of the game, and lets Continue resume from the saved level.
 */
using System.IO;
using Xunit;

namespace Flatland.Tests
{
    public class SaveTests
    {
        [Fact]
        public void AFinishedLevelsTimeIsSavedAndOnlyABetterOneReplacesIt()
        {
            SteppedGame game = new SteppedGame(false);
            game.StepUntil(() => SteppedGame.Screen is TitleScreen, 100);
            game.Load(1);
            // Waiting 120 frames before playing makes this a slow run, so the later runs can be
            // compared with it.
            game.Step(120);
            game.PlayToDoor();
            int best = FlatlandGame.getLevelTime(2);
            Assert.True(best > 2);
            Assert.True(File.Exists(SteppedGame.SaveFile));

            game.Load(1);
            // Waiting longer than the first run gives a worse time, which must leave the saved one
            // unchanged.
            game.Step(240);
            game.PlayToDoor();
            Assert.Equal(best, FlatlandGame.getLevelTime(2));

            game.Load(1);
            // With no wait, this run beats the first one and so replaces it.
            game.PlayToDoor();
            Assert.True(FlatlandGame.getLevelTime(2) < best);
        }

        [Fact]
        public void ContinueResumesAfterTheLevelSavedInAnEarlierRun()
        {
            SteppedGame first = new SteppedGame(false);
            first.StepUntil(() => SteppedGame.Screen is TitleScreen, 100);
            // With nothing saved, Continue is refused.
            first.Choose(1);
            Assert.IsType<TitleScreen>(SteppedGame.Screen);
            first.Load(1);
            first.PlayToDoor();

            // The parameterless constructor keeps the same save folder, so this game reads what
            // the first one wrote.
            SteppedGame second = new SteppedGame();
            second.StepUntil(() => SteppedGame.Screen is TitleScreen, 100);
            Assert.Equal(2, FlatlandGame.MaxLevel);
            second.Choose(1);
            // Continue builds the level after the highest one reached.
            Assert.IsType<Level3>(SteppedGame.Screen);
        }
    }
}
