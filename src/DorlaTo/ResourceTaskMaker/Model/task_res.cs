/*
 * Holds the data of one upload task as an XmlSerializer shape: a task_res root with the task
 * fields, one nested resource, and that resource's list of attachments. Each public property
 * becomes a child element named exactly as the property, so renaming a property changes the XML
 * the reader of the file sees. Int fields missing from a read file default to 0, and string fields
 * to null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorlaTo.ResourceTaskMaker.Model
{
    /// <summary>
    /// Upload task descriptor written as XML by TaskXmlService: the task, its resource and the resource's attachments.
    /// </summary>
    [XmlRoot("task_res")]
    public class task_res
    {
        public int app_id { get; set; }
        public int model_id { get; set; }
        public string oprate_class { get; set; }
        public string desc { get; set; }
        /// <summary>
        /// Times are kept as strings and written exactly as set, with no date formatting applied.
        /// </summary>
        public string create_time { get; set; }
        public string oprate_user { get; set; }
        /// <summary>
        /// XmlSerializer writes this as true or false.
        /// </summary>
        public bool is_upload { get; set; }
        /// <summary>
        /// Serialized as a nested resource element holding every resource_type field.
        /// </summary>
        public resource_type resource { get; set; }
    }

    /// <summary>
    /// The described resource: catalogue place, state, creator and attachments.
    /// </summary>
    public class resource_type
    {
        public string resource_id { get; set; }
        /// <summary>
        /// Kept beside resource_id so the descriptor can carry both the new and the previous id of
        /// the resource.
        /// </summary>
        public string old_resource_id { get; set; }
        public string title { get; set; }
        public int s_state { get; set; }
        public int s_creator { get; set; }
        public string s_creator_name { get; set; }
        public string s_create_time { get; set; }
        public int index_id { get; set; }
        public string chapter_ids { get; set; }
        public string keywords { get; set; }
        public string resume { get; set; }
        public int type { get; set; }
        public int year { get; set; }
        public string adaptive_type { get; set; }
        public int source_type { get; set; }
        public string book_edition { get; set; }
        public int s_state_operator { get; set; }
        public string s_state_operator_name { get; set; }
        public string s_state_time { get; set; }
        public string chapter_names { get; set; }
        public string book_id { get; set; }
        public string book_name { get; set; }
        public int publicsher_id { get; set; }
        public string publicsher { get; set; }
        public int fascicule_id { get; set; }
        public string fascicule { get; set; }
        public int grade_level_id { get; set; }
        public string grade_level { get; set; }
        public int subject_id { get; set; }
        public string subject { get; set; }
        public int phase_id { get; set; }
        public string phase { get; set; }
        public string md5 { get; set; }
        public string knowledges { get; set; }
        public string knowledge_ids { get; set; }
        public string scores { get; set; }
        public string data_modified_time { get; set; }
        public string creator_org_id { get; set; }
        public string creator_org_name { get; set; }
        /// <summary>
        /// Wraps the items in one adjunctes element with an adjuncte element for each attachment.
        /// </summary>
        [XmlArray("adjunctes"), XmlArrayItem("adjuncte")]
        public List<adjuncte> adjunctes { get; set; }
    }

    /// <summary>
    /// One attached file of a resource.
    /// </summary>
    public class adjuncte
    {
        public string filename { get; set; }
        public string format_name { get; set; }
        public int format { get; set; }
        public int mediatype { get; set; }
        public string mediatype_name { get; set; }
        public string type_content { get; set; }
        public int type_content_id { get; set; }
        public string content { get; set; }
        /// <summary>
        /// A long, so files over 2 GB still fit.
        /// </summary>
        public long size { get; set; }
    }
}
