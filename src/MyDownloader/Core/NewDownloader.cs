/*
 * Wraps an FTP or HTTP file downloader behind ITransfer and reports its progress and completion.
 * Init walks the server list, builds a downloader from the first entry that can be set up, hooks
 * its progress and completion events and starts the download. The first progress event enables a
 * one-second timer. Each tick computes a speed from how far the downloader's OffSet has moved and
 * passes it to TransferProgress and proHandler. On completion the state is set, TransferComplete
 * is raised and the timer is torn down. Suspend and Resume forward to the downloader, while
 * Dispose, Abort and Close all release the timer and the downloader.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using DorlaTo.ICore.ITransfer;
using System.Timers;
using TransferLib;
using TransferLib.Ftp;
using TransferLib.Http;
using System.Security.Cryptography.X509Certificates;

namespace MyDownloader.Core
{
    public class NewDownloader : ITransfer
    {
        
        /// <summary>
        /// Null until Init builds a downloader, and null again after Dispose, so the timer handler
        /// checks it before each sample.
        /// </summary>
        private FileDownloader _downloader;
        private DateTime _startTime;
        /// <summary>
        /// OffSet at the previous timer tick, used as the speed baseline; Transfered exposes it, so
        /// it can lag the live offset by up to one tick.
        /// </summary>
        private Int64 _transfered;
        /// <summary>
        /// Set at construction, so the first sample's interval may include time before the download
        /// began.
        /// </summary>
        private DateTime _tempTime = DateTime.Now;

        #region ISpeeder 成员

        public event EventHandler<TransferProgressEventArgs> TransferProgress;

        public event EventHandler<TransferCompleteEventArgs> TransferComplete;

        /// <summary>
        /// Created once in Init, enabled by the first progress event, and disposed and nulled by
        /// ResetTimer.
        /// </summary>
        private System.Timers.Timer _speedTimer;

        private void _speedTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_downloader == null)
            {
                return;
            }
            TimeSpan tempSpan = DateTime.Now.Subtract(this._tempTime);
            if (tempSpan.TotalSeconds >= 1)
            {
                int speed;
                if (tempSpan.TotalSeconds<1)
                {
                    speed = Convert.ToInt32((_downloader.OffSet - this._transfered) / 1);
                }
                else
                {
                    // Bytes since the last sample divided by elapsed seconds: OffSet moving from
                    // 1,000,000 to 1,500,000 over 1.25 s gives 400,000 bytes per second.
                    speed = Convert.ToInt32((_downloader.OffSet - this._transfered) / tempSpan.TotalSeconds);
                }
                try
                {
                    if (TransferProgress != null)
                    {
                        // The byte count reported is the previous tick's baseline, not the current
                        // OffSet; subscriber exceptions are swallowed so proHandler and the
                        // baseline update still run.
                        TransferProgress(this, new TransferProgressEventArgs(this._transfered, speed, DateTime.Now.Subtract(_startTime), _downloader.FileLength));
                    }
                }
                catch (System.Exception e2)
                {
                }
                try
                {
                    if (proHandler != null)
                    {
                        proHandler(this._transfered, speed, _downloader.FileLength);

                    }
                }
                catch (Exception e1)
                {

                }
                
            
                // Baseline time and offset move together after reporting, so the next speed covers
                // only the bytes since this tick.
                this._tempTime = DateTime.Now;
                this._transfered = _downloader.OffSet;

            }
        }

        /// <summary>
        /// Enabled only while the timer exists and is off, so repeated progress events cost one
        /// check each.
        /// </summary>
        private void _downloader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_speedTimer != null && !_speedTimer.Enabled)
            {
                this._speedTimer.Enabled = true;
            }
        }
        private void Downloader_FileDownloadCompleted(object sender, FileDownLoadCompletedEventArgs e)
        {
            if (e.State == TransferState.Complete)
            {
                this.State = DownloaderState.Ended;
                FileTransferInf finf = e.UserState as FileTransferInf;
                if (finf != null)
                {
                    finf.LocalFileName = e.TargetFile;
                    finf.FileTransferState = FileTransferState.TransferOK;
                    System.TimeSpan sp;
                    try
                    {
                        sp = DateTime.Now.Subtract(this._startTime);

                        if (this.TransferComplete != null)
                        {
                            // Average speed is FileLength divided by total elapsed seconds,
                            // floored: 10,000,000 bytes over 4 s gives 2,500,000. Any exception in
                            // this block also skips the delete below.
                            TransferComplete(this, new TransferCompleteEventArgs(finf.RemoteFileSize, System.Convert.ToInt32(System.Math.Floor(_downloader.FileLength / sp.TotalSeconds)), sp));
                        }
                        
                        // Runs after TransferComplete handlers return, so they can still read the
                        // downloaded file.
                        File.Delete(e.TargetFile);
                    }
                    catch (System.Exception s1)
                    {
                    }
                    
                }
            }
            else
            {
                this.State = DownloaderState.EndedWithError;
                if (this.TransferComplete != null)
                {
                    // Failure is reported with zero size, zero speed and zero duration.
                    this.TransferComplete(this, new TransferCompleteEventArgs(0, 0, new TimeSpan(0)));
                }
            }
            // Runs on both outcomes; because the field is nulled, a later Init creates a fresh
            // timer.
            ResetTimer();
        }

        public DownloaderState State { get; private set; }
        public long BytesTotalNeedTransferred{get;set;}//待传文件总大小
        public long Transfered { get{return this._transfered;}}//总共传输的文件大小
        public bool Show { get; set; }//是否显示进度信息
        public ProgressHandler proHandler { get; set; }//传输进度委托
        public long Progressed { get; set; }
        #endregion

        #region Implementation of IMediaDownloader
        public object Tag { get; set; }
        public void Init(FileTransferInf ftpinf)
        {
            bool started = false;
            // ServerInf must be a List<object>; this cast is outside the try, so another type
            // throws out of Init.
            foreach (var tmp in (List<object>)ftpinf.ServerInf)
            {
                // An exception for one entry is swallowed and the loop moves on to the next
                // server.
                try
                {
                    State = DownloaderState.Preparing;
                    var ftpserver = tmp as FtpServerInf;
                    // TransTp "0" builds an FTP URL from host, port and remote path; any other
                    // value treats Remotefilename as an HTTP URL.
                    if (ftpserver.TransTp == "0")
                    {
                        string url = string.Format("ftp://{0}:{1}{2}", ftpserver.FtpHost, ftpserver.FtpHostPort, ftpserver.Remotefilename);
                        this._downloader = new FtpFileDownloader(url, ftpserver.FtpUsername, ftpserver.FtpPassword, true);
                    }
                    else if (ftpserver.TransTp == "1")
                    {
                        this._downloader = new HttpFileDownloader(ftpserver.Remotefilename);
                    }
                    else
                    {
                        this._downloader = new HttpFileDownloader(ftpserver.Remotefilename);                       
                    }

                    if (this._downloader != null)
                    {
                        this._downloader.FileDownloadCompleted += new FileDownloader.FileDownloadEventHandler(Downloader_FileDownloadCompleted);
                        this._downloader.ProgressChanged += new ProgressChangedEventHandler(_downloader_ProgressChanged);
                        this._downloader.DownLoadFileAsync(ftpinf);
                        // The start time is taken after the asynchronous start call, and elapsed
                        // times are measured from it.
                        this._startTime = System.DateTime.Now;
                        State = DownloaderState.Working;
                        // An existing timer is reused, so its Elapsed handler is attached only
                        // once.
                        if (_speedTimer == null)
                        {
                            this._speedTimer = new System.Timers.Timer(1000);
                            this._speedTimer.Elapsed += new ElapsedEventHandler(_speedTimer_Elapsed);
                        }
                        started = true;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                    
                }
                catch (Exception)
                {
                }
            }
            // No entry could be started, so failure is reported in the same way as a failed
            // download.
            if (!started)
            {
                this.State = DownloaderState.EndedWithError;
                if (this.TransferComplete != null)
                {
                    this.TransferComplete(this, new TransferCompleteEventArgs(0, 0, new TimeSpan(0)));
                }
            }
        }
        
        public void Dispose()
        {
            // The timer is stopped first so no tick runs while the downloader is being released.
            this.ResetTimer();
            if (_downloader is FileDownloader)
            {
                _downloader.Dispose();
                _downloader = null;
            }
        }
        public void Abort()
        {
            Dispose();
        }

        private void ResetTimer()
        {
            if (_speedTimer == null)
            {
                return;
            }
            this._speedTimer.Stop();
            this._speedTimer.Enabled = false;
            // Detaching the handler before disposal keeps a pending tick from running against this
            // instance.
            this._speedTimer.Elapsed -= new ElapsedEventHandler(this._speedTimer_Elapsed);
            this._speedTimer.Close();
            this._speedTimer.Dispose();
            this._speedTimer = null;
        }
        public void Close()
        {
            Dispose();
        }

        #endregion

        #region IResumeAbleDownloader 成员
        
        //暂停/继续

        public void Suspend()
        {
            if (_downloader != null)
            {
                _downloader.Suspend();
            }
            // The state changes even when there is no downloader to pause.
            this.State = DownloaderState.Paused;
        }


        public void Resume()
        {
            if (_downloader != null)
            {
                _downloader.Resume();
            }
            this.State = DownloaderState.Working;
        }

        #endregion
    }
}
