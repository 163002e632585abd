/*
 * Shows one homework handed out to a student and hands in the files chosen in UCShowHomeworkDo.
 * InitialData must run before the button is used. It stores the distribution result that
 * btnDo_Click passes to HomevorkSvrManager.DoHomework, together with the attachment list and the
 * device id of the first entry in ucDo.upd. The form ends with OK only after a successful hand-in;
 * a failure leaves it open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Model.ServerModel;
using DorlaTo.ModelService;

namespace DorlaTo.Bookshelf
{
    /// <summary>
    /// A student's homework (StuHomeworkScriptManager.StuDoHomework): the task, the files to hand
    /// in (UCShowHomeworkDo) and the hand-in button.
    /// </summary>
    public class FrmHomeworkDo : Form
    {
        private readonly Label lblHomework = new Label();
        private readonly UCShowHomeworkDo ucDo = new UCShowHomeworkDo();
        /// <summary>
        /// Set by InitialData and read by the hand-in call.
        /// </summary>
        private HomeWorkDistributeResultCollections _result;

        public FrmHomeworkDo()
        {
            Text = "做作业";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(574, 260);
            lblHomework.SetBounds(12, 12, 550, 80);
            ucDo.Location = new Point(12, 96);
            var btnDo = new Button { Text = "提交", Bounds = new Rectangle(406, 226, 75, 25) };
            var btnClose = new Button { Text = "关闭", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(487, 226, 75, 25) };
            btnDo.Click += btnDo_Click;
            Controls.AddRange(new Control[] { lblHomework, ucDo, btnDo, btnClose });
            CancelButton = btnClose;
        }

        public void InitialData(HomeWorkDistributeResultCollections result)
        {
            _result = result;
            var hw = result.result.homeWork;
            lblHomework.Text = string.Format("{0}\n{1}\n截止时间：{2}", hw.title, hw.memo, hw.deadLine);
            ucDo.InitialData();
        }

        private void btnDo_Click(object sender, EventArgs e)
        {
            // With no upd on the control, nothing is sent and no message is shown.
            if (ucDo.upd == null) return;
            bool done = new HomevorkSvrManager().DoHomework(_result.result.homeWorkDistribute, ucDo.HomeWorkDisAttList, ucDo.upd.result[0].deviceId);
            using (MessageBoxDlg dlg = new MessageBoxDlg())
            {
                dlg.InitialData(done ? "作业已提交！" : "作业提交失败！", "", MessageBoxButtons.OK, done ? MessageBoxDlgIcon.Normal : MessageBoxDlgIcon.Error);
                dlg.ShowDialog();
            }
            // Setting DialogResult closes a form shown with ShowDialog; on failure it stays open.
            if (done) DialogResult = DialogResult.OK;
        }
    }
}
