/*
 * Defines the icon choices and a modal message box whose controls are built in code. InitialData
 * sets the text, caption and icon, then picks the button texts and results for the
 * MessageBoxButtons value. It lays out up to three reused buttons right-aligned in the bottom
 * panel, making the first AcceptButton and the last CancelButton. InitialLinkData reuses the
 * OK/Cancel layout, renames its two buttons and adds a link that raises LinkClicked. A button
 * click copies its DialogResult to the form and closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Res;

namespace DorlaTo.Common.Controls
{
    /// <summary>
    /// 提示框图标。同一种图标有几个名字，取值相同。
    /// </summary>
    public enum MessageBoxDlgIcon
    {
        /// <summary>
        /// Names that share a value are interchangeable: Info and Prompt pick the same image as
        /// Information, and None or Normal show no picture.
        /// </summary>
        None = 0,
        Normal = 0,
        Information = 1,
        Info = 1,
        Prompt = 1,
        OK = 2,
        Win = 2,
        success = 2,
        Warning = 3,
        warning = 3,
        WARNING = 3,
        Warnning = 3,
        Attention = 3,
        Exclamation = 3,
        Error = 4,
        Downfail = 4,
        Question = 5,
        Quest = 5,
        query = 5,
        Asterisk = 6
    }

    /// <summary>
    /// 通用提示框：InitialData 设置消息、标题、按钮和图标后 ShowDialog，按下的按钮决定 DialogResult。
    /// </summary>
    public class MessageBoxDlg : FrmBaseBigMsgDlg
    {
        private Label lblMsg;
        private PictureBox pbxMsg;
        private Panel pnlButtons;
        /// <summary>
        /// Three buttons is the most any combination needs (YesNoCancel, AbortRetryIgnore); they
        /// are created once and relabelled by each InitialData call.
        /// </summary>
        private readonly Button[] _buttons = new Button[3];

        public MessageBoxDlg()
        {
            this.lblMsg = new Label();
            this.pbxMsg = new PictureBox();
            this.pnlButtons = new Panel();
            this.SuspendLayout();
            this.pbxMsg.Location = new Point(30, 70);
            this.pbxMsg.Name = "pbxMsg";
            this.pbxMsg.Size = new Size(40, 40);
            this.pbxMsg.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbxMsg.TabStop = false;
            this.lblMsg.Location = new Point(80, 56);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(296, 70);
            this.lblMsg.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMsg.ForeColor = Color.FromArgb(66, 66, 66);
            this.pnlButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlButtons.BackColor = Color.FromArgb(238, 238, 238);
            this.pnlButtons.Location = new Point(1, 150);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(394, 61);
            for (int i = 0; i < _buttons.Length; i++)
            {
                Button b = new Button();
                b.Size = new Size(80, 28);
                // Hidden until InitialData decides how many buttons are used.
                b.Visible = false;
                b.Click += new EventHandler(Button_Click);
                _buttons[i] = b;
                this.pnlButtons.Controls.Add(b);
            }
            this.ClientSize = new Size(396, 212);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.pbxMsg);
            this.Name = "MessageBoxDlg";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>消息文字</summary>
        public string Message { get { return lblMsg.Text; } }

        /// <summary>按钮组合</summary>
        public MessageBoxButtons Buttons { get; private set; }

        /// <summary>图标</summary>
        public MessageBoxDlgIcon Icon2 { get; private set; }

        public void InitialData(string msg, string caption)
        {
            // Short form with a single OK button and the information icon.
            InitialData(msg, caption, MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
        }

        public void InitialData(string msg, string caption, MessageBoxButtons buttons, MessageBoxDlgIcon icon)
        {
            lblMsg.Text = msg;
            this.Text = caption;
            this.Buttons = buttons;
            this.Icon2 = icon;
            // GetIconImage returns null for None/Normal, which leaves the picture box without an
            // image.
            pbxMsg.Image = GetIconImage(icon);
            pbxMsg.Visible = pbxMsg.Image != null;
            if (!pbxMsg.Visible)
                lblMsg.Left = pbxMsg.Left;

            DialogResult[] results;
            string[] texts;
            // Any combination not listed below, including OK, gives a single OK button.
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    results = new[] { DialogResult.OK, DialogResult.Cancel };
                    texts = new[] { "确定", "取消" };
                    break;
                case MessageBoxButtons.YesNo:
                    results = new[] { DialogResult.Yes, DialogResult.No };
                    texts = new[] { "是", "否" };
                    break;
                case MessageBoxButtons.YesNoCancel:
                    results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    texts = new[] { "是", "否", "取消" };
                    break;
                case MessageBoxButtons.RetryCancel:
                    results = new[] { DialogResult.Retry, DialogResult.Cancel };
                    texts = new[] { "重试", "取消" };
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    texts = new[] { "中止", "重试", "忽略" };
                    break;
                default:
                    results = new[] { DialogResult.OK };
                    texts = new[] { "确定" };
                    break;
            }
            // Buttons are right-aligned in the bottom bar.
            int x = pnlButtons.Width - 12;
            // Walks from the last button to the first, placing each one left of the one before.
            // With OKCancel and the 394-pixel panel, x starts at 382, Cancel goes to 302, the
            // 10-pixel gap takes x to 292, and OK goes to 212; both sit at y (61-28)/2 = 16.
            for (int i = _buttons.Length - 1; i >= 0; i--)
            {
                Button b = _buttons[i];
                // Visible reads false until the box is shown, so the count decides.
                b.Visible = i < results.Length;
                if (i >= results.Length) continue;
                b.Text = texts[i];
                // The result is also stored on the button so that Button_Click can copy it to the
                // form.
                b.DialogResult = results[i];
                x -= b.Width;
                b.Location = new Point(x, (pnlButtons.Height - b.Height) / 2);
                x -= 10;
            }
            // Enter presses the first button: OK, Yes, Retry or Abort.
            this.AcceptButton = _buttons[0];
            // Closing by the title bar button gives the "negative" answer.
            this.CancelButton = results.Length > 1 ? _buttons[results.Length - 1] : _buttons[0];
        }

        /// <summary>点击消息中的链接文字时引发</summary>
        public event EventHandler LinkClicked;

        private LinkLabel _link;

        /// <summary>
        /// 带链接的提示：okText 按钮返回 OK，cancelText 按钮返回 Cancel，链接文字 linkText 显示在 linkLocation 处。
        /// </summary>
        public void InitialLinkData(string msg, string caption, string okText, string cancelText, string linkText, Point linkLocation)
        {
            // Relies on OKCancel filling exactly buttons 0 and 1; only their texts are replaced,
            // so they still return OK and Cancel.
            InitialData(msg, caption, MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Information);
            _buttons[0].Text = okText;
            _buttons[1].Text = cancelText;
            // The link is created once, and later calls only change its text and position, so the
            // click handler is attached a single time.
            if (_link == null)
            {
                _link = new LinkLabel();
                _link.AutoSize = true;
                // The event's sender is the dialog, not the link label.
                _link.LinkClicked += (s, e) => { if (LinkClicked != null) LinkClicked(this, EventArgs.Empty); };
                this.Controls.Add(_link);
                // Brought to the front so the message label does not cover it where their areas
                // overlap.
                _link.BringToFront();
            }
            _link.Text = linkText;
            _link.Location = linkLocation;
        }

        public void SetMessageFont(Font font)
        {
            lblMsg.Font = font;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Copies the clicked button's result so that ShowDialog returns it.
            this.DialogResult = ((Button)sender).DialogResult;
            this.Close();
        }

        private static Image GetIconImage(MessageBoxDlgIcon icon)
        {
            switch (icon)
            {
                // Information and Asterisk share one image.
                case MessageBoxDlgIcon.Information: return ImageResource.massageBigDlg_Msg_Asterisk;
                case MessageBoxDlgIcon.OK: return ImageResource.massageBigDlg_Msg_OK;
                case MessageBoxDlgIcon.Warning: return ImageResource.massageBigDlg_Msg_Warning;
                case MessageBoxDlgIcon.Error: return ImageResource.massageBigDlg_Msg_Error;
                case MessageBoxDlgIcon.Question: return ImageResource.massageBigDlg_Msg_Question;
                case MessageBoxDlgIcon.Asterisk: return ImageResource.massageBigDlg_Msg_Asterisk;
                // None/Normal, and any value outside the listed ones, give no image.
                default: return null;
            }
        }
    }
}
