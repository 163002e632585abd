using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls
{
    /// <summary>
    /// Called when the user clicks a notification.
    /// </summary>
    public delegate void MsgCliceCallBac();

    /// <summary>
    /// 消息提示：a small window at the bottom right of the screen that shows a message for a few
    /// seconds and then closes. A click runs MsgCliceCallBacHandler (if set) and closes it.
    /// </summary>
    public class Notification : Form
    {
        /// <summary>How long the message stays, in milliseconds.</summary>
        public const int ShowTime = 4000;

        private readonly Label _lblMessage;
        private readonly Timer _timer;

        public Notification(string message)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = Color.FromArgb(52, 140, 210);
            Size = new Size(260, 90);
            Padding = new Padding(12);

            _lblMessage = new Label
            {
                Dock = DockStyle.Fill,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = message,
                Cursor = Cursors.Hand
            };
            Controls.Add(_lblMessage);

            _timer = new Timer { Interval = ShowTime };
            _timer.Tick += (s, e) => Close();

            Click += Notification_Click;
            _lblMessage.Click += Notification_Click;
        }

        /// <summary>
        /// Run when the user clicks the message.
        /// </summary>
        public MsgCliceCallBac MsgCliceCallBacHandler { get; set; }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 8, area.Bottom - Height - 8);
            _timer.Start();
        }

        private void Notification_Click(object sender, EventArgs e)
        {
            _timer.Stop();
            var handler = MsgCliceCallBacHandler;
            Close();
            if (handler != null)
                handler();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
