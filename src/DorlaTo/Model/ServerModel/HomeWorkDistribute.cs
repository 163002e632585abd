/*
 * One homework as distributed to a single student: distribution and homework ids, teacher, title,
 * subject, times, student, class, completion status and memo. All of them are strings.
 */
namespace DorlaTo.Model.ServerModel
{
    public class HomeWorkDistribute
    {
        public string distributeId;
        public string homeworkId;
        public string teacherId;
        public string teacher;
        public string title;
        public string subject;
        public string subjectId;
        public string deadLine;
        public string publishTime;
        public string studentId;
        public string student;
        public string classId;
        public string className;
        public string completeStatus;
        public string memo;
    }
}
