namespace MyDownloader.Core
{
    /// <summary>
    /// The states of a Downloader. The second group are the names the transfer views use for
    /// the same states; Merging and Exist are states of their own.
    /// </summary>
    public enum DownloaderState
    {
        NeedToPrepare,
        Preparing,
        WaitingForReconnect,
        Prepared,
        Working,
        Pausing,
        Paused,
        Ended,
        EndedWithError,
        Merging,

        Exist = NeedToPrepare,
        Connecting = Preparing,
        Waiting = WaitingForReconnect,
        Ready = Prepared,
        Downloading = Working,
        Stoping = Pausing,
        Stoped = Paused,
        Failed = EndedWithError,
    }
}
