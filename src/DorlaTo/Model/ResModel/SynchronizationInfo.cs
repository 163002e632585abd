namespace DorlaTo.Model.ResModel
{
    /// <summary>
    /// Answer of res_SynchronizationUploadInfo (where a chapter's resources are uploaded to).
    /// </summary>
    public class SynchronizationUploadInfo
    {
    }

    /// <summary>
    /// Answer of res_SynchronizationUpload.
    /// </summary>
    public class SynchronizationUploadResult
    {
    }

    /// <summary>
    /// Answer of res_SynchronizationDownload.
    /// </summary>
    public class SynchronizationDownloadInfo
    {
    }
}
