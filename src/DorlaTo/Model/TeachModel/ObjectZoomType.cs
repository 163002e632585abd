namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// 对象缩放拉伸类型
    /// </summary>
    public class ObjectZoomType
    {
        /// <summary>
        /// 对象按原始比例缩放 
        /// </summary>
        public const int OBJ_ZOOMTYPE_Original = 0;
        /// <summary>
        /// 对象等比例缩放
        /// </summary>
        public const int OBJ_ZOOMTYPE_Equalratios = 1;
        /// <summary>
        /// 对象任意缩放
        /// </summary>
        public const int OBJ_ZOOMTYPE_Full = 2;
    }
}
