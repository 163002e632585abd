/*
 * Builds a fixed-size "done" notice with the icon on the left, the message beside it and an OK
 * button that ends the dialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// The "done" notice of an import or export: icon, message and an OK button.
    /// </summary>
    public class SuccessNoticeDlg : DorlaTo.Common.Controls.FrmBaseBigMsgDlg
    {
        public SuccessNoticeDlg(Image icon, string msg)
        {
            Size = new Size(360, 180);
            PictureBox iconPic = new PictureBox { Image = icon, Location = new Point(24, 60), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom };
            Label msgLab = new Label { Text = msg, Location = new Point(84, 72), AutoSize = true };
            // Because the button carries a DialogResult, a click ends a modal ShowDialog with OK,
            // so no click handler is needed.
            Button ok = new Button { Text = "确定", Location = new Point(260, 132), Size = new Size(80, 28), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { iconPic, msgLab, ok });
            // Pressing Enter also presses OK.
            AcceptButton = ok;
        }
    }
}
