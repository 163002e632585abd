/*
 * Plain data holders for homework answers, per-topic rates, student homework lists and new
 * homework notices.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ViewModel
{
    // 练习册详情
    public class HomeworkAnswerViewModel
    {
        public string homeworkClassId;
        public string homeworkAnswerId;
        public int usedTimes;
        public string content;
        public int errorCount;
        public int correctCount;
        public string correctRate;
        public int objectiveErrorEount;
        public int subjectiveErrorCount;
        public int starLevel;
        public string topicId;
        public string topicResult;
    }

    /// <summary>
    /// Adds a class-wide correct rate and a string-keyed map of HomeworkTopicViewModel entries to
    /// the single-answer fields it inherits.
    /// </summary>
    public class HomeworkAnswerStaticsViewModel: HomeworkAnswerViewModel
    {
        // 拉取指定 topicid 学生把个人答案放到 content
        public string classCorrectRate;    // 全班正确率
        /// <summary>
        /// Created empty with each instance, so callers can add entries without a null check.
        /// </summary>
        public Dictionary<string,HomeworkTopicViewModel> topicStatics = new Dictionary<string,HomeworkTopicViewModel>();
    }
   
    // 统计结果
    public class HomeworkTopicViewModel
    {
        public string topicId;
        public string rate;
    }

    // 查询作业
    public class HomeworkStudentListViewModel
    {
        public string publishtime;
        public string homeworktitle;
        public int state;
        public int result;
        public string homeworkClassId;
        public string homeworkPath;
       
    }

    // 作业提醒
    public class NewHomeworkNoticeViewModel
    {
        /// <summary>
        /// Starts as an empty list, so it is never null on a fresh instance.
        /// </summary>
        public List<string> subjectId = new List<string>(); 
    }
}
