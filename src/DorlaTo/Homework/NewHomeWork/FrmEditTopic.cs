/*
 * Hosts a local HTML topic editor inside an embedded browser and returns the topic data the page
 * saves. A constructor sets the mode, chapter id and "mode=..." query before the form loads.
 * OnLoad then creates the browser, subscribes to its messages and navigates to the page. When the
 * page posts "ready" in edit mode, the form sends it the existing topic as an "editTopic" message.
 * JSON save or update messages are turned into Data through the view model, and the parent form's
 * DialogResult is set to OK.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.ICore;
using System.Drawing.Imaging;
using System.Drawing;
using DorlaTo.Common;
using log4net;
using DorlaTo.Common.Json;
using DorlaTo.Homework.Common;

namespace DorlaTo.Homework.NewHomeWork
{
    public class FrmEditTopic : FrmEditTopicDesign
    {
        IBrowser web_view;
        /// <summary>
        /// 编辑状态
        /// </summary>
        public string model = "new";

        public TopicModel tmodel;

        /// <summary>
        /// Built only by the mode constructors, for example "mode=new", and passed as
        /// BrowserUri.Query in InitWebView.
        /// </summary>
        string _cssStyle;

        private string chapterid = "";

        public string _tasspath = "";

        /// <summary>
        /// Stays null until a saveTopicData or updateTopicData message arrives, so callers should
        /// read Data only after DialogResult is OK.
        /// </summary>
        List<TopicModel> _Data;
        /// <summary>
        /// 试卷新增的题目（增加）
        /// </summary>
        public List<TopicModel> Data { get { return _Data; } }

        private System.ComponentModel.IContainer components;

        log4net.ILog _logger = log4net.LogManager.GetLogger("moduleHomework");

        public FrmEditTopic()
            : base(new TopicEditViewModel())
        {
            InitializeComponent();
            this.lblTitle.Visible = false;
        }

        /// <summary>
        /// 新增题目
        /// </summary>
        /// <param name="chaid"></param>
        public FrmEditTopic(string chaid, string mode = "new")
            : this()
        {
            this.model = mode;
            this.chapterid = chaid;
            this._cssStyle = string.Format("mode={0}", model);
        }

        public FrmEditTopic(TopicModel t, string tasspath, string mode = "edit")
            : this()
        {
            this.model = mode;
            this.tmodel = t;
            this._tasspath = tasspath;
            // The chapter id comes from the edited topic, so the rebuilt data is passed the same
            // chapter as the original.
            this.chapterid = t.chapterid.ToString();
            this._cssStyle = string.Format("mode={0}", model);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitWebView();
        }

        /// <summary>
        /// 初始化浏览器
        /// </summary>
        private void InitWebView()
        {
            string cssF = this._cssStyle;
            // The browser is keyed by the form's Name, which InitializeComponent sets to
            // "FrmEditTopic".
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;
            web_view.View.BackColor = System.Drawing.Color.White;
            web_view.View.AllowDrop = false;

            web_view.View.Dock = DockStyle.Fill;
            this.Controls.Add(web_view.View);
            web_view.Init();

            //* 页面路径处理
            BrowserUri b = new BrowserUri()
            {
                AbsolutePath = System.AppDomain.CurrentDomain.BaseDirectory,
                RelativePath = @"tool/html/topic_edit/quiz-sheet-edit.html",
                Query = cssF,
                Symbol = "#",
                CertPath = "chrome://uclass/content/"
            };

            // The page path is resolved under the application base directory, with the mode as
            // query and "#" as symbol.
            web_view.Navigate(b);
        }

        void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            // The "ready" handshake is handled here and returns early, so it never reaches
            // OnRecieveMessage.
            if ("ready" == messageBody)
            {
                if (model == "edit")
                {
                    dynamic d = new DynamicJsonObject();
                    d.action = "editTopic";
                    // The topic is serialized with the same _tasspath that is later passed to
                    // GetAppendData.
                    d.arguments = this.tmodel.ModelToJson(this._tasspath);

                    //*发消息到前端
                    web_view.PostWebPageMessage(d.ToString());
                }
                return;
            }

            OnRecieveMessage(messageBody);
        }

        void disposeReference()
        {
        }

        public void OnRecieveMessage(string msg)
        {
            try
            {
                dynamic obj = JsonConvert.DeserializeObject(msg);
                string ac = obj.action;
                dynamic eventarguments = obj.arguments;
                // Unknown actions match no case, so _Data is left unchanged and the dialog stays
                // open.
                switch (ac)
                {
                    case "saveTopicData"://新增题目
                        _Data = ViewModel.GetAppendData(eventarguments, this._tasspath, this.chapterid);
                        // Invoke runs the assignment on the form's UI thread, and setting the
                        // parent's DialogResult ends its modal ShowDialog.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }));
                        break;
                    // Update is handled the same way as save; both rebuild _Data from the page
                    // arguments.
                    case "updateTopicData"://编辑题目
                        _Data = ViewModel.GetAppendData(eventarguments, this._tasspath, this.chapterid);
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }));
                        break;
                }
            }
            catch (Exception err)
            {
                // Malformed JSON or an exception from GetAppendData is logged and swallowed,
                // leaving the dialog open and _Data unchanged.
                _logger.WarnFormat("接收到消息异常:{0}", err);
            }
        }

        #region 窗体生成代码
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Visible = false;
            // 
            // btnMin
            // 
            this.btnMin.Visible = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Visible = false;
            // 
            // btnMax
            // 
            this.btnMax.Visible = false;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Visible = false;
            // 
            // FrmEditTopic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 426);
            this.Name = "FrmEditTopic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmEditTopic";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
