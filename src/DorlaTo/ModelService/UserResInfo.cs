/*
 * Exchanges a ticket for a user id by posting it to the platform's "authentication" endpoint,
 * together with two product keys read from the app settings.
 */
using System.IO;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.CharHelper;
using Unity;

namespace DorlaTo.ModelService
{
    public class UserResInfo
    {
        public string Getorgacount(string ticket)
        {
            // Both keys default to empty when they are missing from the settings, and the request
            // is still sent.
            string productkey = ConfigAppSettingsHelper.GetInstance().GetStringValue("productkey", "");
            string productownerkey = ConfigAppSettingsHelper.GetInstance().GetStringValue("productownerkey", "");
            string use_name = "";

            WebClient client = null;
            client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>("PlatformWebClient");

            var request = WebRequest.Create("authentication", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("ticket", ticket);
            // productownerkey is sent as pkey and productkey as appkey.
            request.AddWebParam("pkey", productownerkey);
            request.AddWebParam("appkey", productkey);

            var result = client.Execute<object>(request);
            if (result.AccessSccuessed)
            {
                
                use_name = result.GetPropertieFromBody<string>("userid");
            }
            // Returns an empty string, not null, when the access fails.
            return use_name;
        }

        



    }
}
