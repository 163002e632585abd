/*
 * Builds a modal name prompt in code: a text box, a red error label and three buttons whose
 * DialogResult values close the form. Closing with Yes runs through the FormClosing handler, which
 * cancels the close and shows the error while the name fails IsValidName; No and Cancel close
 * without any check.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// Asks the name of a courseware that has none yet, before it is saved: Yes saves it under
    /// ReturnValue, No leaves it unsaved, Cancel goes back. A name that is empty or holds a
    /// character a file name can't hold is not taken.
    /// </summary>
    public class FrmSaveDialog : Form
    {
        private readonly TextBox tbxName = new TextBox();
        private readonly Label lblError = new Label();

        public FrmSaveDialog(StringDataHelper resHelper)
        {
            // Each caption is looked up by key in the resource helper; with no helper the built-in
            // default text is used.
            Func<string, string, string> text = (key, def) => resHelper == null ? def : resHelper.GetStringValue(key, def);
            Text = text("frmZenmeVex.savedialog.title", "保存课件");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 120);
            var lblName = new Label { Text = text("frmZenmeVex.savedialog.name", "课件名称："), AutoSize = true, Location = new Point(12, 18) };
            tbxName.SetBounds(96, 14, 250, 21);
            lblError.SetBounds(96, 40, 250, 18);
            lblError.ForeColor = Color.Red;
            var btnYes = new Button { Text = text("frmZenmeVex.savedialog.yes", "保存"), DialogResult = DialogResult.Yes, Bounds = new Rectangle(108, 80, 75, 27) };
            var btnNo = new Button { Text = text("frmZenmeVex.savedialog.no", "不保存"), DialogResult = DialogResult.No, Bounds = new Rectangle(189, 80, 75, 27) };
            var btnCancel = new Button { Text = text("frmZenmeVex.savedialog.cancel", "取消"), DialogResult = DialogResult.Cancel, Bounds = new Rectangle(270, 80, 75, 27) };
            Controls.AddRange(new Control[] { lblName, tbxName, lblError, btnYes, btnNo, btnCancel });
            // Enter acts as Yes and Esc as Cancel, so keyboard closing passes through the same
            // FormClosing check.
            AcceptButton = btnYes;
            CancelButton = btnCancel;
            FormClosing += (o, e) =>
            {
                // Only the Yes result is checked, and the trimmed text is read, so a name of
                // spaces alone counts as empty and keeps the dialog open.
                if (DialogResult == DialogResult.Yes && !IsValidName(ReturnValue))
                {
                    lblError.Text = text("frmZenmeVex.savedialog.invalid", "名称不能为空或含有特殊字符");
                    e.Cancel = true;
                }
            };
        }

        /// <summary>
        /// The name typed.
        /// </summary>
        public string ReturnValue
        {
            get { return tbxName.Text.Trim(); }
            set { tbxName.Text = value; }
        }

        private static bool IsValidName(string name)
        {
            // Both lists must be free of the name's characters: "a/b" fails, while "  plan  " is
            // read as "plan" and passes.
            return name.Length > 0 && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) < 0;
        }
    }
}
