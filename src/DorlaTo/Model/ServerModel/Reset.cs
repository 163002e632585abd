using DorlaTo.Model.ServerModel;

namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// 状态重置
    /// </summary>
    public class Reset : Message
    {
        /// <summary>
        /// The event name is fixed as "Reset". Classinfo is a different type from ClassInfo, and
        /// here student uid is a string, unlike StuInfo.user_id.
        /// </summary>
        public override string type
        {
            get { return "Reset"; }
        }

        /// <summary>
        /// 班级信息
        /// </summary>
        public Classinfo classInfo { get; set; }
    }

    /// <summary>
    /// 班级信息
    /// </summary>
    public class Classinfo
    {
        /// <summary>
        /// 班级名称
        /// </summary>
        public string className { get; set; }

        /// <summary>
        /// 学生信息
        /// </summary>
        public Student[] students { get; set; }
    }

    /// <summary>
    /// 学生信息
    /// </summary>
    public class Student
    {
        /// <summary>
        /// 学生用户名
        /// </summary>
        public string uname { get; set; }

        /// <summary>
        /// 用户id
        /// </summary>
        public string uid { get; set; }
    }
}
