using DorlaTo.Model.ServerModel;

namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// 广播屏幕
    /// </summary>
    public class ScreenBroadcast : Message
    {
        /// <summary>
        /// The event name is fixed as "ScreenBroadcast". The nullable size and bitrate fields stay
        /// null when not given, instead of turning into 0.
        /// </summary>
        public override string type
        {
            get { return "ScreenBroadcast"; }
        }

        /// <summary>
        /// 是否开始广播
        /// </summary>
        public bool on { get; set; }

        /// <summary>
        /// 广播地址
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// 比特率
        /// </summary>
        public int? bitrate { get; set; }

        /// <summary>
        /// 视频宽度
        /// </summary>
        public int? width { get; set; }

        /// <summary>
        /// 视频高度
        /// </summary>
        public int? height { get; set; }

        /// <summary>
        /// ffmpeg 场景下，推流程序的路径
        /// </summary>
        public string ffmpeg { get; set; }

        /// <summary>
        /// vlc 场景下，推流程序的路径
        /// </summary>
        public string vlc { get; set; }
    }
}
