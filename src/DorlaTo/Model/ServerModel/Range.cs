/*
 * One user's membership in a class, with the same fields as RelClassUser plus an int scount.
 */
using System;

namespace DorlaTo.Model.ServerModel
{
    public class Range
    {
        public string classId;
        public string className;
        public string userId;
        public string userName;
        public string userType;
        public string userTypeName;
        public string classAdmin;
        public int scount;
    }
}
