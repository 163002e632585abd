/*
 * Declares a courseware view that can close, refresh, and find the control under a screen point.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DorlaTo.Teach.View
{
    public delegate void TransferInvoke(object sender, object e);

    public interface ICoursewareView
    {
        /// <summary>
        /// 关闭
        /// </summary>
        void CloseForm();

        /// <summary>
        /// 刷新
        /// </summary>
        void Refresh();

        Control GetActiveControl(Point screenPoint);

    }

}
