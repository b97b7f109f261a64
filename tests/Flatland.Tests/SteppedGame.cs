using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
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

        /// <summary>
        /// On the title screen: moves down to the given button and picks it with A.
        /// </summary>
        public void Choose(int button)
        {
            for (int i = 0; i < button; i++)
                Press(Keys.Down);
            Press(Keys.A);
        }

        /// <summary>
        /// Builds the level after gameLevel as the level select does, without its cut scene.
        /// </summary>
        public Level Load(int gameLevel)
        {
            FlatlandGame.GameLevel = gameLevel;
            ChangeState(GameState.LoadSelected);
            Step();
            return (Level)Screen;
        }

        /// <summary>
        /// Plays a level built on the template's board: a jump off the lock brick the player lands on,
        /// a walk right to the door on the floor at the bottom right, and Up there; returns when the
        /// next screen is up.
        /// </summary>
        public void PlayToDoor()
        {
            Level level = (Level)Screen;
            Step(20);
            Press(Keys.A);
            Assert.True(level.character.y < level.lockBricks[0].y - level.character.height);
            Keyboard.KeyDown(Keys.Right);
            StepUntil(() => level.character.x >= level.door.x && level.character.y == level.door.y, 600);
            Keyboard.KeyUp(Keys.Right);
            Press(Keys.Up);
            StepUntil(() => Screen != level, 300);
        }

        /// <summary>
        /// Whether the player can walk: holds Right for a few frames and tells if the character moved.
        /// </summary>
        public bool Walks()
        {
            Level level = (Level)Screen;
            int x = level.character.x;
            Hold(Keys.Right, 5);
            return level.character.x != x;
        }

        public Cue Cue
        {
            get { return (Cue)typeof(FlatlandGame).GetField("cue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
        }

        public static string SaveFile
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "SavedGames", "Flatland", "savegame.sav"); }
        }

        /// <summary>
        /// The saves the game holds in memory: the highest level reached, then a time a level.
        /// </summary>
        public static int[] SaveData
        {
            get { return (int[])Static("saveData").GetValue(null); }
        }

        /// <summary>
        /// The save device goes missing, as when it is unplugged.
        /// </summary>
        public static void LoseDevice()
        {
            Static("storageDevice").SetValue(null, null);
        }

        // A process holds one game; a new one forgets the saves and the device of the last.
        private static void ForgetSaves()
        {
            Array.Clear(SaveData, 0, SaveData.Length);
            LoseDevice();
        }

        private static FieldInfo Static(string name)
        {
            return typeof(FlatlandGame).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
        }
    }
}
