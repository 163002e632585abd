/*
 * Serializable containers: UsersBin pairs a list of app_user records with an AppSystemConfig, and
 * TeacherInfoRet wraps one app_user.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model;
using DorlaTo.Model.Database;
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Model.Database.Bin
{
   [Serializable]
    public class UsersBin
    {
        public List<app_user> Users;
        public AppSystemConfig SystemConfig;
    }

    [Serializable]
    public class TeacherInfoRet
    {
        public app_user TeacherInfo;
    }
}
