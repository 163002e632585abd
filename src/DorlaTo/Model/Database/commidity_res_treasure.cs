/*
 * Plain property holder for a commidity_res_treasure record, with Copy mapping another instance
 * onto this one through EmitMapper.
 */
namespace DorlaTo.Model.Database
{
    public class commidity_res_treasure : IEntity
    {
        ////复制类成员，方便动态创建
        public void Copy(commidity_res_treasure comEx)
        {
            EmitMapper.ObjectsMapper<commidity_res_treasure, commidity_res_treasure> mapper =
                EmitMapper.ObjectMapperManager.DefaultInstance.GetMapper<commidity_res_treasure, commidity_res_treasure>();

            mapper.Map(comEx, this);
        }
        #region IEntity 成员

        public string id { get; set; }
        public string platform_id { get; set; }
        public string source { get; set; }
        /// <summary>
        /// year is a non-nullable long and reads 0 until assigned.
        /// </summary>
        public long year { get; set; }
        public string book_edtion { get; set; }

        #endregion
    }
}
