using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.ServerModel;
using System.IO;
using System.Net;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using DorlaTo.ModelService;
using DorlaTo.Platform.Core.App;
using System.Threading.Tasks;
using System.Threading;
using DorlaTo.PersonalCenter.Service;

namespace DorlaTo.Personal.View
{
    public partial class FrmQuestionInfo : DorlaTo.Common.Controls.FrmBaseBigMsgDlg
    {
        QaService _qaservice;
        /// <summary>
        /// Set after a loaded page has been filled. ReLoadWebrowse clears it before each
        /// navigation, so the next DocumentCompleted fills the new page and later completions of
        /// the same page are ignored.
        /// </summary>
        bool isloaded=false;
        /// <summary>
        /// Question id used by every fetch. It stays empty unless the constructor taking an id is
        /// used, and that constructor assigns it before Load fires.
        /// </summary>
        string _qaid = "";
        /// <summary>
        /// Last fetched question with its answers; null until the first fetch returns. SetQuestion,
        /// SetAnswerList and the public QaDatas read it.
        /// </summary>
        CQaList _datas;
        /// <summary>
        /// The satisfactory answer of media type "11" whose full content is being fetched;
        /// showanswer reads its creator fields when the fetch returns.
        /// </summary>
        Canswer bestanswer;
        /// <summary>
        /// Cancelled when the application raises its exit event, so queued fetch tasks that have
        /// not started yet end as cancelled instead of running.
        /// </summary>
        CancellationTokenSource _tokenSource;

        /// <summary>
        /// Exposed to page script as window.external; its IsOprated flag decides the dialog result
        /// on closing.
        /// </summary>
        QaScriptManager _script;

        public string Qaid
        {
            get
            {
                return _qaid;
            }
        }

        public CQaList QaDatas
        {
            get
            {
                return _datas;
            }
        }
        public FrmQuestionInfo()
        {
            InitializeComponent();
            IntitialTokeSource();
            _script = new QaScriptManager(webqa, this);

            webqa.ObjectForScripting = _script;
            _qaservice = new QaService();

            this.Load += new EventHandler(FrmSingleQuestion_Load);
            this.FormClosing += new FormClosingEventHandler(FrmQuestionInfo_FormClosing);
            webqa.Navigating += new WebBrowserNavigatingEventHandler(webquest_Navigating);
        }

        /// <summary>
        /// Reports OK to the caller of ShowDialog only when the script object recorded an
        /// operation; otherwise DialogResult is left as it is.
        /// </summary>
        void FrmQuestionInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_script.IsOprated)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        void FrmSingleQuestion_Load(object sender, EventArgs e)
        {
            ReLoadWebrowse();
            webqa.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webquest_DocumentCompleted);
            
            webqa.Navigating += new WebBrowserNavigatingEventHandler(webqa_Navigating);
        }


        void webqa_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
           
            if (e.Url.ToString().ToLower().StartsWith("act://") && e.Url.ToString().ToLower().Substring(6).StartsWith("frame"))
            {
                var pare = e.Url.AbsolutePath.Substring(1);
                if (pare == "answerinfo")
                {
                    var uid=System.Uri.UnescapeDataString(e.Url.Query).Substring(1).Replace("'&", "#").Split('#');
                    NameValueCollection nameValues = _qaservice.GetQueryString(e.Url.Query);
                    new FrmAnswerInfo()
                    {
                        Answer = new Canswer()
                        {
                            answerId= nameValues["id"],
                            contentMediatype=nameValues["type"],
                            sCreateTime=DateTime.Now,
                            sCreatorName="test"
                        }
                    }.ShowDialog();
                    
                }
                e.Cancel = true;
            }
        }
        /// <summary>
        /// WebBrowser can raise DocumentCompleted more than once per load, for example for frames;
        /// the flag makes the filling run once per navigation started by ReLoadWebrowse. _datas is
        /// assigned before the Url is set there.
        /// </summary>
        void webquest_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (isloaded)
            {
                return;
            }
            SetQuestion(_datas.question);
            SetAnswerList();
            isloaded = true;
            
        }
        /// <summary>
        /// Writes the HTML-encoded title after a question icon, and the creator line as plain text;
        /// long.Parse throws if s_creator_type is not an integer. The answer count is written only
        /// when the loaded template has an answercount element.
        /// </summary>
        private void SetQuestion(Cquestion question)
        {
            webqa.Document.GetElementById("question").InnerHtml = string.Format("<img src=\"images/question.png\" class=\"icon\" width=\"16\" height=\"16\"  />{0}", WebUtility.HtmlEncode(question.title));
            webqa.Document.GetElementById("questioner").InnerText = string.Format("提问者：{0}({1})   {2}", question.s_creator_name, new ClassSpaceSvrManager().GetUserType(long.Parse(question.s_creator_type)), question.s_create_time.ToString("yyyy-MM-dd HH:mm"));
            if (webqa.Document.GetElementById("answercount") != null)
            {
                webqa.Document.GetElementById("answercount").InnerText = string.Format("回答数{0}", question.answers);
            }
        }
        /// <summary>
        /// Fetches on the calling thread by _qaid, the id the form was opened with, and refreshes
        /// only the question header; the answer list stays as rendered.
        /// </summary>
        public void ReQueryquestion(string questionid)
        {
            _datas = _qaservice.GetAnswerListBy(_qaid);
            SetQuestion(_datas.question);
        }
        /// <summary>
        /// Builds list items from _datas according to the question's answer state. With no answers
        /// it returns before touching the page, so the template's lists stay as loaded.
        /// </summary>
        public void SetAnswerList()
        {
            StringBuilder sb = new StringBuilder();
            var answers = _datas.answer;
            if (answers == null || answers.Count()==0)
            {
                return;
            }
            // "120" lists every answer and "122" moves satisfactory ones to listbestanswer. Any
            // other state leaves sb empty, so listanswer is cleared.
            switch (_datas.question.answer_state)
            {
                case "120":
                    foreach (var answer in answers)
                    {
                        sb.Append("<li>");
                        if (answer.contentMediatype == "11")
                        {
                            if (string.IsNullOrEmpty(answer.contentAbstract))
                            {
                                sb.AppendFormat("<p><span class=\"images\"><a href=\"act://frame/answerinfo?id={0}&type={1}\">【图片】</a></span></p>", answer.answerId,answer.contentMediatype);
                            }
                            else
                            {
                                sb.AppendFormat("<p><span class=\"images\">【图片】</span><a href=\"act://frame/answerinfo?id={0}&type={1}\">{2}</a></p>", answer.answerId, answer.contentMediatype, WebUtility.HtmlEncode(answer.contentAbstract));
                            }
                        }
                        else
                        {
                            sb.AppendFormat("<p>{0}</p>", WebUtility.HtmlEncode(answer.content));
                        }
                        sb.Append(" <p>");
                        sb.AppendFormat("<span  class=\"fl f12\">回答者：{0}（{1}）   {2}</span>", WebUtility.HtmlEncode(answer.sCreatorName), new ClassSpaceSvrManager().GetUserType(long.Parse(answer.sCreatorType)), answer.sCreateTime.ToString("yyyy-MM-dd HH:mm"));
                        // Only the question's creator gets a button, which calls SetBestAnswer
                        // with the answer id through window.external, that is, through _script.
                        if (_datas.question.s_creator == GlobalVariant.Instance.User.id)
                        {
                            sb.AppendFormat("<input type=\"button\" value=\"\" class=\"but fr\" onclick=\"window.external.SetBestAnswer('{0}');\" >", answer.answerId);
                        }
                        sb.Append(" </p>");
                        sb.Append("   <p class=\"clear\"></p>");
                        sb.Append("</li>");
                    }
                    break;
                case "122":
                    StringBuilder sb1 = new StringBuilder();
                    foreach (var answer in answers)
                    {
                        // Each satisfactory answer overwrites listbestanswer, so with two of them
                        // only the last remains. One of media type "11" first shows its encoded
                        // content, then starts a background fetch that later replaces the item.
                        if (answer.satisfyAnswer)
                        {
                            sb1.Append("<li>");
                            sb1.AppendFormat("<p>{0}</p>", WebUtility.HtmlEncode(answer.content));
                            sb1.AppendFormat(" <p class=\"f12\">回答者：{0}（{1}）  {2}</p>", WebUtility.HtmlEncode(answer.sCreatorName), new ClassSpaceSvrManager().GetUserType(long.Parse(answer.sCreatorType)), answer.sCreateTime.ToString("yyyy-MM-dd HH:mm"));
                            sb1.Append("<p class=\"clear\"></p>");
                            sb1.Append("</li>");
                            webqa.Document.GetElementById("listbestanswer").InnerHtml = sb1.ToString();
                            if (answer.contentMediatype == "11")
                            {
                                bestanswer = answer;
                                runasycgetanswer(answer.answerId);
                            }
                            sb1.Clear();
                        }
                        else
                        {
                            // Other answers go to listanswer as in state 120, but without the
                            // best-answer button.
                            if (answer.contentMediatype == "11")
                            {
                                sb.Append("<li>");
                                if (string.IsNullOrEmpty(answer.contentAbstract))
                                {
                                    sb.AppendFormat("<p><span class=\"images\"><a href=\"act://frame/answerinfo?id={0}&type={1}\">【图片】</a></span></p>", answer.answerId, answer.contentMediatype);
                                }
                                else
                                {
                                    sb.AppendFormat("<p><span class=\"images\">【图片】</span><a href=\"act://frame/answerinfo?id={0}&type={1}\">{2}</a></p>", answer.answerId, answer.contentMediatype, WebUtility.HtmlEncode(answer.contentAbstract));
                                }
                                sb.Append(" <p>");
                                sb.AppendFormat("<span class=\"fl f12\">回答者：{0}（{1}）    {2}</span></p>", WebUtility.HtmlEncode(answer.sCreatorName), new ClassSpaceSvrManager().GetUserType(long.Parse(answer.sCreatorType)), answer.sCreateTime.ToString("yyyy-MM-dd HH:mm"));
                                sb.Append("<p class=\"clear\"></p>");
                                sb.Append("</li>");
                                
                            }
                            else
                            {
                                sb.Append(" <li>");
                                sb.AppendFormat("<p>{0}</p>", WebUtility.HtmlEncode(answer.content));
                                sb.Append("<p>");
                                sb.AppendFormat("<span class=\"fl f12\">回答者：{0}（{1}）    {2}</span></p>", WebUtility.HtmlEncode(answer.sCreatorName), new ClassSpaceSvrManager().GetUserType(long.Parse(answer.sCreatorType)), answer.sCreateTime.ToString("yyyy-MM-dd HH:mm"));
                                sb.Append("<p class=\"clear\"></p>");
                                sb.Append("</li>");
                            }
                        }
                    }
                    break;

            }
            webqa.Document.GetElementById("listanswer").InnerHtml = sb.ToString();
            
        }



        #region Tasck
        /// <summary>
        /// Subscribes to the application's exit event, so quitting cancels the shared token used by
        /// ExecuteTasck.
        /// </summary>
        private void IntitialTokeSource()
        {
            _tokenSource = new CancellationTokenSource();
            MyApp.Instance.AppExitEvent += new DorlaTo.Platform.ICore.MethodCallback(Instance_AppExitEvent);
        }

        void Instance_AppExitEvent()
        {
            this._tokenSource.Cancel();
        }

        /// <summary>
        /// Starts function on a pool thread under the shared token. If the token is already
        /// cancelled, the task is cancelled without running; the check inside throws
        /// OperationCanceledException with that token, which also ends the task as cancelled rather
        /// than faulted. It does not stop function once it has started.
        /// </summary>
        private System.Threading.Tasks.Task<TResult> ExecuteTasck<TResult>(Func<TResult> function)
        {
            System.Threading.CancellationToken cancelToken = this._tokenSource.Token;
            TaskFactory tf = new TaskFactory();


            return tf.StartNew<TResult>(() =>
            {
                if (cancelToken.IsCancellationRequested)
                {
                    cancelToken.ThrowIfCancellationRequested();
                }
                return function.Invoke();

            }, cancelToken);


        }

        /// <summary>
        /// Same as the other overload, but passes param through as the task's state object.
        /// </summary>
        private System.Threading.Tasks.Task<TResult> ExecuteTasck<TResult>(Func<object, TResult> function, object param)
        {
            System.Threading.CancellationToken cancelToken = this._tokenSource.Token;
            TaskFactory tf = new TaskFactory();


            return tf.StartNew<TResult>((p) =>
            {
                if (cancelToken.IsCancellationRequested)
                {
                    cancelToken.ThrowIfCancellationRequested();
                }
                return function.Invoke(p);

            }, param, cancelToken);


        }
        #endregion

        /// <summary>
        /// The fetch runs on a pool thread, and so does the continuation, so its body is posted
        /// with BeginInvoke before it touches _datas or webqa.
        /// </summary>
        public void ReLoadWebrowse(bool reload = false)
        {
            ExecuteTasck<CQaList>(() =>
            {
                return _qaservice.GetAnswerListBy(_qaid);

            }).ContinueWith((e) =>
            {
                //此句为固话语句，把方法封装到lamda表达式中。
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // If the form's handle is gone the result is dropped, and a null result leaves
                    // the page as it is.
                    if (!this.IsHandleCreated) return;
                    _datas = e.Result;
                    if (_datas == null) return;
                    // State "122" loads template 2.html and "120" loads 1.html from the tool
                    // directory. isloaded is cleared first so DocumentCompleted fills the new
                    // page; other states load nothing.
                    switch (_datas.question.answer_state)
                    {
                        case "122":
                            isloaded = false;
                            webqa.Url = new Uri(Path.Combine(GlobalVariant.Instance.GetToolDir, "fckeditor\\_samples\\html\\2.html"));
                            break;
                        case "120":
                            isloaded = false;
                            webqa.Url = new Uri(Path.Combine(GlobalVariant.Instance.GetToolDir, "fckeditor\\_samples\\html\\1.html"));
                            break;
                    }
                    // With reload, the answer list is also rebuilt at once into the document
                    // currently loaded, apart from the fill that DocumentCompleted does later.
                    if (reload)
                    {
                        SetAnswerList();
                    }

                }));
            });
        }

        void webquest_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            
            if (e.Url.ToString().ToLower().StartsWith("act://") && e.Url.ToString().ToLower().Substring(6).StartsWith("frame"))
            {
                e.Cancel = true;

            }
        }
        /// <summary>
        /// this() subscribes Load first; the id is stored before the form is shown, so the first
        /// fetch in ReLoadWebrowse uses it.
        /// </summary>
        public FrmQuestionInfo(string questionid):this()
        {
            _qaid = questionid;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            _qaservice.SetBestAnwser("4", "77", "1439");
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fetches the answer body on a BackgroundWorker. It is started from SetAnswerList on the
        /// UI thread, so RunWorkerCompleted is raised back on that thread and may write to webqa.
        /// </summary>
        private void runasycgetanswer(string answerid)
        {
            BackgroundWorker bgworder = new BackgroundWorker();
            bgworder.DoWork += new DoWorkEventHandler(bgworder_DoWork);
            bgworder.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgworder_RunWorkerCompleted);
            bgworder.RunWorkerAsync(answerid);
        }

        /// <summary>
        /// Runs on a pool thread; the string returned by GetAnswerInfo becomes the worker's result.
        /// </summary>
        void bgworder_DoWork(object sender, DoWorkEventArgs e)
        {
            string ret=_qaservice.GetAnswerInfo(e.Argument.ToString());
            e.Result = ret;
        }

        void bgworder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed or cancelled fetch leaves the earlier best-answer item in place.
            if (e.Error != null || e.Cancelled) return;
            showanswer(e.Result.ToString());
        }

        /// <summary>
        /// Inserts html unencoded as the answer body, with the creator line taken from bestanswer,
        /// and replaces whatever listbestanswer held.
        /// </summary>
        private void showanswer(string html)
        {
            StringBuilder sb1 = new StringBuilder();
            sb1.Append("<li>");
            sb1.AppendFormat("<p>{0}</p>", html);
            sb1.AppendFormat(" <p class=\"f12\">回答者：{0}（{1}）  {2}</p>", WebUtility.HtmlEncode(bestanswer.sCreatorName), new ClassSpaceSvrManager().GetUserType(long.Parse(bestanswer.sCreatorType)), bestanswer.sCreateTime.ToString("yyyy-MM-dd HH:mm"));
            sb1.Append("<p class=\"clear\"></p>");
            sb1.Append("</li>");
            webqa.Document.GetElementById("listbestanswer").InnerHtml = sb1.ToString();
        }

        /// <summary>
        /// Disposes the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.webqa = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(625, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(612, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(101, 84);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "我来回答";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(195, 84);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "我要提问";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(291, 84);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "设置最佳";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // webqa
            // 
            this.webqa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.webqa.IsWebBrowserContextMenuEnabled = false;
            this.webqa.Location = new System.Drawing.Point(2, 48);
            this.webqa.MinimumSize = new System.Drawing.Size(20, 20);
            this.webqa.Name = "webqa";
            this.webqa.ScriptErrorsSuppressed = true;
            this.webqa.Size = new System.Drawing.Size(657, 434);
            this.webqa.TabIndex = 0;
            this.webqa.WebBrowserShortcutsEnabled = false;
            // 
            // FrmQuestionInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 499);
            this.Controls.Add(this.webqa);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "FrmQuestionInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "问答详情";
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.button2, 0);
            this.Controls.SetChildIndex(this.button3, 0);
            this.Controls.SetChildIndex(this.webqa, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private IContainer components;
        private Button button1;
        private Button button2;
        private Button button3;
        /// <summary>
        /// The one browser every method writes to. Its elements are found by the ids question,
        /// questioner, answercount, listanswer and listbestanswer.
        /// </summary>
        private WebBrowser webqa;
    }
}
