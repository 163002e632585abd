/*
 * Lists the states a custom button can be drawn in: normal, hover, pressed, selected and disabled.
 */
using System;

namespace DorlaTo.Common.Controls.CustomButton
{
    /// <summary>
    /// 按钮的操作状态
    /// </summary>
    [Serializable]
    public enum EnumOpr
    {
        /// <summary>正常</summary>
        Normal,
        /// <summary>鼠标经过</summary>
        Over,
        /// <summary>鼠标按下</summary>
        Down,
        /// <summary>被选择</summary>
        Select,
        Disabled
    }
}
