/*
 * Property holder for a schedule_course record. Unlike the other entities in this namespace it has
 * no Copy method, and it carries a System.Drawing Bitmap alongside its string path fields.
 */
using System.Drawing;

namespace DorlaTo.Model.Database 
{
    public class schedule_course :IEntity
    {
        public schedule_course()
        { }
        #region IEntity 成员
        /// <summary>
        /// 课程对应的图片
        /// </summary>
        public Bitmap CourseImage { get; set; }
        public string id { get; set; }
        public string schedule_date_str { get; set; }
        public string course_name { get; set; }
        /// <summary>
        /// The four *_ref members are non-nullable longs and read 0 until set.
        /// </summary>
        public long book_ref { get; set; }

        public long course_ware_ref { get; set; }

        public long resourse_ref { get; set; }

        public long other_ref { get; set; }

        public string schedule_date { get; set; }

        public string app_student_id { get; set; }

        public string course_image_path { get; set; }

        public string courseid { get; set; }


        #endregion
    }
}
