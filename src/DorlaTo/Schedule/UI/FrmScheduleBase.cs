using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Schedule.UI
{
    /// <summary>
    /// Dialog that links material to a course: the subclass puts its list into the content
    /// area (AddControl); OK saves the links (InsertRef) and closes, Clear unticks all
    /// (UnSelectRef), Cancel closes without saving.
    /// </summary>
    public class FrmScheduleBase : Form
    {
        private readonly Panel pnlContent;
        private readonly Panel pnlButtons;
        protected readonly Button btnOk;
        protected readonly Button btnClear;
        protected readonly Button btnCancel;

        public FrmScheduleBase()
        {
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            pnlContent = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            btnOk = new Button { Text = "确定", Size = new Size(70, 26), Location = new Point(8, 7), Name = "btnOk" };
            btnClear = new Button { Text = "清除", Size = new Size(70, 26), Location = new Point(86, 7), Name = "btnClear" };
            btnCancel = new Button { Text = "取消", Size = new Size(70, 26), Location = new Point(164, 7), Name = "btnCancel", DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            btnClear.Click += (s, e) => UnSelectRef();
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Controls.Add(btnClear);
            pnlButtons.Controls.Add(btnCancel);
            Controls.Add(pnlContent);
            Controls.Add(pnlButtons);
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            InsertRef();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shows the control in the content area, filling it.
        /// </summary>
        public void AddControl(Control control)
        {
            control.Dock = DockStyle.Fill;
            pnlContent.Controls.Clear();
            pnlContent.Controls.Add(control);
        }

        public virtual void InsertRef()
        {
        }

        public virtual void UnSelectRef()
        {
        }
    }
}
