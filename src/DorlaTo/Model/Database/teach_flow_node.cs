/*
 * Property holder for a teach_flow_node record; Copy maps another instance onto this one through
 * EmitMapper.
 */
namespace DorlaTo.Model.Database
{
    public class teach_flow_node 
        : IEntity
    {
        ////复制类成员，方便动态创建
        public void Copy(teach_flow_node comEx)
        {
            EmitMapper.ObjectsMapper<teach_flow_node, teach_flow_node> mapper =
                EmitMapper.ObjectMapperManager.DefaultInstance.GetMapper<teach_flow_node, teach_flow_node>();

            mapper.Map(comEx, this);
        }
        #region IEntity 成员
        public string id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// node_index is a non-nullable long, so it reads 0 until set.
        /// </summary>
        public long node_index { get; set; }
        public string project_id { get; set; }
        #endregion
    }
}
