namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// 课件预运行数据
    /// </summary>
    public class PreRunSetModel
    {
        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public PreRunSetModel()
        {

        }
        #endregion
    }
}
