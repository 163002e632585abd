/*
 * Wraps an array of ResDownVo entries, each describing one device location for a resource. Two
 * helpers classify the device by its string deviceType code.
 */
namespace DorlaTo.Model.ResModel
{
   public class ResDownResult
    {
       public ResDownVo[] result;
       
    }
   public class ResDownVo
   {
 
       public string deviceConten { get;  set; }
   
       public int deviceId { get; set; }
       /// <summary>
       /// deviceType:
       /// 0:本地ftp
       /// 1:本地http
       /// 2:本地usb设备(目前暂时不支持)
       /// 3:中心ftp
       /// 4:网络ftp
       /// </summary>
       public string deviceType { get;  set; }
  
       public string ftpHost { get;  set; }
     
       public int ftpPort { get;  set; }
   
       public string ftpPWD { get;  set; }
   
       public string ftpRelativeURL { get;  set; }

       public string ftpUser { get;  set; }
       
       public string httpURL { get;  set; }
      
       public string networkTypeName { get;  set; }
     
       public string relativeURL { get;  set; }

       public string resID { get;  set; }

       public string serverId { get;  set; }

       public bool IsFtpDevice()
       {
           // Compares strings exactly, so "0", "3" and "4" count as FTP and "1" as HTTP; any other
           // value, null included, makes both helpers return false.
           return this.deviceType == "0" || this.deviceType == "3" || this.deviceType == "4";
       }

       public bool IsHttpDevice()
       {
           return this.deviceType == "1";
       }
   }
}
