/*
 * Request registering an uploaded file with the server: who uploaded it, which logical directory
 * holds it, its name, suffix, relative URL, byte size, file and media types, and the zjpt key and
 * hash.
 */
namespace DorlaTo.Model.Networkdrive
{
    public class NetworkdriveUploadBackParam
    {

        public int userId;  //         *
        public int orgId;   //orgID 学校ID整数    *

          
         public int type;    //记录来源类型      *
        public string fileId;   //文件ID，上传完之后在上传否则为空   
        public string logicdirId;   //逻辑文件ID        *
        public string title;    //文件名称          *
        public string suffix;   //文件后缀          *
        public string uploadRelativeUrl;    //文件相对路径  *
        public long size;   //文件大小              *
        public int fileType;        //文件类型名称  *
        public string fileTypeName;       //文件类型名称  *

        public int mediatype;   //媒体类型ID        *
        public string mediatypeName;  //媒体类型名称 *

        public string zjptKey;      //平台KEY          
        public string zjptHash;     //平台HASH
    }
}
