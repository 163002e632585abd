/*
 * Shows the user's network-drive file list in an embedded browser page and carries out the page's
 * download and delete requests. On Load a browser is created and pointed at a local HTML page.
 * When the page sends "ready", the control fetches the listing, stores it in ListRse and pushes it
 * to the page as "bindRecords". Later JSON messages name an action and a file id. Downloads look
 * the id up in ListRse and compare its title against the local courseware list, which may refuse
 * the download or rename it first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.ICore.ITransfer;
using DorlaTo.ModelService.Networkdrive;
using DorlaTo.Model.Networkdrive;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Controls;
using log4net;
using DorlaTo.Model.TeachModel;
using DorlaTo.ModelService.CommidityQueueImp;
using System.IO;
using DorlaTo.Common.Global;
using System.Text.RegularExpressions;
using DorlaTo.Common.Extension; 

namespace DorlaTo.Teach.NetDriver
{
    public partial class UcDriver : UserControl,IUcView
    {
        private ILog _logger = LogManager.GetLogger("moduleTeach");

        /// <summary>
        /// The handlers wired here only take effect later, so the browser exists only after the
        /// control's Load event has fired.
        /// </summary>
        public UcDriver()
        {
            InitializeComponent();
            registerEvent();
        }

        private void registerEvent()
        {
            this.Load += (o, e) =>
            {
                InitWebView();
            };

            this.Disposed += (o, e) =>
            {
                unRegisterEvent();
            };
        }



        /// <summary>
        /// Sends a fire-and-forget call to the page and returns the new message id. Until Load has
        /// created the browser, nothing is sent and "" is returned.
        /// </summary>
        public string InvokeJsFunction(string action, params object[] param)
        {
            if (web_view == null)
            {
                return "";
            }

            string msgId = JsonHelper.GenerateMessageId();
            web_view.InvokeScript(JsonHelper.SerializeMsg(msgId, null, action, param));
            return msgId;
        }

        /// <summary>
        /// An action written as "name:callback", e.g. "getList:onList", is split into action
        /// "getList" and callback "onList". Otherwise the callback is the calling method's name
        /// plus "_result", so a call from FillData would use "FillData_result".
        /// </summary>
        public string InvokeJsResultFunction(string action, params object[] param)
        {
            if (web_view == null)
            {
                return "";
            }
            string msgId = JsonHelper.GenerateMessageId();
            string callBackName = "";
            int index = action.IndexOf(':');
            if (index > -1)
            {
                callBackName = action.Substring(index + 1);
                action = action.Substring(0, index);
            }
            else
            {
                // Frame 1 is the caller of this method; frame 0 would be this method itself.
                System.Diagnostics.StackFrame Frame = new System.Diagnostics.StackFrame(1);
                callBackName = Frame.GetMethod().Name + "_result";
            }

            web_view.InvokeScript(JsonHelper.SerializeMsg(msgId, callBackName, action, param));

            return msgId;
        }

        /// <summary>
        /// Runs the action on the browser view's UI thread. It posts with BeginInvoke when a handle
        /// is reported valid and the caller is on another thread, and otherwise runs inline. It
        /// does nothing while the browser or its view is null.
        /// </summary>
        protected void SyncJsPost<T>(Action<T> action, T state)
        {
            if (web_view == null)
            {
                return;
            }

            Control ctl = web_view.View;

            if (ctl == null)
            {
                return;
            }

            if (ctl.GetValidlHandle() && ctl.InvokeRequired)
            {
                ctl.BeginInvoke(action, state);
            }
            else
            {
                action(state);
            }
        }

        /// <summary>
        /// Needs a prior FillData, because the file is looked up by id in the stored listing; with
        /// no listing it returns silently. The code from CheckDownLoadCondition picks the branch.
        /// </summary>
        public void DownLoad(string fileId)
        {
            if (ListRse == null || ListRse._APP_RESULT_LIST2 == null || ListRse._APP_RESULT_LIST2.Count() == 0)
            {
                return;
            }
            NetworkdriveFile file = ListRse._APP_RESULT_LIST2.Where(item => item.file_id == fileId).FirstOrDefault();

            //新添加的下载方法重名提醒
            Tuple<string, string> tuple = CheckDownLoadCondition(file);

            if (tuple.Item1.Equals("0"))
            {
                // The local file is named by id, not title, e.g. id "a1" with suffix "doc" becomes
                // "a1.doc" under the temp folder; the title is passed separately.
                string BasicPath = GlobalVariant.Instance.GetTempBasicPath;
                string filenamePath = Path.Combine(BasicPath, file.file_id + "." + file.suffix);
                NetworkdriveService.NetworkdriveDownloadFile(fileId, filenamePath, file.title, file.zjpt_key);
            }
            else if (tuple.Item1.Equals("1"))
            {
                // Code "1": a courseware entry with the same hash whose book-in and modified times
                // match, so nothing is downloaded.
                MessageBoxDlg boxDlg = new MessageBoxDlg();
                boxDlg.InitialData("已存在同名称教学笔记或课件《" + file.title + "》，请修改我的教学笔记列表中同名称文件后重试!", "提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                boxDlg.ShowDialog();
                return;
            }
            
            else
            {
                if (tuple.Item1.Equals("2"))
                {
                    // Code "2": the download keeps going under the numbered title chosen by
                    // getNewTitle, written back onto the listed file object.
                    file.title = tuple.Item2;
                    string BasicPath = GlobalVariant.Instance.GetTempBasicPath;
                    string filenamePath = Path.Combine(BasicPath, file.file_id + "." + file.suffix);
                    NetworkdriveService.NetworkdriveDownloadFile(fileId, filenamePath, file.title, file.zjpt_key);
                }

            }
        }

        /// <summary>
        /// Returns true when no courseware entry has exactly this name; otherwise shows the same
        /// warning as DownLoad and returns false.
        /// </summary>
        private bool CheckCoursewareName(string name)
        {
            //课件
            if (CommidityQueue.Instance.CoursewareModelList.Where(d => d.commidity.com_name == name).Count() == 0)
            {
                return true;
            }
            else
            {
                //提示窗口
                MessageBoxDlg boxDlg = new MessageBoxDlg();
                boxDlg.InitialData("已存在同名称教学笔记或课件《" + name + "》，请修改我的教学笔记列表中同名称文件后重试!", "提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                boxDlg.ShowDialog();
                return false;
            }
        }

        //判断下载同名文件的情况，是否需要下载
        private Tuple<string, string> CheckDownLoadCondition(NetworkdriveFile net)
        {
            //首先匹配是否有同名文件
            if (CommidityQueue.Instance.CoursewareModelList.Where(d => d.commidity.com_name == net.title).Count() == 0)
            {
                // Code "0" means no courseware entry has exactly this title, so the file downloads
                // under its own name.
                return new Tuple<string, string>("0", "");
            }
            else
            {
                //获取同名文件列表并按照时间来进行排序
                var list = CommidityQueue.Instance.CoursewareModelList.Where(vo => vo.commidity.com_name.Contains(net.title)).OrderByDescending(vo => vo.commidity.book_in_time);

                // The list is sorted newest first by book_in_time, so LastOrDefault picks the
                // entry with the earliest book_in_time string. The sort compares strings, not
                // parsed dates.
                CoursewareModel last = list.LastOrDefault();

                //当网盘文件和课件的md5校验码相同
                if (last.commidity.md5.Equals(net.zjpt_hash))
                {
                    //获取同名称课件最新时间
                    string cancalInTime = last.commidity.book_in_time;
                    //获取同名称课件下载时间
                    string cancalDownLoadTime = last.commidity.modified_time;

                    // Same hash plus equal book-in and modified times yields "1"; any difference,
                    // or a different hash, yields "2" with a renamed title.
                    if (cancalInTime.Equals(cancalDownLoadTime))
                    {
                        //询问是否还要下载
                        return new Tuple<string, string>("1", "");
                    }
                    else
                    {
                        //重命名并提示后下载
                        return new Tuple<string, string>("2", getNewTitle(list.ToList(), net.title));
                    }
                }
                else
                {
                    //重命名并提示后下载
                    return new Tuple<string, string>("2",getNewTitle(list.ToList(),net.title));
                }
            }
        }
        /// <summary>
        /// When there is a single candidate, the result is always "ctitle(1)". Otherwise it takes
        /// the largest n among the "ctitle(n)" names and returns n+1. For example, if "Plan(2)" is
        /// the largest, the result is "Plan(3)".
        /// </summary>
        protected string getNewTitle(List<CoursewareModel> datas,string ctitle)
        {
            string newName = "";

            if (datas.Count == 1)
            {
                return string.Format("{0}(1)", ctitle);
            }
            else
            {
                // Only names shaped like "ctitle(...)" are kept. The ordering does not affect the
                // result, since only the maximum number is used.
                var list = datas.Where(s => s.commidity.com_name.StartsWith(string.Format("{0}(", ctitle)) && s.commidity.com_name.EndsWith(")")).OrderBy(s => s.commidity.book_in_time).ThenByDescending(s => s.commidity.download_time);

                if (list != null && list.Count() > 0)
                {
                    // The title is escaped so characters such as "(" in it match literally. Names
                    // like "Plan(x)" fail the digit pattern and are ignored.
                    string rule = string.Format("^{0}\\(([\\d]*)\\)$", Regex.Escape(ctitle));

                    Regex regex = new Regex(rule);
                    int max = -1;

                    foreach (CoursewareModel model in list)
                    {
                        Match match = regex.Match(model.commidity.com_name);
                        if (match.Success)
                        {
                            max = Math.Max(max, Convert.ToInt32(match.Groups[1].Value));
                        }
                    }
                    // If no candidate matched the digit pattern, max stays -1 and the method
                    // returns "".
                    if (max >= 0)
                    {
                        newName = string.Format("{0}({1})", ctitle, max + 1);
                    }
                }
                else
                {
                    return string.Format("{0}(1)", ctitle);
                }
            }

            return newName;
        }

        protected static void ResourceFileTaskCom(ResourceFileTaskInf param)
        {
            string filepath = param.LocalFullFileName;
        }

        /// <summary>
        /// Deletes the file on the drive, then reloads the whole listing so the page drops the row.
        /// </summary>
        public void DelRes(string fileId)
        {
            NetworkdriveService.NetworkdriveDeleteFile(fileId);
            FillData();
        }

        public void FillData1()
        {
            ListRse = NetworkdriveService.NetworkdriveListFile();
            ListRse = new NetworkdriveListRet();
            List<NetworkdriveFile> list = new List<NetworkdriveFile>();
            for (int i = 0; i < 40; i++)
            {
                NetworkdriveFile file = new NetworkdriveFile();
                file.file_id = "123";
                file.title = "金刚石1";
                file.suffix = "doc";
                file.size = 123434;
                file.file_type = 24;
                file.modified_time = "2014-02-14";

                list.Add(file);
            }
            NetworkdriveFile[] array = list.ToArray();
            ListRse._APP_RESULT_LIST2 = array;
            ListRse._APP_RESULT_OPT_CODE = 110;
            SyncJsPost<NetworkdriveListRet>((d) =>
            {
                try
                {
                    InvokeJsFunction("bindRecords", d);
                }
                catch (Exception ex)
                {
                    _logger.Error("更新下载记录页面错误!", ex);
                }
            }, ListRse);
        }
        /// <summary>
        /// Formats a byte count with one decimal: 500 gives "500.0 B", 1536 gives "1.5 KB", and
        /// 2621440 gives "2.5 MB".
        /// </summary>
        private string GetText(long sizeb)
        {
            if (sizeb < (1024))
            {
                return string.Format("{0} B", sizeb.ToString("0.0"));
            }
            else if (sizeb < (1024 * 1024))
            {
                return string.Format("{0} KB", (sizeb / 1024f).ToString("0.0"));
            }
            else
            {
                return string.Format("{0} MB", (sizeb / 1048576f).ToString("0.0"));
            }
        }
        /// <summary>
        /// Replaces the stored listing with a fresh one from the service. The page receives it even
        /// when it is null.
        /// </summary>
        public void FillData()
        {
            ListRse = NetworkdriveService.NetworkdriveListFile();
            if (ListRse != null && ListRse._APP_RESULT_LIST2 != null)
            {
                // The order is reversed before binding, so the page shows the service's last entry
                // first.
                ListRse._APP_RESULT_LIST2 = ListRse._APP_RESULT_LIST2.Reverse().ToArray();
                foreach (var item in ListRse._APP_RESULT_LIST2)
                {
                    // Removes every ".0" in the timestamp, e.g. "2014-02-14 10:20:30.0" becomes
                    // "2014-02-14 10:20:30".
                    item.modified_time = item.modified_time.Replace(".0", "");
                    item.ShowSize = GetText(item.size);
                }
            }
            SyncJsPost<NetworkdriveListRet>((d) =>
            {
                try
                {
                    InvokeJsFunction("bindRecords", d);
                }
                catch (Exception ex)
                {
                    _logger.Error("更新下载记录页面错误!", ex);
                }
            }, ListRse);
        }

        private void unRegisterEvent()
        {
            this.Load -= (o, e) =>
            {
                InitWebView();
            };

            this.Disposed -= (o, e) =>
            {
                unRegisterEvent();
            };
        }
        #region WebView

        /// <summary>
        ///  初始化WebView控件
        /// </summary>
        private void InitWebView()
        {
            // The browser is created under this control's Name. Its view must be added to Controls
            // and Init called before Navigate loads the page.
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(Name);
            web_view.MessageReceivedEvent += new Action<string, string>(web_view_MessageReceivedEvent);
            web_view.View.BackColor = Color.White;
            web_view.View.AllowDrop = false;
            web_view.View.Dock = DockStyle.Fill;
            this.Controls.Add(web_view.View);
            web_view.Init();

            // Points at an HTML page under the application's base directory rather than at a
            // remote address.
            var uri = new BrowserUri
            {
                AbsolutePath = AppDomain.CurrentDomain.BaseDirectory,
                RelativePath = "tool/html/SkyDrive/MySkyDrive.htm",
                Query = "",
                Symbol = "#",
                CertPath = "chrome://uclass/content/"
            };
            web_view.Navigate(uri);
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        private void disposeReference()
        {
        }


        /// <summary>
        /// Null until InitWebView runs on Load; every method that talks to the page checks for
        /// that.
        /// </summary>
        private IBrowser web_view;

        /// <summary>
        /// The listing from the last FillData; DownLoad and the page rows both refer to files by
        /// the ids in it.
        /// </summary>
        private NetworkdriveListRet ListRse;

        //窗体接收消息处理，不显示赋值界面
        public void OnRecieveMessage(string msg)
        {
            try
            {
                // The message is expected as JSON with "action" and "arguments"; for both handled
                // actions the arguments are a file id.
                dynamic obj = Newtonsoft.Json.JsonConvert.DeserializeObject(msg);
                string action = obj.action;
                dynamic p = obj.arguments;

                switch (action)
                {

                    case "downLoad":
                        DownLoad((string)p);
                        break;
                    case "DelRes":
                        // Deletion happens only after the user confirms with Yes.
                        MessageBoxDlg boxDlg = new MessageBoxDlg();
                        boxDlg.InitialData("确定要删除吗？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxDlgIcon.Question);
                        if (boxDlg.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                        {
                            DelRes((string)p);
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                // Parse failures and errors from download or delete are logged as a warning
                // instead of being thrown back to the browser event.
                _logger.WarnFormat("接收到消息异常:", ex);
            }
        }



        private void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            // The page sends the plain string "ready" once it has loaded; only then is the listing
            // fetched, so that bindRecords has a receiver.
            if ("ready" == messageBody)
            {
                FillData();
                return;
            }

            OnRecieveMessage(messageBody);
        }

        #endregion

        #region IUcView 成员

        public string KeyWord
        {
            get;
            set;
        }

        public void QueryResult()
        {
        }

        public UcViewModel UcModel
        {
            get
            {
                // Fixed identifier by which the host tells this view apart from its other IUcView
                // views.
                return UcViewModel.NetDriver;
            }
        }

        public void ShowView()
        {
            // BringToFront is needed so the view appears above sibling views sharing the same
            // parent.
            this.Show();
            this.BringToFront();
        }

        public void HideView()
        {
            this.Hide();
        }

        public bool ViewDisposed
        {
            get { return this.IsDisposed; }
        }

        public void ViewDispose()
        {
            Dispose(true);
        }

        #endregion

        
    }
}
