using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

// FlatlandGame keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Flatland.Tests
{
    /// <summary>
    /// The game as Run would drive it, stepped a frame at a time without a window, with keys held
    /// through the stand-in's keyboard.
    /// </summary>
    public class SteppedGame : FlatlandGame
    {
        public static readonly TimeSpan Frame = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);
        private TimeSpan total = TimeSpan.Zero;

        /// <summary>
        /// A new game, as Program.Main starts one, after its saves are pointed at a new empty folder
        /// and the purchase check is set.
        /// </summary>
        public SteppedGame(bool trial)
        {
            Guide.SimulateTrialMode = trial;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            Start();
        }

        /// <summary>
        /// A new game that reads the saves the last one left, as a second start of the program would.
        /// </summary>
        public SteppedGame()
        {
            Start();
        }

        private void Start()
        {
            Exiting += delegate { Exited = true; };
            ForgetSaves();
            Initialize();
            BeginRun();
        }

        public static Screen Screen
        {
            get { return (Screen)Static("currentScreen").GetValue(null); }
        }

        public bool Exited { get; private set; }

        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                total += Frame;
                GameTime gameTime = new GameTime(total, Frame);
                Update(gameTime);
                if (BeginDraw())
                {
                    Draw(gameTime);
                    EndDraw();
                }
            }
        }

        /// <summary>
        /// Steps until the condition holds, failing after the given number of frames.
        /// </summary>
        public void StepUntil(Func<bool> condition, int frames)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < frames, "not reached in " + frames + " frames");
                Step();
            }
        }

        /// <summary>
        /// Holds the key for a frame, then lets it go for a frame.
        /// </summary>
        public void Press(Keys key)
        {
            Keyboard.KeyDown(key);
            Step();
            Keyboard.KeyUp(key);
            Step();
        }

        public void Hold(Keys key, int frames)
        {
            Keyboard.KeyDown(key);
            Step(frames);
            Keyboard.KeyUp(key);
        }

        // A process holds one game; a new one forgets the saves and the device of the last.
        private static void ForgetSaves()
        {
            Array.Clear((int[])Static("saveData").GetValue(null), 0, FlatlandGame.LEVELSPER * 4 + 1);
            Static("storageDevice").SetValue(null, null);
        }

        private static FieldInfo Static(string name)
        {
            return typeof(FlatlandGame).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
        }
    }
}
