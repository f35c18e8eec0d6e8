// Stand-in for the phone's XNA (Microsoft.Xna.Framework, .Audio, .Media): sounds read the WAV header and keep play state; no output device.
using System;
using System.IO;

namespace Microsoft.Xna.Framework
{
    public class GameTimerEventArgs : EventArgs
    {
    }

    /// <summary>Runs Update on the phone's dispatcher every UpdateInterval.</summary>
    public class GameTimer
    {
        private readonly System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
        public TimeSpan UpdateInterval { get { return timer.Interval; } set { timer.Interval = value; } }
        public event EventHandler<GameTimerEventArgs> Update;

        public GameTimer()
        {
            timer.Tick += (s, e) => { if (Update != null) Update(this, new GameTimerEventArgs()); };
        }

        public void Start() { timer.Start(); }
        public void Stop() { timer.Stop(); }
    }

    public static class FrameworkDispatcher
    {
        /// <summary>
        /// Does nothing here, while XNA's version pumps the framework's audio and events.
        /// </summary>
        public static void Update() { }
    }
}

namespace Microsoft.Xna.Framework.Audio
{
    public enum SoundState { Playing, Paused, Stopped }

    public class SoundEffect : IDisposable
    {
        public TimeSpan Duration { get; private set; }
        public bool IsDisposed { get; private set; }

        /// <summary>Reads a PCM WAV: the RIFF/WAVE header and data length give the duration.</summary>
        public static SoundEffect FromStream(Stream stream)
        {
            BinaryReader r = new BinaryReader(stream);
            if (new string(r.ReadChars(4)) != "RIFF") throw new ArgumentException("Ensure that the specified stream contains valid PCM mono or stereo wave data.");
            r.ReadInt32();
            if (new string(r.ReadChars(4)) != "WAVE") throw new ArgumentException("Ensure that the specified stream contains valid PCM mono or stereo wave data.");
            int byteRate = 0;
            while (stream.Position + 8 <= stream.Length)
            {
                string id = new string(r.ReadChars(4));
                int size = r.ReadInt32();
                if (id == "fmt ")
                {
                    r.ReadInt16(); r.ReadInt16(); r.ReadInt32();
                    byteRate = r.ReadInt32();
                    stream.Seek(size - 12, SeekOrigin.Current);
                }
                else if (id == "data")
                {
                    if (byteRate == 0) break;
                    return new SoundEffect { Duration = TimeSpan.FromSeconds((double)size / byteRate) };
                }
                else stream.Seek(size, SeekOrigin.Current);
            }
            throw new ArgumentException("Ensure that the specified stream contains valid PCM mono or stereo wave data.");
        }

        public SoundEffectInstance CreateInstance()
        {
            if (IsDisposed) throw new ObjectDisposedException("SoundEffect");
            return new SoundEffectInstance();
        }

        /// <summary>
        /// Reports success but plays nothing.
        /// </summary>
        public bool Play() { return !IsDisposed; }
        public bool Play(float volume, float pitch, float pan) { return !IsDisposed; }
        public void Dispose() { IsDisposed = true; }
    }

    public class SoundEffectInstance : IDisposable
    {
        public SoundState State { get; private set; } = SoundState.Stopped;
        public bool IsLooped { get; set; }
        public float Volume { get; set; } = 1;
        /// <summary>
        /// State stays Playing until Stop or Dispose, because nothing finishes here. An XNA
        /// instance that is not looped returns to Stopped when its sound ends.
        /// </summary>
        public void Play() { State = SoundState.Playing; }
        public void Pause() { if (State == SoundState.Playing) State = SoundState.Paused; }
        public void Resume() { if (State == SoundState.Paused) State = SoundState.Playing; }
        public void Stop() { State = SoundState.Stopped; }
        public void Stop(bool immediate) { State = SoundState.Stopped; }
        public void Dispose() { State = SoundState.Stopped; }
    }
}

namespace Microsoft.Xna.Framework.Media
{
    public enum MediaState { Stopped, Playing, Paused }

    public static class MediaPlayer
    {
        public static MediaState State { get; private set; }
        /// <summary>
        /// Always true in this stub: State starts at Stopped and nothing here sets it to Playing.
        /// XNA gives false while the user's own music plays.
        /// </summary>
        public static bool GameHasControl { get { return State != MediaState.Playing; } }
        public static float Volume { get; set; } = 1;
        public static void Pause() { if (State == MediaState.Playing) State = MediaState.Paused; }
        public static void Resume() { if (State == MediaState.Paused) State = MediaState.Playing; }
        public static void Stop() { State = MediaState.Stopped; }
    }
}
