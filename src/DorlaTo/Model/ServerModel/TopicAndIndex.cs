/*
 * TopicAndIndex pairs one Topic with a list of TopIndex entries. Topic holds a question's type,
 * difficulty, keyword, classification, stem, analysis and source, along with ids and display
 * names. Each TopIndex entry carries a TopicId, an answer, content and an int order.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class TopicAndIndex
    {
        public Topic topic
        {
            get;
            set;
        }
        public List<TopIndex> topindexs
        {
            get;
            set;
        }
    }

    public class Topic
    {
        public string id
        {
            get;
            set;
        }

        public string topic_type
        {
            get;
            set;
        }

        public string topic_difficulty
        {
            get;
            set;
        }

        public string topic_upid
        {
            get;
            set;
        }

        public string topic_keyword
        {
            get;
            set;
        }

        public string topic_classify
        {
            get;
            set;
        }

        public string topic_stem
        {
            get;
            set;
        }

        public string topic_analytic
        {
            get;
            set;
        }

        /// <summary>
        /// An int rather than a bool, so any whole number can appear here.
        /// </summary>
        public int isalone
        {
            get;
            set;
        }
        /// <summary>
        /// These display names sit next to the raw topic_type and topic_difficulty values and are
        /// set separately.
        /// </summary>
        public string topic_type_name
        {
            get;
            set;
        }

        public string topic_difficulty_name
        {
            get;
            set;
        }

        public string source
        {
            get;
            set;
        }

        public string sourceid
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Uses PascalCase names, unlike Topic's snake_case. CdetOrder is the only int member.
    /// </summary>
    public class TopIndex
    {
        public string ID { get; set; }
        public string TopicId { get; set; }
        public string CdetAnswer { get; set; }
        public string CdetContent { get; set; }
        public int CdetOrder { get; set; }
    }
}
