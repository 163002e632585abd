/*
 * Entity that flattens class, teacher, subject and completion data into one row: counts are longs,
 * class_correct_rate is a double, and every time and identifier is a string. All members are
 * auto-properties without validation or defaults, so strings start null and numbers start at zero.
 */
namespace DorlaTo.Model.Database
{
    public class homework : DorlaTo.Model.Database.IEntity
    {
        // Properties
        public long a_count
        {
            get;
            set;
        }

        public long b_count
        {
            get;
            set;
        }

        public long c_count
        {
            get;
            set;
        }

        /// <summary>
        /// The rate is stored as given, and this class does not fix its scale.
        /// </summary>
        public double class_correct_rate
        {
            get;
            set;
        }


        public string class_id
        {
            get;
            set;
        }
        public string class_name
        {
            get;
            set;
        }


        public long class_number
        {
            get;
            set;
        }

        /// <summary>
        /// create_time, dead_line and publish_time are text, so any ordering or comparison depends
        /// on the stored format.
        /// </summary>
        public string create_time
        {
            get;
            set;
        }

        public string dead_line
        {
            get;
            set;
        }

        /// <summary>
        /// a_count through d_count are independent longs; nothing here relates them to topics_count
        /// or to each other.
        /// </summary>
        public long d_count
        {
            get;
            set;
        }


        /// <summary>
        /// finished_name and finished_number are set separately, and nothing keeps the name text in
        /// step with the count; the same holds for the unfinished pair.
        /// </summary>
        public string finished_name
        {
            get;
            set;

        }

        public long finished_number
        {
            get;
            set;
        }


        public string homework_id
        {
            get;
            set;
        }
        /// <summary>
        /// id and homework_id are separate string properties, and this class does not tie one to
        /// the other.
        /// </summary>
        public string id { get; set;}
        public string memo
        {
            get;
            set;
        }


        public string  publish_time
        {
            get;
            set;
        }

        public string subject
        {
            get;
            set;
        }

        public string subject_id
        {
            get;
            set;

        }

        public long state
        {
            get;
            set;
        }
        public string teacher_id
        {
            get;
            set;
        }


        public string teacher_name
        {
            get;
            set;
        }
        public string title
        {
            get;
            set;
        }

        public long topics_count
        {
            get;
            set;
        }

        public string  unfinished_name
        {
            get;
            set;
        }

        public long unfinished_number
        {
            get;
            set;
        }

        public string filePath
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
