/*
 * Embeds a browser that loads the local editor page tool/Editor/index.html and trades messages
 * with it to add or edit one topic. When the page reports "ready", a preset topic string is sent
 * as editTopic or addTopic. Every other message is parsed as a JSON ActionMsg. A save action shows
 * a loading dialog and posts the topic as form field "topic" on a background worker. It then sets
 * the parent form's DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Homework.Common;
using System.Web;
using Newtonsoft.Json.Linq;
using log4net;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using log4net.Config;
using Newtonsoft.Json;

namespace DorlaTo.Homework.NewHomeWork
{
    public partial class FrmAddTopic : FrmEditTopicDesign
    {
        /// <summary>
        /// Loading dialog shared by both save paths; CloseOpenDlg closes it from either thread.
        /// </summary>
        private OpenBookDlg _loading;
        private IBrowser web_view;
        private bool _IsEidt = false;
        public string model = "new";
        private string EidtTopicstring = "";
        /// <summary>
        /// Save endpoint. A message's second argument can replace it, but only with an address on
        /// the same scheme, host and port as MyApp.HostUri. The replacement then stays for later
        /// saves.
        /// </summary>
        private string url = MyApp.HostUri.ToString() + "hw/doHandleCustomTopic.anys";
        public FrmAddTopic()
            : base(new TopicEditViewModel())
        {
            InitializeComponent();
            lblTitle.Visible = false;
        }
        public FrmAddTopic(string topic, bool IsEidt = true)
            : this()
        {
            _IsEidt = IsEidt;
            EidtTopicstring = topic;
        }

        /// <summary>
        /// 题目修改确实关闭弹窗
        /// </summary>
        public void EidtTopicClose()
        {
            // Asks the editor page to confirm saving, with an empty string as payload.
            web_view.PostWebPageMessage(HomeWorkCommon.makeEditMsg<string>("confirmToSaveTopics", ""));
        }

        /// <summary>
        /// 关闭窗口处理方法
        /// </summary>
        public void OnClose()
        {
            EidtTopicClose();
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitWebView();
        }

        private void InitWebView()
        {
            string basePath = AppDomain.CurrentDomain.BaseDirectory;
            string query = "";
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            // The handler is attached before Navigate, so messages from the loaded page, "ready"
            // included, reach it.
            web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;
            web_view.View.BackColor = Color.White;
            web_view.View.AllowDrop = false;
            web_view.View.Dock = DockStyle.Fill;
            this.Controls.Add(web_view.View);
            web_view.Init();
            // Points at the editor inside the application folder, with an empty query.
            BrowserUri uri = new BrowserUri
            {
                AbsolutePath = basePath,
                RelativePath = "tool/Editor/index.html",
                Query = query,
                Symbol = "#",
                CertPath = "chrome://uclass/content/"


            };
            web_view.Navigate(uri);
        }

        private void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            // Handshake: the page receives the topic only after it has reported "ready".
            if (messageBody == "ready")
            {
                if (!string.IsNullOrEmpty(EidtTopicstring))
                {
                    if (_IsEidt == true)
                    {
                        web_view.PostWebPageMessage(HomeWorkCommon.makeEditMsg<String>("editTopic", EidtTopicstring));
                    }
                    else
                    {
                        web_view.PostWebPageMessage(HomeWorkCommon.makeEditMsg<String>("addTopic", EidtTopicstring));
                    }
                }
            }
            else
            {
                OnRecieveMessage(messageBody);
            }
        }

        /// <summary>
        /// 回收资源
        /// </summary>
        private void disposeReference()
        {
        }
        /// <summary>
        /// 接受JS消息的方法，所有和JS交互的操作还是写在这个方法里，最好不要写在PostTopic函数里，这样逻辑比较清晰
        /// </summary>
        /// <param name="msg"></param>
        public void OnRecieveMessage(string msg)
        {
            try
            {
                // Expects JSON with an action name and an arguments array. Bad JSON, a missing
                // array or an empty one throws here, and the catch below logs it as a warning.
                ActionMsg _action = JsonConvert.DeserializeObject<ActionMsg>(msg);
                string func = _action.action;
                dynamic args = _action.arguments[0];
                // A second argument is taken as a save address; relative or foreign addresses are
                // ignored.
                if (_action.arguments.Length > 1)
                {
                    string target = _action.arguments[1].ToString();
                    if (!String.IsNullOrEmpty(target) && IsHostUrl(target))
                    {
                        url = target;
                    }
                }

                switch (func)
                {
                    //保存试题
                    case "postTopic":
                        {
                            // Invoke runs the dialog and worker setup on the form's UI thread
                            // while the HTTP post runs on the worker. Unlike PostTopic, completion
                            // closes the dialog and returns OK without checking the response.
                            this.Invoke(new MethodInvoker((delegate()
                            {
                                _loading = new OpenBookDlg("正在加载");
                                _loading.Text = "保存试题";
                                _loading.StartPosition = FormStartPosition.CenterScreen;
                                _loading.TopMost = true;
                                _loading.Show();
                                BackgroundWorker bw = new BackgroundWorker();
                                bw.DoWork += delegate(object o, DoWorkEventArgs e)
                                {
                                    dynamic object_e = e.Argument;
                                    commitData(object_e);
                                };
                                bw.RunWorkerCompleted += delegate(object o, RunWorkerCompletedEventArgs e)
                                {
                                    _loading.Close();
                                    this.ParentForm.DialogResult = DialogResult.OK;

                                };
                                bw.RunWorkerAsync(args);
                            })));
                        }
                        break;
                    case "sendDataWithoutTopicsChange":
                        {
                            //在没有可修改项的情况下，如果后续题目类型都修改成简答，没有图，并且就只有一个简答，那么保存试题即可 35849
                            if (_action.arguments[0].ToString() == "True")
                            {
                                this.ParentForm.DialogResult = DialogResult.OK;




                                return;
                            }
                            // Yes posts the topic through PostTopic; No closes with OK and posts
                            // nothing.
                            if (MessageBox.Show("是否保存试题", "确认保存", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // 更新完试题以后可以修改 如果是没有修改以前的试题 并且是 一个简答.就不需要提交.
                                this.PostTopic(args);
                            }
                            else
                            {
                                this.ParentForm.DialogResult = DialogResult.OK;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("接收到消息异常:", ex);
            }

        }

        ILog _logger = LogManager.GetLogger("moduleHomework");

        /// <summary>
        /// Compares scheme, host and port with MyApp.HostUri, ignoring case. A string that is not
        /// an absolute URI, such as "hw/x.anys", returns false.
        /// </summary>
        private static bool IsHostUrl(string value)
        {
            Uri host = new Uri(MyApp.HostUri.ToString());
            Uri target;
            if (!Uri.TryCreate(value, UriKind.Absolute, out target))
            {
                return false;
            }
            return Uri.Compare(target, host, UriComponents.SchemeAndServer, UriFormat.SafeUnescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Same worker flow as the postTopic case. On completion, a null result shows the
        /// file-too-large message before the parent form is closed with OK.
        /// </summary>
        private void PostTopic(dynamic args)
        {
            this.Invoke(new MethodInvoker((delegate()
            {
                _loading = new OpenBookDlg("正在加载");
                _loading.Text = "保存试题";
                _loading.StartPosition = FormStartPosition.CenterScreen;
                _loading.TopMost = true;
                _loading.Show();
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += delegate(object o, DoWorkEventArgs e)
                {
                    dynamic object_e = e.Argument;
                    commitData(object_e);
                };
                bw.RunWorkerCompleted += delegate(object o, RunWorkerCompletedEventArgs e)
                {
                    CloseOpenDlg();
                    if (result==null)
                    {
                        MessageBox.Show("文件过大，请压缩图片！");
                    }
                    this.ParentForm.DialogResult = DialogResult.OK;
                };
                bw.RunWorkerAsync(args);
            })));
        }

        /// <summary>
        /// Runs on the worker thread and posts args, converted to string at runtime, as the "topic"
        /// field with a 60000 ms timeout and UTF-8. The reply goes into result for the completion
        /// handler. On an exception, result is not assigned, the dialog is closed and the error is
        /// logged.
        /// </summary>
        private void commitData(dynamic args)
        {
            JsonHelper jh = new JsonHelper();
            Dictionary<string, string> pList = new Dictionary<string, string>();

            pList.Add("topic", args);
            try
            {
                result = HttpService.GetResponseString(HttpService.CreatePostHttpResponse(url, pList, 60000, null, System.Text.Encoding.UTF8, null));
            }
            catch (Exception ex)
            {
                CloseOpenDlg();
                {
                    MessageBox.Show("文件过大，请压缩图片！");
                }
                _logger.Error(ex.Message);
            }

        }


        /// <summary>
        /// Written by commitData on the worker and read on completion; it is not reset between
        /// saves.
        /// </summary>
        private string result;
        /// <summary>
        /// 保存试题的响应值，试题拼成的二进制容量过大时会为quit
        /// </summary>
        public string Result
        {
            get
            {
                return result;
            }
        }
        /// <summary>
        /// 高级试题发布响应值失败时进度条关闭
        /// </summary>
        private void CloseOpenDlg()
        {
            // Called both from the worker, in commitData's catch, and from the completion handler,
            // so a cross-thread call is routed through the dialog's own Invoke.
            if (this._loading != null)
            {
                if (this._loading.InvokeRequired)
                {
                    this._loading.Invoke(new MethodInvoker(this._loading.Close));
                }
                else
                {
                    this._loading.Close();
                    this._loading = null;
                }
            }
        }
    }
}
