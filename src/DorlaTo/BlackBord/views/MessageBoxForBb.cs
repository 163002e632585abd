using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.BlackBord.views
{
    /// <summary>
    /// The blackboard's own small dialog. Kind 1 asks a question (是 = OK, 否 = No, 取消 = Cancel);
    /// kinds 0 (rename), 2 (new board) and 3 (save as) ask for a board name, which comes back in
    /// Tag when the user presses OK.
    /// </summary>
    public class MessageBoxForBb : Form
    {
        private readonly int _kind;
        private readonly Label lblText = new Label();
        private readonly TextBox txtName = new TextBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnNo = new Button();
        private readonly Button btnCancel = new Button();

        public MessageBoxForBb(int kind, string text)
        {
            _kind = kind;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(58, 114, 93);
            ForeColor = Color.White;
            ClientSize = new Size(320, 130);
            Text = "提示";

            lblText.Location = new Point(15, 15);
            lblText.Size = new Size(290, 40);
            btnOk.Location = new Point(60, 90);
            btnNo.Location = new Point(140, 90);
            btnCancel.Location = new Point(220, 90);
            foreach (Button b in new[] { btnOk, btnNo, btnCancel })
            {
                b.Size = new Size(70, 28);
                b.ForeColor = Color.Black;
                b.BackColor = SystemColors.Control;
            }
            btnOk.Text = kind == 1 ? "是" : "确定";
            btnNo.Text = "否";
            btnCancel.Text = "取消";
            btnOk.Click += btnOk_Click;
            btnNo.DialogResult = DialogResult.No;
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(lblText);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            if (kind == 1)
            {
                lblText.Text = text;
                Controls.Add(btnNo);
            }
            else
            {
                lblText.Text = kind == 0 ? "请输入新的板书名称:" : "请输入板书名称:";
                lblText.Size = new Size(290, 20);
                txtName.Location = new Point(15, 45);
                txtName.Size = new Size(290, 24);
                txtName.MaxLength = 50;
                txtName.Text = text;
                Controls.Add(txtName);
                btnOk.Location = new Point(140, 90);
            }
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_kind != 1)
            {
                // An empty name is not taken.
                if (txtName.Text.Trim().Length == 0)
                {
                    txtName.Focus();
                    return;
                }
                Tag = txtName.Text.Trim();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
