namespace DorlaTo.Model.Database
{
    /// <summary>
    /// State of a transfer record; the numbers are the data_status values that downloadrecorder stores.
    /// </summary>
    public enum downloadrecorderStatus
    {
        Unknown = 0,
        DownLoading = 1,
        DownloadCompleted = 2,
        DownLoadingDeleted = 3,
        DownloadComplatedDeleted = 4,
        UpLoading = 11,
        UploadCompleted = 12,
        UpLoadingDeleted = 13,
        UploadComplatedDeleted = 14,

        UnCompletion = DownLoading,
        Completed = DownloadCompleted,
        Deleted = DownloadComplatedDeleted,
        Uploaded = UploadCompleted,
        UploadDeleted = UploadComplatedDeleted
    }

    /// <summary>
    /// Transfer kind of a record: downloads go over http, uploads over ftp.
    /// </summary>
    public enum TransferTyp
    {
        Ftp = 1,
        Http = 2,

        ftp = Ftp,
        http = Http,
        FtpUpload = Ftp,
        HttpDownload = Http
    }
}
