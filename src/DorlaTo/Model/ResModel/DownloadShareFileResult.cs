namespace DorlaTo.Model.ResModel
{
   /// <summary>
   /// Reply to a shared-file download request. Each entry gives one place to fetch the file from.
   /// </summary>
   public class DownloadShareFileResult
    {
        public DownloadShareFileInfo[] result;
    }
   /// <summary>
   /// A file can be fetched either over ftp, using host, port, user, password and ftpRelativeURL,
   /// or over http through httpURL.
   /// </summary>
   public class DownloadShareFileInfo
   {
       /// <summary>
       /// 设备id
       /// </summary>
       public string deviceId;
       /// <summary>
       /// 设备类型
       /// </summary>
       public int deviceType;
       /// <summary>
       /// 设备服务器的地址
       /// </summary>
       public string ftpHost;
       /// <summary>
       /// ftp的端口号
       /// </summary>
       public int ftpPort;
       /// <summary>
       /// ftp的密码
       /// </summary>
       public string ftpPWD;
       /// <summary>
       /// ftp的用户名
       /// </summary>
       public string ftpUser;
       /// <summary>
       /// 网络类型
       /// </summary>
       public int networkType;
       /// <summary>
       /// 网络类型名称
       /// </summary>
       public string networkTypeName;
       /// <summary>
       /// 服务器的ID,区分上传的是哪个服务器的
       /// </summary>
       public string serverId;
       /// <summary>
       /// 分享文件的Id
       /// </summary>
       public string shareId;
       /// <summary>
       /// 通过http下载时的URL
       /// </summary>
       public string httpURL;
       /// <summary>
       /// 相对路径,即要下载的文件或文件夹的名称
       /// </summary>
       public string relativeURL;
       /// <summary>
       /// ftp的相对路径
       /// </summary>
       public string ftpRelativeURL;
       /// <summary>
       /// 资源名称 
       /// </summary>
       public string title;
   }
}
