/*
 * Row linking an app_student_id to a schedule_course_id and a resource described by res_ref, ext,
 * res_path, ref_type, schedule_type, title and schedule_date. Only res_ref is numeric; the date
 * and types are text, so filtering by date relies on the stored string format.
 */
namespace DorlaTo.Model.Database
{
    public class rel_schedule_resource_user : IEntity
    {
        // Properties
        public string id
        {
            get;
            set;
        }

        public string app_student_id
        {
            get;
            set;
        }

        public string schedule_course_id
        {
            get;
            set;
        }

        public long res_ref
        {
            get;
            set;
        }

        public string ext
        {
            get;
            set;
        }

        public string res_path
        {
            get;
            set;
        }

        public string ref_type
        {
            get;
            set;
        }

        public string schedule_type
        {
            get;
            set;
        }

        public string title
        {
            get;
            set;
        }
        public string schedule_date
        {
            get;
            set;
        }

    }
}
