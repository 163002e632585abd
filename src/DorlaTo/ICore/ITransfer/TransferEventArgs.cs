/*
 * Event-argument classes that hand transfer handlers one transfer record, the id of a deleted
 * resource, a resource or book task, or the progress and end figures of a transfer. Each class
 * takes its values in its constructor and keeps them behind private setters, so a handler can read
 * them but not change them. The constructors store what they are given as it is, with no checks.
 */
using System;

namespace DorlaTo.ICore.ITransfer
{
    public class TransferTaskEventArgs : System.EventArgs
    {
        public TransferTaskEventArgs(FileTransferInf fileTransferInf)
        {
            FileTransferInf = fileTransferInf;
        }

        public FileTransferInf FileTransferInf { get; private set; }
    }

    public class TransferTaskDeleEventArgs : System.EventArgs
    {
        public TransferTaskDeleEventArgs(string resID)
        {
            ResID = resID;
        }

        public string ResID { get; private set; }
    }

    public class ResourceTaskEventArgs : System.EventArgs
    {
        public ResourceTaskEventArgs(ResourceFileTaskInf resourceFileTaskInf)
        {
            ResourceFileTaskInf = resourceFileTaskInf;
        }

        public ResourceFileTaskInf ResourceFileTaskInf { get; private set; }
    }

    public class BookTaskEventArgs : System.EventArgs
    {
        public BookTaskEventArgs(BookFileTaskInf serverFileTaskInf)
        {
            ServerFileTaskInf = serverFileTaskInf;
        }

        public BookFileTaskInf ServerFileTaskInf { get; private set; }
    }

    /// <summary>
    /// Progress of one transfer: bytes done, rate in bytes per second, time taken and the total.
    /// </summary>
    public class TransferProgressEventArgs : System.EventArgs
    {
        public TransferProgressEventArgs(long bytesTransferred, int bytesPerSecond, TimeSpan elapsedTime, long bytesTotalNeedTransferred)
        {
            BytesTransferred = bytesTransferred;
            BytesPerSecond = bytesPerSecond;
            ElapsedTime = elapsedTime;
            BytesTotalNeedTransferred = bytesTotalNeedTransferred;
        }

        public long BytesTransferred { get; private set; }
        public int BytesPerSecond { get; private set; }
        /// <summary>
        /// Integer division drops the remainder: 1536 bytes per second gives 1, and any rate under
        /// 1024 gives 0.
        /// </summary>
        public long KilobytesPerSecond { get { return BytesPerSecond / 1024; } }
        public TimeSpan ElapsedTime { get; private set; }
        /// <summary>
        /// Together with BytesTransferred this gives the share done: 512 of 2048 bytes is 25%.
        /// </summary>
        public long BytesTotalNeedTransferred { get; private set; }
    }

    /// <summary>
    /// Unlike the progress figures, the end figures carry no total to transfer, only what was
    /// actually moved.
    /// </summary>
    public class TransferCompleteEventArgs : System.EventArgs
    {
        public TransferCompleteEventArgs(long bytesTransferred, int bytesPerSecond, TimeSpan elapsedTime)
        {
            BytesTransferred = bytesTransferred;
            BytesPerSecond = bytesPerSecond;
            ElapsedTime = elapsedTime;
        }

        public long BytesTransferred { get; private set; }
        public int BytesPerSecond { get; private set; }
        public TimeSpan ElapsedTime { get; private set; }
    }
}
