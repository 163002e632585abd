/*
 * Constant key names for user action data: platform, grade level, course, publisher, login user
 * name and a command-key value.
 */
namespace DorlaTo.Model
{
    public class UserActionDataString
    {
        public const string platform_id = "platform_id";//平台识别
        public const string grade_level = "grade_level";//学段
        public const string com_name = "com_name";//课程表
        public const string publisher = "publisher";//出版社
        public const string LOGINACCOUNTUSERNAME = "LoginAccountUsername";//用户名
        public const string CMDKEYDOWNVALUE = "cmdKeyDownValue";//CMD密码
    }
}
