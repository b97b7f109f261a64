/*
 * Holds game-wide settings as public fields with default values: the folder prefix for content
 * assets, the window title, and a keyboard key for each controller input of up to four players.
 * Other code reads them through an instance, as LogoSplash does with
 * FlatlandGame.Settings.MediaPath when it builds an asset name. The four player blocks repeat the
 * same default keys.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    public class Settings
    {
        /// <summary>
        /// Prefix joined directly to asset names, so it keeps its trailing backslash. With
        /// "textures\flash" the asset name becomes "content\textures\flash".
        /// </summary>
        public string MediaPath = @"content\";
        public string WindowTitle = @"Spacewar";
        public Keys Player1Start = Keys.LeftControl;
        public Keys Player1Back = Keys.Escape;
        public Keys Player1A = Keys.A;
        public Keys Player1B = Keys.S;
        public Keys Player1X = Keys.Q;
        public Keys Player1Y = Keys.W;
        /// <summary>
        /// The thumbstick min and max keys reuse the arrow keys bound to Left, Right, Down and Up
        /// below, so one arrow key appears in two bindings.
        /// </summary>
        public Keys Player1ThumbstickLeftXmin = Keys.Left;
        public Keys Player1ThumbstickLeftXmax = Keys.Right;
        public Keys Player1ThumbstickLeftYmin = Keys.Down;
        public Keys Player1ThumbstickLeftYmax = Keys.Up;
        public Keys Player1Left = Keys.Left;
        public Keys Player1Right = Keys.Right;
        public Keys Player1Down = Keys.Down;
        public Keys Player1Up = Keys.Up;
        /// <summary>
        /// The triggers are bound to Z and Space. The face buttons use A, S, Q and W.
        /// </summary>
        public Keys Player1LeftTrigger = Keys.Z;
        public Keys Player1RightTrigger = Keys.Space;

        /// <summary>
        /// Player 2's block matches player 1's key for key, and so do those of players 3 and 4.
        /// </summary>
        public Keys Player2Start = Keys.LeftControl;
        public Keys Player2Back = Keys.Escape;
        public Keys Player2A = Keys.A;
        public Keys Player2B = Keys.S;
        public Keys Player2X = Keys.Q;
        public Keys Player2Y = Keys.W;
        public Keys Player2ThumbstickLeftXmin = Keys.Left;
        public Keys Player2ThumbstickLeftXmax = Keys.Right;
        public Keys Player2ThumbstickLeftYmin = Keys.Down;
        public Keys Player2ThumbstickLeftYmax = Keys.Up;
        public Keys Player2Left = Keys.Left;
        public Keys Player2Right = Keys.Right;
        public Keys Player2Down = Keys.Down;
        public Keys Player2Up = Keys.Up;
        public Keys Player2LeftTrigger = Keys.Z;
        public Keys Player2RightTrigger = Keys.Space;

        public Keys Player3Start = Keys.LeftControl;
        public Keys Player3Back = Keys.Escape;
        public Keys Player3A = Keys.A;
        public Keys Player3B = Keys.S;
        public Keys Player3X = Keys.Q;
        public Keys Player3Y = Keys.W;
        public Keys Player3ThumbstickLeftXmin = Keys.Left;
        public Keys Player3ThumbstickLeftXmax = Keys.Right;
        public Keys Player3ThumbstickLeftYmin = Keys.Down;
        public Keys Player3ThumbstickLeftYmax = Keys.Up;
        public Keys Player3Left = Keys.Left;
        public Keys Player3Right = Keys.Right;
        public Keys Player3Down = Keys.Down;
        public Keys Player3Up = Keys.Up;
        public Keys Player3LeftTrigger = Keys.Z;
        public Keys Player3RightTrigger = Keys.Space;

        public Keys Player4Start = Keys.LeftControl;
        public Keys Player4Back = Keys.Escape;
        public Keys Player4A = Keys.A;
        public Keys Player4B = Keys.S;
        public Keys Player4X = Keys.Q;
        public Keys Player4Y = Keys.W;
        public Keys Player4ThumbstickLeftXmin = Keys.Left;
        public Keys Player4ThumbstickLeftXmax = Keys.Right;
        public Keys Player4ThumbstickLeftYmin = Keys.Down;
        public Keys Player4ThumbstickLeftYmax = Keys.Up;
        public Keys Player4Left = Keys.Left;
        public Keys Player4Right = Keys.Right;
        public Keys Player4Down = Keys.Down;
        public Keys Player4Up = Keys.Up;
        public Keys Player4LeftTrigger = Keys.Z;
        public Keys Player4RightTrigger = Keys.Space;

    }
}
