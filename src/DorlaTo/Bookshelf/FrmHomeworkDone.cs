/*
 * Shows a handed-in homework read-only: its title on top, the marking details drawn by
 * UCShowHomeworkDone below it, and only a close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Bookshelf
{
    /// <summary>
    /// A handed-in homework with its marking (StuHomeworkScriptManager.CompleteHomeworkDetail).
    /// </summary>
    public class FrmHomeworkDone : Form
    {
        private readonly Label lblHomework = new Label();
        private readonly UCShowHomeworkDone ucDone = new UCShowHomeworkDone();

        public FrmHomeworkDone()
        {
            Text = "作业详情";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(574, 300);
            lblHomework.SetBounds(12, 12, 550, 24);
            // Placed just under the one-line title, which ends at y 36.
            ucDone.Location = new Point(12, 40);
            var btnClose = new Button { Text = "关闭", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(487, 266, 75, 25) };
            Controls.AddRange(new Control[] { lblHomework, ucDone, btnClose });
            CancelButton = btnClose;
        }

        public void InitialData(GetComHomeWorkInfoByUserResult result, HomeWorkCompleteColection comResult)
        {
            // The title comes from comResult, and the whole comResult is passed to ucDone to
            // render.
            lblHomework.Text = comResult.homeWork.title;
            ucDone.InitialData(comResult);
        }
    }
}
