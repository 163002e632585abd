using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// Answer of hw_GetHomeWorkStudentList: the homework handed out to the user's classes.
    /// </summary>
    public class StudentHomeworkConllectionNModel
    {
        public StudentHomeworkListNModel result;
    }

    public class StudentHomeworkListNModel
    {
        public List<StudentHomeworkNModel> dataList;
    }

    /// <summary>
    /// One handed-out homework of a class, with the student's result when it is done and where
    /// its package can be downloaded. Numbers come as text.
    /// </summary>
    public class StudentHomeworkNModel
    {
        public string homework_id;
        public string distribute_id;
        public string complete_id;
        public string class_id;
        public string class_name;
        public string subject_id;
        public string subject;
        public string title;
        public string publish_time;
        public string dead_line;
        public string teacher_id;
        public string teacher;
        public string student_id;
        public string student;
        public string used_times;
        public string error_count;
        public string correct_count;
        public string correct_rate;
        public string objective_error_count;
        public string subjective_error_count;
        public string star_level;
        public string filePath;
        public string ftp_host;
        public string ftp_port;
        public string ftp_user;
        public string ftp_pwd;
        public string http_url;
        public string device_type;
    }

    /// <summary>
    /// Answer of hw_QueryHomeWorkDisById.
    /// </summary>
    public class HomeworkDistributesNModel
    {
    }

    /// <summary>
    /// Answer of hw_QueryHomeWorkComById / hw_GetComHomeWorkInfoByUser: a homework, one student's
    /// answer and the class statistics.
    /// </summary>
    public class HomeworkCompleteNModel
    {
        public HomeworkNModel homeWork;
        public HomeworkAnswerNModel homeWorkComplete;
        public HomeworkStaNModel homeWorkSta;
        public List<HomeworkTopicStaNModel> homeWorkTopicSta;
        public List<HomeworkStudentNModel> ontimeMem;
        public List<HomeworkStudentNModel> timeoutMem;
        public List<HomeworkStudentNModel> unfinishedMem;
        public List<HomeworkClassNModel> classList;
        public List<HomeWorkDisAtt> attList;
    }

    public class HomeworkNModel
    {
        public string homeworkId;
        public string subjectId;
        public string subject;
        public string title;
        public string memo;
        public string topiccount;
        public string createTime;
        public string publishTime;
        public string deadLine;
    }

    public class HomeworkAnswerNModel
    {
        public string completeId;
        public string homeworkId;
        public string classId;
        public string completeStatus;
        public string content;
        public string usedTimes;
        public string errorCount;
        public string correctCount;
        public string correctRate;
        public string objectiveErrorCount;
        public string subjectiveErrorCount;
        public string starLevel;
    }

    /// <summary>
    /// Class statistics of a homework: correct rate and the number of students per grade.
    /// </summary>
    public class HomeworkStaNModel
    {
        public string classCorrectRate;
        public string aCount;
        public string bCount;
        public string cCount;
        public string dCount;
    }

    public class HomeworkTopicStaNModel
    {
        public string topicId;
        public string homeworkId;
        public string classId;
        public string rate;
    }

    public class HomeworkStudentNModel
    {
        public string userId;
        public string userName;
    }

    public class HomeworkClassNModel
    {
        public string classId;
        public string classMembers;
    }

    /// <summary>
    /// Parameters of hw_Do; every public field is sent under its own name.
    /// </summary>
    public class HomeworkDoParamNModel
    {
        public string homeworkId;
        public string distributeId;
        public string classId;
        public string className;
        public string teacherId;
        public string teacher;
        public string title;
        public string memo;
        public string subject;
        public string subjectId;
        public string deadLine;
        public string publishTime;
        public string studentId;
        public string student;
        public string completeStatus;
        public string correctRate;
        public string errorCount;
        public string correctCount;
        public string starLevel;
        public string objectiveErrorCount;
        public string subjectiveErrorCount;
        public string usedTimes;
        public string content;
        public string topicId;
        public string result;
    }

    /// <summary>
    /// Answer of volume_Upload: where the error notebook is synchronised.
    /// </summary>
    public class ErrorNoteFtpNModel
    {
        public List<ErrorNoteFtpInfo> result;
    }

    public class ErrorNoteFtpInfo
    {
        public string ftpHost;
        public string ftpPort;
        public string ftpUser;
        public string ftpPWD;
        public string ftpRelativeURL;
        public string relativeURL;
    }
}
