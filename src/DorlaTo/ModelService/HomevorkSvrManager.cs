/*
 * Wraps the homework and attachment actions of a remote service as POST requests and turns each
 * response into a model object, a bool or null. Every request method follows the same path: it
 * resolves a WebClient through the Unity container held by MyApp.ServiceLocator, builds a
 * WebRequest from an action name plus "appRequest", adds named parameters, calls Execute<T>, and
 * returns data only when AccessSccuessed is set. The class has no fields, so the methods share no
 * state and can be called in any order. Only GetCourseHomeworkList and att_Down catch exceptions;
 * in every other method, exceptions from resolving or executing reach the caller.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.ServerModel;
using Unity;


namespace DorlaTo.ModelService
{
    /// <summary>
    /// Because each method gets its own client per call and nothing is stored on the instance, one
    /// instance can serve any number of calls, and Dispose has nothing to release.
    /// </summary>
    public class HomevorkSvrManager : IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// 查询科目班级信息列表
        /// </summary>
        /// <param name="teacherId">教师在线ID</param>
        /// <returns></returns>
        public List<Range> hw_Range(string teacherId)
        {
            WebClient webClient = null;
            // The container is fetched from MyApp.ServiceLocator on every call, and its
            // registration decides whether Resolve hands back a new or a shared client.
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // The first argument is the server action name; "appRequest" and POST are the same for
            // every request built in this class.
            WebRequest request = WebRequest.Create("hw_Range", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("teacherId", teacherId);
            //执行请求
            WebResponse<List<Range>> responseResult = webClient.Execute<List<Range>>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                // Returns the deserialized list unchanged, so whatever the server put in Entity,
                // including null, reaches the caller.
                return responseResult.Entity;
            }

            // Null is the only failure signal, so callers must check for it before iterating.
            return null;
        }
        /// <summary>
        /// 查询布置作业列表信息
        /// </summary>
        /// <param name="teacherId">教师ID</param>
        /// <param name="cpage">当前页码</param>
        /// <param name="cpagesize">作业显示页</param>
        /// <returns></returns>
        public List<HomeWorkCourse> GetCourseHomeworkList(string teacherId, int cpage, int cpagesize)
        {
            // When the network context reports any state other than NetworkConnected, no request
            // is built at all, and the caller gets the same null as for a failed request.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.NetworkConnected)
            { return null; }
            // The try covers both the request and the read of the result, so any exception along
            // the way ends in the null at the bottom.
            try
            {
                WebClient webClient = null;
                webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
                // The teacherId argument is sent under the parameter name userID.
                WebRequest request = WebRequest.Create("hw_GetHomeWorkTeacherDisList", "appRequest", RestSharp.Method.POST);
                //增加请求的参数
                request.AddWebParam("userID", teacherId);
                // cpage and pageSize are passed through as given, and the server decides how they
                // map to records.
                request.AddWebParam("cpage", cpage);
                request.AddWebParam("pageSize", cpagesize);
                //执行请求
                WebResponse<HomeWorkCourseList> responseResult = webClient.Execute<HomeWorkCourseList>(request);
                //判断请求是否成功
                if (responseResult.AccessSccuessed)
                {
                    // The response wraps the list in HomeWorkCourseList, and only its result
                    // member is returned; if Entity is null, this read throws and the empty catch
                    // turns that into null.
                    var resultList = responseResult.Entity.result;

                    return resultList;
                }
            }
            catch { }
            // Reached after an unsuccessful access or any exception inside the try, so the caller
            // cannot tell these cases apart.
            return null;
        }
        /// <summary>
        /// 获取上传临时地址
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="userType"></param>
        /// <param name="orgID"></param>
        /// <returns></returns>
        public att_UploadCollections att_Upload(string userID, string userType, string orgID)
        {
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // Requests upload information for the given user, user type and organisation; the
            // three values are added exactly as passed.
            WebRequest request = WebRequest.Create("att_Upload", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("userID", userID);
            request.AddWebParam("userType", userType);
            request.AddWebParam("orgID", orgID);

            //执行请求
            WebResponse<att_UploadCollections> responseResult = webClient.Execute<att_UploadCollections>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                // The whole att_UploadCollections entity is returned for the caller to read.
                return responseResult.Entity;
            }

            return null;
        }
        /// <summary>
        /// 获取网络附件地址
        /// </summary>
        /// <param name="attID"></param>
        /// <param name="attType"></param>
        /// <param name="userID"></param>
        /// <param name="orgID"></param>
        /// <returns></returns>
        public att_DownCollections att_Down(string attID, string attType, string userID, string orgID)
        {
            WebClient webClient = null;
            try
            {
                // Here, resolving the client is inside the try as well, so a container failure
                // also ends in null instead of an exception.
                webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
                WebRequest request = WebRequest.Create("att_Down", "appRequest", RestSharp.Method.POST);
                //增加请求的参数
                request.AddWebParam("attID", attID);
                request.AddWebParam("attType", attType);
                request.AddWebParam("userID", userID);
                request.AddWebParam("orgID", orgID);

                //执行请求
                WebResponse<att_DownCollections> responseResult = webClient.Execute<att_DownCollections>(request);
                //判断请求是否成功
                if (responseResult.AccessSccuessed)
                {
                    // Returns the download information object as deserialized.
                    return responseResult.Entity;
                }
            }
            catch { }

            // Covers both an unsuccessful access and any caught exception.
            return null;
        }
        /// <summary>
        /// 发布作业
        /// </summary>
        /// <param name="hwork"></param>
        /// <param name="HomeWorkDisAttList"></param>
        /// <param name="deviceId"></param>
        /// <param name="needhomework">是否传递作业ID</param>
        /// <returns></returns>
        public bool Publish(HomeWork hwork, List<HomeWorkDisAtt> HomeWorkDisAttList, string deviceId, bool needhomework = false)
        {
            // Each of these four strings collects one field from every attachment, in list order,
            // so position n in each string refers to the same attachment.
            string fileName = "";
            string fileTitle = "";
            string relativeUrl = "";
            string size = "";

            // Example: attachments a.doc (size 10) and b.pdf (size 20) build "a.doc;b.pdf;" and
            // "10;20;", which the TrimEnd calls below send as "a.doc;b.pdf" and "10;20". An empty
            // list leaves all four strings empty; a null list throws here.
            foreach (var item in HomeWorkDisAttList)
            {
                fileName += string.Format("{0};", item.filename);
                fileTitle += string.Format("{0};", item.title);
                relativeUrl += string.Format("{0};", item.relativeUrl);
                size += string.Format("{0};", item.size);
            }
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // Publishing and saving both go through the action name hw_SaveOrPublisth; which of
            // the two the server performs depends on the hwork fields sent, such as sState.
            WebRequest request = WebRequest.Create("hw_SaveOrPublisth", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("title", hwork.title);
            request.AddWebParam("deadLine", hwork.deadLine);
            request.AddWebParam("memo", hwork.memo);
            request.AddWebParam("owner", hwork.owner);
            request.AddWebParam("ownerId", hwork.ownerId);
            request.AddWebParam("sState", hwork.sState);
            request.AddWebParam("subject", hwork.subject);
            request.AddWebParam("subjectId", hwork.subjectId);
            // targetClasses and targetClassIds must be non-null, because TrimEnd is called on them
            // directly; a value such as "c1;c2;" is sent as "c1;c2".
            request.AddWebParam("targetClasses", hwork.targetClasses.TrimEnd(';'));
            request.AddWebParam("targetClassIds", hwork.targetClassIds.TrimEnd(';'));
            request.AddWebParam("fileName", fileName.TrimEnd(';'));
            request.AddWebParam("fileTitle", fileTitle.TrimEnd(';'));
            request.AddWebParam("relativeUrl", relativeUrl.TrimEnd(';'));
            request.AddWebParam("size", size.TrimEnd(';'));
            request.AddWebParam("deviceId", deviceId);
            request.AddWebParam("topicCount", hwork.topicCount);
            // The flag only decides whether homeworkId is added; every other parameter is the same
            // either way.
            if (needhomework)
                request.AddWebParam("homeworkId", hwork.homeworkId);//修改有homeworkId
            //执行请求
            WebResponse<object> responseResult = webClient.Execute<object>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                // True means only that the server reported a successful access.
                return true;
            }

            return false;
        }


        /// <summary>
        /// 修改作业
        /// </summary>
        /// <param name="hwork"></param>
        /// <param name="HomeWorkDisAttList"></param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public bool hw_Edit(HomeWork hwork, List<HomeWorkDisAtt> HomeWorkDisAttList, string deviceId)
        {
            // Attachment fields are joined exactly as in Publish, one ';'-separated string per
            // field with the trailing separator trimmed.
            string fileName = "";
            string fileTitle = "";
            string relativeUrl = "";
            string size = "";

            foreach (var item in HomeWorkDisAttList)
            {
                fileName += string.Format("{0};", item.filename);
                fileTitle += string.Format("{0};", item.title);
                relativeUrl += string.Format("{0};", item.relativeUrl);
                size += string.Format("{0};", item.size);
            }
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // Unlike Publish, this targets the hw_Edit action, always sends homeworkId first, and
            // sends no topicCount.
            WebRequest request = WebRequest.Create("hw_Edit", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("homeworkId", hwork.homeworkId);
            request.AddWebParam("title", hwork.title);          
            request.AddWebParam("deadLine", hwork.deadLine);      
            request.AddWebParam("memo", hwork.memo);
            request.AddWebParam("owner", hwork.owner);
            request.AddWebParam("ownerId", hwork.ownerId);
            request.AddWebParam("sState", hwork.sState);
            request.AddWebParam("subject", hwork.subject);
            request.AddWebParam("subjectId", hwork.subjectId);
            // As in Publish, both class strings must be non-null before TrimEnd.
            request.AddWebParam("targetClasses", hwork.targetClasses.TrimEnd(';'));
            request.AddWebParam("targetClassIds", hwork.targetClassIds.TrimEnd(';'));
            request.AddWebParam("fileName", fileName.TrimEnd(';'));
            request.AddWebParam("fileTitle", fileTitle.TrimEnd(';'));
            request.AddWebParam("relativeUrl", relativeUrl.TrimEnd(';'));
            request.AddWebParam("size", size.TrimEnd(';'));
            request.AddWebParam("deviceId", deviceId);
            //执行请求
            WebResponse<object> responseResult = webClient.Execute<object>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Submits a student's work for one distribution record: it copies the record's ids,
        /// teacher, student and class fields, and attaches the student's files joined the same way
        /// as in Publish.
        /// </summary>
        public bool DoHomework(HomeWorkDistribute hwork, List<HomeWorkDisAtt> HomeWorkDisAttList, string deviceId)
        {
            string fileName = "";
            string fileTitle = "";
            string relativeUrl = "";
            string size = "";

            foreach (var item in HomeWorkDisAttList)
            {
                fileName += string.Format("{0};", item.filename);
                fileTitle += string.Format("{0};", item.title);
                relativeUrl += string.Format("{0};", item.relativeUrl);
                size += string.Format("{0};", item.size);
            }
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // Uses the hw_Do action; hwork is a HomeWorkDistribute rather than a HomeWork, so the
            // fields sent describe one student's copy of the assignment.
            WebRequest request = WebRequest.Create("hw_Do", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("distributeId", hwork.distributeId);
            request.AddWebParam("homeworkId", hwork.homeworkId);
            request.AddWebParam("teacher", hwork.teacher);
            request.AddWebParam("teacherId", hwork.teacherId);
            request.AddWebParam("title", hwork.title);
            request.AddWebParam("subject", hwork.subject);
            request.AddWebParam("subjectId", hwork.subjectId);
            request.AddWebParam("deadLine", hwork.deadLine);
            request.AddWebParam("publishTime", hwork.publishTime);
            request.AddWebParam("studentId", hwork.studentId);
            request.AddWebParam("student", hwork.student);
            request.AddWebParam("classId", hwork.classId);
            request.AddWebParam("className", hwork.className);
            // The value is fixed, so this method cannot report any other completion state.
            request.AddWebParam("completeStatus", "1");//已完成
            request.AddWebParam("memo", hwork.memo);
            request.AddWebParam("fileName", fileName.TrimEnd(';'));
            request.AddWebParam("fileTitle", fileTitle.TrimEnd(';'));
            request.AddWebParam("relativeUrl", relativeUrl.TrimEnd(';'));
            request.AddWebParam("size", size.TrimEnd(';'));
            request.AddWebParam("deviceId", deviceId);
            //执行请求
            WebResponse<object> responseResult = webClient.Execute<object>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                // The result reflects only the server's success flag; no data from the response is
                // kept.
                return true;
            }

            return false;
        }
        /// <summary>
        /// 根据作业分布ID查询作业
        /// </summary>
        /// <param name="distributeId">作业分布ID</param>
        /// <returns></returns>
        public HomeWorkDistributeResultCollections hw_QueryHomeWorkDisById(string distributeId)
        {
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // Sends only the distribution id; the overload-like sibling below adds a class filter
            // to the same action.
            WebRequest request = WebRequest.Create("hw_QueryHomeWorkDisById", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("distributeId", distributeId);

            //执行请求
            WebResponse<HomeWorkDistributeResultCollections> responseResult = webClient.Execute<HomeWorkDistributeResultCollections>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                // Returns the whole result collection as deserialized.
                return responseResult.Entity;
            }

            return null;
        }
        /// <summary>
        /// 根据作业分布ID查询作业
        /// </summary>
        /// <param name="distributeId">作业分布ID</param>
        /// <param name="classid">班级ID</param>
        /// <returns></returns>
        public HomeWorkDistributeResultCollections hw_QueryHomeWorkDisByIdAndClass(string distributeId,string classid)
        {
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // Calls hw_QueryHomeWorkDisById with distributeId and classId.
            WebRequest request = WebRequest.Create("hw_QueryHomeWorkDisById", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("distributeId", distributeId);
            // The extra classId parameter is the only thing that differs from
            // hw_QueryHomeWorkDisById.
            request.AddWebParam("classId", classid);

            //执行请求
            WebResponse<HomeWorkDistributeResultCollections> responseResult = webClient.Execute<HomeWorkDistributeResultCollections>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                return responseResult.Entity;
            }

            return null;
        }

        /// <summary>
        /// 根据作业ID查询作业详细
        /// </summary>
        /// <param name="homeworkId">作业ID</param>
        /// <returns></returns>
        public GetComHomeWorkInfoByUserResult  hw_QueryHomeWorkById(string homeworkId)
        {
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // Both hw_QueryHomeWorkById overloads call the same action; this one sends only
            // homeworkId, while the other also sends classId.
            WebRequest request = WebRequest.Create("hw_QueryHomeWorkById", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("homeworkId", homeworkId);

            //执行请求
            WebResponse<GetComHomeWorkInfoByUserResult> responseResult = webClient.Execute<GetComHomeWorkInfoByUserResult>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                return responseResult.Entity;
            }
            return null;
        }

        /// <summary>
        /// 根据作业ID,班级ID查询作业详细信息
        /// </summary>
        /// <param name="homeworkId">作业ID</param>
        /// <param name="classid">班级ID</param>
        /// <returns></returns>
        public GetComHomeWorkInfoByUserResult hw_QueryHomeWorkById(string homeworkId,string classid)
        {
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = WebRequest.Create("hw_QueryHomeWorkById", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("homeworkId", homeworkId);
            // Adds the class filter that the one-argument overload leaves out.
            request.AddWebParam("classId", classid);

            //执行请求
            WebResponse<GetComHomeWorkInfoByUserResult> responseResult = webClient.Execute<GetComHomeWorkInfoByUserResult>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                return responseResult.Entity;
            }
            return null;
        }


        /// <summary>
        /// 根据作业ID,班级ID查询未批阅的成员列表
        /// </summary>
        /// <param name="homeworkId">作业ID</param>
        /// <param name="classId">班级ID</param>
        /// <returns></returns>
        public List<RelClassUser> hw_GetMemInfoList(string homeworkId, string classId)
        {
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // Returns the member list filtered by the fixed mark status below, not every member of
            // the class.
            WebRequest request = WebRequest.Create("hw_GetMemInfoList", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("homeworkId", homeworkId);
            request.AddWebParam("classId", classId);
            // Because the status is hard-coded, listing members in another status needs a
            // different call.
            request.AddWebParam("markStatus", "0");//未批阅

            //执行请求
            WebResponse<List<RelClassUser>> responseResult = webClient.Execute<List<RelClassUser>>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                return responseResult.Entity;
            }
            return null;
        }



        /// <summary>
        ///   根据作业ID,班级ID,学生ID查询作业详细信息 和批阅状态
        /// </summary>
        /// <param name="homeworkId">作业ID</param>
        /// <param name="classId">班级ID</param>
        /// <param name="studentId">学生ID</param>
        /// <returns></returns>
        public CheckHomeWork hw_GetComHomeWorkInfoByUser(string homeworkId, string classId, string studentId)
        {
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // Sends all three ids together, and the CheckHomeWork result is returned exactly as
            // deserialized.
            WebRequest request = WebRequest.Create("hw_GetComHomeWorkInfoByUser", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("homeworkId", homeworkId);
            request.AddWebParam("classId", classId);
            request.AddWebParam("studentId", studentId);
            //执行请求
            WebResponse<CheckHomeWork> responseResult = webClient.Execute<CheckHomeWork>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                return responseResult.Entity;
            }
            return null;
        }

        /// <summary>
        /// 批阅作业
        /// </summary>
        /// <param name="rank"></param>
        /// <param name="comment"></param>
        /// <param name="hHomeWorkComplete"></param>
        /// <returns></returns>
        public bool hw_Mark(string rank, string comment, HomeWorkComplete hHomeWorkComplete)
        {
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // rank and comment come straight from the caller, while the three ids are read from
            // hHomeWorkComplete, which must therefore be non-null.
            WebRequest request = WebRequest.Create("hw_Mark", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("rank", rank);
            request.AddWebParam("comment", comment);
            request.AddWebParam("completeId", hHomeWorkComplete.completeId);
            request.AddWebParam("homeworkId", hHomeWorkComplete.homeworkId);
            request.AddWebParam("studentId", hHomeWorkComplete.studentId);
            //执行请求
            WebResponse<object> responseResult = webClient.Execute<object>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                // As with the other bool methods, success depends only on AccessSccuessed.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 根据作业完成ID查询
        /// </summary>
        /// <param name="completeId">作业完成ID</param>
        /// <returns></returns>
        public HomeWorkCompleteColection hw_QueryHomeWorkComById(string completeId)
        {
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // Looks up a single completion record by completeId and returns the collection type
            // the server sends.
            WebRequest request = WebRequest.Create("hw_QueryHomeWorkComById", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("completeId", completeId);

            //执行请求
            WebResponse<HomeWorkCompleteColection> responseResult = webClient.Execute<HomeWorkCompleteColection>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                return responseResult.Entity;
            }

            return null;
        }

        /// <summary>
        /// 统计班级情况
        /// </summary>
        /// <param name="homeworkId"></param>
        /// <param name="classId"></param>
        /// <returns></returns>
        public HomeWorkStaClass hw_GetClassStaInfo(string homeworkId, string classId)
        {
            WebClient webClient = null;
            webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            // Asks for class-level statistics for one homework and one class; both ids are
            // required by the request.
            WebRequest request = WebRequest.Create("hw_GetClassStaInfo", "appRequest", RestSharp.Method.POST);
            //增加请求的参数
            request.AddWebParam("homeworkId", homeworkId);
            request.AddWebParam("classId", classId);

            //执行请求
            WebResponse<HomeWorkStaClass> responseResult = webClient.Execute<HomeWorkStaClass>(request);
            //判断请求是否成功
            if (responseResult.AccessSccuessed)
            {
                // The HomeWorkStaClass entity is returned unchanged, or null when the access
                // fails.
                return responseResult.Entity;
            }

            return null;
        }
    }
}
