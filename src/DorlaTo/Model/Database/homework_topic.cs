/*
 * Per-topic entity for a homework_classId, holding topic_id and topic_title with answer_count,
 * correct_count and a double rate; rate is stored separately, and nothing here derives it from the
 * two counts.
 */
namespace DorlaTo.Model.Database
{
    public class homework_topic : DorlaTo.Model.Database.IEntity
    {
        // Properties
        public long answer_count
        {
            get;
            set;
        }


        public long correct_count
        {
            get;
            set;
        }
        public string homework_classId
        {
            get;
            set;
        }
        public string id { get; set; }
        public double rate
        {
            get;
            set;
        }
        public string topic_id
        {
            get;
            set;
        }

        public string topic_title
        {
            get;
            set;
        }
        public string user_id
        {
            get;
            set;
        }

    }
}
