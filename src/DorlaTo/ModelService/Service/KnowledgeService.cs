/*
 * Fetches knowledge points and exam topics from the remote service through a lazily created shared
 * instance. Every call resolves a WebClient from the Unity container and builds a POST request
 * from an action name and form parameters. It returns the response entity, or null when the access
 * fails; the knowledge-list and knowledge-id fetches also log the error message. GetTopicList
 * chains two of these calls: it loads the knowledge points for a subject and phase, picks the
 * first leaf point, and requests its topics.
 */
using log4net;
using Unity;
using RestSharp;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Model.Database;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.ModelService.Service
{
    /// <summary>
    /// 知识点服务
    /// </summary>
    public class KnowledgeService
    {
        /// <summary>
        /// One logger per instance under the "moduleKnowledge" name; failures are written here
        /// instead of being thrown to the caller.
        /// </summary>
        private ILog _logger = LogManager.GetLogger("moduleKnowledge");
        private static KnowledgeService _service;
        private static object _objlocked = new object();

        /// <summary>
        /// 获取知识点服务
        /// </summary>
        public static KnowledgeService Instance
        {
            get
            {
                // The lock makes concurrent first accesses create a single instance; returning
                // outside the lock works because _service is never reset once set.
                lock (_objlocked)
                {
                    if (_service == null)
                    {
                        _service = new KnowledgeService();
                    }
                }
                return _service;
            }
        }



        /// <summary>
        /// 根据学科和学段获取知识点
        /// </summary>
        /// <param name="subjectId"></param>
        /// <param name="phaseId"></param>
        /// <returns></returns>
        public KnowledgeResult GetKnowledgeList(string subjectId, string phaseId)
        {
            WebClient client = null;
            // A client is resolved for each call rather than held, so every request uses whatever
            // WebClient the container hands out at that moment.
            client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("tc_getSubjectPhaseKnowledgeList", "appRequest", Method.POST);
            request.AddWebParam("subjectId", subjectId);
            request.AddWebParam("phaseId", phaseId);
            var response = client.Execute<KnowledgeResult>(request);
            // Success is judged by AccessSccuessed alone; on failure the caller gets null and the
            // reason goes only to the log.
            if (response.AccessSccuessed)
            {
                return response.Entity;
            }
            else
            {
                _logger.ErrorFormat("根据学科和学段获取知识点:{0}", response.ErrorMessage);
                return null;
            }
        }


        /// <summary>
        /// 根据知识点ID获取试题
        /// </summary>
        /// <returns></returns>
        public TopicResult GetTopicByKnowledgeId(int cpage, int pageSize, string knowledgeId, string phaseId, string subjectId, string degree, string type)
        {

            // Posts the paging values (cpage, pageSize) together with the knowledge, phase,
            // subject, degree and type filters, all as form parameters.
            WebClient client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();

            WebRequest request = WebRequest.Create("tc_getTopicByKnowledgeId", "appRequest", Method.POST);

            request.AddWebParam("cpage", cpage);
            request.AddWebParam("pageSize", pageSize);
            request.AddWebParam("knowledgeId", knowledgeId);
            request.AddWebParam("phaseId", phaseId);
            request.AddWebParam("subjectId", subjectId);
            request.AddWebParam("degree", degree);
            request.AddWebParam("type", type);

            var response = client.Execute<TopicResult>(request);
            if (response.AccessSccuessed)
            {
                return response.Entity;
            }
            else
            {
                _logger.ErrorFormat("根据知识点ID获取试题出错:{0}", response.ErrorMessage);
                return null;
            }

        }


        /// <summary>
        /// Same request shape as GetTopicByKnowledgeId but keyed by chapterId; unlike it, a failed
        /// access returns null without logging.
        /// </summary>
        public TopicResult GetTopicListByChapter(int cpage, int pageSize, string chapterId, string phaseId, string subjectId, string degree, string type)
        {
            WebClient client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();

            WebRequest request = WebRequest.Create("tc_getTopicByChapterId", "appRequest", Method.POST);

            request.AddWebParam("cpage", cpage);
            request.AddWebParam("pageSize", pageSize);
            request.AddWebParam("chapterId", chapterId);
            request.AddWebParam("phaseId", phaseId);
            request.AddWebParam("subjectId", subjectId);
            request.AddWebParam("degree", degree);
            request.AddWebParam("type", type);

            var response = client.Execute<TopicResult>(request);
            if (response.AccessSccuessed)
            {
                return response.Entity;
            }
            else
                return null;
        }

        public TopicResult GetTopicList(int cpage, int pageSize, string phaseId, string subjectId)
        {
            //第一步，先获取所有知识点
            KnowledgeResult kr = GetKnowledgeList(subjectId, phaseId);

            // Returns null if the knowledge lookup failed, because kr is null then.
            if (kr == null)
                return null;
            // A leaf is a point whose id is nobody's parent_id. For example, with A(id 1, parent
            // 0) and B(id 2, parent 1) the parent set is {0, 1}, so A is excluded and B is picked.
            var parentIds = kr.result.Select(d => d.parent_id).Distinct().ToArray();

            // FirstOrDefault yields null when every point is some other point's parent, and
            // null is returned then.
            var leaf = kr.result.FirstOrDefault(d => Array.IndexOf(parentIds, d.id) == -1);
            if (leaf == null)
                return null;
            var knowledgeId = leaf.id;

            // Always asks for page 1 with a page size of 2 and passes null degree and type, so
            // only the first two topics of the chosen leaf come back.
            return GetTopicByKnowledgeId(1, 2, knowledgeId, phaseId, subjectId, null, null);
        }

    }
}
