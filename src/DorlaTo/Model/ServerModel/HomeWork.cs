/*
 * Header data for one homework: ids, title, memo, subject, owner, state, target classes, times and
 * topic count. All of them are strings, topicCount included.
 */
namespace DorlaTo.Model.ServerModel
{
    public class HomeWork
    {
        public string homeworkId;
        public string title;
        public string memo;
        public string subject;
        public string subjectId;
        public string ownerId;
        public string owner;
        public string sState;
        public string targetClassIds;
        public string targetClasses;
        public string deadLine;
        public string publishTime;
        public string createTime;
        public string topicCount;
    }

}
