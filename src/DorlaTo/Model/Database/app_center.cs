/*
 * Holds one app record as plain string properties and implements IEntity. Every field is text,
 * including the times and the version, so any code reading them must parse them itself.
 */
namespace DorlaTo.Model.Database
{
    public class app_center : IEntity
    {
        public string app_id { get; set; }
        public string app_name { get; set; }
        public string user_id { get; set; }
        public string app_path { get; set; }
        public string app_type { get; set; }
        public string app_version { get; set; }
        /// <summary>
        /// Both times are text, so whether they sort and compare correctly depends on the format
        /// the writer used.
        /// </summary>
        public string download_time { get; set; }
        public string update_time { get; set; }

        public string app_text { get; set; }
        public string app_thumb { get; set; }
        public string app_category { get; set; }
        public string app_params { get; set; }
        public string remark { get; set; }
        public string ext1 { get; set; }
        public string ext2 { get; set; }
        public string ext3 { get; set; }
    }
}
