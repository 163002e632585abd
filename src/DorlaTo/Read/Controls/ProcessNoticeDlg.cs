/*
 * Notice dialog showing a caller-supplied icon and message above a marquee progress bar, which
 * animates by itself and has no update method here.
 */
using System.Drawing;
using System.Windows.Forms;

using DorlaTo.Common;
using DorlaTo.Common.Res;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// 进度窗体
    /// </summary>
    public partial class ProcessNoticeDlg : DorlaTo.Common.Controls.FrmBaseBigMsgDlg
    {
        /// <summary>
        /// 进度窗体
        /// </summary>
        /// <param name="icon">图标</param>
        /// <param name="msg">消息</param>
        public ProcessNoticeDlg( Image icon,string msg)
        {
            InitializeComponent();
            this.iconPic.Image = icon;
            this.msgLab.Text = msg;

        }

    }
}
