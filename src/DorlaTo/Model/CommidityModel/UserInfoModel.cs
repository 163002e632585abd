/*
 * Two property bags holding only strings: UserBaseInfo covers UserName, RealName, Sex, UserType,
 * Face and SchoolType, and UserInfoExTeacher covers Cultrue, Position and the other teacher fields
 * through County. Neither validates or converts values, so Birthday and TeachAge stay as text.
 */
using DorlaTo.Model.Database;

namespace DorlaTo.Model.CommidityModel
{
    public class UserBaseInfo
    {
        public string UserName { set; get; }
        public string RealName { set; get; }
        public string Sex { set; get; }
        public string UserType { set; get; }

        public string Face { set; get; }
        public string SchoolType { set; get; }
    }

    public class UserInfoExTeacher
    {
        public string Cultrue { set; get; }
        public string Position { set; get; }
        public string JobTitle { set; get; }
        public string TeachAge { set; get; }
        public string Birthday { set; get; }
        public string Nation { set; get; }
        public string remark { set; get; }
        public string SubjectName { set; get; }
        public string GradeName { set; get; }
        public string VersionName { set; get; }

        public string School { set; get; }

        public string Province { set; get; }

        public string City { set; get; }

        public string County { set; get; }
    }
}
