// Stand-in for the XNA Framework 3.1's Game and its helpers (Microsoft.Xna.Framework), for running
// the game on Mono: Run opens a Windows Forms window and steps the game about 60 times a second.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    public enum PlayerIndex
    {
        One,
        Two,
        Three,
        Four
    }

    public class Game : IDisposable
    {
        private static readonly TimeSpan FrameTime = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);

        private readonly GameServiceContainer services = new GameServiceContainer();
        /// <summary>
        /// Components added here are never initialized or updated in this stub, unlike XNA, where
        /// Game initializes and updates the GameComponents in its collection.
        /// </summary>
        private readonly List<GameComponent> components = new List<GameComponent>();
        private readonly GameWindow window = new GameWindow();
        internal GraphicsDeviceManager graphicsManager;
        private bool exiting;

        public GameServiceContainer Services { get { return services; } }
        public List<GameComponent> Components { get { return components; } }
        public GameWindow Window { get { return window; } }
        public GraphicsDevice GraphicsDevice { get { return graphicsManager.GraphicsDevice; } }
        /// <summary>
        /// Stored but ignored in this stub: Run calls Update once a pass with the measured elapsed
        /// time, whereas XNA with a fixed time step calls Update in steps of TargetElapsedTime.
        /// </summary>
        public bool IsFixedTimeStep { get; set; }

        /// <summary>
        /// Whether the game's window has the keyboard focus. A game stepped without a window counts
        /// as active.
        /// </summary>
        public bool IsActive { get { return window.Form == null || window.Form.Focused; } }

        public event EventHandler Exiting;

        public void Exit()
        {
            exiting = true;
            if (Exiting != null)
                Exiting(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the window at the back buffer's size and runs the game in it until Exit is called
        /// or the window is closed.
        /// </summary>
        public void Run()
        {
            using (GameForm form = new GameForm(graphicsManager.PreferredBackBufferWidth, graphicsManager.PreferredBackBufferHeight))
            {
                window.Form = form;
                form.Text = window.Title;
                form.FormClosed += delegate { exiting = true; };
                form.Show();

                Initialize();
                BeginRun();

                Stopwatch clock = Stopwatch.StartNew();
                TimeSpan last = TimeSpan.Zero;
                while (!exiting)
                {
                    Application.DoEvents();
                    if (exiting)
                        break;

                    TimeSpan now = clock.Elapsed;
                    GameTime gameTime = new GameTime(now, now - last);
                    last = now;
                    Update(gameTime);
                    if (!exiting && BeginDraw())
                    {
                        Draw(gameTime);
                        EndDraw();
                    }

                    // Frames are paced as vertical sync would pace them.
                    TimeSpan wait = last + FrameTime - clock.Elapsed;
                    if (wait > TimeSpan.Zero)
                        Thread.Sleep(wait);
                }
                UnloadContent();
                window.Form = null;
            }
        }

        protected virtual void Initialize()
        {
            graphicsManager.CreateDevice();
            LoadContent();
        }

        protected virtual void BeginRun() { }
        protected virtual void LoadContent() { }
        protected virtual void UnloadContent() { }
        protected virtual void Update(GameTime gameTime) { }
        protected virtual void Draw(GameTime gameTime) { }

        protected virtual bool BeginDraw()
        {
            // Always true in this stub; XNA returns false when the device cannot be drawn to,
            // which skips Draw and EndDraw for that frame.
            return true;
        }

        /// <summary>
        /// Shows the back buffer in the window, when there is one.
        /// </summary>
        protected virtual void EndDraw()
        {
            if (window.Form != null)
            {
                using (System.Drawing.Graphics g = window.Form.CreateGraphics())
                {
                    g.DrawImageUnscaled(GraphicsDevice.BackBuffer, 0, 0);
                }
            }
        }

        public void Dispose()
        {
            if (graphicsManager.GraphicsDevice != null)
                graphicsManager.GraphicsDevice.BackBuffer.Dispose();
        }
    }

    /// <summary>
    /// The game's window: it passes its key events on to the Keyboard.
    /// </summary>
    internal class GameForm : Form
    {
        public GameForm(int width, int height)
        {
            ClientSize = new Size(width, height);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
        }

        // Arrow keys are the game's, not the form's focus keys.
        protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
        {
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Keyboard.KeyDown(ToXna(e.KeyCode));
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            Keyboard.KeyUp(ToXna(e.KeyCode));
        }

        private static Input.Keys ToXna(System.Windows.Forms.Keys key)
        {
            // Both take their codes from Windows' virtual keys; Windows Forms names no side of Control.
            if (key == System.Windows.Forms.Keys.ControlKey)
                return Input.Keys.LeftControl;
            return (Input.Keys)(int)key;
        }
    }

    public class GameWindow
    {
        private string title = "";
        internal Form Form;

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                if (Form != null)
                    Form.Text = value;
            }
        }
    }

    public class GameTime
    {
        private readonly TimeSpan totalGameTime;
        private readonly TimeSpan elapsedGameTime;

        public GameTime(TimeSpan totalGameTime, TimeSpan elapsedGameTime)
        {
            this.totalGameTime = totalGameTime;
            this.elapsedGameTime = elapsedGameTime;
        }

        public TimeSpan TotalGameTime { get { return totalGameTime; } }
        public TimeSpan ElapsedGameTime { get { return elapsedGameTime; } }
    }

    public class GameServiceContainer : IServiceProvider
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public void AddService(Type type, object provider)
        {
            services.Add(type, provider);
        }

        public object GetService(Type type)
        {
            object provider;
            services.TryGetValue(type, out provider);
            return provider;
        }
    }

    public class GameComponent
    {
        /// <summary>
        /// The game argument is dropped in this stub; XNA's GameComponent keeps it in its Game
        /// property.
        /// </summary>
        public GameComponent(Game game) { }
    }

    /// <summary>
    /// Makes the graphics device when the game initializes and serves it to the screens through
    /// game.Services.
    /// </summary>
    public class GraphicsDeviceManager : IGraphicsDeviceService
    {
        private GraphicsDevice device;

        public GraphicsDeviceManager(Game game)
        {
            PreferredBackBufferWidth = 800;
            PreferredBackBufferHeight = 600;
            game.graphicsManager = this;
            game.Services.AddService(typeof(IGraphicsDeviceService), this);
        }

        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }
        public GraphicsDevice GraphicsDevice { get { return device; } }

        public event EventHandler<PreparingDeviceSettingsEventArgs> PreparingDeviceSettings;

        internal void CreateDevice()
        {
            PresentationParameters presentationParameters = new PresentationParameters();
            presentationParameters.BackBufferWidth = PreferredBackBufferWidth;
            presentationParameters.BackBufferHeight = PreferredBackBufferHeight;
            if (PreparingDeviceSettings != null)
                PreparingDeviceSettings(this, new PreparingDeviceSettingsEventArgs(presentationParameters));
            device = new GraphicsDevice(presentationParameters);
        }
    }

    public class PreparingDeviceSettingsEventArgs : EventArgs
    {
        private readonly GraphicsDeviceInformation information = new GraphicsDeviceInformation();

        internal PreparingDeviceSettingsEventArgs(PresentationParameters presentationParameters)
        {
            information.PresentationParameters = presentationParameters;
        }

        public GraphicsDeviceInformation GraphicsDeviceInformation { get { return information; } }
    }

    public class GraphicsDeviceInformation
    {
        public PresentationParameters PresentationParameters { get; internal set; }
    }
}
