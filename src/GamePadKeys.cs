using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Flatland
{
    /// <summary>
    /// Enumeration of the button and motion keys that the GamePad provides
    /// </summary>
         public enum GamePadKeys
    {
        /// <summary>
        /// Thumbstick entries come in Min and Max pairs, one for each end of an axis, so each
        /// direction of travel counts as its own key.
        /// </summary>
        Start,
        Back, 
        A, 
        B,
        X,
        Y,
        Up,
        Down,
        Left,
        Right,
        LeftTrigger,
        RightTrigger,
        ThumbstickLeftXMin,
        ThumbstickLeftXMax,
        ThumbstickLeftYMin,
        ThumbstickLeftYMax,
        ThumbstickRightXMin,
        ThumbstickRightXMax,
        ThumbstickRightYMin,
        ThumbstickRightYMax
    }
}
