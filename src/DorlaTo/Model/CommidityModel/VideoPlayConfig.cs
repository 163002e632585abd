namespace DorlaTo.Model.CommidityModel
{
    /// <summary>
    /// How the micro-class videos are played, filled from the settings (netPlayer, localVideo,
    /// IsUseMyPlay, IsOnlinePlay, IsOpenMode) by the screen that lists them.
    /// </summary>
    public class VideoPlayConfig
    {
        public string playerexepath { get; set; }//外部播放器
        public string localvidePath { get; set; }//本地视频目录
        public bool IsUseMyPlay { get; set; }//用内置播放器
        public bool IsOnlinePlay { get; set; }//在线播放
        public bool IsOpenMode { get; set; }//用“打开方式”对话框选择播放器
    }
}
