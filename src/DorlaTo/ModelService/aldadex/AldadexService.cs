using System.Reflection;
using DorlaTo.Model.ResModel;
using DorlaTo.Platform.Core.App;
using log4net;
using Unity;

namespace DorlaTo.ModelService.aldadex
{
    /// <summary>
    /// The partner resource platform's interfaces (J4001 dictionary push, J4003 resource pages,
    /// J4005 courseware notice, J4018 regional resources), called through the web client like every
    /// other service: the interface id is the serviceId. A failed call gives null (false for J4005).
    /// </summary>
    public class AldadexService
    {
        private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly AldadexService _instance = new AldadexService();

        public static AldadexService Instance
        {
            get { return _instance; }
        }

        public MetadataPageAddress J4001(string dicJson)
        {
            var request = WebRequest.Create("J4001", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("dic_json", dicJson);
            return Execute<MetadataPageAddress>(request);
        }

        /// <summary>
        /// source: 1 my cloud, 2 sync resources, 3 shared resources, 4 multimedia books.
        /// </summary>
        public AldadexResModel J4003(int source, int index, int row, string content, string tags, string tree_ids,
            string isShadow, string res_ids, string jc_id, string jjlx_id, string jymf_id, string cbs_id, string nj_id,
            string book_name = "", string resterm_ids = null, string @class = null, string other = null)
        {
            var request = WebRequest.Create("J4003", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("source", source.ToString());
            request.AddWebParam("index", index.ToString());
            request.AddWebParam("row", row.ToString());
            request.AddWebParam("content", content);
            request.AddWebParam("tags", tags);
            request.AddWebParam("tree_ids", tree_ids);
            request.AddWebParam("isShadow", isShadow);
            request.AddWebParam("res_ids", res_ids);
            request.AddWebParam("jc_id", jc_id);
            request.AddWebParam("jjlx_id", jjlx_id);
            request.AddWebParam("jymf_id", jymf_id);
            request.AddWebParam("cbs_id", cbs_id);
            request.AddWebParam("nj_id", nj_id);
            request.AddWebParam("book_name", book_name);
            request.AddWebParam("resterm_ids", resterm_ids);
            request.AddWebParam("class", @class);
            request.AddWebParam("other", other);
            return Execute<AldadexResModel>(request);
        }

        public bool J4005(string content)
        {
            var request = WebRequest.Create("J4005", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("content", content);
            var response = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>().Execute<object>(request);
            if (!response.AccessSccuessed)
                _logger.ErrorFormat("J4005 fail, {0}", response.ErrorMessage);
            return response.AccessSccuessed;
        }

        public aldadexResourceVo J4018(int index, int row, string content, string publisher, string grade,
            string subject, string phase, string fascicule, string keyword, string userName)
        {
            var request = WebRequest.Create("J4018", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("index", index.ToString());
            request.AddWebParam("row", row.ToString());
            request.AddWebParam("content", content);
            request.AddWebParam("publisher", publisher);
            request.AddWebParam("grade", grade);
            request.AddWebParam("subject", subject);
            request.AddWebParam("phase", phase);
            request.AddWebParam("fascicule", fascicule);
            request.AddWebParam("keyword", keyword);
            request.AddWebParam("userName", userName);
            return Execute<aldadexResourceVo>(request);
        }

        private T Execute<T>(WebRequest request) where T : class
        {
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            var response = client.Execute<T>(request);
            if (!response.AccessSccuessed)
            {
                _logger.ErrorFormat("{0} fail, {1}", request.ServiceId, response.ErrorMessage);
                return null;
            }
            return response.Entity;
        }
    }
}
