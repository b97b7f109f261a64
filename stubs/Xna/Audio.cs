// Stand-in for the XNA Framework 3.1's XACT audio (Microsoft.Xna.Framework.Audio), for running the
// game on Mono: the sound device plays nothing and reads no file, but a cue keeps its name and
// whether it is playing.
using System;

namespace Microsoft.Xna.Framework.Audio
{
    public enum AudioStopOptions { AsAuthored, Immediate }

    public class AudioEngine : IDisposable
    {
        public AudioEngine(string settingsFile) { }
        public void Update() { }
        public void Dispose() { }
    }

    public class WaveBank : IDisposable
    {
        public WaveBank(AudioEngine audioEngine, string nonStreamingWaveBankFilename) { }
        public void Dispose() { }
    }

    public class SoundBank : IDisposable
    {
        public SoundBank(AudioEngine audioEngine, string filename) { }

        public Cue GetCue(string name)
        {
            return new Cue(name);
        }

        public void PlayCue(string name)
        {
            GetCue(name).Play();
        }

        public void Dispose() { }
    }

    public class Cue
    {
        private readonly string name;
        private bool playing;

        internal Cue(string name)
        {
            this.name = name;
        }

        public string Name { get { return name; } }
        public bool IsPlaying { get { return playing; } }

        public void Play()
        {
            playing = true;
        }

        public void Stop(AudioStopOptions options)
        {
            playing = false;
        }
    }
}
