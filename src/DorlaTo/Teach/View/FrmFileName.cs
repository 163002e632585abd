/*
 * Layout is built in code: InitialData fills the prompt and caption, OK validates the trimmed text
 * and hands it to getTextHandler, and Cancel or Escape closes with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// 输入文件名称的对话框：确定时把输入的名称交给 getTextHandler
    /// </summary>
    public class FrmFileName : Form
    {
        public delegate void GetTextHandler(string text);

        /// <summary>
        /// 确定时以输入的名称回调
        /// </summary>
        public GetTextHandler getTextHandler;

        private readonly Label lblMsg = new Label();
        private readonly TextBox txtName = new TextBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public FrmFileName()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 130);
            lblMsg.SetBounds(16, 14, 328, 20);
            txtName.SetBounds(16, 40, 328, 24);
            btnOk.SetBounds(188, 86, 75, 28);
            btnCancel.SetBounds(269, 86, 75, 28);
            btnOk.Text = "确定";
            btnCancel.Text = "取消";
            // When shown modally, this closes the dialog without calling getTextHandler.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOk.Click += btnOk_Click;
            // Enter triggers btnOk_Click, so it goes through the same validation.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblMsg, txtName, btnOk, btnCancel });
        }

        /// <summary>
        /// 设置提示文字和标题
        /// </summary>
        public void InitialData(string msg, string title)
        {
            lblMsg.Text = msg;
            Text = title;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // Empty or whitespace-only input, or any character invalid in a Windows file name such
            // as "a/b", keeps the dialog open with the prompt turned red.
            if (name.Length == 0 || name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
            {
                lblMsg.ForeColor = Color.Red;
                txtName.Focus();
                return;
            }
            // Set before the callback, so the result already reads OK while getTextHandler runs;
            // the trimmed text is what is passed.
            DialogResult = DialogResult.OK;
            if (getTextHandler != null)
            {
                getTextHandler(name);
            }
            Close();
        }
    }
}
