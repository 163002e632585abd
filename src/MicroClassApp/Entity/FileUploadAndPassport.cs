/*
 * Shapes of the file-path reply that UploadFile deserializes as MainData; it requires
 * FilePath.result to be "1" before handing FilePath to the upload thread.
 */
using System;

namespace MicroClassApp.Entity
{
    public class Headers
    {
        public String ID;
        public String bodyType;
        public String date;
        public String encryptType;
        /// <summary>
        /// Headers is also reused by DriveMainData and SkyDriveFileInfoEntity.
        /// </summary>
        public Paramters paramters;
        public String status;

    }
    public class MainData
    {
        public FileUpLoadBody body;
        public Headers headers;
    }

    public class FileUpLoadBody
    {
        public FilePath content;
    }
    [Serializable]
    public class FilePath
    {
        public String result;
        public String realPath;
        public String logicBasePath;
        public String logicPathId;
        public String msg;
        public String folderId;
        /// <summary>
        /// anydata starts as a plain object; RunUpLoad replaces it with the upload's output name,
        /// and UploadCallBack reads it through ToString.
        /// </summary>
        public object anydata = new object();
    }
    [Serializable]
    public class Paramters
    {
        public String fileSize;
        public String parentId;
        public String serviceId;
        public String userId;
        public String platformKey;
        public String appKey;
    }
}
