/*
 * Pulls the book commodities pushed to the logged-in user. DowloadBook builds the query from the
 * user info held in GlobalVariant: organisation account, user type, subject ids, grade ids and
 * semester. user_getUserBook posts them to "scptBookPush". The private helper keeps only entries
 * with com_type 1 and converts each into a local commidity through CommitySvrManager.
 */
using System.Collections.Generic;
using DorlaTo.Common.Global;
using DorlaTo.Model;
using System;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.App;
using Unity;

namespace DorlaTo.ModelService
{
    public class UserBookManager
    {
        public List<Model.ServerModel.commitySvr> user_getUserBook(string orgAccount, long userType, string subjectIds, string gradeLevelIds, string semesterId)
        {
            WebClient client = null;
            client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();

            var request = WebRequest.Create("scptBookPush", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("orgAccount", orgAccount);
            request.AddWebParam("userType", userType);
            request.AddWebParam("subjectIds", subjectIds);
            request.AddWebParam("gradeLevelIds", gradeLevelIds);
            // A null semester is sent as an empty string instead of being left out.
            request.AddWebParam("semesterId", semesterId==null?"":semesterId);

            var result = client.Execute<UserBookComResult>(request);
            if (result.AccessSccuessed)
            {
                UserBookComResult re = result.Entity;
                // Returns the server list as it is, including entries of every com_type; null only
                // when the access fails.
                return re.result;
            } return null;
        }

        private List<commidity> user_getUserBookcommidity(string orgAccount, long userType, string subjectIds, string gradeLevelIds, string semesterId)
        {
            List<commidity> listcom = new List<commidity>();

            List<Model.ServerModel.commitySvr> reslist = user_getUserBook(orgAccount, userType, subjectIds, gradeLevelIds, semesterId);
            // A failed request and an empty reply both give an empty list, never null.
            if (reslist != null)
            {
                ServerDataService.CommitySvrManager comManager = new ServerDataService.CommitySvrManager();
                foreach (Model.ServerModel.commitySvr item_commit in reslist)
                {
                    // Only com_type 1 entries are converted; all others are dropped.
                    if (item_commit.com_type == 1)
                    {  
                        commidity com = comManager.GetcomFormcomsvr(item_commit);
                        listcom.Add(com);
                    }
                   
                }
            }
            return listcom;

        }

        public List<commidity> DowloadBook()
        {
            UserinfoSysResult user = GlobalVariant.Instance.Userinfo;



            if (user == null || user.result == null || user.result.sysUser == null)
            {
                // Without a loaded user, an empty list is returned and no request is made.
                return new List<commidity>();
            }

            // user.result and its sysUser are non-null here, checked above. The later check does not
            // protect these two reads.
            string orgAccount = user.result.sysUser.center_user_key;

            long userType = user.result.sysUser.user_type;
            string subjectIds = "";
            string gradeLevelIds = "";
            // Defaults to "0" when neither student nor teacher info supplies a semester.
            string semesterId = "0";

            if (user != null && user.result != null)
            {
                if (user.result.teacherSubjectInfo != null)
                {

                    foreach (var item in user.result.teacherSubjectInfo)
                    {
                        string str = item.subject_id;
                        subjectIds = subjectIds + item.subject_id + ",";
                    }
                    // Subjects "3" and "5" give "3,5,", which is trimmed to "3,5"; with no
                    // subjects it stays empty.
                    subjectIds = subjectIds.TrimEnd(new char[] { ',' });
                }

                if (user.result.studentInfo != null)
                {
                    semesterId = user.result.studentInfo.semester_id;
                    gradeLevelIds = user.result.studentInfo.grade_id;

                }
                if (user.result.teacherInfo != null)
                {
                    // Runs after the student block, so for a user with both kinds of info the
                    // teacher's semester wins.
                    semesterId = user.result.teacherInfo.semester_id;

                }
                if (user.result.teacherClassInfo != null)
                {
                    foreach (var teacher in user.result.teacherClassInfo)
                    {
                        // Appended to any grade id already set from student info; with only
                        // teacher classes in grades 7 and 8 the result is "7,8".
                        gradeLevelIds = gradeLevelIds + teacher.grade_id + ",";

                    }
                    gradeLevelIds = gradeLevelIds.TrimEnd(new char[] { ',' });
                }
            }

            return user_getUserBookcommidity(orgAccount, userType, subjectIds, gradeLevelIds, semesterId);

        }




    }
}
