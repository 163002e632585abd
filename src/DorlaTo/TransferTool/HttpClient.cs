/*
 * Moves files over HTTP with HttpWebRequest. GetFile and DownFile_Aldadex stream a response body
 * to disk, the Upload_Request methods send a file as one multipart part, and PutFile/PutFileEx
 * post the raw file bytes. Each transfer loop reads a chunk and writes it on, then raises
 * TransferProgress and calls proHandler with the bytes so far, a bytes-per-second figure and the
 * total; an exception from either is rethrown as a new Exception and ends the transfer.
 * _bytesTransferred is shared across calls: GetFile and the Upload_Request methods update it per
 * chunk and zero it on success, and Upload_Request/Upload_RequestEx skip that many bytes. Abort,
 * which Close and Dispose also reach, sets a flag and closes the held FStream/uploadStream so a
 * running GetFile or Upload_Request stops.
 */
using System;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Platform.Core.App;
using System.Text;
using WebRequest = System.Net.WebRequest;

namespace DorlaTo.TransferTool
{
    public class HttpClient : IDisposable, ITransfer
    {

        #region private fields
       
        /// <summary>
        /// 本地文件流
        /// </summary>
        private FileStream FStream;
        /// <summary>
        /// 中断锁
        /// </summary>
        private bool _Aborted;
        /// <summary>
        /// 文件流
        /// </summary>
        private FileStream uploadStream;
        private bool Isabort;
        private bool _show = true;
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set to the downloaded byte count by GetFile and to the file offset reached by the upload
        /// methods. The next upload on this instance skips this many leading file bytes, so an
        /// interrupted upload resumes where it stopped. A transfer that finishes sets it back to 0,
        /// so the next one starts at the first byte.
        /// </summary>
        private long _bytesTransferred;

        #endregion

        #region public fields

        /// <summary>
        /// Called after each chunk with (bytes done, bytes per second, total), right after the
        /// TransferProgress event. If it is null, no callback is made.
        /// </summary>
        public ProgressHandler proHandler { get; set; }
        /// <summary>
        /// GetFile sets this from the response length. PutFile and PutFileEx only read it as their
        /// progress total, so their reported total is whatever the caller or the last GetFile left
        /// here.
        /// </summary>
        public long BytesTotalNeedTransferred { get; set; }

        /// <summary>
        /// 传输的时候会记录已下载的大小的属性
        /// </summary>
        public long Progressed { get; set; }

        public bool Show
        {
            get { return _show; }
            set { this._show = value; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// 网络下载文件 
        /// </summary>
        public bool GetFile(string localfilename, string Url, ref long size)
        {
            // Returns true on success. Any failure, including an abort, is logged and rethrown
            // rather than returned as false. size receives the response ContentLength plus start,
            // and start stays 0; HttpWebResponse reports -1 when the server sends no length.
            _logger.Info("开始下载文件：" + localfilename);
            bool bret = false;
            System.Net.WebResponse myResponse = null;
            try
            {
                // A stream left by an earlier call on this instance is closed before a new one is
                // opened.
                if (FStream != null)
                {
                    FStream.Close();
                    FStream = null;
                }
                // Clearing the flag here means only an Abort that arrives during this download
                // cancels it.
                this._Aborted = false;
                //文件打开位置的初始化              
                //用户已下载的大小
                long bytesThisRun = 0;
                long bytesDone = 0;
                DateTime MBeginTime = DateTime.Now;//开始时间
                TimeSpan span = new TimeSpan(0);//时间跨距
                int MRecvFlow = 0;//每秒流程文件
                long start = 0;//起始位置
                System.IO.FileInfo localFile = new System.IO.FileInfo(localfilename);
                if (!Directory.Exists(localFile.DirectoryName))
                { Directory.CreateDirectory(localFile.DirectoryName); }
                // The existing file is deleted and recreated, so GetFile always downloads from
                // byte 0 and never resumes a partial file.
                if (File.Exists(localfilename))
                { File.Delete(localfilename); }
                FStream = new FileStream(localfilename, FileMode.Create);

                start = 0;

                    
                //创建request对象
                System.Net.HttpWebRequest myRequest = (System.Net.HttpWebRequest)WebRequest.Create(Url);
                // The abort flag is checked before and after the blocking GetResponse, and once
                // per 512-byte chunk inside the loop.
                TestAborted();
                //返回response对象
                myResponse = myRequest.GetResponse();
                TestAborted();
                //获取下载文件的大小
                size = BytesTotalNeedTransferred = myResponse.ContentLength + start;
                string fileType = myResponse.ContentType;
                //创建流对象
                System.IO.Stream sr = myResponse.GetResponseStream();
                //定义缓冲区大小
                byte[] btContent = new byte[512];
                int intSize = 0;
                // The first read happens before the loop. An empty body skips the loop entirely,
                // and the method still succeeds with a zero-length file.
                intSize = sr.Read(btContent, 0, 512);
                while (intSize > 0)
                {
                    TestAborted();
                    //写入本地磁盘
                    FStream.Write(btContent, 0, intSize);
                    //读取客户端流  
                    intSize = sr.Read(btContent, 0, 512);

                    bytesThisRun += intSize;
                    bytesDone += intSize;

                    span = DateTime.Now.Subtract(MBeginTime);

                    // Bytes per second since MBeginTime. Under one second the raw byte count is
                    // used instead, which avoids dividing by a tiny span. Example: 1,500,000 bytes
                    // after 3 s gives 500,000.
                    MRecvFlow = (int)(span.TotalSeconds < 1 ? bytesThisRun : bytesThisRun / span.TotalSeconds);

                    // Updated per chunk so that Transfered reports live progress while the
                    // download runs.
                    _bytesTransferred = bytesDone;

                    //回传进度到外面item
                    try
                    {
                        // A handler exception is logged and rethrown as a new Exception. The outer
                        // catch then closes the response and file and rethrows it, which ends the
                        // download.
                        if (TransferProgress != null)
                        {
                            TransferProgress(this, new TransferProgressEventArgs(bytesDone, MRecvFlow, span, BytesTotalNeedTransferred));
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Info("调用事件失败：" + e.Message);
                        throw new Exception("请求事件失败" + e.Message);
                    }
                    try
                    {
                        if (proHandler != null)
                        {
                            proHandler(bytesDone, MRecvFlow, BytesTotalNeedTransferred);
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("请求回调失败" + e.Message);
                    }
                }
                // The file is closed before TransferComplete fires, so handlers see the finished
                // file on disk.
                FStream.Close();

                sr.Close();
                bret = true;
                // The count is zeroed only on success. After a failed download, the partial count
                // stays in the field that the upload methods read as their offset.
                _bytesTransferred = 0;
                if (TransferComplete != null)
                {
                    // Completion reports the bytes counted this run, the last rate and the elapsed
                    // span.
                    TransferComplete(this, new TransferCompleteEventArgs(bytesThisRun, MRecvFlow, span));
                }
                _logger.ErrorFormat("下载文件成功：" + localfilename);
            }
            catch (Exception ex)
            {
                // The response and file are closed and the exception rethrown, so the false
                // assigned to bret is never returned.
                if (myResponse != null)
                {
                    myResponse.Close();
                }
                FStream.Close();
                bret = false;
                _logger.ErrorFormat("下载文件失败：" + ex.Message);
                throw ex;
            }
            return bret;
        }
        /// <summary>
        /// Resumable download described by a FileTransferInf passed as object. If LocalFileName
        /// exists, writing continues at its end and a Range header asks for the rest. totalSize
        /// receives the response ContentLength, which for a ranged reply is the remaining bytes,
        /// not the whole file. Returns false instead of throwing once the file is open. It uses
        /// only local streams, so Abort does not reach it.
        /// </summary>
        public bool DownFile_Aldadex(object data, ref long totalSize)
        {
            long currSize = 0;
            DateTime perSize_starttime = DateTime.Now;
            TimeSpan span = new TimeSpan(0);//时间跨距
            int MRecvFlow = 0;//每秒流程文件
            FileTransferInf tag = data as FileTransferInf;
            bool bResult = false;
            long existingSize = 0;

            FileStream fs;
            if (File.Exists(tag.LocalFileName))
            {
                // OpenWrite starts at position 0, so seeking existingSize from Current moves to
                // the end. Example: a 10,000-byte partial file gets new bytes from offset 10,000.
                fs = File.OpenWrite(tag.LocalFileName);
                existingSize = fs.Length;
                fs.Seek(existingSize, SeekOrigin.Current);
            }
            else
            {
                fs = new FileStream(tag.LocalFileName, System.IO.FileMode.Create);
                existingSize = 0;
            }

            try
            {
                HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(tag.RemoteFileName);
                // Only a non-empty local file adds a Range header. AddRange(n) asks for byte n to
                // the end, for example bytes=10000-.
                if (existingSize > 0)
                {
                    wr.AddRange((int)existingSize);
                }
                HttpWebResponse response = (HttpWebResponse)wr.GetResponse();
                Stream stream = response.GetResponseStream();
                totalSize = response.ContentLength;
                int iBufferSize = 4 * 1024;
                byte[] bytes = new byte[iBufferSize];
                int size = 0;
                size = stream.Read(bytes, 0, iBufferSize);
                while (size > 0)
                {
                    // Bytes are appended at the current file position, after any bytes already on
                    // disk.
                    fs.Write(bytes, 0, size);
                    size = stream.Read(bytes, 0, iBufferSize);
                    span = DateTime.Now.Subtract(perSize_starttime);

                    currSize += size;

                    // currSize counts this run only, so progress on a resumed download starts at 0
                    // and is measured against the remaining length in totalSize.
                    MRecvFlow = (int)(span.TotalSeconds < 1 ? currSize : currSize / span.TotalSeconds);
                    //回传进度到外面item
                    try
                    {
                        if (TransferProgress != null)
                        {
                            TransferProgress(this, new TransferProgressEventArgs(currSize, MRecvFlow, span, totalSize));
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Info("调用事件失败：" + e.Message);
                        throw new Exception("请求事件失败" + e.Message);
                    }
                    try
                    {
                        if (proHandler != null)
                        {
                            proHandler(currSize, MRecvFlow, totalSize);
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("请求回调失败" + e.Message);
                    }
                }
                fs.Close();
                stream.Close();

                bResult = true;
            }
            catch (Exception ex)
            {
                // The failure is not rethrown and the partial file is kept, so a later call
                // resumes from its length.
                fs.Close();
                bResult = false;
            }
            return bResult;


        }
        /// <summary>
        /// Posts the whole file as one multipart part named file, always from byte 0, since it
        /// never reads a saved offset. It first appends size and fileName parameters to
        /// ftpinf.RemoteFileName in place, so that URL must already hold a query string and the
        /// caller's object keeps the longer URL. Returns the first response line, or an empty
        /// string when the request fails, because exceptions are swallowed. The file stream is
        /// local, so Abort does not stop it.
        /// </summary>
        public string Upload_Request_Aldadex(FileTransferInf ftpinf)
        {
            string retcode = string.Empty;
            FileInfo fi = new System.IO.FileInfo(ftpinf.LocalFileName);
            FileStream fsthis = new System.IO.FileStream(ftpinf.LocalFileName, FileMode.Open, FileAccess.Read);
            ftpinf.RemoteFileName = string.Format("{0}&size={1}&fileName={2}", ftpinf.RemoteFileName, fsthis.Length, fi.Name);
            BinaryReader r = new System.IO.BinaryReader(fsthis);
            //时间戳
            string strBoundary = "----------" + DateTime.Now.Ticks.ToString("x");
            //trailer_data
            byte[] endBoundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + strBoundary + "\r\n");

            //内容部分数据
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("--");
            sb.Append(strBoundary);
            sb.Append("\r\n");
            sb.Append("Content-Disposition: form-data; name=\"");
            sb.Append("file");
            sb.Append("\"");
            sb.Append("\r\n");
            sb.Append("Content-Type: ");
            sb.Append("multipart/form-data");
            sb.Append("\"");
            sb.Append("\r\n");
            sb.Append("enctype: ");
            sb.Append("multipart/form-data");
            sb.Append("\r\n");
            sb.Append("\r\n");
            string strPostHeader = sb.ToString();
            byte[] postHeaderBytes = System.Text.Encoding.UTF8.GetBytes(strPostHeader);


            //打开WebRequest
            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(new Uri(ftpinf.RemoteFileName));

            //定义请求头
            wr.Method = "POST";
            wr.ContentType = "multipart/form-data";
            wr.Credentials = System.Net.CredentialCache.DefaultCredentials;
            // With buffering on, HttpWebRequest can hold the body in memory. The other two
            // multipart uploads set it off and stream instead.
            wr.AllowWriteStreamBuffering = true;
            // Timeout in milliseconds (5 minutes) for GetRequestStream and GetResponse.
            wr.Timeout = 300000;

            //配置请求头
            wr.ContentType = "multipart/form-data;charset=utf-8;boundary=" + strBoundary;
            // ContentLength must equal exactly the bytes written: header plus file plus trailer.
            // Example: a 10,000-byte file, a 200-byte header and a 31-byte trailer give 10,231.
            long length = fsthis.Length + postHeaderBytes.Length + endBoundaryBytes.Length;

            //根据上传文件大小设置
            wr.ContentLength = length;

            try
            {
                int bufferSize = 4096;

                byte[] fileContent = new byte[bufferSize];
                long uploadTotalBytes = 0;
                int bytesDone = 0;
                System.DateTime starttcp = DateTime.Now;

                // The first chunk is read before the request stream is opened, and the loop then
                // reads ahead one chunk at a time.
                int size = r.Read(fileContent, 0, bufferSize);
                //上传文件请求流
                Stream postStream = wr.GetRequestStream();

                //完成上传文件头部分
                postStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);
                long bytesThisRun = 0;

                DateTime MBeginTime = DateTime.Now;//开始时间
                TimeSpan span = new TimeSpan(0);//时间跨距
                int MRecvFlow = 0;//每秒流程文件

                long totalSize = fsthis.Length;
                while (size > 0)
                {
                    //上传文件内容
                    uploadTotalBytes += size;
                    // bytesDone stays 0 because the request carries no offset, so every chunk
                    // is sent and the body matches ContentLength.
                    if (uploadTotalBytes > bytesDone)
                    {
                        postStream.Write(fileContent, 0, size);

                        // Saved per chunk so Transfered reports progress. This method itself never
                        // reads the field back.
                        _bytesTransferred = uploadTotalBytes;

                        TimeSpan deltatime = DateTime.Now - starttcp;
                        bytesThisRun += size;
                        span = DateTime.Now.Subtract(MBeginTime);
                        MRecvFlow = (int)(span.TotalSeconds < 1 ? bytesThisRun : bytesThisRun / span.TotalSeconds);
                        //回传进度到外面item
                        try
                        {
                            if (TransferProgress != null)
                            {
                                TransferProgress(this, new TransferProgressEventArgs(uploadTotalBytes, MRecvFlow, span, totalSize));
                            }
                        }
                        catch (Exception e)
                        {
                            _logger.Info("调用事件失败：" + e.Message);
                            throw new Exception("请求事件失败" + e.Message);
                        }
                        try
                        {
                            if (proHandler != null)
                            {
                                proHandler(uploadTotalBytes, MRecvFlow, totalSize);
                            }
                        }
                        catch (Exception e)
                        {
                            throw new Exception("请求回调失败" + e.Message);
                        }
                    }
                    size = r.Read(fileContent, 0, bufferSize);
                }

                //完成上传文件尾部分
                postStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                postStream.Close();

                //接收远程服务器返回的结果
                Stream stream = (wr.GetResponse()).GetResponseStream();
                StreamReader read = new StreamReader(stream);
                // Only the first line of the response body is kept as the result.
                retcode = read.ReadLine();
                // The field is cleared only after the server has answered.
                _bytesTransferred = 0;
                //返回远程服务器响应的HTML
                stream.Close();
                read.Close();
            }
            catch
            {

            }
            finally
            {
                // The finally block closes the file whether the upload worked or not.
                fsthis.Close();
                r.Close();
            }

            return retcode;

        }
        /// <summary>
        /// Sends the file as a multipart part with a file name. The file stream is held in uploadStream
        /// so Abort can close it mid-upload. Returns the first response line, or null if anything
        /// fails, since exceptions are swallowed.
        /// </summary>
        public string Upload_Request(string fileNamePath, string address, object fileurl)
        {

            string retcode = null;
            this.uploadStream = new FileStream(fileNamePath, FileMode.Open, FileAccess.Read);
            BinaryReader r = new System.IO.BinaryReader(this.uploadStream);
            //时间戳
            string strBoundary = "----------" + DateTime.Now.Ticks.ToString("x");
            //trailer_data
            byte[] endBoundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + strBoundary + "\r\n");

            //内容部分数据
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("--");
            sb.Append(strBoundary);
            sb.Append("\r\n");
            sb.Append("Content-Disposition: form-data; name=\"");
            // The form field name is the extension without its dot. Example: C:\data\report.pdf
            // gives name pdf and filename report.pdf, and a file with no extension gets an empty
            // name.
            sb.Append(Path.GetExtension(fileNamePath).Replace(".", ""));
            sb.Append("\"; filename=\"");
            sb.Append(Path.GetFileName(fileNamePath));
            sb.Append("\"");
            sb.Append("\r\n");
            sb.Append("Content-Type: ");
            sb.Append("application/octet-stream");
            sb.Append("\r\n");
            sb.Append("\r\n");
            string strPostHeader = sb.ToString();
            byte[] postHeaderBytes = System.Text.Encoding.UTF8.GetBytes(strPostHeader);


            // A saved offset marks a resumed upload, and the URL then carries the offset and the
            // remaining length. Example: a 10,000-byte file with 4,096 bytes already sent adds
            // &offset=4096&length=5904. A fresh upload sends offset 0, the full length and
            // file_url, with fileurl's text when it is not null; the resumed form leaves file_url
            // out.
            if (_bytesTransferred > 0)
            {
                address = address + "&offset=" + _bytesTransferred + "&length=" + (this.uploadStream.Length - _bytesTransferred);
            }
            else
            {
                address = address + "&offset=" + _bytesTransferred + "&length=" + (this.uploadStream.Length - _bytesTransferred) + "&file_url=";
                if (fileurl != null)
                    address = address + fileurl.ToString();
            }

            //打开WebRequest
            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(new Uri(address));

            //定义请求头
            wr.Method = "POST";
            // With buffering off, the body streams as it is written, which needs ContentLength set
            // before GetRequestStream.
            wr.AllowWriteStreamBuffering = false;
            wr.Timeout = 300000;

            //配置请求头
            wr.ContentType = "multipart/form-data; boundary=" + strBoundary;
            // The body counts only unsent file bytes: file length minus offset, plus header and
            // trailer.
            long length = this.uploadStream.Length - _bytesTransferred + postHeaderBytes.Length + endBoundaryBytes.Length;
            long totalsize = this.uploadStream.Length;


            //根据上传文件大小设置
            wr.ContentLength = length;

            try
            {
                int bufferSize = 4096;

                byte[] fileContent = new byte[bufferSize];
                long uploadTotalBytes = 0;

                // A snapshot of the starting offset, taken because _bytesTransferred is
                // overwritten inside the loop.
                int bytesDone = (int)_bytesTransferred;
                System.DateTime starttcp = DateTime.Now;

                int size = r.Read(fileContent, 0, bufferSize);

                //上传文件请求流
                Stream postStream = wr.GetRequestStream();

                //完成上传文件头部分
                postStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);

                System.DateTime MBeginTime = DateTime.Now;//开始时间
                TimeSpan span = new TimeSpan(0);//时间跨距
                int MRecvFlow = 0;//每秒流程文件
                long bytesThisRun = 0;

                while (size > 0)
                {

                    //上传文件内容
                    uploadTotalBytes += size;

                    // The file is read from its start, but a chunk is written only once the
                    // running total passes the offset. Example: with offset 4,096 and 4,096-byte
                    // reads, the first chunk (total 4,096) is skipped and the second (total 8,192)
                    // is sent.
                    if (uploadTotalBytes > bytesDone)
                    {
                        postStream.Write(fileContent, 0, size);

                        // Saved after each written chunk, so a failed request leaves the offset at
                        // the end of the last chunk sent.
                        _bytesTransferred = uploadTotalBytes;

                        bytesThisRun += size;
                        TimeSpan deltatime = DateTime.Now - starttcp;
                        span = DateTime.Now.Subtract(MBeginTime);


                        MRecvFlow = (int)(span.TotalSeconds < 1 ? bytesThisRun : bytesThisRun / span.TotalSeconds);
                        int nsecs = (int)deltatime.TotalSeconds;
                        //回传进度到外面item
                        try
                        {
                            if (TransferProgress != null)
                            {
                                TransferProgress(this, new TransferProgressEventArgs(uploadTotalBytes, MRecvFlow, span, totalsize));
                            }
                        }
                        catch (Exception e)
                        {
                            _logger.Info("调用事件失败：" + e.Message);
                            throw new Exception("请求事件失败" + e.Message);
                        }
                        try
                        {
                            if (proHandler != null)
                            {
                                proHandler(uploadTotalBytes, MRecvFlow, totalsize);
                            }
                        }
                        catch (Exception e)
                        {
                            throw new Exception("请求回调失败" + e.Message);
                        }
                    }
                    size = r.Read(fileContent, 0, bufferSize);
                }

                //完成上传文件尾部分
                postStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                postStream.Close();

                //接收远程服务器返回的结果
                Stream stream   = (wr.GetResponse()).GetResponseStream();
                StreamReader read = new StreamReader(stream);
                retcode = read.ReadLine();
                // The offset is cleared only after a response line is read. Any earlier failure is
                // swallowed below, which leaves the offset for the next call to resume from.
                _bytesTransferred = 0;
                //返回远程服务器响应的HTML
                stream.Close();
                read.Close();

            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Closing here also ends the reader. Abort may have closed this stream already,
                // which is what makes the loop's read throw.
                this.uploadStream.Close();
                r.Close();
            }

            return retcode;
        }

        #region 订制版，固定URL格式
        /// <summary>
        /// Uses the same multipart body and offset skipping as Upload_Request. Instead of offset,
        /// length and file_url, the URL gets a new ?userId=, resourceName= and chapaterId= query,
        /// so address must not already have a query string. A saved offset still shortens the body
        /// and ContentLength the same way, and the result is again the first response line or null.
        /// </summary>
        public string Upload_RequestEx(string fileNamePath, string address, object fileurl, string userId, string resourceName, string chapaterId, string resourceMemo, string resourceType)
        {

            string retcode = null;
            this.uploadStream = new FileStream(fileNamePath, FileMode.Open, FileAccess.Read);
            BinaryReader r = new System.IO.BinaryReader(this.uploadStream);
            //时间戳
            string strBoundary = "----------" + DateTime.Now.Ticks.ToString("x");
            //trailer_data
            byte[] endBoundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + strBoundary + "\r\n");

            //内容部分数据
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("--");
            sb.Append(strBoundary);
            sb.Append("\r\n");
            sb.Append("Content-Disposition: form-data; name=\"");
            sb.Append(Path.GetExtension(fileNamePath).Replace(".", ""));
            sb.Append("\"; filename=\"");
            sb.Append(Path.GetFileName(fileNamePath));
            sb.Append("\"");
            sb.Append("\r\n");
            sb.Append("Content-Type: ");
            sb.Append("application/octet-stream");
            sb.Append("\r\n");
            sb.Append("\r\n");
            string strPostHeader = sb.ToString();
            byte[] postHeaderBytes = System.Text.Encoding.UTF8.GetBytes(strPostHeader);

            // Values are joined into the URL as given.
            address = address + "?userId=" + userId + "&resourceName=" + resourceName + "&chapaterId=" + chapaterId;

            //打开WebRequest
            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(new Uri(address));

            //定义请求头
            wr.Method = "POST";
            wr.AllowWriteStreamBuffering = false;
            wr.Timeout = 300000;

            //配置请求头
            wr.ContentType = "multipart/form-data; boundary=" + strBoundary;
            // The body length is file length minus the saved offset, plus header and trailer,
            // matching the skip in the loop.
            long length = this.uploadStream.Length - _bytesTransferred + postHeaderBytes.Length + endBoundaryBytes.Length;
            long totalsize = this.uploadStream.Length;


            //根据上传文件大小设置
            wr.ContentLength = length;
            try
            {
                int bufferSize = 4096;

                byte[] fileContent = new byte[bufferSize];
                long uploadTotalBytes = 0;

                int bytesDone = (int)_bytesTransferred;
                System.DateTime starttcp = DateTime.Now;

                int size = r.Read(fileContent, 0, bufferSize);

                //上传文件请求流
                Stream postStream = wr.GetRequestStream();

                //完成上传文件头部分
                postStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);

                System.DateTime MBeginTime = DateTime.Now;//开始时间
                TimeSpan span = new TimeSpan(0);//时间跨距
                int MRecvFlow = 0;//每秒流程文件
                long bytesThisRun = 0;

                while (size > 0)
                {

                    //上传文件内容
                    uploadTotalBytes += size;

                    if (uploadTotalBytes > bytesDone)
                    {
                        postStream.Write(fileContent, 0, size);

                        _bytesTransferred = uploadTotalBytes;

                        bytesThisRun += size;
                        TimeSpan deltatime = DateTime.Now - starttcp;
                        span = DateTime.Now.Subtract(MBeginTime);


                        MRecvFlow = (int)(span.TotalSeconds < 1 ? bytesThisRun : bytesThisRun / span.TotalSeconds);
                        int nsecs = (int)deltatime.TotalSeconds;
                        //回传进度到外面item
                        try
                        {
                            if (TransferProgress != null)
                            {
                                TransferProgress(this, new TransferProgressEventArgs(uploadTotalBytes, MRecvFlow, span, totalsize));
                            }
                        }
                        catch (Exception e)
                        {
                            _logger.Info("调用事件失败：" + e.Message);
                            throw new Exception("请求事件失败" + e.Message);
                        }
                        try
                        {
                            if (proHandler != null)
                            {
                                proHandler(uploadTotalBytes, MRecvFlow, totalsize);
                            }
                        }
                        catch (Exception e)
                        {
                            throw new Exception("请求回调失败" + e.Message);
                        }
                    }
                    size = r.Read(fileContent, 0, bufferSize);
                }

                //完成上传文件尾部分
                postStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                postStream.Close();

                //接收远程服务器返回的结果
                Stream stream = (wr.GetResponse()).GetResponseStream();
                StreamReader read = new StreamReader(stream);
                retcode = read.ReadLine();
                _bytesTransferred = 0;
                //返回远程服务器响应的HTML
                stream.Close();
                read.Close();

            }
            catch (Exception ex)
            {
            }
            finally
            {
                this.uploadStream.Close();
                r.Close();
            }

            return retcode;
        }
        #endregion
        #region 订制版，上传文件流
        /// <summary>
        /// 上传文件流
        /// </summary>
        public string PutFileEx(string FileLocation, string uploadurl, string userId, string resourceName, string chapaterId, string resourceMemo, string resourceType)
        {
            string json = null;
            // A missing file throws before any request is made. Later failures are not caught here
            // and reach the caller, unlike in the Upload_Request methods.
            if (!File.Exists(FileLocation))
            {
                throw new Exception("客户端错误-错误的文件路径");
            }
            FileInfo fileinformation = new FileInfo(FileLocation);
            // The query is built the same way as in Upload_RequestEx.
            uploadurl = uploadurl + "?userId=" + userId + "&resourceName=" + resourceName + "&chapaterId=" + chapaterId;

            //2.实施上传

            System.Net.WebRequest wr = WebRequest.Create(uploadurl);

            wr.Method = "POST";
            // The body is the raw file bytes with no boundary or part headers, and ContentLength
            // is the file length alone.
            wr.ContentType = "multipart/form-data;";

            using (FileStream fs = fileinformation.OpenRead())
            {
                wr.ContentLength = fs.Length;
                Stream stream = wr.GetRequestStream();

                fs.Position = 0;
                byte[] buffer = new byte[1024];
                int count = 0;
                DateTime MBeginTime = DateTime.Now;//开始时间
                TimeSpan span = new TimeSpan(0);//时间跨距
                int MRecvFlow = 0;//每秒流程文件
                while ((count = fs.Read(buffer, 0, buffer.Length)) != 0)
                {
                    stream.Write(buffer, 0, count);

                    span = DateTime.Now.Subtract(MBeginTime);

                    // The rate uses fs.Position, the bytes read and written so far, because this
                    // loop has no separate counter. The progress total is
                    // BytesTotalNeedTransferred, not the file length.
                    MRecvFlow = (int)(span.TotalSeconds < 1 ? fs.Position : fs.Position / span.TotalSeconds);
                    //回传进度到外面item
                    try
                    {
                        if (TransferProgress != null)
                        {
                            TransferProgress(this, new TransferProgressEventArgs(fs.Position, MRecvFlow, span, BytesTotalNeedTransferred));
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Info("调用事件失败：" + e.Message);
                        throw new Exception("请求事件失败" + e.Message);
                    }
                    try
                    {
                        if (proHandler != null)
                        {
                            proHandler(fs.Position, MRecvFlow, BytesTotalNeedTransferred);
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("请求回调失败" + e.Message);
                    }
                }
                fs.Close();

                using (StreamReader Reader = new StreamReader(
                    (wr.GetResponse() as HttpWebResponse).GetResponseStream(), Encoding.UTF8))
                {
                    // The whole response is read as UTF-8 text and returned.
                    json = Reader.ReadToEnd();
                }
                stream.Close();
                if (TransferComplete != null)
                {
                    // Completion reports wr.ContentLength, which here equals the file size.
                    TransferComplete(this, new TransferCompleteEventArgs(wr.ContentLength, MRecvFlow, span));
                }
            }
            return json;
        }
        #endregion
        #region 统一资源系统
        public string PutFile(string FileLocation, string uploadurl)
        {
            string json = null;
            if (!File.Exists(FileLocation))
            {
                throw new Exception("客户端错误-错误的文件路径");
            }
            FileInfo fi = new FileInfo(FileLocation);

            uploadurl = uploadurl + "&offset=0&length=" + fi.Length;          

            System.Net.WebRequest wr = WebRequest.Create(uploadurl);

            wr.Method = "POST";
            wr.ContentType = "multipart/form-data;";

            using (FileStream fs = fi.OpenRead())
            {
                wr.ContentLength = fs.Length;
                Stream stream = wr.GetRequestStream();

                fs.Position = 0;
                byte[] buffer = new byte[1024];
                int count = 0;
                DateTime MBeginTime = DateTime.Now;//开始时间
                TimeSpan span = new TimeSpan(0);//时间跨距
                int MRecvFlow = 0;//每秒流程文件
                while ((count = fs.Read(buffer, 0, buffer.Length)) != 0)
                {
                    stream.Write(buffer, 0, count);

                    span = DateTime.Now.Subtract(MBeginTime);

                    MRecvFlow = (int)(span.TotalSeconds < 1 ? fs.Position : fs.Position / span.TotalSeconds);
                    //回传进度到外面item
                    try
                    {
                        if (TransferProgress != null)
                        {
                            // The progress total comes from BytesTotalNeedTransferred, which this
                            // method does not set.
                            TransferProgress(this, new TransferProgressEventArgs(fs.Position, MRecvFlow, span, BytesTotalNeedTransferred));
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Info("调用事件失败：" + e.Message);
                        throw new Exception("请求事件失败" + e.Message);
                    }
                    try
                    {
                        if (proHandler != null)
                        {
                            proHandler(fs.Position, MRecvFlow, BytesTotalNeedTransferred);
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("请求回调失败" + e.Message);
                    }
                }
                fs.Close();
               
                using (StreamReader Reader = new StreamReader(
                    (wr.GetResponse() as HttpWebResponse).GetResponseStream(), Encoding.UTF8))
                {
                    json = Reader.ReadToEnd();
                }
                stream.Close();
                if (TransferComplete != null)
                {
                    TransferComplete(this, new TransferCompleteEventArgs(wr.ContentLength, MRecvFlow, span));
                }
            }
            return json;
        }
        #endregion
        #endregion


        #region Implementation of IDisposable

        /// <summary>
        /// Disposing only calls Abort, the same as Close.
        /// </summary>
        public void Dispose()
        {
            this.Abort();
        }

        #endregion

        #region ITransfer中包含的函数

        /// <summary>
        /// 终止传送连接
        /// </summary>
        public void Close()
        {
            this.Abort();
        }

        /// <summary>
        /// 终止传送连接
        /// </summary>
        public void Abort()
        {
            // GetFile's TestAborted checks see this flag. Closing the streams makes an in-progress
            // Write or Read fail at once, which covers Upload_Request and Upload_RequestEx, since
            // they never check the flag. The fields are not set to null, so a later Abort closes
            // them again, and Close on an already closed FileStream does nothing.
            this._Aborted = true;
            if (FStream != null)
            {
                FStream.Close();
            }

            if (uploadStream != null)
            {
                this.Isabort = true;
                uploadStream.Close();
            }

        }

        /// <summary>
        /// 检查当前传输是否被中断
        /// </summary>
        private void TestAborted()
        {
            if (_Aborted)
            {
                throw new Exception("http文件下载被终止");
            }
        }

        // 返回传输的字节数
        public long Transfered
        {
            // Live during a transfer and 0 after a finished one.
            get { return _bytesTransferred; }
        }

        /// <summary>
        /// An opaque value for the caller that this class never reads.
        /// </summary>
        public object Tag { get; set; }

        public event EventHandler<TransferCompleteEventArgs> TransferComplete;

        public event EventHandler<TransferProgressEventArgs> TransferProgress;

        #endregion
       
        #region 统一资源系统转换
        /// <summary>
        /// Deserializes a response string with Json.NET. The Error callback marks every error as
        /// handled, so members that fail to convert are skipped instead of thrown, and the platform
        /// BooleanConverter handles boolean conversion. It uses no instance state.
        /// </summary>
        public T GetObjectbyResponse<T>(string content)
        {

            T resContentObj = JsonConvert.DeserializeObject<T>(content, new JsonSerializerSettings()
            {

                Error = delegate (object sender, Newtonsoft.Json.Serialization.ErrorEventArgs e)
                {
                    e.ErrorContext.Handled = true;
                },
                Converters = { new DorlaTo.Platform.Core.App.BooleanConverter() }
            });
            return resContentObj;
        }
        #endregion
    }
    /// <summary>
    /// Public fields that Json.NET fills by matching the JSON key names file_url, ret_code and
    /// ret_msg.
    /// </summary>
    public class uploadResultModelSELBEVEX
    {
        public string file_url;
        public string ret_code;
        public string ret_msg;
    }
}
