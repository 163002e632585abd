using System.Windows.Forms;
using DorlaTo.Common.Controls;

namespace DorlaTo.Homework.Common
{
    /// <summary>
    /// Asks whether the local clock, which differs from the server's, may be set to the server's time (OK = yes).
    /// </summary>
    public class FrmBaseTimeMsgDlg : MessageBoxDlg
    {
        public FrmBaseTimeMsgDlg()
        {
            InitialData("本机时间与服务器时间不一致，是否将本机时间修改为服务器时间？", "时间错误", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.query);
        }
    }

    /// <summary>
    /// Tells that the local clock could not be set.
    /// </summary>
    public class FrmBaseTimeErrorMsgDlg : MessageBoxDlg
    {
        public FrmBaseTimeErrorMsgDlg()
        {
            InitialData("修改本机时间失败，请手动修改本机时间！", "时间错误", MessageBoxButtons.OK, MessageBoxDlgIcon.warning);
        }
    }
}
