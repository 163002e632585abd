namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// 课堂状态
    /// </summary>
    public class ClassroomState
    {
        /// <summary>
        /// 监控信息
        /// </summary>
        public ScreenCapture screenCapture { get; set; }

        /// <summary>
        /// 播放信息
        /// </summary>
        public ScreenBroadcast screenBroadcast { get; set; }

        /// <summary>
        /// 屏幕锁定情况
        /// </summary>
        public LockScreen lockScreen { get; set; }
    }
}
