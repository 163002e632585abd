/*
 * Property holder for a teach_page record, with Copy mapping another instance onto this one
 * through EmitMapper.
 */
namespace DorlaTo.Model.Database
{
    public class teach_page
        : IEntity
    {
        ////复制类成员，方便动态创建
        public void Copy(teach_page comEx)
        {
            EmitMapper.ObjectsMapper<teach_page, teach_page> mapper =
                EmitMapper.ObjectMapperManager.DefaultInstance.GetMapper<teach_page, teach_page>();

            mapper.Map(comEx, this);
        }
        #region IEntity 成员
        public string id { get; set; }
        public string name { get; set; }
        public long? page_index { get; set; }
        public string back_fill_id { get; set; }
        /// <summary>
        /// Position and size are nullable longs, so a page built without them leaves all four null.
        /// </summary>
        public long? x { get; set; }
        public long? y { get; set; }
        public long? width { get; set; }
        public long? height { get; set; }
        public string thumbFileName { get; set; }
        public string flow_node_id { get; set; }
        #endregion
    }
}
