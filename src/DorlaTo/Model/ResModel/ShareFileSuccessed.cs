/*
 * ShareFileSuccessed holds a shared file's metadata, such as class, creator, md5, size and suffix;
 * ShareFileSuccessedResult carries only a boolean result.
 */
namespace DorlaTo.Model.ResModel
{
    public class ShareFileSuccessed
    {
        public string classId;
        public string creator;
        public string creatorId;
        public string deviceId;
        public string fileId;
        public string filename;
        public string md5;
        public string orgId;
        public string relativeUrl;
        public long size;
        public string suffix;
        public string title;

    }
    public class ShareFileSuccessedResult
    {
        public bool result;
    }
}
