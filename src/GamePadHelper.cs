/*
 * Produces one player's input as an XNA GamePadState each frame, from the real pad when one is
 * connected and otherwise built from keyboard keys looked up once in Settings by reflection.
 * Update must run once a frame with the current KeyboardState. It keeps the previous frame's state
 * beside the new one, so the ...Pressed members detect edges by comparing the two, while the held
 * and thumbstick members read only the current state.
 */
using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    /// <summary>
    /// One player's pad. When no pad is connected for the player, its state is built from that
    /// player's keys in Settings, and a state built that way counts as connected. The ...Pressed
    /// members are true only on the frame the button or direction goes down.
    /// </summary>
    public class GamePadHelper
    {
        private PlayerIndex playerIndex;
        private Keymap keymap = new Keymap();
        private GamePadState state;
        /// <summary>
        /// The state from the previous Update. Before the first Update it is the default state,
        /// whose buttons read Released, so a button already down then counts as pressed on the
        /// first frame.
        /// </summary>
        private GamePadState lastState;

        public GamePadHelper(PlayerIndex playerIndex)
        {
            this.playerIndex = playerIndex;

            // Settings names each player's key after the pad input, as in Player1A or
            // Player1ThumbstickLeftXmin; the inputs Settings has no key for stay unbound.
            foreach (GamePadKeys gk in Enum.GetValues(typeof(GamePadKeys)))
            {
                // For PlayerIndex.Two and GamePadKeys.Start this looks for a public instance field
                // named Player2Start, matched without regard to case, and casts the value read
                // from FlatlandGame.Settings to Keys.
                FieldInfo key = typeof(Settings).GetField("Player" + ((int)playerIndex + 1) + gk,
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (key != null)
                {
                    keymap.Add(gk, (Keys)key.GetValue(FlatlandGame.Settings));
                }
            }
        }

        public GamePadState State
        {
            get { return state; }
        }

        public void Update(Game game, KeyboardState keyState)
        {
            // Must come before the new state is read, or every ...Pressed member would compare the
            // new state with itself and never be true.
            lastState = state;
            state = GamePad.GetState(playerIndex);
            // Keys stand in for this player's pad only while no pad is connected for that player.
            if (!state.IsConnected)
            {
                state = KeyboardPad(keyState);
            }
        }

        public bool APressed { get { return Pressed(state.Buttons.A, lastState.Buttons.A); } }
        public bool BPressed { get { return Pressed(state.Buttons.B, lastState.Buttons.B); } }
        public bool XPressed { get { return Pressed(state.Buttons.X, lastState.Buttons.X); } }
        public bool StartPressed { get { return Pressed(state.Buttons.Start, lastState.Buttons.Start); } }
        public bool UpPressed { get { return Pressed(state.DPad.Up, lastState.DPad.Up); } }
        public bool DownPressed { get { return Pressed(state.DPad.Down, lastState.DPad.Down); } }
        public bool LeftPressed { get { return Pressed(state.DPad.Left, lastState.DPad.Left); } }
        public bool RightPressed { get { return Pressed(state.DPad.Right, lastState.DPad.Right); } }

        public bool LeftTriggerPressed
        {
            // An edge on crossing 0.5. A keyboard trigger jumps from 0 to 1, so this is true on
            // the frame the key goes down. An analog trigger must rise past half travel, and must
            // fall back to 0.5 or below before it can count again.
            get { return state.Triggers.Left > 0.5f && lastState.Triggers.Left <= 0.5f; }
        }

        /// <summary>
        /// Unlike the ...Pressed members, these are true on every frame the d-pad direction stays
        /// down.
        /// </summary>
        public bool LeftHeld { get { return state.DPad.Left == ButtonState.Pressed; } }
        public bool RightHeld { get { return state.DPad.Right == ButtonState.Pressed; } }

        /// <summary>
        /// -1 to 1, right positive.
        /// </summary>
        public float ThumbStickLeftX { get { return state.ThumbSticks.Left.X; } }

        /// <summary>
        /// -1 to 1, up positive.
        /// </summary>
        public float ThumbStickLeftY { get { return state.ThumbSticks.Left.Y; } }

        private static bool Pressed(ButtonState now, ButtonState before)
        {
            return now == ButtonState.Pressed && before == ButtonState.Released;
        }

        /// <summary>
        /// The buttons, d-pad, left thumbstick and triggers as this player's keys hold them.
        /// </summary>
        private GamePadState KeyboardPad(KeyboardState keyState)
        {
            Buttons buttons = 0;
            if (IsDown(keyState, GamePadKeys.A)) buttons |= Buttons.A;
            if (IsDown(keyState, GamePadKeys.B)) buttons |= Buttons.B;
            if (IsDown(keyState, GamePadKeys.X)) buttons |= Buttons.X;
            if (IsDown(keyState, GamePadKeys.Start)) buttons |= Buttons.Start;

            Vector2 leftStick = new Vector2(
                Axis(keyState, GamePadKeys.ThumbstickLeftXMin, GamePadKeys.ThumbstickLeftXMax),
                Axis(keyState, GamePadKeys.ThumbstickLeftYMin, GamePadKeys.ThumbstickLeftYMax));

            // The right stick is always zero and each trigger is 0 or 1; the d-pad takes up, down,
            // left, right in that order.
            return new GamePadState(
                new GamePadThumbSticks(leftStick, new Vector2(0, 0)),
                new GamePadTriggers(IsDown(keyState, GamePadKeys.LeftTrigger) ? 1 : 0,
                                    IsDown(keyState, GamePadKeys.RightTrigger) ? 1 : 0),
                new GamePadButtons(buttons),
                new GamePadDPad(ButtonOf(keyState, GamePadKeys.Up), ButtonOf(keyState, GamePadKeys.Down),
                                ButtonOf(keyState, GamePadKeys.Left), ButtonOf(keyState, GamePadKeys.Right)));
        }

        private bool IsDown(KeyboardState keyState, GamePadKeys gk)
        {
            return keyState.IsKeyDown(keymap.Get(gk));
        }

        private ButtonState ButtonOf(KeyboardState keyState, GamePadKeys gk)
        {
            return IsDown(keyState, gk) ? ButtonState.Pressed : ButtonState.Released;
        }

        private float Axis(KeyboardState keyState, GamePadKeys min, GamePadKeys max)
        {
            // Both keys held cancel to 0; only the max key gives 1, and only the min key gives -1,
            // so holding ThumbstickLeftYMin reads as stick down.
            float value = 0;
            if (IsDown(keyState, min)) value -= 1;
            if (IsDown(keyState, max)) value += 1;
            return value;
        }
    }
}
