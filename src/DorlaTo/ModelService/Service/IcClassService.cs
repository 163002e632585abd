/*
 * Fetches a user's classes and a class's students from the server through a container-resolved
 * WebClient, and posts JSON messages to a local HTTP endpoint. Both fetch methods return null when
 * offline, send a one-parameter POST for a named action under appRequest, and return the entity
 * only when the response reports success.
 */
using System.Text;
using DorlaTo.Common;
using DorlaTo.Model.Database;
using RestSharp;
using Newtonsoft.Json;
using System.IO;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.ServerModel;
using Unity;
namespace DorlaTo.ModelService.Service
{
    public class IcClassService
    {
        public MyClassResult GetClasses(string userid) {
            // Offline calls return null before any request is built, so callers get null both for
            // no network and for a failed response.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Online)
                return null;
            var webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("cl_getClassListByUserId", "appRequest", Method.POST);
            request.AddWebParam("userId", userid);
            var response = webClient.Execute<MyClassResult>(request);
            if (response.AccessSccuessed)
                return response.Entity;

            return null;
        
        }
        public ClassData GetStudentsByClassId(string classId) {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Online)
                return null;
            var webClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("cl_getStudentsByClassId", "appRequest", Method.POST);
            request.AddWebParam("classId", classId);
            var response = webClient.Execute<ClassData>(request);
            if (response.AccessSccuessed)
                return response.Entity;

            return null;
        }
        public string PostJson(string source, Message message)
        {
            

            // Source is appended straight onto the base address, so it must carry its own leading
            // slash; no network-state check applies here.
            System.Net.HttpWebResponse result =  CommonHttpHelper.CreatePostHttpResponse("http://localhost:7017" + source ,JsonConvert.SerializeObject(message),"","application/json",  Encoding.UTF8);
            string r = CommonHttpHelper.GetResponseString(result);  

            return r;
        }
    }
}
