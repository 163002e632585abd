using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.ICore;
using Newtonsoft.Json;

namespace DorlaTo.Read
{
    /// <summary>
    /// The question preview: one shared window whose page (the resource centre's
    /// PreviewQuestion.html, in the embedded browser) shows the question it was given; the page's
    /// "download" raises OnDownload.
    /// </summary>
    public class FrmPreviewQuestion : Form
    {
        private static FrmPreviewQuestion _instance;
        private readonly IBrowser _browser;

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
            Name = "FrmPreviewQuestion";
            Text = "试题预览";
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;
            _browser = MyApp.BrowserManager.BrowserFactory.CreateBrowser(Name);
            _browser.MessageReceivedEvent += (url, message) =>
            {
                dynamic dyn = JsonConvert.DeserializeObject(message);
                string action = dyn.action;
                if (action == "download")
                    Invoke(new Action(() => { if (OnDownload != null) OnDownload(); }));
            };
            _browser.View.Dock = DockStyle.Fill;
            Controls.Add(_browser.View);
            _browser.Init();
        }

        /// <summary>
        /// Shows a question (the page's query); the download handlers of the question shown before
        /// are dropped.
        /// </summary>
        public void QuestionLoad(string question)
        {
            OnDownload = null;
            _browser.Navigate(new BrowserUri
            {
                AbsolutePath = AppDomain.CurrentDomain.BaseDirectory,
                RelativePath = "assets/resourceCenter/PreviewQuestion.html",
                Query = Uri.EscapeDataString(question),
                CertPath = "chrome://uclass/content/"
            });
        }
    }
}
