using DorlaTo.Model.ServerModel;

namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// 监控屏幕
    /// </summary>
    public class ScreenCapture : Message
    {
        /// <summary>
        /// The event name is fixed as "ScreenCapture". maxWidth and maxHeight are nullable so that
        /// an absent limit stays null, while fps falls back to 0.
        /// </summary>
        public override string type
        {
            get { return "ScreenCapture"; }
        }

        /// <summary>
        /// 是否开始监控
        /// </summary>
        public bool on { get; set; }

        /// <summary>
        /// 每秒帧数
        /// </summary>
        public double fps { get; set; }

        /// <summary>
        /// 视频宽度
        /// </summary>
        public int? maxWidth { get; set; }

        /// <summary>
        /// 视频高度
        /// </summary>
        public int? maxHeight { get; set; }
    }
}
