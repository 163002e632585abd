using DorlaTo.Common.Global;
using DorlaTo.Model.ResModel;
using DorlaTo.Platform.Core.App;
using Unity;

namespace DorlaTo.Read.JSonRequest
{
    /// <summary>
    /// The reader's direct server requests.
    /// </summary>
    public static class JSonRequest
    {
        /// <summary>
        /// Where a resource's file can be fetched (one entry per storage device; res_Down), for
        /// the current user. Null when the request fails.
        /// </summary>
        public static WordDownloadResult DownloadWord(string resId, int resType)
        {
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = WebRequest.Create("res_Down", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("resID", resId);
            request.AddWebParam("resType", resType.ToString());
            request.AddWebParam("userID", GlobalVariant.Instance.User.id);
            request.AddWebParam("orgID", GlobalVariant.Instance.User.org_id);
            var result = client.Execute<WordDownloadResult>(request);
            return result.AccessSccuessed ? result.Entity : null;
        }
    
        /// <summary>
        /// The new words (生字) of a chapter. Null when the request fails.
        /// </summary>
        public static WordSearchResult GetWordsByChapterID(string chapterId)
        {
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = WebRequest.Create("res_getWordsByChapterId", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("chapterID", chapterId);
            request.AddWebParam("userID", GlobalVariant.Instance.User.id);
            var result = client.Execute<WordSearchResult>(request);
            return result.AccessSccuessed ? result.Entity : null;
        }
    }
}
