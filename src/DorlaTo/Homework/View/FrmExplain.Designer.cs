namespace DorlaTo.Homework.View
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using log4net;
    using Newtonsoft.Json;
    using ScreenRecordSdk;
    using DorlaTo.Common;
    using System.Runtime.InteropServices;
    using DorlaTo.Platform.Core.App;
    using DorlaTo.Platform.Core.Browser;
    using DorlaTo.Platform.ICore;
    using DorlaTo.Homework.NewHomeWork;
    using DorlaTo.Common.Controls;

    public class FrmExplain : FrmEditTopicDesign
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [DllImport("user32.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Auto)]
        private static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Height, int flags);
        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow", SetLastError = true)]
        private static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        private string tpId = "";//题目ID
        private ILog _logger = LogManager.GetLogger("moduleHomework");
        private IBrowser web_view;
        private bool proIsNull = false; //是否已启动vscap进程

        public FrmExplain() : base(new TopicEditViewModel())
        {
            InitializeComponent();
            this.lblTitle.Visible = false;
            this.pnlButtons.Visible = false;
        }
        /// <summary>
        /// 试题讲解窗体
        /// </summary>
        /// <param name="topicId">试题ID</param>
        public FrmExplain(string topicId)
            : this()
        {
            this.tpId = topicId;
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.initwebview();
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

            //本地WEB资源管理器，和H5通信
            var uri = new BrowserUri()
            {
                AbsolutePath = AppDomain.CurrentDomain.BaseDirectory,
                RelativePath = "tool/Exercises/explain.html",
                Query = this.tpId,
                Symbol = "#",
                CertPath = "chrome://teldaria/content/",
            };
            this.web_view.Navigate(uri);
        }
        /// <summary>
        /// 接收到h5的消息，处理接收的消息体内容
        /// </summary>
        /// <param name="msg"></param>
        private void OnRecieveMessage(String msg)
        {
            try
            {
                //解析接收数据
                dynamic jp = JsonConvert.DeserializeObject(msg);
                string action = jp.action.ToString();
                var arguments = jp.arguments;
                switch (action)
                {
                    case "getExplainContent"://获取讲解数据
                        String titleData = this.ViewModel.getExplainTopic(this.tpId);
                        if (String.IsNullOrEmpty(titleData))//数据解析失败
                        {
                            return;
                        }
                        this.web_view.PostWebPageMessage(titleData);
                        break;
                    case "closeExplain"://关闭窗体
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            this.ParentForm.Close();
                        }));
                        break;
                    case "Recording":
                        var rec = new Recorder();
                        if (rec.CheckPlugInstaller())
                        {
                            var arryPros = Process.GetProcessesByName("vscap");
                            if (arryPros.Length < 1)
                            {
                                Process proc = new Process();
                                var path = Path.Combine(Application.StartupPath, @"tool\ScreenRecordTools", "vscap.exe");
                                proc.StartInfo.FileName = path;
                                proc.StartInfo.WorkingDirectory = new FileInfo(path).DirectoryName;
                                proc.StartInfo.CreateNoWindow = true;
                                proc.StartInfo.UseShellExecute = false;
                                proc.StartInfo.RedirectStandardOutput = true;
                                proc.Start();
                                var onTimedEvent = new System.Threading.Timer(tmr_Elapsed, proc, 500, 100);
                            }
                            else
                            {
                                SwitchToThisWindow(arryPros[0].MainWindowHandle, true);
                                SetPro(arryPros[0]);
                            }
                        }
                        else
                        {
                            rec.PlugInstaller();
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                this._logger.WarnFormat("接收到消息异常:{0}", e);
            }
        }
        /// <summary>
        /// 置顶显示
        /// </summary>
        /// <param name="p"></param>
        private static void SetPro(Process p)
        {
            SetWindowPos(p.MainWindowHandle, -1, 0, 0, 0, 0, 0x0001 | 0x0002);
        }
        /// <summary>
        /// 定时器置顶
        /// </summary>
        /// <param name="Pro"></param>
        private void tmr_Elapsed(object Pro)
        {
            var pr = (Process)Pro;
            try
            {
                if (pr != null && !pr.HasExited && (int)pr.MainWindowHandle > 0)
                {
                    SetPro(pr);
                }
            }
            catch (InvalidOperationException)
            {
            }
        }
        /// <summary>
        /// 获取web-view 导航完成事件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="messageBody"></param>
        private void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            switch (messageBody)
            {
                case "ready":
                    break;

                default:
                    this.OnRecieveMessage(messageBody);
                    break;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UIDesign
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "试题讲解";
        }
        #endregion
    }
}
