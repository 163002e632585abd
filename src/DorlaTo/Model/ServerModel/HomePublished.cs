/*
 * Shapes for homework that has already been assigned. HomeWorkStaClass gives totals and counts for
 * each class. HomeWorkPublished flattens a homework together with its class and the storage device
 * of an attachment, including FTP and HTTP access fields. hw_GetHomeWorkDisList pairs a list of
 * these with PageData, and its Result class wraps that under result.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class HomeWorkStaClass
    {
        public string homeworkId;
        public string title;
        public string subject;
        public string subjectId;
        public string ownerId;
        public string sState;
        public string classId;
        public string className;
        public string deadLine;
        public string publishTime;
        /// <summary>
        /// The counts here are ints, while completeRate stays a string.
        /// </summary>
        public int totalNumber;
        public int ontimeNumber;
        public int timeoutNumber;
        public int unfinishedNumber;
        public string completeRate;
        public int needMarkNumber;
        public int chechedhomcount;
    }

    /// <summary>
    /// 已布置作业的属性
    /// </summary>
    public class HomeWorkPublished
    {
        /// <summary>
        /// Every value here is a string, including unfinished_number and ftp_port.
        /// </summary>
        public string homework_id;
        public string title;
        public string memo;
        public string subject;
        public string subjectId;
        public string teacher_id;
        public string class_id;
        public string class_name;
        public string publish_time;
        public string class_correct_rate;
        public string unfinished_number;
        /// <summary>
        /// deviceId and device_id are two separate fields, and each is filled on its own.
        /// </summary>
        public string attId;
        public string deviceId;
        public string filePath;
        public string device_id;
        public string device_name;
        public string server_id;
        public string device_type;
        public string ftp_host;
        public string ftp_port;
        public string ftp_user;
        public string ftp_relativeurl;
        public string ftp_pwd;
        public string http_url;
        public string network_type;
        public string network_type_name;
        public string device_content;
        public string device_content_name;
        public string device_priority;
    }

    /// <summary>
    /// 页数信息
    /// </summary>
    public class PageData
    {
        /// <summary>
        /// Four int paging values. Nothing here derives any one of them from the others.
        /// </summary>
        public int _APP_P_NO;
        public int _APP_RESULT_COUNT;
        public int _APP_P_ROW_SIZE;
        public int _APP_P_COUNT;
    }

    /// <summary>
    /// 布置作业列表的返回结果
    /// </summary>
    public class hw_GetHomeWorkDisList
    {
        public List<HomeWorkPublished> dataList;
        public PageData pageData;
    }

    /// <summary>
    /// 布置作业列表的返回结果
    /// </summary>
    public class hw_GetHomeWorkDisListResult
    {
        public hw_GetHomeWorkDisList result;
    }

}
