using System;
using System.Collections.Generic;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model.Entity;
using DorlaTo.Model.Networkdrive;

namespace DorlaTo.Model.UIModel
{
    /// <summary>
    /// Serializable, so renaming or removing members can break data saved from earlier runs.
    /// </summary>
    [Serializable]
    /** 章节树结构
    *将解析章节树结构数据封装成类
    **/
    public class ChapterInfoModel
    {/// <summary>
        /// 教材ID
        /// </summary>
        public string TextbookID { get; set; }
        public string coursecode { get; set; }
        public string UserType { get; set; }
        public string keypadSet { get; set; }
        public string encoding { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// 题目列表
        /// </summary>
        public List<CartoonModel> list { get; set; }

    }

    //题目列表
    [Serializable]
    public class CartoonModel
    {
        /// <summary>
        /// 章节名称
        /// </summary>
        public string chapterName { get; set; }
        /// <summary>
        /// 习题章节相对路径
        /// </summary>
        public string exerciseName { get; set; }
        /// <summary>
        /// 习题ID
        /// </summary>
        public string gameId { get; set; }

        /// <summary>
        /// 习题名称(ID)
        /// </summary>
        public string gameName { get; set; }
        /// <summary>
        /// 习题类型
        /// </summary>
        public string gameType { get; set; }
        /// <summary>
        /// 习题编号
        /// </summary>
        public string exerciseNumber { get; set; }
        /// <summary>
        /// 内容ID
        /// </summary>
        public string contentid { get; set; }
        /// <summary>
        ///是否可以预约
        /// </summary>
        public string havereserve { get; set; }
        /// <summary>
        /// 题目缩略图
        /// </summary>
        public string thumbnail { get; set; }

        /// <summary>
        /// 题目数目
        /// </summary>
        public string count { get; set; }
        ///<summary>
        /// 时长
        ///</summary>
        public string time { get; set; }
        ///<summary>
        /// 积分
        ///</summary>
        public string cost { get; set; }
        ///<summary>
        /// 兑换时间
        ///</summary>
        public string costList { get; set; }
        /// <summary>
        /// 提问类型
        /// </summary>
        public string createUserType { get; set; }
        /// <summary>
        /// The members from here to FontSize carry no descriptions; their meaning is set wherever
        /// the data is produced.
        /// </summary>
        public string Tigan { get; set; }
        public string XX { get; set; }//选项
        public string LXTZ { get; set; }
        public string LXXX { get; set; }
        public string FontSize { get; set; }
        /// <summary>
        /// 习题状态(0，草稿状态；1，完成状态)
        /// </summary>
        public string exerciseStatus { get; set; }
        /// <summary>
        /// 阶段
        /// </summary>
        public string sectionName { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string editTime { get; set; }

        /// <summary>
        /// 设置编辑窗口是否可见
        /// </summary>
        public Boolean showEdit { get; set; }
        /// <summary>
        /// 本地缩略图路径
        /// </summary>
        public string localThumbnail { get; set; }


    }
    //如果文件放在服务器，检测文件版本信息类
    [Serializable]
    public class VerInfo
    {
        /// <summary>
        /// 元数据时间
        /// </summary>
        public string timemeta { get; set; }
        /// <summary>
        /// 所属游戏资源编号
        /// </summary>
        public string timegame { get; set; }
        /// <summary>
        /// 皮肤编号
        /// </summary>
        public string timepublic { get; set; }
        /// <summary>
        /// 播放器编号
        /// </summary>
        public string timeplay { get; set; }
        public string gameId { get; set; }
        public string status { get; set; }
        public string parameter { get; set; }

    }
    /// <summary>
    /// 新的搜索习题
    /// </summary>
    public class CartoonSearchResult
    {
        public int _APP_P_NO { get; set; }
        public int _APP_P_COUNT { get; set; }
        public int _APP_P_ROW_SIZE { get; set; }
        public int _APP_RESULT_COUNT { get; set; }
        /// <summary>
        /// Holds the matched exercises for one page of search results.
        /// </summary>
        public CartoonModel[] _APP_RESULT_LIST { get; set; }
        public int _APP_RESULT_OPT_CODE {get;set;}
 
        
    }

 /// <summary>
    /// 一本教材 
 /// </summary>
    [Serializable]
    public class Coursewarebook 
    {
        /// <summary>
        /// 教材ID
        /// </summary>
        public string bookId;
        /// <summary>
        /// 路径
        /// </summary>
        public string bookPath;
        /// <summary>
        /// 教材名
        /// </summary>
        public string bookname;
        /// <summary>
        /// 当前教材的下载状态
        /// </summary>
        public long currentbookState;
        /// <summary>
        /// 当前教材下载进度
        /// </summary>
        public long currentbookProgress;
       
    
    }
    /// <summary>
    /// One courseware entry in the workspace, identified by course and chapter.
    /// </summary>
    [Serializable]
    public class Coursed
    {
        public string coursename;

        public string coursedate;
        public string courseId;
        public string chapterid;
        
    }

    /// <summary>
    /// Courseware opened in the tool, split into workspace items and network-drive items.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 用软件打开的课件
    /// </summary>
    public class CourseWare
    {
        /// <summary>
        /// 工作区课件集合
        /// </summary>
        public Coursed[] course;
        /// <summary>
        /// 网盘课件集合
        /// </summary>
        public NetWorkDriveList[] drive;
    
    }

    //微课列表分页类
    public class DownListBin
    {

        //当前总条数
        public long Count;
        //每页多少条记录
        public long itemsPerPage;

        //当前页
        public long currentPage;

        /// <summary>
        /// Holds the download records on the current page.
        /// </summary>
        public List<mybook_download_records> items;
    }
    /// <summary>
    /// The string fields hold values such as the time, length and size as text, exactly as they are
    /// stored.
    /// </summary>
    [Serializable]
    public class MicroClassModel
    {

        /// <summary>
        /// 微课id 编号
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 用户id
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 微课地址
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 视频长度
        /// </summary>
        public string VideoLen { get; set; }
        /// <summary>
        /// 视频类型0：本地，1：其他
        /// </summary>
        public int VideoType { get; set; }
        /// <summary>
        /// 1:逻辑删除
        /// </summary>
        public int IsDel { get; set; }
        /// <summary>
        /// 视频名称
        /// </summary>
        public string VideoName { get; set; }
        /// <summary>
        /// 视频大小
        /// </summary>
        public string VideoSize { get; set; }
    }

    //微课列表分页类
    public class MicroClassPage
    {
        //当前页
        public int _APP_P_NO { get; set; }

        //每页多少条记录
        public int _APP_P_ROW_SIZE { get; set; }

        //当前列表条数
        public int _APP_RESULT_COUNT { get; set; }
        /// <summary>
        /// 查询条数
        /// </summary>
        public int _APP_TOTAL_COUNT { get; set; }

    }


    //我的下载记录分页类
    public class MyBookDownLoadRecordPager
    {

        //当前总条数
        public long _APP_RESULT_COUNT;
        //每页多少条记录
        public long _APP_P_ROW_SIZE;
        //当前页
        public long _APP_P_NO;
    }

    /// <summary>
    /// Type and State are numeric codes; see the inline notes for their meanings.
    /// </summary>
    [Serializable]
    public class BookBin
    {
        public string Id;
        public string CoverPath;
        public string Name;
        public string Publish;
        public long Type;//0练习册，1课本
        public long State;//0未下载1下载
        public long Sort;
        public long Progress;
        public string CommidityId;
        public string PlatformId;
        public long IsNew;
    }
    /// <summary>
    /// Sets which class-space panels are visible. The identity label defaults to teacher.
    /// </summary>
    [Serializable]
    public class ClassspaceBin
    {
        /// <summary>
        /// 班级管理
        /// </summary>
        public bool classManageVisible;
        /// <summary>
        /// 班级笔记
        /// </summary>
        public bool classNoteVisible;
        /// <summary>
        /// 班级分享
        /// </summary>
        public bool classSharesVisible;
        /// <summary>
        /// 发现
        /// </summary>
        public bool classQuVisible;
        /// <summary>
        /// 头像
        /// </summary>
        public string userImage;
        /// <summary>
        /// 昵称
        /// </summary>
        public string userName;
        /// <summary>
        /// 身份
        /// </summary>
        public string userType = "老师";
        /// <summary>
        /// 班级情况
        /// </summary>
        public List<JoinClassNameAndNum> joinClassList;

    }

    /// <summary>
    /// 教材章节资源映射
    /// </summary>
    [Serializable]
    public class TeachMapModel
    {
        /// <summary>
        /// Maps one textbook chapter to its resource list.
        /// </summary>
        public string TextbookId { get; set; }
        public string ChapterId { get; set; }
        public Item Resource { get; set; }
    }

    /// <summary>
    /// Wrapper that holds the resource list for a chapter mapping.
    /// </summary>
    [Serializable]
    public class Item
    {
        public List<ResourceModel> items { get; set; }
    }

    [Serializable]
    public class ResourceModel
    {
        public string resourceid { get; set; }
        public string name { get; set; }
        public bool active { get; set; }
        public string type { get; set; }
        public string restype { get; set; }
        public string formatname { get; set; }
        public string filename { get; set; }
        public string path { get; set; }
        public string platformid { get; set; }
        /// <summary>
        /// Display order among a chapter's resources.
        /// </summary>
        public int sort { get; set; }
    }

    [Serializable]
    public class ResourceSort
    {
        public string resourceid { get; set; }
        public int sort { get; set; }
    }

}
