/*
 * One user's membership in a class: the class, the user, the user type and the class admin, all as
 * strings.
 */
namespace DorlaTo.Model.ServerModel
{
    public class RelClassUser
    {
        public string classId;
        public string className;
        public string userId;
        public string userName;
        public string userType;
        public string userTypeName;
        public string classAdmin;
    }
}
