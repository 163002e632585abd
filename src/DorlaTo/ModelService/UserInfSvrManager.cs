/*
 * Wraps two platform calls through the "PlatformWebClient" web client. One fetches a user's info
 * record; the other syncs an organisation and then an account, returning the account's center user
 * key. Each method returns null when a request fails.
 */
using DorlaTo.Model;
using DorlaTo.Platform.Core.App;
using Unity;

namespace DorlaTo.ModelService
{
    public class UserInfSvrManager
    {
        public UserinfoSysResult user_getUserInfoByOrgAccount(string orgAccount)
        {
            WebClient client = null;
            // The named "PlatformWebClient" registration is used, not the default WebClient that
            // other managers resolve.
            client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>("PlatformWebClient");

            var request = WebRequest.Create("user_getUserInfoByUserId", "appRequest", RestSharp.Method.POST);

            // The argument is sent as the userId parameter of "user_getUserInfoByUserId", whatever
            // its name says.
            request.AddWebParam("userId", orgAccount);

            var result = client.Execute<UserinfoSysResult>(request);
            if (result.AccessSccuessed)
            {
                return result.Entity;
            }
            return null;
        }

        /// <summary>
        /// 中心账户同步调用
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="school_org_id"></param>
        /// <returns></returns>
        public string accountSync(string user_id, string school_org_id)
        {
            WebClient client = null;
            client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>("PlatformWebClient");

            var request1 = WebRequest.Create("orgSync", "appRequest", RestSharp.Method.POST);

            request1.AddWebParam("org_id", school_org_id);

            var result1 = client.Execute<object>(request1);
            if (result1.AccessSccuessed)
            {
                string result1_2 = result1.GetPropertieFromBody<string>("result");
                // The account sync runs only when the organisation sync reports the exact string
                // "true"; any other value, or a failed access, returns null.
                if (result1_2 == "true")
                {
                    var request = WebRequest.Create("accountSync", "appRequest", RestSharp.Method.POST);

                    request.AddWebParam("user_id", user_id);
                    request.AddWebParam("school_org_id", school_org_id);

                    var result = client.Execute<object>(request);
                    if (result.AccessSccuessed)
                    {
                        // Null is also returned when the second access fails; a successful one
                        // returns the body's centerUserKey, which may itself be missing.
                        return result.GetPropertieFromBody<string>("centerUserKey");
                    }
                    
                }
            }
            return null;

        }
  
    }
}
