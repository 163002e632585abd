/*
 * HomeWorkNoticeList wraps a list of HomeWorkNotice under result. Each notice is one distributed
 * homework with its class, student, teacher, subject and times.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class HomeWorkNotice
    {
        public string classId { get; set; }
        public string className { get; set; }
        public string completeStatus { get; set; }
        public string deadLine { get; set; }
        public string distributeId { get; set; }
        public string homeworkId { get; set; }
        public string publishTime { get; set; }
        public string student { get; set; }
        public string subject { get; set; }
        public string subjectId { get; set; }
        public string teacher { get; set; }
        public string teacherId { get; set; }
        public string title { get; set; }
        /// <summary>
        /// A read-only alias that returns title, so code reading info gets the title. It has no
        /// setter of its own.
        /// </summary>
        public string info { get {return title;}}
    }

    public class HomeWorkNoticeList
    {
        public List<HomeWorkNotice> result { get; set; }
    } 
}
