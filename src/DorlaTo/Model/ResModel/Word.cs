/*
 * Two flat property bags that describe catalog items by textbook position, that is phase, grade
 * level, subject and fascicule, each with a display name and an id. They also carry a file name,
 * size, md5 and keywords. Word adds chapter and title, while Emulate adds com_Id and com_name.
 * Every value, including size, is a string, and none is converted or checked.
 */
namespace DorlaTo.Model.ResModel
{
    /// <summary>
    /// Most descriptive fields come as name and id pairs, such as subject with subject_id. res_Id
    /// and resource_id are two separate members.
    /// </summary>
    public class Word
    {
        public string chapter { get; set; }

        public string chapterId { get; set; }

        public string fascicule { get; set; }

        public string fascicule_id { get; set; }

        public string filename { get; set; }

        public string grade_level { get; set; }

        public string grade_level_id { get; set; }

        public string keywords { get; set; }

        public string md5 { get; set; }

        public string name { get; set; }

        public string phase { get; set; }

        public string phase_id { get; set; }

        public string res_Id { get; set; }

        public string resource_id { get; set; }

        public string resume { get; set; }

        public string size { get; set; }

        public string subject { get; set; }

        public string subject_id { get; set; }

        public string title { get; set; }

    }
    /// <summary>
    /// Has the same fields as Word except chapter, chapterId and title, and adds com_Id and
    /// com_name.
    /// </summary>
    public class Emulate
    {
        public string fascicule { get; set; }

        public string fascicule_id { get; set; }

        public string filename { get; set; }

        public string grade_level { get; set; }

        public string grade_level_id { get; set; }

        public string keywords { get; set; }

        public string md5 { get; set; }

        public string name { get; set; }

        public string phase { get; set; }

        public string phase_id { get; set; }

        public string res_Id { get; set; }

        public string resource_id { get; set; }

        public string resume { get; set; }

        public string size { get; set; }

        public string subject { get; set; }

        public string subject_id { get; set; }

        public string com_Id { get; set; }

        public string com_name { get; set; }
    }
}
