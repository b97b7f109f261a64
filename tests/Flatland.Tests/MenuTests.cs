/*
 * Checks the title, pause, level-select and credits menus by stepping a SteppedGame, pressing
 * keys, and asserting which screen SteppedGame.Screen holds and what the static FlatlandGame
 * fields say. The tests that expect menu entries to be refused build the game with true. The
 * level-select test builds it with false and saves a game first. Keys.S is pressed wherever the
 * test names and comments speak of B.
 */
using System.IO;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Flatland.Tests
{
    public class MenuTests
    {
        [Fact]
        public void StartShowsTheLogoThenTheTitleScreen()
        {
            SteppedGame game = new SteppedGame(true);
            Assert.IsType<LogoSplash>(SteppedGame.Screen);
            // The logo must still be up after 290 steps and gone by 310, so the splash's length
            // has to stay within that window.
            game.Step(290);
            Assert.IsType<LogoSplash>(SteppedGame.Screen);
            game.Step(20);
            Assert.IsType<TitleScreen>(SteppedGame.Screen);
            Assert.Equal(GameState.StartScreen, FlatlandGame.GameState);
        }

        [Fact]
        public void TitleMenuWrapsRefusesContinueInTrialShowsHelpAndQuits()
        {
            SteppedGame game = new SteppedGame(true);
            game.StepUntil(() => SteppedGame.Screen is TitleScreen, 400);

            // With true, Choose(1) must leave the title screen in place. In the level-select test,
            // after a save, the same call opens LevelSelectScreen.
            game.Choose(1);
            Assert.IsType<TitleScreen>(SteppedGame.Screen);

            // Help shows until B: A on New Game does nothing while it is up.
            game.Choose(1);
            game.Press(Keys.Up);
            game.Press(Keys.Up);
            game.Press(Keys.A);
            Assert.IsType<TitleScreen>(SteppedGame.Screen);
            game.Press(Keys.S);

            // Up from New Game wraps to Quit, Down from Quit wraps to New Game.
            game.Press(Keys.Up);
            game.Press(Keys.Down);
            // This Up lands on Quit again, so only the A below may set Exited.
            game.Press(Keys.Up);
            Assert.False(game.Exited);
            game.Press(Keys.A);
            Assert.True(game.Exited);
        }

        [Fact]
        public void PauseMenuResetsRefusesSaveInTrialResumesAndQuits()
        {
            SteppedGame game = new SteppedGame(true);
            game.StepUntil(() => SteppedGame.Screen is TitleScreen, 400);
            game.Choose(0);
            Level first = Assert.IsType<Level1>(SteppedGame.Screen);

            game.Press(Keys.LeftControl);
            Assert.False(game.Walks());
            game.Press(Keys.A);
            Level reset = Assert.IsType<Level1>(SteppedGame.Screen);
            // NotSame proves that a new Level1 is built. PlayCutScene false with Walks true shows
            // that the reset skips the cut scene.
            Assert.NotSame(first, reset);
            Assert.False(FlatlandGame.PlayCutScene);
            Assert.True(game.Walks());

            game.Press(Keys.LeftControl);
            game.Press(Keys.Down);
            game.Press(Keys.A);
            // The second entry must write no SaveFile and must keep the menu open until S is
            // pressed.
            Assert.False(File.Exists(SteppedGame.SaveFile));
            Assert.False(game.Walks());
            game.Press(Keys.S);
            Assert.True(game.Walks());

            game.Press(Keys.LeftControl);
            game.Press(Keys.Down);
            game.Press(Keys.Down);
            game.Press(Keys.A);
            Assert.IsType<TitleScreen>(SteppedGame.Screen);
        }

        [Fact]
        public void LevelSelectSwitchesTowersAndStartsATileWithoutItsCutScene()
        {
            SteppedGame game = new SteppedGame(false);
            game.StepUntil(() => SteppedGame.Screen is TitleScreen, 100);
            // Saving level 100 with a time of 0, then re-entering StartScreen, gives the title
            // menu a save to offer.
            FlatlandGame.DoSaveGame(FlatlandGame.Device, 100, 0);
            game.ChangeState(GameState.StartScreen);

            game.Choose(1);
            Assert.IsType<LevelSelectScreen>(SteppedGame.Screen);
            // Up from the first tile reaches the first tower switch, 26-50.
            game.Press(Keys.Up);
            // The first A switches to the 26-50 tower and the second starts its first tile. No cut
            // scene plays, so the player walks at once.
            game.Press(Keys.A);
            game.Press(Keys.A);
            Assert.IsType<Level26>(SteppedGame.Screen);
            Assert.Equal(26, FlatlandGame.GameLevel);
            Assert.True(game.Walks());
        }

        [Fact]
        public void CreditsFollowLevel100OnceAndBLeavesThemOnceTheyStop()
        {
            SteppedGame game = new SteppedGame(true);
            EnterDoor(game, game.Load(99));
            Assert.IsType<CreditsScreen>(SteppedGame.Screen);

            // B must be ignored after 4400 steps and must work after 200 more, so the credits stop
            // somewhere between those counts.
            game.Step(4400);
            game.Press(Keys.S);
            Assert.IsType<CreditsScreen>(SteppedGame.Screen);
            game.Step(200);
            game.Press(Keys.S);
            Assert.IsType<TitleScreen>(SteppedGame.Screen);

            // A second pass through level 100's door goes straight to the title, so the credits
            // show only once.
            EnterDoor(game, game.Load(99));
            Assert.IsType<TitleScreen>(SteppedGame.Screen);
        }

        // Turns level 100's board over, which puts its door on a brick, stands the player there and
        // enters the door.
        private static void EnterDoor(SteppedGame game, Level level)
        {
            game.Press(Keys.S);
            game.Press(Keys.S);
            // Lines the character's right edge and top edge up with the door's, which puts it
            // inside the door's box.
            level.character.x = level.door.x + level.door.width - level.character.width;
            level.character.y = level.door.y;
            game.Step(5);
            game.Press(Keys.Up);
            game.StepUntil(() => SteppedGame.Screen != level, 300);
        }
    }
}
