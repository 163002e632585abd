using System;


namespace DorlaTo.Core.Tools
{
    /// <summary>
    /// 下载服助类
    /// </summary>
    public interface IDownloadService
    {
        /// <summary>
        /// 进度处理
        /// </summary>
        event EventHandler<ProgressChangedArgs> ProgressChanged;

        /// <summary>
        /// 下载完成
        /// </summary>
        event EventHandler<Core.Tools.ProgressCompletedArgs> DownloadCompleted;

        /// <summary>
        /// 下载出错
        /// </summary>
        event EventHandler<DownloadErrorArgs> DownloadError;

        /// <summary>
        /// 执行下载
        /// <param name="url">下载地址</param>
        /// <param name="savepath">保存地址</param>
        /// </summary>
        void Download(string url, string savepath);
                    }
}
