/*
 * Request fields naming the user, organization, type and file to delete.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveDeleteParam
    {
        public int userId;  //用户ID
        public int orgId;   //组织ID

        public int type;
        public string fileId;        //文件ID
    }
}
