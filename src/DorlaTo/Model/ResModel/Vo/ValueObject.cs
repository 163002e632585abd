/*
 * Base VO; its tableName, empty until a subclass sets it, names the XML root in VoConvert.
 */
namespace DorlaTo.Model.ResModel.Vo
{
    /// <summary>
    /// 所有VO类的基础类，暂时代替IVo接口
    /// </summary>
    public class ValueObject : IVo
    {
        protected string tableName = "";
        public string GetTableName()
        {
            return tableName;
        }
    }
}
