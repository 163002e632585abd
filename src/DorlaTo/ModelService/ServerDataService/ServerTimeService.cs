/*
 * Asks the server for its current time through the time_getServerTime POST call, resolving the
 * WebClient from the Unity container on each call.
 */
using Unity;
using System.Reflection;
using RestSharp;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;
using log4net;

namespace DorlaTo.ModelService.ServerDataService
{
  

    public class ServerTimeService
    {
        private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static ServerTimeRet GetServerTime()
        {
            WebClient client = null;
            client =
                MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>()
                    .Resolve<WebClient>();
            var request = WebRequest.Create("time_getServerTime",
            "appRequest", Method.POST);
            var response = client.Execute<ServerTimeRet>(request);
            // A failed call is logged and gives null. A successful call whose entity is null, or
            // whose _APP_RESULT_OPT_CODE is not 110, is logged but still returned as is.
            if (!response.AccessSccuessed)
            {
                _logger.ErrorFormat("time_getServerTime fail, {0}", response.ErrorMessage);
                return null;
            }
            var ret = response.Entity;

            if (ret == null || ret._APP_RESULT_OPT_CODE != 110)
            {
                _logger.ErrorFormat("time_getServerTime fail, {0}", ret == null ? (object)"null" : ret._APP_RESULT_OPT_CODE);
            }

            return ret;
        }

    }
}
