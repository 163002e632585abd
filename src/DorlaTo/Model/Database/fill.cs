/*
 * Property holder for a fill record whose numeric fields are all nullable longs, so unset values
 * stay null; Copy maps another fill onto this instance through EmitMapper.
 */
namespace DorlaTo.Model.Database 
{
    public class fill : IEntity
    {
        ////复制类成员，方便动态创建
        public void Copy(fill comEx)
        {
            EmitMapper.ObjectsMapper<fill, fill> mapper =
                EmitMapper.ObjectMapperManager.DefaultInstance.GetMapper<fill, fill>();

            mapper.Map(comEx, this);
        }
        public string id { get; set; }
        public long? type { get; set; }
        public long? direction { get; set; }
        public long? start_clr { get; set; }
        public long? end_clr { get; set; }
        public string resource_id { get; set; }
    }
}
