/*
 * Property holder for a resource record, with Copy mapping another resource's member values onto
 * this instance through EmitMapper. Most numeric members are nullable, so a value left unset stays
 * null rather than reading as 0.
 */
namespace DorlaTo.Model.Database 
{
    public class resource : IEntity
    {
        ////复制类成员，方便动态创建
        public void Copy(resource res)
        {
            // Each call fetches the resource-to-resource mapper from the default manager and
            // writes res into this object.
            EmitMapper.ObjectsMapper<resource, resource> mapper =
                EmitMapper.ObjectMapperManager.DefaultInstance.GetMapper<resource, resource>();

            mapper.Map(res, this);
        }
        #region IEntity 成员

        public string id { get; set; }
        public string commidity_id { get; set; }
        public string commidity_platform_id { get; set; }
        public string book_name { get; set; }
        public long? index_id { get; set; }
        public string chapter_id { get; set; }
        public string chapter_name { get; set; }
        public string title { get; set; }
        public string filename { get; set; }
        public string format_name { get; set; }
        public string res_format { get; set; }
        public long? size { get; set; }
        /// <summary>
        /// Position, size, rotation and alpha are nullable doubles here, unlike the nullable longs
        /// that teach_page uses for x, y, width and height.
        /// </summary>
        public double? x { get; set; }
        public double? y { get; set; }
        public double? width { get; set; }
        public double? height { get; set; }
        public double? rotation { get; set; }
        public long? layer { get; set; }
        public double? alpha { get; set; }
        public long? is_locked { get; set; }
        /// <summary>
        /// is_def_open is the only flag here that is a plain long, so it reads 0 until set, while
        /// is_locked and is_hotzone start as null.
        /// </summary>
        public long is_def_open { get; set; }
        public string attributes { get; set; }
        public string description { get; set; }
        public long? is_hotzone { get; set; }
        public string path { get; set; }
        public string res_type { get; set; }
        public string res_type_name { get; set; }
        public string create_time { get; set; }
        public string last_chage_time { get; set; }
        public string user_platform_id { get; set; }
        public string res_content_type { get; set; }
        public string res_content_type_name { get; set; }
        public string res_media_type { get; set; }
        public string res_media_type_name { get; set; }
        public string parentid { get; set; }
        public string adaptive_type { get; set; }

        #endregion
    }
}
