/*
 * Downloads a file over HTTP to a local path and reports percentage progress on WinForms tool
 * strip controls. One request first reads the total size. A second request then streams the body
 * into the file in 1024-byte chunks, and a static stop flag shared by all instances can end that
 * loop early. When the loop ends, the streams are closed and subscribers get the saved path
 * through the completion event. On failure, the partial file is deleted and the exception is
 * rethrown.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;
namespace DownLoadHttp2
{
    public class HttpDownLoad
    {
        private long fileLength;//文件总长度
        private long downLength;//已下载长度
        /// <summary>
        /// Because this flag is static, setting it from anywhere stops whichever download is
        /// looping. The constructor resets it to false, so creating a new instance clears a pending
        /// stop.
        /// </summary>
        public static bool stopDown;
        public event EventHandler<NetDownEventArgs> DownloadCompleteEvent;
        public HttpDownLoad()
        {
            fileLength = 0;
            downLength = 0;
            stopDown = false;
        }

        /// <summary>
        /// 得到文件大小
        /// </summary>
        private long getDownLength(string url)
        {
            WebRequest wq = WebRequest.Create(url);
            WebResponse wr = wq.GetResponse();
            wr.Close();
            // ContentLength is read after Close, and it is -1 when the server sends no length.
            return wr.ContentLength;
        }

        /// <summary>
        /// Http下载文件
        /// </summary>
        /// <param name="url">下载文件地址</param>
        /// <param name="fileName">保存文件路径</param>
        public void httpDownFile(string url, string fileName, ToolStripProgressBar progressBar, ToolStripLabel lable)
        {
            long startPos = 0;
            Stream fStream = null;
            Stream resStream = null;

            fileLength = this.getDownLength(url);
            downLength = 0;

            // A failed probe throws to the caller; an unknown length gives no positive value, so no
            // file is created and no event is raised.
            if (fileLength > 0)
            {
                if (File.Exists(fileName))
                {
                    fStream = File.OpenWrite(fileName);
                    // Truncating the existing file means no old bytes remain past the end of the
                    // new download.
                    fStream.SetLength(0);
                    startPos = 0;
                }
                else
                {
                    fStream = new FileStream(fileName, FileMode.Create);
                    startPos = 0;
                }

                try
                {
                    HttpWebRequest wq = (HttpWebRequest)WebRequest.Create(url);
                    resStream = wq.GetResponse().GetResponseStream();
                    byte[] buffer = new byte[1024];
                    int readLength = 0;//每次读取长度
                    readLength = resStream.Read(buffer, 0, 1024);
                    while (readLength > 0)
                    {
                        if (stopDown)
                        {
                            // Breaking here skips writing the chunk just read, but the code after
                            // the loop still closes the streams and raises the completion event.
                            break;
                        }
                        downLength += readLength;

                        fStream.Write(buffer, 0, readLength);
                        readLength = resStream.Read(buffer, 0, 1024);
                        if (progressBar != null)
                        {
                            // Multiplying before dividing keeps integer precision: 512000 bytes of
                            // 1024000 gives 51200000 / 1024000 = 50. The label is only touched
                            // here, so it must be non-null whenever progressBar is.
                            progressBar.Value = (int)(downLength * 100 / fileLength);
                            lable.Text = "已经下载" + progressBar.Value.ToString() + "%";
                            // DoEvents lets the form repaint and handle input, such as a click
                            // that sets stopDown, while this loop runs on the calling thread.
                            Application.DoEvents();
                        }
                    }
                    fStream.Close();
                    fStream.Dispose();
                    fStream = null;
                    resStream.Close();
                    resStream.Dispose();

                    if (DownloadCompleteEvent != null)
                    {
                        DownloadCompleteEvent(this, new NetDownEventArgs(fileName));
                    }

                }
                catch (Exception e)
                {
                    // Streams are closed, a file left unfinished is removed, and the failure goes to the caller.
                    if (fStream != null)
                    {
                        fStream.Close();
                        fStream.Dispose();
                        File.Delete(fileName);
                    }
                    if (resStream != null)
                    {
                        resStream.Close();
                        resStream.Dispose();
                    }
                    throw;
                }
            }
        }
    }
    #region NetDownEventArgs
    /// <summary>
    /// Carries the saved file path to DownloadCompleteEvent handlers.
    /// </summary>
    public class NetDownEventArgs : EventArgs
    {
        public string Path { set; get; }
        public NetDownEventArgs(string tpath)
        {
            this.Path = tpath;
        }
    }
    #endregion
}
