/*
 * Holds one XACT audio engine, wave bank and sound bank in static fields and plays cues chosen by
 * a Sounds value. Initialize must run before any other member, and Shutdown disposes the banks
 * before the engine they were built on.
 */
using Microsoft.Xna.Framework.Audio;

namespace Flatland
{
    public static class Sound
    {
        private static AudioEngine engine;
        private static WaveBank wavebank;
        private static SoundBank soundbank;

        // cue names must perfectly match the names in the soundbank
        private static string[] cueNames = new string[] { 
            "endLevel", 
            "rotate_error",
            "Intro", 
            "level1",
            "level2",
            "level3",
            "level4",
            "level5"
        };

        /// <summary>
        /// (int)sound indexes cueNames, so Sounds values must follow that array's order; anything
        /// outside 0 to 7 throws. The returned Cue lets the caller pass it to Stop later.
        /// </summary>
        public static Cue Play(Sounds sound)
        {
            Cue cue = soundbank.GetCue(cueNames[(int)sound]);
            cue.Play();

            return cue;
        }

        public static void PlayCue(Sounds sound)
        {
            soundbank.PlayCue(cueNames[(int)sound]);
        }

        public static void Update()
        {
            engine.Update();
        }

        public static void Stop(Cue cue)
        {
            cue.Stop(AudioStopOptions.AsAuthored);
        }

        public static void Initialize()
        {
            engine = new AudioEngine(FlatlandGame.Settings.MediaPath + @"audio\flatland.xgs");
            wavebank = new WaveBank(engine, FlatlandGame.Settings.MediaPath + @"audio\flatland.xwb");
            soundbank = new SoundBank(engine, FlatlandGame.Settings.MediaPath + @"audio\flatland.xsb");
        }

        public static void Shutdown()
        {
            soundbank.Dispose();
            wavebank.Dispose();
            engine.Dispose();
        }
    }
}
