/*
 * Public-field holder for a device's identity, type, FTP credentials and location, and its HTTP
 * and relative URLs; here networkType is a string while deviceType is an int.
 */
namespace DorlaTo.Model.ResModel
{
   public class ResDeleteVo
    {

       public string deviceContent;

       public string deviceId;

       public string deviceName;

       public int deviceType;

       public string down_priority;

       public string ftpHost;

       public int ftpPort;

       public string ftpPWD;

       public string ftpRelativeURL;

       public string ftpUser;

       public string httpURL;

       public string networkType;

       public string networkTypeName;

       public string relativeURL;

       public string serverId;
    }
}
