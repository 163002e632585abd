/*
 * A borderless dialog hosts an embedded browser page for editing quiz questions and turns the
 * page's replies into TopicModel objects. OnLoad creates the browser and subscribes to its
 * messages. It then opens a local HTML page whose query carries the mode. When the page reports
 * "ready" in edit mode, tmodel is sent as an "editTopic" message. Any other message is parsed as
 * JSON, and a save or update action fills Data and closes the dialog with OK. Callers set
 * _tasspath, and tmodel for edit mode, before the page can reply.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using log4net;
using DorlaTo.Common.Global;
using DorlaTo.Common.Json;
using DorlaTo.DataAccess;
using DorlaTo.Define;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.Browser;

namespace DorlaTo.Read.View
{
    public class FrmQuestionCard : Form
    {
        private List<TopicModel> _Data = null;
        public TopicModel tmodel;
        private string _explain = "Explain";
        public string _tasspath = "";
        public string model = "new";

        private string _cssStyle = null;

        private ILog _logger = LogManager.GetLogger("moduleReader");

        private IBrowser web_view;
        private string chapterid = "";

        /// <summary>
        /// Returns null when the payload has no questions member. Otherwise it returns one
        /// TopicModel per entry, built by NewModel with the chapter id and path, so an empty array
        /// gives an empty list.
        /// </summary>
        public List<TopicModel> GetAppendData(dynamic data, string tasspath, string chapterid)
        {
            if (data.questions == null)
            {
                return null;
            }

            List<TopicModel> topics = new List<TopicModel>();

            foreach (var item in data.questions)
            {
                TopicModel topicq = new TopicModel();
                topics.Add(topicq.NewModel(chapterid, tasspath, item));
            }

            return topics;
        }

        /// <summary>
        /// Reads CacheDir\Explain\{localfile}.json as UTF-8 and deserializes it into a list. A
        /// missing file throws from StreamReader, and nothing here catches it. An empty or null
        /// list gives "". Otherwise it returns a "setExplainContent" message string for the page.
        /// </summary>
        public string getExplainTopic(string localfile)
        {
            localfile = Path.Combine(Path.Combine(GlobalVariant.Instance.CacheDir, _explain), string.Format("{0}.json", localfile));
            List<explainTopicModel> result = new List<explainTopicModel>();
            string str = "";
            using (StreamReader sr = new StreamReader(localfile, Encoding.UTF8))
            {
                str = sr.ReadToEnd();
                sr.Close();
            }
            result = Newtonsoft.Json.JsonConvert.DeserializeObject<List<explainTopicModel>>(str, new Newtonsoft.Json.JsonSerializerSettings());

            if (result == null || result.Count == 0)
            {
                return "";
            }
            else
            {
                result.ForEach(s =>
                {
                    // Each entry is pointed at its resource folder. For example, bookId 12 gives
                    // UserResourceDir plus "\tass_12".
                    s.tpath = string.Format("{0}\\tass_{1}", GlobalVariant.Instance.UserResourceDir, s.bookId);
                });

                dynamic msg1 = new DynamicJsonObject(null);
                msg1.action = "setExplainContent";
                msg1.arguments = result;

                return msg1.ToString();
            }
        }

        /// <summary>
        /// Stays null until the page sends a save or update action, or null again if that payload
        /// had no questions.
        /// </summary>
        public List<TopicModel> Data
        {
            get { return _Data; }
        }
        public FrmQuestionCard()
        {
            InitializeComponent();

            // 关于窗体的
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Normal;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        public FrmQuestionCard(CurrentCommidity commidity)
        {

        }

        /// <summary>
        /// Runs the default constructor first for layout and window style. The mode becomes the
        /// page query, so "edit" gives "mode=edit" and the default gives "mode=new".
        /// </summary>
        public FrmQuestionCard(string chaid, string mode = "new")
            : this()
        {
            model = mode;
            chapterid = chaid;

            _cssStyle = string.Format("mode={0}", model);
        }

        public CurrentCommidity CurrentCommidity { get; set; }

        /// <summary>
        /// Both actions parse the questions and end the dialog in the same way. Any exception, from
        /// bad JSON to a failing NewModel, is only logged, so Data keeps its old value and the
        /// dialog stays open.
        /// </summary>
        public void OnRecieveMessage(string msg)
        {
            try
            {
                dynamic app_msg = Newtonsoft.Json.JsonConvert.DeserializeObject(msg);
                string action = app_msg.action;
                dynamic arguments = app_msg.arguments;
                switch (action)
                {
                    case "saveTopicData":
                        _Data = GetAppendData(arguments, _tasspath, chapterid);
                        // Invoke runs the DialogResult change on the form's UI thread. It sets the
                        // result on the parent form when there is one, otherwise on this form.
                        this.Invoke((MethodInvoker)delegate
                        {
                            (this.ParentForm ?? this).DialogResult = DialogResult.OK;
                        });
                        break;
                    case "updateTopicData":
                        _Data = GetAppendData(arguments, _tasspath, chapterid);
                        this.Invoke((MethodInvoker)delegate
                        {
                            (this.ParentForm ?? this).DialogResult = DialogResult.OK;
                        });
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                _logger.WarnFormat("接收到消息异常:{0}", ex);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The browser is built during Load, after base handlers have run, and not in the
            // constructor.
            InitWebView();
        }

        private void disposeReference()
        {

        }

        // 初始化web_view
        private void InitWebView()
        {
            string cssStyle = _cssStyle;

            // The browser is created under the form's Name, which InitializeComponent sets to
            // "FrmQuestionCard".
            this.web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            web_view.MessageReceivedEvent += this.web_view_MessageReceivedEvent;
            web_view.View.BackColor = Color.White;
            web_view.View.AllowDrop = false;
            web_view.View.Dock = DockStyle.Fill;
            this.Controls.Add(web_view.View);

            // Init comes before Navigate, and the message handler is attached before either, so
            // the page's first "ready" message is not lost.
            web_view.Init();

            // The page path is relative to the application base directory. The query carries the
            // mode, and "#" is passed as the Symbol.
            BrowserUri uri = new BrowserUri()
            {
                AbsolutePath = AppDomain.CurrentDomain.BaseDirectory,
                RelativePath = "tool/html/topic_edit/quiz-sheet-edit.html",
                Query = cssStyle,
                Symbol = "#",
                CertPath = "chrome://teldaria/content/"
            };
            web_view.Navigate(uri);
        }

        private void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            // "ready" is the page's handshake. Only edit mode answers it, by pushing the existing
            // question. New mode leaves the page empty.
            if ("ready" == messageBody)
            {
                if (model == "edit")
                {
                    // 编辑题目
                    dynamic msg = new DynamicJsonObject(null);
                    msg.action = "editTopic";
                    // tmodel is dereferenced here outside any try, so edit mode needs it set
                    // before the page loads.
                    msg.arguments = tmodel.ModelToJson(_tasspath);
                    web_view.PostWebPageMessage(msg.ToString());
                }
            }
            else
            {
                OnRecieveMessage(messageBody);
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base Form disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmQuestionCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 432);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "FrmQuestionCard";
            this.Text = "FrmQuestionCard";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
