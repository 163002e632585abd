/*
 * Fetches update-package info from a remote service by posting the version, product type and
 * project type as named parameters to the "getUpdatePackInfo" interface. The generic helper builds
 * a client from the configured URL on each call and returns the response entity.
 */
using CheckUpdate.ICore;
using CheckUpdate.Model;
using System;
using System.Collections.Generic;
using DorlaTo.Platform.Core.App;
using RestSharp;
using Teacher.DorlaTo.Updater.Service;

namespace CheckUpdate.Core
{
    public class Network:INetwork
    {
        public CheckUpdateResult GetUpdateInfo(string version, string productType, string projectType)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("version", version);
            parameters.Add("productType", productType);
            parameters.Add("projectType", projectType);
            return this.GetWebClientResult<CheckUpdateResult>("getUpdatePackInfo", parameters);
        }

        private T GetWebClientResult<T>(string interfaceID, Dictionary<string, object> parameters)
        {
            try
            {
                var webClient = new WebClient(ConfigService.Instance.Url);
                var webRequest = WebRequest.Create(interfaceID, "appRequest", Method.POST);
                // Each dictionary entry becomes one web parameter under its own key.
                foreach (var parameter in parameters)
                {
                    webRequest.AddWebParam(parameter.Key, parameter.Value);
                }
                return webClient.Execute<T>(webRequest).Entity;
            }
            catch (Exception ex)
            {
                // Any exception, whether from the network or from reading the response, is
                // swallowed here. Callers get default(T), which is null for reference types, so
                // they must check for it.
                return default(T);
            }
        }

        private WebClient NewWebClient()
        {
            return MyApp.ServiceLocator.GetInstance<WebClient>();
        }
    }
}
