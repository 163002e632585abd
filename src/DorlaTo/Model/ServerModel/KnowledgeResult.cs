using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// Answer of the knowledge-point list of a subject and phase.
    /// </summary>
    public class KnowledgeResult
    {
        public List<Knowledge> result { get; set; }
    }

    /// <summary>
    /// One knowledge point; parent_id "-1" marks a root.
    /// </summary>
    public class Knowledge
    {
        public string id { get; set; }
        public string name { get; set; }
        public string parent_id { get; set; }
        public string sort { get; set; }
    }

    /// <summary>
    /// Answer of the question lookups; the questions are handed on to the page as they came.
    /// </summary>
    public class TopicResult
    {
        public JToken result { get; set; }
    }
}
