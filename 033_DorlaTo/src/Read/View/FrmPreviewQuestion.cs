// Stand-in: the question preview window (a web page renderer of a question); one shared window that
// shows the question data it was given and offers its download.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read
{
    public class FrmPreviewQuestion : Form
    {
        private static FrmPreviewQuestion _instance;
        private readonly TextBox _text = new TextBox();

        public event Action OnDownload;

        public static FrmPreviewQuestion Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                    _instance = new FrmPreviewQuestion();
                return _instance;
            }
        }

        private FrmPreviewQuestion()
        {
            Text = "试题预览";
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;
            _text.Multiline = true;
            _text.ReadOnly = true;
            _text.Dock = DockStyle.Fill;
            Button download = new Button { Text = "下载", Dock = DockStyle.Bottom, Height = 32 };
            download.Click += (s, e) => { if (OnDownload != null) OnDownload(); };
            Controls.Add(_text);
            Controls.Add(download);
        }

        /// <summary>
        /// Shows a question; the download handlers of the question shown before are dropped.
        /// </summary>
        public void QuestionLoad(string question)
        {
            OnDownload = null;
            _text.Text = question;
        }
    }
}
