/*
 * Runs a Downloader for one ResourceLocation on a background thread, starting from
 * DownLoadFileAsync. Progress arrives as a percentage through ProgressChanged, and the outcome
 * arrives through FileDownloadCompleted. Suspend closes the downloader. Resume waits for the old
 * worker to leave, then calls Run again, which re-initialises the same Downloader with the same
 * target file. Subclasses only supply the location. _userState and _targetFile are shared between
 * the caller and the worker thread.
 */
using System;
using System.ComponentModel;
using System.Threading;
using DorlaTo.ICore.ITransfer;
using MyDownloader.Core;

namespace TransferLib
{
    public enum TransferState
    {
        None,
        Transfering,
        Suspended,
        Complete,
        Failed,
    }

    public class FileDownLoadCompletedEventArgs : EventArgs
    {
        public FileDownLoadCompletedEventArgs(TransferState state, string targetFile, object userState, Exception error)
        {
            State = state;
            TargetFile = targetFile;
            UserState = userState;
            Error = error;
        }

        public TransferState State { get; private set; }
        public string TargetFile { get; private set; }
        public object UserState { get; private set; }
        public Exception Error { get; private set; }
    }

    /// <summary>
    /// Downloads one file in the background to the LocalFileName of the FileTransferInf handed
    /// to DownLoadFileAsync, in one segment, so that Resume continues the partial file where
    /// Suspend left it.
    /// </summary>
    public abstract class FileDownloader : IDisposable
    {
        public delegate void FileDownloadEventHandler(object sender, FileDownLoadCompletedEventArgs e);

        /// <summary>
        /// This one instance is reused by every Run, including each Run after Resume. Dispose
        /// releases it.
        /// </summary>
        private readonly Downloader _downloader = new Downloader();
        private object _userState;
        private string _targetFile;
        private Thread _thread;

        protected FileDownloader(ResourceLocation location)
        {
            Location = location;
            new MyDownloader.Extension.Protocols.HttpFtpProtocolExtension();
            location.BindProtocolProviderType();
            _downloader.TransferProgress += (s, e) =>
            {
                if (ProgressChanged != null)
                {
                    // The product is taken in long before dividing, so large files do not
                    // overflow. For example, 512 of 2048 bytes gives 25. An unknown total of 0
                    // reports 0.
                    int percent = e.BytesTotalNeedTransferred > 0 ? (int)(e.BytesTransferred * 100 / e.BytesTotalNeedTransferred) : 0;
                    ProgressChanged(this, new ProgressChangedEventArgs(percent, _userState));
                }
            };
        }

        public event FileDownloadEventHandler FileDownloadCompleted;
        public event ProgressChangedEventHandler ProgressChanged;

        public ResourceLocation Location { get; private set; }
        /// <summary>Bytes received so far.</summary>
        public long OffSet { get { return _downloader.Transfered; } }
        public long FileLength { get { return _downloader.FileSize; } }

        public void DownLoadFileAsync(object userState)
        {
            _userState = userState;
            FileTransferInf finf = userState as FileTransferInf;
            // Without a FileTransferInf, the download goes to a fresh temporary file name, and
            // that path is what the completion event reports.
            _targetFile = finf != null ? finf.LocalFileName : System.IO.Path.GetTempFileName();
            Run();
        }

        private void Run()
        {
            // Run re-initialises from Location and _targetFile every time it is called, so a
            // resumed run targets the same file.
            _downloader.InitialData(Location, null, _targetFile, 1);
            _thread = new Thread(() =>
            {
                try
                {
                    // Exceptions from Start are swallowed here. The outcome is read from the
                    // downloader's State and LastError instead.
                    _downloader.Start();
                }
                catch (Exception)
                {
                }
                // A paused downloader raises no completion event, so suspending does not report
                // success or failure.
                if (_downloader.State == DownloaderState.Paused)
                {
                    return;
                }
                if (FileDownloadCompleted != null)
                {
                    // Only Ended maps to Complete, and every other state is reported as Failed.
                    // This handler runs on the worker thread, so UI code must marshal its own
                    // updates.
                    TransferState state = _downloader.State == DownloaderState.Ended ? TransferState.Complete : TransferState.Failed;
                    FileDownloadCompleted(this, new FileDownLoadCompletedEventArgs(state, _targetFile, _userState, _downloader.LastError));
                }
            });
            // As a background thread, the worker does not keep the process alive at exit.
            _thread.IsBackground = true;
            _thread.Start();
        }

        public void Suspend()
        {
            _downloader.Close();
        }

        public void Resume()
        {
            // Join blocks until the previous worker returns, so two threads never drive the
            // downloader at once. If nothing was suspended, it waits for the whole download to
            // end.
            if (_thread != null && _thread.IsAlive)
            {
                _thread.Join();
            }
            Run();
        }

        public void Dispose()
        {
            _downloader.Dispose();
        }
    }
}
