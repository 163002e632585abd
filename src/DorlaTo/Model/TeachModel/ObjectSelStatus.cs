namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// 对象的选取状态
    /// </summary>
    public class ObjectSelStatus
    {
        /// <summary>
        /// 原始状态
        /// </summary>
        public const string OBJ_SELSTATUS_Original = "Original";
        /// <summary>
        /// 被选取状态
        /// </summary>
        public const string OBJ_SELSTATUS_Selected = "Selected";
        /// <summary>
        /// 编辑状态
        /// </summary>
        public const string OBJ_SELSTATUS_Edit = "Edit";
    }
}
