/*
 * Request for a drive listing by user, comid, type and chapter.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveListParam
    {
        public int userId;
        public string comid;
        public int type;
        public string chapterId;
    }
}
