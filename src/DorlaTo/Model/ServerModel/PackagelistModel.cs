/*
 * Data holders with no behavior. PackagelistModel wraps a list of Packagelist rows,
 * AliyunDeviceModel holds one device's connection and classification settings, and
 * UpdateImageFlagModel carries a single boolean outcome.
 */
using System;
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class PackagelistModel
    {
        public List<Packagelist> packageList { get; set; }
    }
    /// <summary>
    /// Descriptive values come in pairs, such as an Object-typed PHASE next to an int PHASE_ID, so
    /// readers must cast or convert the Object side before use. BOOK_NUMBER and REMAIN_NUMBER are
    /// independent ints with no enforced relation between them.
    /// </summary>
    public class Packagelist
    {
        public int COM_TYPE { get; set; }
        public String COM_TYPE_NAME { get; set; }
        public Object PHASE { get; set; }
        public int PHASE_ID { get; set; }
        public Object GRADE_LEVEL { get; set; }
        public int GRADE_LEVEL_ID { get; set; }
        public Object SUBJECT { get; set; }
        public int SUBJECT_ID { get; set; }
        public Object PUBLISHER { get; set; }
        public int PUBLISHER_ID { get; set; }
        public Object FASCICULE { get; set; }
        public int FASCICULE_ID { get; set; }
        public Object BOOK_EDTION { get; set; }
        public int BOOK_EDTION_ID { get; set; }
        public int BOOK_NUMBER { get; set; }
        public int REMAIN_NUMBER { get; set; }
        public String PACKAGE_ITEM_ID { get; set; }
    }
    /// <summary>
    /// 阿里云设备
    /// </summary>
    public class AliyunDeviceModel
    {
        /// <summary>
        /// Int fields read 0 when unset, so an unassigned networkType is 0 and falls into the
        /// non-1, internal case of its own rule; an unset deviceId of 0 also cannot be told apart
        /// from a real 0.
        /// </summary>
        public int deviceId;// 设备ID
        public string deviceName;// 设备名称
        public int serverId;// 所属服务器ID
        public int deviceType;// 设备类型
        public string ftpHost;// FTP域名
        public int ftpPort;// 端口
        public string ftpUser;// FTP用户名
        public string ftpPWD;// FTP密码
        public string ftpRelativeURL;// 相对URL
        public string httpURL;// HTTP URL
        public int networkType;// 网络类型,1:外网设备,非1:内网设备
        public string networkTypeName;// 网络类型名称
        public int deviceContent;// 设备内容
        public string deviceContentName;// 设备内容名称
        public int devicePriority;// 设备优先级
    }
    public class UpdateImageFlagModel
    {
        public bool result;//删除封面图片，更新数据库标识位，true（成功）、false（失败）
    }
}
