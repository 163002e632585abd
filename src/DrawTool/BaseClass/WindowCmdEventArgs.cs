/*
 * Carries one command to the drawing window: OpType picks the operation, while DrawColor and
 * AnyData hold its extra data. RunEvent is the handler signature that receives these arguments.
 */
using System;

namespace DrawTool.BaseClass
{
    /// <summary>
    /// 工具栏发给画笔窗口的命令
    /// </summary>
    public class WindowCmdEventArgs : EventArgs
    {
        public DrawType OpType { get; set; }

        /// <summary>画笔颜色(Draw)</summary>
        public System.Drawing.Color DrawColor { get; set; }

        /// <summary>附带数据，如保存图片的路径(SaveImage)</summary>
        public object AnyData { get; set; }
    }

    public delegate void RunEvent(WindowCmdEventArgs arges);
}
