namespace DorlaTo.Homework.NewHomeWork
{
    /// <summary>
    /// Message names exchanged between the teacher and student sides. The string values are what
    /// goes over the wire, so renaming a constant is safe but changing its value breaks the other
    /// side.
    /// </summary>
    public static class MessageHeader
    {

        /// <summary>
        /// 通知教师端或者学生端的作业状态的更新
        /// </summary>
        public const string NoticeHomeWorkMsg = "getSubjectStatus";
        /// <summary>
        /// 教师端接收并更新学生端作业状态
        /// </summary>
        public const string UpdateHomeWorkMsg = "updateSubjectStatus";
        /// <summary>
        /// 教师端通知学生端展开章节
        /// </summary>
        public const string SetChooseQuestions = "setChooseQuestions";
        /// <summary>
        /// 教师端通知学生端的获取章节内容
        /// </summary>
        public const string GetChapterContent = "getChapterContent";
        /// <summary>
        /// 教师端向学生端获取自己的屏幕内容
        /// </summary>
        public const string GetScreenContent = "GetScreenContent";
        /// <summary>
        /// 教师端请求学生端展示章节内容
        /// </summary>
        public const string ShowChapterContent = "showChapterContent";
        /// <summary>
        /// 教师端请求学生端提交作业
        /// </summary>
        public const string CommitHomeworkResult = "commitHomeworkResult";
        /// <summary>
        /// 教师端继续当前作业，学生端保存历史试卷
        /// </summary>
        public const string SaveSelfTestResult = "saveSelfTestResult";
        /// <summary>
        /// 教师接口调取作业接口
        /// </summary>
        public const string GetHomeWorkList = "getHomeworkList";
        /// <summary>
        /// 学生接口显示作业列表返回作业信息
        /// </summary>
        public const string SetHomeWorkList = "showHomeworkList";
        /// <summary>
        /// Sent under the value "showExerciseBook", with no stated direction.
        /// </summary>
        public const string ShowExerciseBook = "showExerciseBook";
        /// <summary>
        /// 教师或者学生端的题库右键添加题目通知学生端或者教师端接收到数据进行插入
        /// </summary>
        public const string AppendTopic = "addTopic";
        /// <summary>
        /// 教师端或者学生端的作业页面右键讲解
        /// </summary>
        public const string explainTopic = "explainTopic";
        /// <summary>
        /// 学生端获取讲解的数据
        /// </summary>
        public const string getExplainContent = "getExplainContent";
        /// <summary>
        /// 教师端或者学生端设置讲解内容
        /// </summary>
        public const string setExplainContent = "setExplainContent";
        /// <summary>
        /// 关闭讲解
        /// </summary>
        public const string closeExplain = "closeExplain";
        /// <summary>
        /// 教师接口存储录音文件
        /// </summary>
        public const string Recording = "Recording";
        /// <summary>
        /// 教师或者学生端的作业页面右键编辑
        /// </summary>
        public const string EidtTopic = "editTopic";

        /// <summary>
        /// 教师或者学生端的作业页面右键删除
        /// </summary>
        public const string DeleteTopic = "delTopic";
        /// <summary>
        /// 学生端使用创建的新作业目录
        /// </summary>
        public const string ShowHomeworkContent = "showHomeworkContent";
        /// <summary>
        /// 教师单个试卷试题批改完成后试题详情页
        /// </summary>
        public const string showHomeworkResult = "showHomeworkResult";

        /// <summary>
        /// 新建空白作业
        /// </summary>
        public const string WriteNewHomeWork = "getHomeworkContent";

        /// <summary>
        /// 回退到课本页
        /// </summary>
        public const string BackHomepage = "backHomepage";

        /// <summary>
        /// 回退到书架页
        /// </summary>
        public const string BackShelf = "backShlef";

        /// <summary>
        /// 回退到书架页
        /// </summary>
        public const string backToBookshelf = "backToBookshelf";
        /// <summary>
        /// 教师端进入或者学生端的下一份试卷
        /// </summary>
        public const string ViewSingleStuHomeworkResult = "setStudentHomeworkContent";
        /// <summary>
        /// The constant name and its value are the same string.
        /// </summary>
        public const string getUserHomeworkAnswer = "getUserHomeworkAnswer";
        /// <summary>
        /// 教师端更新学生端习作批改功能
        /// </summary>
        public const string setUserHomeworkproduce = "setUserHomeworkproduce";
        /// <summary>
        /// 教师端更新学生端习作批改功能
        /// </summary>
        public const string setUserHomeworkAnswer = "setUserHomeworkAnswer";
        /// <summary>
        ///  教师端查看学生端历次成绩
        /// </summary>
        public const string viewUserScoreHistory = "viewUserScoreHistory";
        /// <summary>
        /// 学生端存储作业数据
        /// </summary>
        public const string AppendErrorTopics = "appendErrorTopics";

        /// <summary>
        /// 学生端通知教师端错题数据存储位置
        /// </summary>
        public const string setErrorTopicsPath = "setErrorTopicsPath";

        /// <summary>
        /// These five constants carry no summary. In each one the value equals the constant's own
        /// name, so both sides must match that exact spelling.
        /// </summary>
        public const string refreshErrorData = "refreshErrorData";
        public const string saveTestRecord = "saveTestRecord";
        public const string commitTestRecord = "commitTestRecord";
        public const string postTopic = "postTopic";
        public const string sendDataWithoutTopicsChange = "sendDataWithoutTopicsChange";
        /// <summary>
        /// 添加题目
        /// </summary>
        public const string addTopic = "addtopic";
        /// <summary>
        /// 打开题库
        /// </summary>
        public const string goShop = "goshop";
        /// <summary>
        /// 布置作业
        /// </summary>
        public const string assignMent = "assignment";
        /// <summary>
        /// 查看作业
        /// </summary>
        public const string viewHomeWork = "viewHomeWork";
        /// <summary>
        /// The value "setHomeWorkList" differs from SetHomeWorkList, which sends
        /// "showHomeworkList". The two constants differ only in letter case.
        /// </summary>
        public const string setHomeWorkList = "setHomeWorkList";
        /// <summary>
        /// This value equals GetHomeWorkList, so both names send the same message and a receiver
        /// cannot tell them apart. By contrast, addTopic sends "addtopic" and AppendTopic sends
        /// "addTopic", which differ only by case, and a case-sensitive match treats them as
        /// separate messages.
        /// </summary>
        public const string getHomeWorkList = "getHomeworkList";
        /// <summary>
        /// 设置教师端或者学生端作业当前场景
        /// </summary>
        public const string setCurrentScene = "setScene";

    }
}
