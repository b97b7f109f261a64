using System.Diagnostics;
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
            Stopwatch watch = Stopwatch.StartNew();
            game.Step(290);
            System.Console.WriteLine("logo frames: " + watch.ElapsedMilliseconds);
            Assert.IsType<LogoSplash>(SteppedGame.Screen);
            game.Step(20);
            Assert.IsType<TitleScreen>(SteppedGame.Screen);
            Assert.Equal(GameState.StartScreen, FlatlandGame.GameState);
            watch.Restart();
            game.Step(100);
            System.Console.WriteLine("title frames: " + watch.ElapsedMilliseconds);
        }
    }
}
