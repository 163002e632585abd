namespace DorlaTo.Homework.View
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DorlaTo.Common;
    using DorlaTo.Common.Controls;
    using DorlaTo.Common.Extension;
    using DorlaTo.Platform.ICore;
    using DorlaTo.Platform.Core.App;
    using DorlaTo.Platform.Core.Browser;
    using Xilium.CefGlue;

    public class UCScore : UserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private string _userid, _subjectid;
        private IBrowser web_view;
        private OpenBookDlg _loadingpage;

        public UCScore()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.initwebview();
            SendCommand(_userid, _subjectid);
        }

        /// <param name="userid"></param>
        /// <param name="subjectid"></param>
        public void InitializeForms(string userid, string subjectid)
        {
            this._loadingpage = new OpenBookDlg("正在加载成绩");
            this._loadingpage.StartPosition = FormStartPosition.CenterScreen;
            this._loadingpage.Show();
            this._loadingpage.TopMost = true;

            this._userid = userid;
            this._subjectid = subjectid;
        }

        //WbNavigateDocumentCompleted
        public void wbNavigateDocumentCompleted()
        {
            if (this.InvokeRequired && this.GetValidlHandle() == true)
            {
                this.Invoke(new MethodInvoker(() => { this._loadingpage.Close(); }));
            }
            else
            {
                this._loadingpage.Close();
            }
        }
        /// <summary>
        /// 初始化webview
        /// </summary>
        private void initwebview()
        {
            this.web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            this.web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;

            (this.web_view.View as Control).BackColor = Color.White;
            (this.web_view.View as Control).Dock = DockStyle.Fill;
            (this.web_view.View as Control).AllowDrop = false;

            this.Controls.Add(this.web_view.View as Control);
            this.web_view.Init();
        }
        void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            switch (messageBody)
            {
                case "ready":
                    this.wbNavigateDocumentCompleted();
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// 获取成绩
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="subjectid"></param>
        private void SendCommand(string userid, string subjectid)
        {
            //本地WEB资源管理器，和H5通信
            var uri = new BrowserUri()
            {
                Scheme = BrowserUriScheme.http,
                AbsolutePath = MyApp.HostUri.ToString(),
                RelativePath = "homework/homeworkSta.do",
                Query = String.Format("userID={0}&subjectId={1}", userid, subjectid),
            };
            if (MyApp.BrowserManager.BrowserFactory.BrowserType == BrowserType.webkit)
            {
                CefRuntime.PostTask(CefThreadId.IO, new SetCookieTask());
            }

            this.web_view.Navigate(uri);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCScore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "UCScore";
            this.Size = new System.Drawing.Size(556, 379);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
