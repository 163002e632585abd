using System;
using System.Windows.Forms;

namespace DorlaTo.LearningTools.Custom 
{
    #region 枚举程序状态
    /// <summary>
    /// Reordering these members changes their numeric values, which may affect any stored
    /// serialized data.
    /// </summary>
    [Serializable]
    public enum EnumOpr
    {
		/// <summary>
		/// 正常
		/// </summary>
        Normal,
        /// <summary>
        /// 鼠标经过
        /// </summary>
        Over,
		/// <summary>
		/// 鼠标按下
		/// </summary>
        Down,
		/// <summary>
		/// 被选择
		/// </summary>
        Select,
        Disabled
    }
    #endregion
}
