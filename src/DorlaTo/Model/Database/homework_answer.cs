/*
 * Answer entity tying a student, by student_id and student_name, to a homework through
 * homework_classId, homework_distributeId and homework_completeId, and to a topic through topicId
 * and topicResult. It stores used_times, content, c_status, error and correct counts, a
 * correctRate double and a star_level, with no logic linking them.
 */
namespace DorlaTo.Model.Database
{
    public class homework_answer : IEntity
    {
        // Properties
        public string id
        {
            get;
            set;
        }

        public string homework_classId
        {
            get;
            set;
        }

        public string homework_distributeId
        {
            get;
            set;
        }

        public string homework_completeId
        {
            get;
            set;
        }

        public string student_id
        {
            get;
            set;
        }

        public string student_name
        {
            get;
            set;
        }

        public long used_times
        {
            get;
            set;
        }

        public string content
        {
            get;
            set;
        }

        public long c_status
        {
            get;
            set;
        }

        /// <summary>
        /// error_count is held alongside objective_error_count and subjective_error_count, and
        /// nothing here makes the parts add up.
        /// </summary>
        public long error_count
        {
            get;
            set;
        }

        public long correct_count
        {
            get;
            set;
        }

        /// <summary>
        /// correctRate is stored as given, not computed from correct_count and error_count.
        /// </summary>
        public double correctRate
        {
            get;
            set;
        }

        public long objective_error_count
        {
            get;
            set;
        }

        public long subjective_error_count
        {
            get;
            set;
        }

        public long star_level
        {
            get;
            set;
        }

        public string user_id
        {
            get;
            set;
        }

        public string topicId
        {
            get;
            set;
        }

        public string topicResult
        {
            get;
            set;
        }

    }
}
