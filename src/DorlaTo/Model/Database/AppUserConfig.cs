using System;

namespace DorlaTo.Model.Database
{
    /// <summary>
    /// Settings of the signed-in user; stored one row per property (name, value as text).
    /// </summary>
    [Serializable]
    public class AppUserConfig
    {
        public string MainViewBackColor { get; set; }//主界面背景色序号
        public bool CloseMainFormShowTip { get; set; }//关闭主窗口时是否提示
        public bool CloseTipMessageSetup { get; set; }//关闭主窗口时退出(true)或最小化
        public string UploadType { get; set; }//资源上传方式 public/private
        public string UclPath { get; set; }//课件保存路径
        public string LastCharpterId { get; set; }//最近打开的章节
        public bool IsShowmarketing { get; set; }//是否显示推广信息
    }
}
