namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// 某个对象拖拽传入的参数
    /// </summary>
    public class ObjectDragParam
    {
        /// <summary>
        /// 对象类型ID
        /// </summary>
        public string ObjectTypeID { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public object Param { get; set; }
    }
}
