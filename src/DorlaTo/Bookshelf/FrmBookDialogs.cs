using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Bookshelf
{
    /// <summary>
    /// Asks for a new name of a book (UcShowBook's rename item); ReturnValue holds the name.
    /// </summary>
    public class FrmSaveDialog : Form
    {
        private readonly TextBox tbxName = new TextBox();

        public FrmSaveDialog()
        {
            Text = "重命名";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 90);
            tbxName.SetBounds(12, 14, 296, 21);
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Bounds = new Rectangle(152, 52, 75, 25) };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(233, 52, 75, 25) };
            Controls.AddRange(new Control[] { tbxName, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // An empty name is not taken.
            FormClosing += (o, e) => { if (DialogResult == DialogResult.OK && tbxName.Text.Trim().Length == 0) e.Cancel = true; };
        }

        public string ReturnValue
        {
            get { return tbxName.Text.Trim(); }
            set { tbxName.Text = value; }
        }
    }

    /// <summary>
    /// Shows a book's details; OK means "open it".
    /// </summary>
    public class FrmBookInfo : Form
    {
        private readonly Label lblInfo = new Label();

        public FrmBookInfo()
        {
            Text = "书籍信息";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 200);
            lblInfo.SetBounds(12, 12, 336, 140);
            var btnOpen = new Button { Text = "打开", DialogResult = DialogResult.OK, Bounds = new Rectangle(192, 164, 75, 25) };
            var btnClose = new Button { Text = "关闭", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(273, 164, 75, 25) };
            Controls.AddRange(new Control[] { lblInfo, btnOpen, btnClose });
            AcceptButton = btnOpen;
            CancelButton = btnClose;
        }

        public void InitiaData(BookModel book)
        {
            var c = book.commidity;
            lblInfo.Text = string.Format("名称：{0}\n出版社：{1}\n学科：{2}\n年级：{3}\n版本：{4}",
                c.com_name, c.publisher, c.subject, c.grade_level, c.sys_version);
        }
    }

    /// <summary>
    /// The popup of a book tile: open, download again or delete; the choice is raised through
    /// EventDoBook with the CommidityOp value and this form.
    /// </summary>
    public class FrmNewBookInfo : Form
    {
        private readonly Label lblName = new Label();

        public event Action<int, Form> EventDoBook;

        /// <summary>
        /// The tile is shown in the list view (true) or as a thumbnail (false).
        /// </summary>
        public bool ThumbModel { get; set; }

        public FrmNewBookInfo()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.White;
            ClientSize = new Size(140, 120);
            lblName.SetBounds(4, 4, 132, 20);
            Controls.Add(lblName);
            AddOp("打开", CommidityOp.打开, 28);
            AddOp("重新下载", CommidityOp.重新下载, 58);
            AddOp("删除", CommidityOp.解压删除, 88);
        }

        private void AddOp(string text, CommidityOp op, int top)
        {
            var btn = new Button { Text = text, Bounds = new Rectangle(4, top, 132, 26), FlatStyle = FlatStyle.Flat };
            btn.Click += (o, e) => { if (EventDoBook != null) EventDoBook((int)op, this); };
            Controls.Add(btn);
        }

        public void InitiaData(BookModel book)
        {
            lblName.Text = book.commidity.com_name;
        }
    }
}
