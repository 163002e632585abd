// Stand-in: the VLC (libvlc) player is a device/renderer that is not available here. This class
// keeps the player's state (file, volume, play/pause/stop, position by elapsed time, and the
// length of PCM WAV files read from their header) so that the controls built on it run; it
// renders no picture and plays no sound.
using System;
using System.Diagnostics;
using System.IO;

namespace WeifenLuo.WinFormsUI.AudioVideoCtl
{
    /// <summary>
    /// Tracks an opened file's volume, play state and position in seconds. The position is
    /// _startPosition plus the stopwatch's elapsed time, capped at _duration when the length is
    /// known.
    /// </summary>
    public class VlcPlayer : IDisposable
    {
        private readonly string _pluginPath;
        private string _file;
        private int _volume = 100;
        private int _renderWindow;
        /// <summary>
        /// Length in seconds; 0 means unknown. In that case GetPlayTime and SetPlayTime do not cap
        /// the position, and Play and IsPlaying never detect an end.
        /// </summary>
        private double _duration;
        /// <summary>
        /// The position at which the stopwatch was last reset. Seeks and restarts set this value
        /// and reset the stopwatch instead of changing the stopwatch itself.
        /// </summary>
        private double _startPosition;
        private readonly Stopwatch _clock = new Stopwatch();
        /// <summary>
        /// Set by Start through PlayFile or PlayNetFile, and cleared by Dispose. Until it is set,
        /// Play does nothing.
        /// </summary>
        private bool _opened;

        public VlcPlayer(string pluginPath)
        {
            _pluginPath = pluginPath;
        }

        /// <summary>视频画到这个窗口句柄上</summary>
        public void SetRenderWindow(int wndHandle)
        {
            _renderWindow = wndHandle;
        }

        /// <summary>打开本地文件并开始播放</summary>
        public void PlayFile(string filePath)
        {
            _file = filePath;
            // Anything that is not a readable RIFF/WAVE file gives 0, so its position grows
            // without a limit.
            _duration = ReadWaveDuration(filePath);
            Start();
        }

        /// <summary>打开网络地址并开始播放(时长未知)</summary>
        public void PlayNetFile(string url)
        {
            _file = url;
            _duration = 0;
            Start();
        }

        private void Start()
        {
            _opened = true;
            // A new file always starts from 0, even if another file was playing.
            _startPosition = 0;
            _clock.Reset();
            _clock.Start();
        }

        public void Play()
        {
            if (!_opened) return;
            // At the end of a known length, Play rewinds before resuming. For example, with a
            // length of 10 and a position of 10, playback restarts from 0.
            if (_duration > 0 && GetPlayTime() >= _duration)
            {
                _startPosition = 0;
                _clock.Reset();
            }
            _clock.Start();
        }

        public void Pause()
        {
            _clock.Stop();
        }

        public void Stop()
        {
            // Reset also stops the stopwatch, so after Stop, IsPlaying is false, the position is 0
            // and Play resumes from the start.
            _clock.Reset();
            _startPosition = 0;
        }

        /// <summary>当前播放位置(秒)</summary>
        public double GetPlayTime()
        {
            double t = _startPosition + _clock.Elapsed.TotalSeconds;
            // For example, starting at 5 s with 3 s elapsed gives 8; with a length of 6 it returns
            // 6.
            return _duration > 0 ? Math.Min(t, _duration) : t;
        }

        public void SetPlayTime(double seconds)
        {
            // Reset stops the stopwatch, so the earlier running state is saved to restart it only
            // if it was playing; a paused player stays paused at the new position.
            bool running = _clock.IsRunning;
            // For example, with a length of 10, a seek to 15 gives 10 and a seek to -3 gives 0.
            _startPosition = Math.Max(0, _duration > 0 ? Math.Min(seconds, _duration) : seconds);
            _clock.Reset();
            if (running) _clock.Start();
        }

        /// <summary>总时长(秒)，未知时为0</summary>
        public double Duration()
        {
            return _duration;
        }

        public int GetVolume()
        {
            return _volume;
        }

        public void SetVolume(int volume)
        {
            // The volume is kept within 0..100, so 150 becomes 100 and -5 becomes 0.
            _volume = Math.Max(0, Math.Min(100, volume));
        }

        public bool IsPlaying()
        {
            if (!_clock.IsRunning) return false;
            // Uses the uncapped position, so this turns false when the end is reached even though
            // the stopwatch keeps running.
            return _duration <= 0 || _startPosition + _clock.Elapsed.TotalSeconds < _duration;
        }

        public void Dispose()
        {
            _clock.Stop();
            _opened = false;
        }

        /// <summary>
        /// Reads the length of a RIFF/WAVE file: data size / byte rate. Other files give 0.
        /// </summary>
        private static double ReadWaveDuration(string path)
        {
            // Walks the chunks after the RIFF/WAVE header. The byte rate comes from offset 8 of
            // the "fmt " chunk, and the length is the "data" chunk's size divided by it. For
            // example, 176400 data bytes at 176400 bytes per second give 1 s. If "data" comes
            // before "fmt ", the byte rate is still 0 and the result is 0.
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path)) return 0;
                using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
                {
                    if (new string(r.ReadChars(4)) != "RIFF") return 0;
                    // Skips the RIFF size field, which the length calculation does not use.
                    r.ReadInt32();
                    if (new string(r.ReadChars(4)) != "WAVE") return 0;
                    int byteRate = 0;
                    // A chunk header takes 8 bytes, so the loop stops when fewer than 8 bytes
                    // remain.
                    while (r.BaseStream.Position + 8 <= r.BaseStream.Length)
                    {
                        string id = new string(r.ReadChars(4));
                        int size = r.ReadInt32();
                        if (id == "fmt ")
                        {
                            byte[] fmt = r.ReadBytes(size);
                            byteRate = BitConverter.ToInt32(fmt, 8);
                        }
                        else if (id == "data")
                            return byteRate > 0 ? (double)size / byteRate : 0;
                        else
                            r.BaseStream.Seek(size + (size & 1), SeekOrigin.Current);
                    }
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            // A file that runs out of chunks before "data", or fails to open or read, gives 0.
            return 0;
        }
    }
}
