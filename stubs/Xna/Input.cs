// Stand-in for the XNA Framework 3.1's input (Microsoft.Xna.Framework.Input), for running the game
// on Mono: the keyboard is the game window's, and no game pad is attached.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// The keys the game's settings name, with XNA's codes (Windows' virtual keys).
    /// </summary>
    public enum Keys
    {
        Escape = 27,
        Space = 32,
        Left = 37,
        Up = 38,
        Right = 39,
        Down = 40,
        A = 65,
        Q = 81,
        S = 83,
        W = 87,
        Z = 90,
        LeftControl = 162
    }

    public static class Keyboard
    {
        private static readonly List<Keys> held = new List<Keys>();
        // Keys let go of before GetState saw them down stay held until it has, so a quick tap counts.
        private static readonly List<Keys> unseen = new List<Keys>();
        private static readonly List<Keys> letGo = new List<Keys>();

        /// <summary>
        /// The keys held down in the game's window now.
        /// </summary>
        public static KeyboardState GetState()
        {
            lock (held)
            {
                KeyboardState state = new KeyboardState(held.ToArray());
                foreach (Keys key in letGo)
                    held.Remove(key);
                letGo.Clear();
                unseen.Clear();
                return state;
            }
        }

        // The window's key events fill the held keys through these two; a test holds keys the same way.
        public static void KeyDown(Keys key)
        {
            lock (held)
            {
                if (!held.Contains(key))
                {
                    held.Add(key);
                    unseen.Add(key);
                }
                letGo.Remove(key);
            }
        }

        public static void KeyUp(Keys key)
        {
            lock (held)
            {
                if (unseen.Contains(key))
                    letGo.Add(key);
                else
                    held.Remove(key);
            }
        }
    }

    public struct KeyboardState
    {
        private readonly Keys[] pressedKeys;

        public KeyboardState(params Keys[] keys)
        {
            pressedKeys = keys;
        }

        public bool IsKeyDown(Keys key)
        {
            return pressedKeys != null && Array.IndexOf(pressedKeys, key) >= 0;
        }
    }

    public enum ButtonState { Released, Pressed }

    [Flags]
    public enum Buttons { Start = 0x10, A = 0x1000, B = 0x2000, X = 0x4000 }

    public static class GamePad
    {
        /// <summary>
        /// No game pad is attached here, so every player's state is not connected.
        /// </summary>
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            return new GamePadState();
        }
    }

    public struct GamePadState
    {
        private readonly bool isConnected;
        private readonly GamePadThumbSticks thumbSticks;
        private readonly GamePadTriggers triggers;
        private readonly GamePadButtons buttons;
        private readonly GamePadDPad dPad;

        /// <summary>
        /// A state built from its parts counts as connected.
        /// </summary>
        public GamePadState(GamePadThumbSticks thumbSticks, GamePadTriggers triggers, GamePadButtons buttons, GamePadDPad dPad)
        {
            isConnected = true;
            this.thumbSticks = thumbSticks;
            this.triggers = triggers;
            this.buttons = buttons;
            this.dPad = dPad;
        }

        public bool IsConnected { get { return isConnected; } }
        public GamePadThumbSticks ThumbSticks { get { return thumbSticks; } }
        public GamePadTriggers Triggers { get { return triggers; } }
        public GamePadButtons Buttons { get { return buttons; } }
        public GamePadDPad DPad { get { return dPad; } }
    }

    public struct GamePadButtons
    {
        private readonly Buttons buttons;

        public GamePadButtons(Buttons buttons)
        {
            this.buttons = buttons;
        }

        public ButtonState A { get { return State(Input.Buttons.A); } }
        public ButtonState B { get { return State(Input.Buttons.B); } }
        public ButtonState X { get { return State(Input.Buttons.X); } }
        public ButtonState Start { get { return State(Input.Buttons.Start); } }

        private ButtonState State(Buttons button)
        {
            return (buttons & button) != 0 ? ButtonState.Pressed : ButtonState.Released;
        }
    }

    public struct GamePadDPad
    {
        private readonly ButtonState up, down, left, right;

        public GamePadDPad(ButtonState upValue, ButtonState downValue, ButtonState leftValue, ButtonState rightValue)
        {
            up = upValue;
            down = downValue;
            left = leftValue;
            right = rightValue;
        }

        public ButtonState Up { get { return up; } }
        public ButtonState Down { get { return down; } }
        public ButtonState Left { get { return left; } }
        public ButtonState Right { get { return right; } }
    }

    public struct GamePadThumbSticks
    {
        private readonly Vector2 left;

        public GamePadThumbSticks(Vector2 leftThumbstick, Vector2 rightThumbstick)
        {
            left = leftThumbstick;
        }

        public Vector2 Left { get { return left; } }
    }

    public struct GamePadTriggers
    {
        private readonly float left;

        public GamePadTriggers(float leftTrigger, float rightTrigger)
        {
            left = leftTrigger;
        }

        public float Left { get { return left; } }
    }
}
