/*
 * Fetches, through a POST to "cl_getJoinClassNameAndNum", the classes a user has joined. The
 * instance method returns the result directly. The static methods keep a process-wide cache keyed
 * by the user id it was fetched for. UpdateCache (or UpdateCacheAsync on a pool thread) fills the
 * cache, and GetJoinClassCached reads it back only while the logged-in user is still that user.
 * All access to the three static fields is under a lock on the class's Type.
 */
using System.Collections.Generic;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model;
using DorlaTo.Common.Global;
using System.Threading.Tasks;
using Unity;

namespace DorlaTo.ModelService
{
    public class ClassSpaceSvrManager
    {
        /// <summary>
        /// Last successful result; it is only replaced after a request that succeeds.
        /// </summary>
        private static JoinClassNameAndNumResult joinClass = null;
        /// <summary>
        /// User id that joinClass was fetched for; compared with the current user on every read.
        /// </summary>
        private static string uid = null;
        /// <summary>
        /// Records whether the most recent UpdateCache succeeded, even when that failure left an
        /// older cached result in place.
        /// </summary>
        private static bool lastJoinClassUpdateSuccess = false;

        public JoinClassNameAndNumResult GetJoinClassNameAndNumResult(string userId)
        {
            WebClient client = null;
            // Returns null without a request unless the network state is GeneralConnect; a failed
            // access also returns null, so callers cannot tell the two cases apart.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.GeneralConnect)
                return null;
            client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();

            var request = WebRequest.Create("cl_getJoinClassNameAndNum", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("userId", userId);

            var result = client.Execute< JoinClassNameAndNumResult>(request);
            if (result.AccessSccuessed)
            {
                return result.Entity;
            }
            return null;
        }

        public string GetUserType(long usertype)
        {
            // Looks up the display name for the numeric user type in the system dictionary.
            return DorlaTo.Common.SysDicHelper.SysDicHelper.GetSysDicnameByID( usertype); 
        }






        /// <summary>
        /// Null until the first successful UpdateCache for the current user.
        /// </summary>
        public static JoinClassNameAndNumResult GetJoinClassCached()
        {
            lock (typeof(ClassSpaceSvrManager))
            {
                // A cache filled for another user is hidden: if user A's result is cached and user
                // B logs in, this returns null until UpdateCache runs for B.
                if (uid != GlobalVariant.Instance.User.id)
                    return null;
                return joinClass;
            }
        }
        public static void UpdateCacheAsync()
        {
            // Fire-and-forget: the caller does not wait, and the cache changes whenever the task
            // finishes.
            Task.Factory.StartNew(() => UpdateCache());
        }

        public static void UpdateCache()
        {
            WebClient client = null;
            JoinClassNameAndNumResult result = null;
            bool requestSuccess = false;
            // The user id is captured before the request, so a result is stored under the user it
            // was requested for, even if the login changes while the request runs.
            string uid = GlobalVariant.Instance.User.id;
            if (MyApp.NetworkContext.CurrentNetworkState == NetworkStatFlag.GeneralConnect)
            {
                client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
                var request = WebRequest.Create("cl_getJoinClassNameAndNum", "appRequest", RestSharp.Method.POST);
                request.AddWebParam("userId", uid);
                var res = client.Execute<JoinClassNameAndNumResult>(request);
                if (res.AccessSccuessed)
                {
                    result = res.Entity;
                    requestSuccess = true;
                }
            }
            // A successful reply with no payload is stored as an empty list, which lets readers
            // tell "no classes" from "never fetched" (null).
            if (requestSuccess && (result == null || result.result == null))
            {
                result = new JoinClassNameAndNumResult();
                result.result = new List<JoinClassNameAndNum>();
            }
            lock (typeof(ClassSpaceSvrManager))
            {
                // On failure the previous user id and result stay as they were; only the success
                // flag changes.
                if (requestSuccess)
                {
                    ClassSpaceSvrManager.uid = uid;
                    joinClass = result;
                }
                lastJoinClassUpdateSuccess = requestSuccess;
            }
        }

        #region 客户端课堂控制
        public static void StartReceiveBroadcast()
        {
        }

        public static void StopReceiveBroadcast()
        {
        }

        public static string GetCurrentClassRoomHost()
        {
            return null;
        }
        #endregion
    }
}
