/*
 * Hosts an embedded browser page that lists the teacher's homework, and passes JSON messages both
 * ways between the form and that page. On load the form creates the browser, copies the HTTP
 * client's cookies into CEF when the browser is the webkit type, and navigates to the server's
 * homework list view. When the page posts "ready", ShowData fetches page 1 in the background and
 * posts the result back as "setHomeWorkList". Any other message is decoded into an ActionMsg and
 * handled on the UI thread: topic editor dialogs, shelf or shop navigation, the assigning view, or
 * publishing. The constructor also schedules a check that compares the local clock with server
 * time and offers to set the system clock through SetLocalTime.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.Homework.NewHomeWork;
using DorlaTo.Homework.Common;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ServerModel;
using DorlaTo.ModelService;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Platform.Core.App;
using BrowserUri = DorlaTo.Platform.Core.Browser.BrowserUri;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using Xilium.CefGlue;
using Newtonsoft.Json;
using DorlaTo.Common.Extension;
using System.IO;
using Unity;
namespace DorlaTo.Homework
{
    public class FrmHomeWorkList : HomeWorkDesign
    {
        /// <summary>
        /// Static, so every instance shares one browser. Each call to initOnlineWeb or initWeb
        /// overwrites it, and every PostWebPageMessage in this class goes to the most recently
        /// created browser.
        /// </summary>
        static IBrowser web_view = null;
        FrmBaseTimeErrorMsgDlg _errordialog;
        /// <summary>
        /// 日志工具
        /// </summary>
        ILog _logger = LogManager.GetLogger("moduleHomework");
        /// <summary>
        /// Rows requested per page by ShowData.
        /// </summary>
        int _pageSize = 10;
        FrmAddTopic addtopic;
        /// <summary>
        /// Cleared at the start of each ShowData and set when the callback fires, so it holds the
        /// last response that arrived, or null while a request is pending.
        /// </summary>
        public hw_GetHomeWorkDisListResult Currentresult;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        public FrmHomeWorkList()
            : base(new HomeWorkViewModel())
        {
            // The time check is run through MultisTask, and UpdateDate checks InvokeRequired, so
            // any dialog it raises is marshalled back to the UI thread.
            InitializeComponent();

            //启动时检测本地时间，如果与服务器时间误差大于设定值（默认5分钟），弹框提示时间错误
            MultisTask.TaskHandler(2, CheckLocalTime);

        }
        /// <summary>
        /// 检查本地时间
        /// </summary>
        private void CheckLocalTime()
        {
            // A null result skips the check entirely, so no dialog is shown.
            var result = ServerTimeService.GetServerTime();
            if (result != null)
            {
                var servertime = result.GetDateTime();
                // Logged at error level on every check, not only when the clocks differ.
                _logger.ErrorFormat("服务器返回的时间是：{0}", servertime);
                //判断当前时间与服务器时间的误差
                var localtime = DateTime.Now;
                // Allowed drift in minutes, read from the "diffTime" setting with 5 as the
                // default.
                int time = ConfigAppSettingsHelper.GetInstance().GetIntValue("diffTime", 5);
                // Example with local time 10:00 and a 5-minute window: a server time of 10:06 or
                // 09:54 triggers the prompt, while 10:05 exactly does not, because both
                // comparisons are strict.
                if (servertime > localtime.AddMinutes(time) || servertime < localtime.AddMinutes(-1 * time))
                {
                    // This only raises the prompt; the clock changes only if the user confirms.
                    this.UpdateDate(servertime);
                }
            }
        }
        /// <summary>
        /// 修改系统时间
        /// </summary>
        /// <param name="ServerTime">服务器返回的时间</param>
        private void UpdateDate(DateTime ServerTime)
        {
            // When the form has a valid handle and the caller is off the UI thread, the method
            // re-queues itself with BeginInvoke and returns at once; otherwise it runs on the
            // current thread.
            if (ControlEx.GetValidlHandle(this) && this.InvokeRequired)
            {
                this.BeginInvoke(new Action<DateTime>(UpdateDate), ServerTime);
                return;
            }
            FrmBaseTimeMsgDlg dialog = new FrmBaseTimeMsgDlg();
            // Only OK leads to a clock change; any other result leaves the clock as it is.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // A false result from SetDate covers both a Win32 failure and a caught exception.
                if (!this.SetDate(ServerTime))//修改本地时间错误
                {
                    new FrmBaseTimeErrorMsgDlg().ShowDialog();
                }
            }
        }
        /// <summary>
        /// Win32 SetLocalTime takes local, not UTC, time and returns false on failure, for example
        /// when the process lacks the system-time privilege.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool SetLocalTime(ref SYSTEMTIME time);
        /// <summary>
        /// The field order and the 16-bit width must match the Win32 SYSTEMTIME layout of eight
        /// WORDs; reordering them would pass wrong values to SetLocalTime.
        /// </summary>
        private struct SYSTEMTIME
        {
            public short year;
            public short month;
            public short dayOfWeek;
            public short day;
            public short hour;
            public short minute;
            public short second;
            public short milliseconds;
        }

        /// <summary>
        /// 修改系统当前时间
        /// </summary>
        /// <param name="dt">要修改为的时间</param>
        /// <returns>返回bool表示成功或失败</returns>
        public bool SetDate(DateTime dt)
        {
            bool flag = false;
            try
            {
                SYSTEMTIME st;
                st.year = (short)dt.Year;
                st.month = (short)dt.Month;
                // DayOfWeek counts Sunday as 0, the same numbering SYSTEMTIME uses.
                st.dayOfWeek = (short)dt.DayOfWeek;
                st.day = (short)dt.Day;
                st.hour = (short)dt.Hour;
                st.minute = (short)dt.Minute;
                st.second = (short)dt.Second;
                st.milliseconds = (short)dt.Millisecond;
                // If an exception is thrown, flag stays false and the error is only logged.
                flag = SetLocalTime(ref st);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("修改系统时间报错：{0}", ex.Message);
            }
            return flag;
        }


        #region 获取作业列表
        /// <summary>
        /// 获取UI数据 根据页码和模式，取作业列表
        /// </summary>
        public void ShowData(int page, int model = 0)
        {
            try
            {
                #region 获取作业列表
                Currentresult = null;
                var resultService = new HomevorkListSvrManager();
                // The page number and model are passed through as given, with _pageSize as the
                // page length; the callback posts whatever result arrives, null included, to the
                // page.
                resultService.hw_GetHomeWorkDisListAsyc(page, _pageSize, GlobalVariant.Instance.User.id, (result) =>
                {//这是异步的线程操作 所以要放到UI线程执行
                    Currentresult = result;
                    // The check uses the browser view's InvokeRequired. If the form's handle is
                    // not valid, the message is posted directly from the callback thread.
                    if (ControlEx.GetValidlHandle(this) && web_view.View.InvokeRequired)
                    {
                        // Invoke is synchronous, so the callback thread waits until the post has
                        // run on the UI thread.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            web_view.PostWebPageMessage(HomeWorkCommon.makeEditMsg("setHomeWorkList", Currentresult));//传送数据给html
                        }));
                    }
                    else
                    {
                        web_view.PostWebPageMessage(HomeWorkCommon.makeEditMsg("setHomeWorkList", Currentresult));//传送数据给html
                    }
                }, model);
                #endregion

            }
            catch (Exception ex)
            {
                // Only exceptions thrown while starting the request reach this block. Exceptions
                // raised later inside the callback run on another thread and are not caught here.
                web_view.PostWebPageMessage(HomeWorkCommon.makeEditMsg("setScene", 0));
                _logger.Warn(ex);
            }
        }
        #endregion

        #region Override

        protected override void OnLoad(EventArgs e)
        {
            // The base form loads first, then the browser is created inside panel1.
            base.OnLoad(e);

            // The lambda yields 0 when any teaching-assistant model has content_type 904 or 1100,
            // and 1 otherwise. For example, a list containing one item of type 1100 gives Count 1,
            // so the result is 0.
            initOnlineWeb(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"tool\html\homework\homeworkList.htm"),
                () => DorlaTo.ModelService.Service.CommityService.Instance.TeachAssModelList.Where(t =>
                    t.commidity.content_type == 904 ||
                    t.commidity.content_type == 1100).Count() != 0 ? 0 : 1);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// panel1 fills the client area and hosts the browser view. Each SetChildIndex(…, 0) moves
        /// a control to the front, so after the four calls panel1 is frontmost, followed by
        /// lblTitle, pnlButtons and pnlTitle.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(916, 592);
            this.panel1.TabIndex = 46;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 592);
            this.Controls.Add(this.panel1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region private

        #region 初始化浏览器
        /// <summary>
        /// Loads the bundled local page through the local scheme. The query carries the host, the
        /// user id, page 1, page size 10 and the book flag from f().
        /// </summary>
        void initWeb(string Url, Func<int> f)
        {
            // The browser is keyed by the form's Name, which InitializeComponent sets to "Form1".
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            // The handler is attached before Init and Navigate, so messages the page posts once it
            // loads reach web_view_MessageReceivedEvent.
            web_view.MessageReceivedEvent += new Action<string, string>(web_view_MessageReceivedEvent);
            web_view.View.Dock = DockStyle.Fill;
            web_view.View.AllowDrop = false;
            panel1.Controls.Add(web_view.View);
            web_view.Init();
            var uri = new BrowserUri()
            {
                AbsolutePath = AppDomain.CurrentDomain.BaseDirectory,
                RelativePath = "tool/html/homework/homeworkList.htm",
                Query = string.Format("url={0}&userid={1}&cpage={2}&pagesize={3}&book={4}", MyApp.HostUri.OriginalString, GlobalVariant.Instance.User.id, 1, 10, f()),
                CertPath = "chrome://uclass/content/",
                Scheme = BrowserUriScheme.local
            };
            web_view.Navigate(uri);
        }

        /// <summary>
        /// Same browser setup as initWeb, but it navigates to the server-rendered homework list
        /// over http.
        /// </summary>
        void initOnlineWeb(string Url, Func<int> f)
        {
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            web_view.MessageReceivedEvent += new Action<string, string>(web_view_MessageReceivedEvent);
            web_view.View.Dock = DockStyle.Fill;
            web_view.View.AllowDrop = false;
            panel1.Controls.Add(web_view.View);
            web_view.Init();

            // The incoming Url is replaced with the query; for example, user id 42 gives
            // "userID=42".
            Url = string.Format("userID={0}", GlobalVariant.Instance.User.id);

            // Cookies are copied only for the webkit (CEF) browser. PostTask queues the copy on
            // the CEF IO thread and returns straight away.
            if (MyApp.BrowserManager.BrowserFactory.BrowserType == Platform.Core.Browser.BrowserType.webkit)
            {
                CefRuntime.PostTask(CefThreadId.IO, new SetCookieTask());
            }

            // Resolves to the host URI plus "hw/toTeacherHwListView.anys", with the user id query.
            var uri = new BrowserUri()
            {
                Scheme = BrowserUriScheme.http,
                AbsolutePath = MyApp.HostUri.ToString(),
                RelativePath = "hw/toTeacherHwListView.anys",
                Query = Url,
            };
            web_view.Navigate(uri);
        }

        #endregion

        #region 获取浏览器消息
        void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            // Only the exact string "ready" loads page 1 in mode 0; every other body is treated as
            // a JSON ActionMsg.
            if ("ready" == messageBody)
            {
                ShowData(1, 0);
            }
            else
            {
                RecieveCefMsg(messageBody);
            }
        }
        #endregion

        #region 获取新编辑和新添加的试题
        /// <summary>
        /// 将编辑好的试，发送给js
        /// </summary>
        /// <param name="newtopic">要发送的数据</param>
        /// <returns></returns>
        public bool getnewtopic(string newtopic)
        {
            // A null or empty topic, as from a closed editor with no result, returns true without
            // posting, so no failure message appears.
            bool ret = true;
            if (!string.IsNullOrEmpty(newtopic))
            {
                try
                {
                    web_view.PostWebPageMessage(HomeWorkCommon.makeEditMsg("GetNewTopic", newtopic));
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("编辑试题失败：{0}", ex);
                    ret = false;
                }
            }
            return ret;
        }
        #endregion
        #region 刷新页显示
        public void RefreshUiData()
        {
            // Always reloads page 1 in mode 0, whatever page the page was showing.
            ShowData(1, 0);
        }
        #endregion
        #region 新增试题关闭时向js发送数据保存时间
        /// <summary>
        /// Has a FormClosing handler signature and tells the page to confirm saving topics, with an
        /// empty payload.
        /// </summary>
        public void EidtTopicClose(object sender, FormClosingEventArgs e)
        {
            web_view.PostWebPageMessage(HomeWorkCommon.makeEditMsg("confirmToSaveTopics", ""));
        }
        #endregion


        #region 接收js消息，根据消息做出操作
        public void RecieveCefMsg(string msg)
        {
            try
            {

                // Deserialization runs on the calling thread, so malformed JSON is caught below
                // and only logged.
                _logger.DebugFormat("接收到的消息：{0}", msg);
                var objmsg = JsonConvert.DeserializeObject<ActionMsg>(msg);
                // The switch runs later on the UI thread through BeginInvoke, so exceptions thrown
                // inside it are not caught by this try block. Unknown actions fall through and do
                // nothing.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    switch (objmsg.action)
                    {
                        case ("editTopic")://编辑试题
                            string edittopic = "";
                            // The editor is embedded in a FrmPopWin. TopLevel must be false before
                            // a Form can be added as a child control. ShowDialog blocks until the
                            // popup closes, and then f.Result is read before the popup is
                            // disposed.
                            using (var dlg = new FrmPopWin())
                            {
                                // arguments[0] is the topic payload; the second argument true
                                // opens the editor in edit mode, where "addtopic" passes false.
                                var f = new FrmAddTopic(objmsg.arguments[0].ToString(), true);
                                f.TopLevel = false;
                                f.Show();
                                dlg.AddControl(f);
                                // Closing the popup forwards to the editor's own OnClose.
                                dlg.OnClose += f.OnClose;
                                dlg.Text = "编辑试题";
                                dlg.ShowDialog();
                                edittopic = f.Result;
                            }
                            if (!getnewtopic(edittopic))
                            {
                                MessageBox.Show("试题编辑失败，请重试！");
                            }
                            break;
                        case ("addtopic"):////增加试题
                            string addtopic = "";
                            using (var dlg = new FrmPopWin())
                            {
                                var f = new FrmAddTopic(objmsg.arguments[0].ToString(), false);//增加试题界面
                                f.TopLevel = false;
                                f.Show();
                                dlg.AddControl(f);
                                dlg.OnClose += f.OnClose;//关闭试题编辑框向js发送信息
                                dlg.Text = "新增试题";
                                dlg.ShowDialog();
                                addtopic = f.Result;//编辑完成的时候将编辑内容返回
                            }
                            if (!getnewtopic(addtopic))
                            {
                                MessageBox.Show("新增试题失败，请重试！");
                            }
                            break;
                        case ("goshop"):
                            gotowhere(objmsg.arguments[0]);//去跳转到书架或商城
                            break;
                        case ("assignment")://布置作业
                            // When arguments[0] is 1, the lambda returns without opening the
                            // assigning view.
                            int openview = Convert.ToInt32(objmsg.arguments[0]);
                            if (openview == 1)
                                return;
                            MyApp.Facade.UILayer().HomeWorkUI.AssigningHomeWorkView();
                            break;
                        case ("viewHomeWork"):
                            viewOrPublishHomework(objmsg);
                            break;
                        case ("getHomeworkList"):
                            // arguments[0] is the page number and arguments[1] the list model.
                            ShowData(Convert.ToInt32(objmsg.arguments[0]), Convert.ToInt32(objmsg.arguments[1]));
                            break;

                    }
                }));
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }
        /// <summary>
        /// 查看或发布作业
        /// </summary>
        /// <param name="objmsg"></param>
        private void viewOrPublishHomework(ActionMsg objmsg)
        {
            try
            {
                // arguments[0] is the view flag and arguments[1] a JSON HomeWorkPublished. After
                // DoHomeWork, the list reloads page 1 using that flag as the model. Any failure is
                // shown to the user and logged.
                string param = objmsg.arguments[1].ToString();
                int isview = Convert.ToInt32(objmsg.arguments[0]);
                HomeWorkPublished hwp = JsonConvert.DeserializeObject<HomeWorkPublished>(param);
                ViewModel.DoHomeWork(isview, hwp);
                ShowData(1, isview);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                _logger.Warn(e);
            }


        }
        private void gotowhere(object o)
        {
            int num = Convert.ToInt32(o);
            // 1 opens the shelf; any other number opens the shop.
            if (num == 1) goshelf();
            else gotoshop();
        }
        private void gotoshop()
        {

            var moduleShop = "moduleShop";
            // Resolves the main view service through the Unity container and clicks the shop
            // module with type "tass", giving "moduleShop?type=tass".
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>().PerformClick(string.Format("{0}?type={1}", moduleShop, "tass"));
        }
        private void goshelf()
        {
            var moduleShelf = "moduleShelf";//书架模块
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>().PerformClick(moduleShelf);
        }
        #endregion

        #endregion

    }
    /// <summary>
    /// Copies cookies from WebClient's cookie container into CEF's global cookie manager for up to
    /// four service URIs, skipping each URI that is null. Only the name and value of each cookie
    /// are copied.
    /// </summary>
    class SetCookieTask : CefTask
    {
        /// <summary>
        /// Passed to every SetCookie call; it stays null unless a caller assigns it.
        /// </summary>
        public CefSetCookieCallback _callback;
        protected override void Execute()
        {
            CefCookieManager cookieManager = CefCookieManager.GetGlobal(null);

            if (WebClient.ValtetroUri != null)
            {
                foreach (System.Net.Cookie cookie in WebClient.Cookies.GetCookies(WebClient.ValtetroUri))
                {
                    CefCookie tmpCefCookie = new CefCookie();
                    tmpCefCookie.Name = cookie.Name;
                    tmpCefCookie.Value = cookie.Value;
                    // Each cookie is registered under the same URI it was read from.
                    cookieManager.SetCookie(WebClient.ValtetroUri.ToString(), tmpCefCookie, _callback);
                }
            }

            if (WebClient.CasUri != null)
            {
                foreach (System.Net.Cookie cookie in WebClient.Cookies.GetCookies(WebClient.CasUri))
                {
                    CefCookie tmpCefCookie = new CefCookie();
                    tmpCefCookie.Name = cookie.Name;
                    tmpCefCookie.Value = cookie.Value;
                    cookieManager.SetCookie(WebClient.CasUri.ToString(), tmpCefCookie, _callback);
                }
            }

            if (WebClient.ResPlatformUri != null)
            {
                foreach (System.Net.Cookie cookie in WebClient.Cookies.GetCookies(WebClient.ResPlatformUri))
                {
                    CefCookie tmpCefCookie = new CefCookie();
                    tmpCefCookie.Name = cookie.Name;
                    tmpCefCookie.Value = cookie.Value;
                    cookieManager.SetCookie(WebClient.ResPlatformUri.ToString(), tmpCefCookie, _callback);
                }
            }

            if (WebClient.ResPlatformCasUri != null)
            {
                foreach (System.Net.Cookie cookie in WebClient.Cookies.GetCookies(WebClient.ResPlatformCasUri))
                {
                    CefCookie tmpCefCookie = new CefCookie();
                    tmpCefCookie.Name = cookie.Name;
                    tmpCefCookie.Value = cookie.Value;
                    cookieManager.SetCookie(WebClient.ResPlatformCasUri.ToString(), tmpCefCookie, _callback);
                }
            }

        }
    }
}
