/*
 * Holds a commidity_book record as plain properties, with Copy writing another instance's member
 * values onto this one through an EmitMapper mapper for the same type.
 */
namespace DorlaTo.Model.Database
{
    public class commidity_book : IEntity
    {
        ////复制类成员，方便动态创建
        public void Copy(commidity_book comEx)
        {
            // The mapper is fetched from EmitMapper's default manager on each call and maps comEx
            // onto this, so existing references to this object see the new values.
            EmitMapper.ObjectsMapper<commidity_book, commidity_book> mapper =
                EmitMapper.ObjectMapperManager.DefaultInstance.GetMapper<commidity_book, commidity_book>();

            mapper.Map(comEx, this);
        }
        #region IEntity 成员
        public string id { get; set; }
        public string platform_id { get; set; }
        public string isbn { get; set; }
        public string publisher_book_description { get; set; }
        /// <summary>
        /// printed_time, pagecount and the two page indexes are non-nullable longs, so they read 0
        /// until set.
        /// </summary>
        public long printed_time { get; set; }
        public string printedinfo { get; set; }
        public string printedinfo_id { get; set; }
        public string main_creator { get; set; }
        public string language { get; set; }
        public string title { get; set; }
        public string rightinfo { get; set; }
        public string pagesize { get; set; }
        public long pagecount { get; set; }
        public long def_page_index { get; set; }
        public long content_page_index { get; set; }
        public string has_version { get; set; }
        public string replaced_by { get; set; }
        public string replaces { get; set; }
        public string version_of { get; set; }
        public string leaner { get; set; }
        public string uri { get; set; }
        #endregion
    }
}
