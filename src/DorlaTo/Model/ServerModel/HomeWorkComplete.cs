/*
 * One student's completion of a homework: the homework and class it belongs to, its times, the
 * student and teacher, and the mark status, rank and comment. All of these are strings.
 */
namespace DorlaTo.Model.ServerModel
{
    public class HomeWorkComplete
    {
        public string completeId;
        public string homeworkId;
        public string classId;
        public string className;
        public string title;
        public string memo;
        public string subject;
        public string subjectId;
        public string deadLine;
        public string publishTime;
        public string completeTime;
        public string studentId;
        public string student;
        public string teacherId;
        public string teacher;
        public string markStatus;
        public string distibuteId;
        public string rank;
        public string comment;
    }
}
