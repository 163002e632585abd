/*
 * Plain data classes with no behavior that nest into trees. A VChapterModel holds VChapter nodes,
 * each of which can hold child VChapter nodes and a list of Video entries, and a VCommidity can
 * carry its own VChapter list. VCommidityModel and VideoModel wrap lists of VCommidity and Video
 * items next to integer fields whose names also appear in VideoPageModel. No constructor sets
 * defaults, so every list here is null until something assigns it.
 */
using System;
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class VChapterModel
    {
        public List<VChapter> result;
    }
    /// <summary>
    /// Nodes link downward through childChapters, while parent_id is a separate string that nothing
    /// here ties to that list. Code that builds or walks chapters must keep the two consistent, and
    /// recursion over childChapters or mountVideos must check for null lists.
    /// </summary>
    public class VChapter
    {
        public string chapter_id;
        public string chapter_name;
        public string com_id;
        public string parent_id;
        public int chapter_level;
        public int start_index;
        public int end_index;
        public int order_num;
        public int pagenum;
        public List<Video> mountVideos;
        public List<VChapter> childChapters;
    }
    public class VCommidityModel
    {
        public int _APP_P_NO { get; set; }
        public int _APP_RESULT_COUNT { get; set; }
        public int _APP_P_ROW_SIZE { get; set; }
        public int _APP_RESULT_OPT_CODE { get; set; }
        public List<VCommidity> _APP_RESULT_LIST { get; set; }
    }

    /// <summary>
    /// Every field is a string, including price, downloadTimes, praiseRate and commentCount, so any
    /// arithmetic or sorting on them needs parsing first. The first 23 fields match
    /// ToolCommidityItemModel by name and order.
    /// </summary>
    public class VCommidity
    {
        public string comId;
        public string comName;
        public string comType;
        public string comTypeName;
        public string contentType;
        public string contentTypeName;
        public string usergroupType;
        public string usergroupName;
        public string contentgroupType;
        public string contentgroupTypeName;
        public string phase;
        public string phaseId;
        public string gradeLevel;
        public string gradeLevelId;
        public string subject;
        public string subjectId;
        public string publisher;
        public string publisherId;
        public string fascicule;
        public string fasciculeId;
        public string bookEdtion;
        public string bookEdtionId;
        public string keywords;

        public string shelfType;
        public string price;
        public string bookInTime;
        public string formatName;
        public string sysDelete;
        public string dataModifiedTime;
        public string shelfTime;
        public string shelfer;
        public string downloadTimes;
        public string recommend;
        public string praiseDegree;
        public string remark;
        public string relationComId;
        public string comOrder;
        public string saleType;
        public string format;
        public string sState;
        public string sStateOperator;
        public string sStateOperatorName;
        public string sStateTime;
        public string praiseRate;
        public string commentCount;
        public string entityPackageCount;
        public string platformKey;
        public string isDisplay;
        public string eduCode;
        public string isHaveImg;
        public List<VChapter> Chapters;
    }

    public class VideoModel
    {
        public List<Video> dataList;
        public VideoPageModel pageData;
        public int recommend; // 0 或 1
    }
    /// <summary>
    /// Shares the _APP_P_NO, _APP_RESULT_COUNT and _APP_P_ROW_SIZE names with VCommidityModel but
    /// has no _APP_RESULT_OPT_CODE. It adds _APP_P_COUNT and the integer list _APP_P_L_NO.
    /// </summary>
    public class VideoPageModel
    {
        public int _APP_P_NO;
        public List<int> _APP_P_L_NO;

        public int _APP_P_COUNT;
        public int _APP_RESULT_COUNT;
        public int _APP_P_ROW_SIZE;
    }
    public class Video {
        private String chapter_id;
        public string video_id;
        public string video_name;
    }
}
