/*
 * Two helpers. CountSize turns a byte count into a two-decimal string with a unit.
 * GetMediaTimeLenByCmd reads a media file's duration from the error output of an executable
 * started from the application's base directory.
 */
using System;
using DrawTool.Entity;
using System.Windows;
using System.Diagnostics;
using System.Threading;
using log4net;

namespace DrawTool.BLL
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public class FileOperate
    {
        //实例化
        private static ILog _logger = LogManager.GetLogger("StartWindow");

        /// <summary>
        /// 计算文件大小
        /// </summary>
        /// <param name="Size"></param>
        /// <returns></returns>
        public string CountSize(long Size)
        {
            string m_strSize = "";
            long FactSize = 0;
            FactSize = Size;
            // Units step by 1024: 500 gives "500.00 Byte", 1536 gives "1.50 K" and 1048576 gives
            // "1.00 M". Negative sizes fall into the Byte branch.
            if (FactSize < 1024.00)
                m_strSize = FactSize.ToString("F2") + " Byte";
            else if (FactSize >= 1024.00 && FactSize < 1048576)
                m_strSize = (FactSize / 1024.00).ToString("F2") + " K";
            else if (FactSize >= 1048576 && FactSize < 1073741824)
                m_strSize = (FactSize / 1024.00 / 1024.00).ToString("F2") + " M";
            else if (FactSize >= 1073741824)
                m_strSize = (FactSize / 1024.00 / 1024.00 / 1024.00).ToString("F2") + " G";
            return m_strSize;
        }

        /// <summary>
        /// 获取视频长度
        /// </summary>
        /// <param name="path">视频路径</param>
        /// <returns></returns>
        public string GetMediaTimeLenByCmd(string path)
        {
            _logger.Info("获取视频长度！");
            using (Process ffmpeg = new Process())
            {
                ffmpeg.StartInfo.UseShellExecute = false;
                ffmpeg.StartInfo.ErrorDialog = false;
                ffmpeg.StartInfo.RedirectStandardError = true;
                ffmpeg.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "ffmpeg.exe";
                ffmpeg.StartInfo.Arguments = " -i \"" + path + "\"";
                ffmpeg.Start();
                // ReadToEnd returns only once the child closes its error stream. WaitForExit then
                // waits at most one more second.
                Thread.Sleep(1 * 1000);
                System.IO.StreamReader reader = ffmpeg.StandardError;
                string str = reader.ReadToEnd();
                //不执行完一定时间就自动退出 
                ffmpeg.WaitForExit(1 * 1000);
                if (!string.IsNullOrEmpty(str))
                {
                    int durationIndex = str.IndexOf("Duration: ");
                    // The length check keeps Substring in range; from "Duration: 00:01:15.32," it
                    // returns "00:01:15".
                    if (durationIndex >= 0 && str.Length >= durationIndex + "Duration: ".Length + "00:00:00".Length)
                    {
                        return str.Substring(durationIndex + "Duration: ".Length, "00:00:00".Length);
                    }
                }
            }
            // Reached only when no duration was found, so a successful lookup logs no completion
            // message. The empty string signals failure.
            _logger.Info("获取视频长度完毕！");
            return "";
        }
    }
}
