using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;

namespace DorlaTo.PersonalCenter.View
{
    /// <summary>
    /// Tells the user that the file was shared with the chosen classes.
    /// </summary>
    public class ShareFileMsgDlg : FrmBaseBigMsgDlg
    {
        public ShareFileMsgDlg()
        {
            Text = "提示";
            ClientSize = new Size(392, 160);
            Label lblMsg = new Label { Text = "文件共享成功！", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Location = new Point(20, 56), Size = new Size(352, 40) };
            Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(156, 110), Size = new Size(80, 28) };
            Controls.Add(lblMsg);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }
    }
}
