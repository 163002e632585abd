/*
 * commitySvr is a flat field bag for one catalog item. It holds the item's type, content grouping,
 * textbook position, price, size, format, shelving and edit times, counters and md5. commityExMsg
 * wraps a list of commityExSvr under result.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class commitySvr
    {
        public string com_id;
        public string com_name;
        public long com_type;
        public string com_type_name;
        /// <summary>
        /// Nullable, like contentgroup_type, format and com_order, so a missing value can stay
        /// null. The other long fields default to 0.
        /// </summary>
        public long? content_type;
        public string content_type_name;
        public long usergroup_type;
        public string usergroup_name;
        public long? contentgroup_type;
        public string contentgroup_type_name;
        public string phase;
        public string phase_id;
        public string grade_level;
        public string grade_level_id;
        public string subject;
        public string subject_id;
        public string publisher;
        public string publisher_id;
        public string fascicule;
        public string fascicule_id;
        public string book_edtion;
        public string book_edtion_id;
        public string keywords;
        public long shelf_type;
        public string filename;
        public double price;
        public long size;
        public string sys_version;
        public long? format;
        public string format_name;
        /// <summary>
        /// Times are kept as strings and are not parsed here.
        /// </summary>
        public string book_in_time;
        public string modified_time;
        public string importer;
        public string modifier;
        public string shelf_time;
        public string shelfer;
        public long download_times;
        public long recommend;
        public long praise_degree;
        public string md5;
        public string remark;
        public string relation_com_id;
        public long? com_order;
        public string sale_type;
        public string PAGESIZE_ENTITY;
        public string SYS_VERSION_ENTITY;
        public string ID_ENTITY;
        public string ID;
    }

    public class commityExMsg
    {
        public List<commityExSvr> result;
    }
}
