/*
 * Property holder for a teach_project record with an EmitMapper-based Copy; unlike the other
 * records in this namespace, it does not implement IEntity.
 */
namespace DorlaTo.Model.Database 
{
    public class teach_project
    {
        ////复制类成员，方便动态创建
        public void Copy(teach_project comEx)
        {
            EmitMapper.ObjectsMapper<teach_project, teach_project> mapper =
                EmitMapper.ObjectMapperManager.DefaultInstance.GetMapper<teach_project, teach_project>();

            mapper.Map(comEx, this);
        }
        public string id { get; set; }
        public string tag { get; set; }
        public long? clr_screen { get; set; }
        public string page_prefix { get; set; }
        public string def_page_fill_id { get; set; }
    }
}
