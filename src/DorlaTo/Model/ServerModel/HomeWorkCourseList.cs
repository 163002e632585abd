/*
 * HomeWorkCourseList wraps a list of HomeWorkCourse under result. Each entry is one homework given
 * to one student in a class, with its distribution id, completion status, times, subject and
 * teacher, all as strings. HomeWorkNotice has the same fields apart from studentId.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class HomeWorkCourseList
    {
        public List<HomeWorkCourse> result { get; set; }
    }

    public class HomeWorkCourse
    {
        public string classId { get; set; }
        public string className { get; set; }
        public string completeStatus { get; set; }
        public string deadLine { get; set; }
        public string distributeId { get; set; }
        public string homeworkId { get; set; }
        public string publishTime { get; set; }
        public string student { get; set; }
        public string studentId { get; set; }
        public string subject { get; set; }
        public string subjectId { get; set; }
        public string teacher { get; set; }
        public string teacherId { get; set; }
        public string title { get; set; }
    }
}
