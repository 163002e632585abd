using log4net;

namespace DorlaTo.ModelService.ResAction
{
    /// <summary>
    /// PDF is pinned to 0 and the rest count on from it, so reordering changes stored numbers.
    /// </summary>
    public enum PreviewControlType
    {
        /// <summary>
        /// pdf
        /// </summary>
        PDF = 0,
        /// <summary>
        /// office
        /// </summary>
        OFFICE,
        /// <summary>
        /// txt
        /// </summary>
        TXT,
        /// <summary>
        /// 图片
        /// </summary>
        IMAGE,
        /// <summary>
        /// 音频
        /// </summary>
        AUDIO,
        /// <summary>
        /// 视频
        /// </summary>
        VIDEO,
        /// <summary>
        /// 动画
        /// </summary>
        SWF
    }
}
