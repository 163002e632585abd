/*
 * Start asks the protocol provider for the size and whether ranges are served, then creates or
 * reopens the local file. It splits the remaining bytes into ranges and runs each in a background
 * thread through RunSegment, which writes into the shared file at its own position. The calling
 * thread polls those threads every 200 ms and reports progress at most every 500 ms. Stop, reached
 * through Close, Abort and Dispose, sets a shared flag and closes every open input stream so
 * blocked reads end. InitialData must run before Start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using DorlaTo.ICore.ITransfer;

namespace MyDownloader.Core
{
    /// <summary>
    /// Downloads one file over the protocol bound to its location, split into up to the given
    /// number of segments that run in parallel. Start runs the download on the calling thread
    /// and returns when it has ended, failed or been paused (Close); State tells which.
    /// A segment whose connection breaks reconnects from the position it reached, up to
    /// SettingsDefault.MaxRetries times. A single-segment download that finds a shorter local
    /// file of an earlier attempt continues it from its end.
    /// </summary>
    public class Downloader : ITransfer
    {
        private ResourceLocation _location;
        private string _localFile;
        private int _segmentCount = 1;
        /// <summary>
        /// Bytes in the local file, including a resumed offset. Segment threads add to it with
        /// Interlocked.Add, and Transfered reads it.
        /// </summary>
        private long _transfered;
        /// <summary>
        /// Volatile so segment threads see a Stop, or a sibling segment's failure, without locking;
        /// it is checked between reads.
        /// </summary>
        private volatile bool _stop;
        private readonly object _sync = new object();
        /// <summary>
        /// Input streams that are currently open, kept so Stop can close them and unblock threads
        /// waiting in Read. Access is guarded by _sync.
        /// </summary>
        private readonly List<Stream> _openStreams = new List<Stream>();
        private Exception _lastError;

        public Downloader()
        {
            Show = true;
            FileDownLoadTimeOut = 30 * 1000;
            State = DownloaderState.NeedToPrepare;
        }

        public event EventHandler<TransferProgressEventArgs> TransferProgress;
        public event EventHandler<TransferCompleteEventArgs> TransferComplete;

        public DownloaderState State { get; private set; }
        /// <summary>The file's size: as the server gives it, and the bytes received once ended.</summary>
        public long FileSize { get; private set; }
        public Thread MainThread { get; set; }
        /// <summary>Connect and read timeout in milliseconds.</summary>
        public int FileDownLoadTimeOut { get; set; }
        public Exception LastError { get { return _lastError; } }

        public long BytesTotalNeedTransferred { get; set; }
        public long Transfered { get { return Interlocked.Read(ref _transfered); } }
        public bool Show { get; set; }
        public ProgressHandler proHandler { get; set; }
        public long Progressed { get; set; }
        public object Tag { get; set; }

        public void InitialData(ResourceLocation rl, ResourceLocation[] mirrors, string localFile, int segmentCount)
        {
            _location = rl;
            _localFile = localFile;
            // A segment count below 1 becomes 1.
            _segmentCount = segmentCount < 1 ? 1 : segmentCount;
            _stop = false;
            _lastError = null;
            Interlocked.Exchange(ref _transfered, 0);
            FileSize = 0;
            State = DownloaderState.NeedToPrepare;
        }

        public void Start()
        {
            if (_location == null)
            {
                throw new InvalidOperationException("InitialData first");
            }
            State = DownloaderState.Preparing;
            IProtocolProvider provider = _location.CreateProvider();
            bool resumable = false;
            long size = -1;
            try
            {
                // If the size query throws, size stays -1 and resumable stays false, so the file
                // is fetched as one unbounded segment.
                size = provider.GetFileSize(_location, FileDownLoadTimeOut, out resumable);
            }
            catch (Exception ex)
            {
                // A server that answers no size still may send the file.
                _lastError = ex;
            }
            // A Close during the size query ends here as Paused, before the local file is touched.
            if (_stop)
            {
                State = DownloaderState.Paused;
                return;
            }
            FileSize = size < 0 ? 0 : size;
            BytesTotalNeedTransferred = FileSize;

            string dir = Path.GetDirectoryName(Path.GetFullPath(_localFile));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            long offset = 0;
            // Only a single-segment download resumes. Example: the server reports 10 MB and 4 MB
            // are on disk, so offset is 4 MB. A local file as long as the remote one, or longer,
            // gets offset 0 and is truncated by FileMode.Create.
            if (_segmentCount == 1 && resumable && size > 0 && File.Exists(_localFile))
            {
                long have = new FileInfo(_localFile).Length;
                if (have < size)
                {
                    offset = have;
                }
            }
            // The file is created, truncated or opened once, before any thread starts, so every
            // segment can open it with FileMode.Open. FileShare.ReadWrite lets the segments write
            // to it at the same time.
            using (new FileStream(_localFile, offset > 0 ? FileMode.Open : FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
            }
            // Progress starts at the bytes already present, so a resumed download continues its
            // count.
            Interlocked.Exchange(ref _transfered, offset);

            List<long[]> segments = new List<long[]>();
            // Segments are used only when the size is known and ranges are served, and each
            // segment gets at least 256 KB. Example: 1 MB with 8 requested gives 1048576 / 262144
            // = 4 segments; 100 KB gives 0, raised to 1.
            int count = (resumable && size > 0) ? (int)Math.Max(1, Math.Min(_segmentCount, (size - offset) / (256 * 1024))) : 1;
            // Integer division leaves the remainder to the last segment, whose end is the size.
            // Example: 1,000,000 bytes in 3 gives part 333,333 and ranges [0,333333),
            // [333333,666666) and [666666,1000000).
            long part = size > 0 ? (size - offset) / count : -1;
            for (int i = 0; i < count; i++)
            {
                long start = offset + i * Math.Max(part, 0);
                // With several segments the last one ends at the size. A single segment gets -1
                // and reads to the end of the stream, which also covers an unknown size.
                long end = (i == count - 1) ? (size > 0 && count > 1 ? size : -1) : start + part;
                segments.Add(new long[] { start, end });
            }

            // Each segment holds a connection of its own: the host must take them all besides the default two
            // (.NET's limit per host), or the waiting segments time out.
            ServicePoint point = ServicePointManager.FindServicePoint(new Uri(_location.URL));
            point.ConnectionLimit = Math.Max(point.ConnectionLimit, count + 2);

            State = DownloaderState.Working;
            DateTime begin = DateTime.Now;
            bool failed = false;
            List<Thread> threads = new List<Thread>();
            foreach (long[] seg in segments)
            {
                long[] s = seg;
                Thread t = new Thread(() =>
                {
                    // A segment's failure also sets _stop, so the other segments end at their next
                    // check and the download reports EndedWithError.
                    if (!RunSegment(provider, s[0], s[1]))
                    {
                        failed = true;
                        _stop = true;
                    }
                });
                t.IsBackground = true;
                t.Start();
                threads.Add(t);
            }
            long reported = offset;
            DateTime last = begin;
            while (threads.Exists(t => t.IsAlive))
            {
                Thread.Sleep(200);
                if ((DateTime.Now - last).TotalMilliseconds >= 500)
                {
                    ReportProgress(begin, offset, ref reported, ref last);
                }
            }
            // A final report after every thread has ended gives listeners the last byte count.
            ReportProgress(begin, offset, ref reported, ref last);

            // Failure is checked before _stop because a failing segment sets _stop too.
            if (failed)
            {
                State = DownloaderState.EndedWithError;
                return;
            }
            if (_stop)
            {
                State = DownloaderState.Paused;
                return;
            }
            // The size becomes the byte count reached, offset included, so a download without a
            // known size ends with its real length.
            FileSize = Transfered;
            State = DownloaderState.Ended;
            TimeSpan span = DateTime.Now - begin;
            if (TransferComplete != null)
            {
                // The speed covers only this run's bytes, leaving out the resumed offset. With no
                // measurable time it is the byte count itself.
                int speed = span.TotalSeconds > 0 ? (int)((FileSize - offset) / span.TotalSeconds) : (int)(FileSize - offset);
                TransferComplete(this, new TransferCompleteEventArgs(FileSize, speed, span));
            }
        }

        private void ReportProgress(DateTime begin, long offset, ref long reported, ref DateTime last)
        {
            long now = Transfered;
            DateTime time = DateTime.Now;
            double seconds = (time - last).TotalSeconds;
            // The speed is bytes since the last report divided by seconds since then. Example:
            // 1,000,000 bytes in 0.5 s gives 2,000,000 per second.
            int speed = seconds > 0 ? (int)((now - reported) / seconds) : 0;
            reported = now;
            last = time;
            Progressed = now;
            // With an unknown size the total is the current count, so listeners see the download
            // as complete so far.
            long total = BytesTotalNeedTransferred > 0 ? BytesTotalNeedTransferred : now;
            try
            {
                if (TransferProgress != null)
                {
                    TransferProgress(this, new TransferProgressEventArgs(now, speed, time - begin, total));
                }
                if (proHandler != null)
                {
                    proHandler(now, speed, total);
                }
            }
            catch (Exception)
            {
                // A failing listener does not stop the download.
            }
        }

        /// <summary>Fetches [start, end) (end -1: to the end of the stream), reconnecting where it broke off.</summary>
        private bool RunSegment(IProtocolProvider provider, long start, long end)
        {
            long pos = start;
            int retries = 0;
            byte[] buffer = new byte[16 * 1024];
            while (!_stop)
            {
                Stream input = null;
                try
                {
                    // The stream opens at pos rather than start, so after a reconnect the segment
                    // continues where it broke off.
                    input = provider.OpenStream(_location, pos, end, FileDownLoadTimeOut);
                    lock (_sync)
                    {
                        _openStreams.Add(input);
                    }
                    // Each connection opens its own handle on the shared file and seeks to pos.
                    // Because the segments cover separate ranges, their writes never land on the
                    // same bytes.
                    using (FileStream output = new FileStream(_localFile, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                    {
                        output.Seek(pos, SeekOrigin.Begin);
                        while (!_stop)
                        {
                            // A read never goes past end. Example: with 5,000 bytes left and a 16
                            // KB buffer it asks for 5,000; once nothing is left the segment is
                            // done.
                            int want = end > 0 ? (int)Math.Min(buffer.Length, end - pos) : buffer.Length;
                            if (want <= 0)
                            {
                                return true;
                            }
                            int n = input.Read(buffer, 0, want);
                            if (n <= 0)
                            {
                                // When a bounded segment's stream ends early, throwing sends it
                                // through the retry path, which reopens at pos. An unbounded
                                // segment simply ends at the end of the stream.
                                if (end > 0 && pos < end)
                                {
                                    throw new IOException("The connection closed before the segment's end");
                                }
                                return true;
                            }
                            output.Write(buffer, 0, n);
                            pos += n;
                            Interlocked.Add(ref _transfered, n);
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // An exception caused by Stop closing the stream counts as a normal return, so
                    // a pause is not reported as a failure.
                    if (_stop)
                    {
                        return true;
                    }
                    _lastError = ex;
                    // Retries count every failure of this segment across reconnects and are not
                    // reset by progress. Each retry waits one second, and after MaxRetries the
                    // segment fails.
                    if (++retries > SettingsDefault.MaxRetries)
                    {
                        return false;
                    }
                    Thread.Sleep(1000);
                }
                finally
                {
                    // Whether reading finished, threw or returned, the stream leaves the list
                    // before it is closed.
                    if (input != null)
                    {
                        lock (_sync)
                        {
                            _openStreams.Remove(input);
                        }
                        try { input.Close(); } catch (Exception) { }
                    }
                }
            }
            return true;
        }

        private void Stop()
        {
            // Only a Working or Preparing download moves to Pausing; the running Start sets the
            // final state when it returns.
            if (State == DownloaderState.Working || State == DownloaderState.Preparing)
            {
                State = DownloaderState.Pausing;
            }
            _stop = true;
            lock (_sync)
            {
                // Closing the open streams under the lock makes reads blocked in segment threads
                // end, after which those threads see _stop.
                foreach (Stream s in _openStreams)
                {
                    try { s.Close(); } catch (Exception) { }
                }
            }
        }

        /// <summary>Pauses: the running Start returns with State Paused.</summary>
        public void Close()
        {
            // Close, Abort and Dispose all just call Stop.
            Stop();
        }

        public void Abort()
        {
            Stop();
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
