/*
 * Defines the operations a playback toolbar uses to drive a player control: open, play, pause,
 * stop, position, duration and volume. PlayStatus gives several names to each state.
 */
using System;

namespace WeifenLuo.WinFormsUI.AudioVideoCtl
{
    /// <summary>
    /// 播放状态。同一状态有几个名字，取值相同。
    /// </summary>
    public enum PlayStatus
    {
        NotOpen = 0,
        Playing = 1,
        /// <summary>
        /// Because names share values, comparisons must use values. Enum.ToString on a shared value
        /// may return any of its names.
        /// </summary>
        MEDIA_PLAYING = 1,
        Pausing = 2,
        Paused = 2,
        MEDIA_PAUSED = 2,
        Stoping = 3,
        Stop = 3,
        Stoped = 3,
        Stopped = 3,
        MEDIA_STOPPED = 3
    }

    /// <summary>
    /// 音视频播放控件(UCVlcPlayer 等)的公共操作，供播放工具条(UCPlayeClt 等)控制。
    /// </summary>
    public interface IMediaPlayer
    {
        /// <summary>开始播放的时间点(秒)</summary>
        int InitPlaytime { get; set; }
        /// <summary>
        /// The player reports its state through PlayStatus, and IsPlaying answers the common check
        /// directly.
        /// </summary>
        PlayStatus PlayStatus { get; set; }
        /// <summary>当前播放位置(秒)</summary>
        double CurrentPosition { get; set; }
        string CurrentPositionString { get; }
        /// <summary>总时长(秒)</summary>
        double Duration { get; }
        string DurationString { get; }
        /// <summary>音量 0..100</summary>
        int Volume { get; set; }
        void Open(string fileName);
        void Play();
        void Pause();
        void Stop();
        bool IsPlaying();
    }
}
