/*
 * Response shapes for class lookups. MyClassResult lists ClassInfo entries through public fields.
 * ClassData carries an integer result, a message and a StuInfo array.
 */
namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// 我的班级接口返回
    /// </summary>
    public class MyClassResult
    {
        public ClassInfo[] result;
    }

    /// <summary>
    /// 班级信息
    /// </summary>
    public class ClassInfo
    {
        public string class_id;
        public string class_name;
    }

    /// <summary>
    /// 班级学生数据返回
    /// </summary>
    public class ClassData
    {
        public int result { get; set; }
        public StuInfo[] data { get; set; }
        public string msg { get; set; }
    }

    /// <summary>
    /// 学生用户数据
    /// </summary>
    public class StuInfo
    {
        public string class_id { get; set; }
        public string class_name { get; set; }
        /// <summary>
        /// This user_id is an int, while Student.uid is a string, so moving between them needs a
        /// conversion.
        /// </summary>
        public int user_id { get; set; }
        public string user_name { get; set; }
        public int user_type { get; set; }
        public string user_type_name { get; set; }
        public bool class_admin { get; set; }
    }
}
