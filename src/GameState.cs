/*
 * Names the game's states, from start-up screens, level selection and loading through play, level
 * reset and victory to quitting; None is the first member, so it is the default value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Flatland
{
    public enum GameState
    {
        None,
        Started,
        LogoSplash,
        StartScreen,
        Credits,
        Help,
        PlayGame,
        ResetLevel,
        Victory,
        Load,
        LevelSelect,
        LoadSelected,
        QuitGame
    }
}
