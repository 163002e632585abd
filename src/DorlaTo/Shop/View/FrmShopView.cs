/*
 * Hosts the shop web page in an embedded browser and gives the page a script object it can call to
 * start downloads and to store or read commodity details. The form opens a default search page on
 * Load, unless SetParams has already navigated elsewhere; the flag field records that case.
 * ScriptManager.DownloadFile asks the server which devices hold the requested commodity and any
 * related books. For each book it then builds an FTP server list and hands it to the book task
 * manager. Local commodity records are looked up through CommityService by an id built from the
 * current user and the commodity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using log4net;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using System.Runtime.InteropServices;
using DorlaTo.Platform.ICore;

using System.IO;
using DorlaTo.Model.ServerModel;
using DorlaTo.ICore.ITransfer;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Model.Database;
using Unity;
using DorlaTo.Model;
using System.Xml.Serialization;
using DorlaTo.Common.Controls;
using DorlaTo.ModelService.Service;
using DorlaTo.Common;
using log4net.Layout;
using log4net.Appender;
using log4net.Core;
using DorlaTo.Book.CustomControl;
using RestSharp;


namespace DorlaTo.Shop.View
{
    public class FrmShopView : FrmViewBase
    {
        public WebBrowserExt WebBrowser1;
        /// <summary>
        /// Set by SetParams after it navigates, so that the following Load keeps that page and does
        /// not replace it with the default search. Load resets it to false.
        /// </summary>
        bool flag = false;
        private IMainViewService mainviewService = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so the form already has its designer size when the
        /// browser is sized from Width and Height below.
        /// </summary>
        public FrmShopView()
        {
            InitializeComponent();
            RecordRegister();
            this.lblTitle.Visible = false;
            mainviewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>()
                                    .Resolve<IMainViewService>();
            //webbroswer初始化
            this.WebBrowser1 = new WebBrowserExt();
            this.WebBrowser1.Location = new System.Drawing.Point(4, 4);
            // The browser sits 4 pixels in from the top-left corner and is 8 pixels narrower and
            // shorter than the form. For example, a 300x280 form gives a 292x272 browser.
            // Anchoring keeps that margin until Load docks the browser.
            this.WebBrowser1.Size = new System.Drawing.Size(this.Width - 8, this.Height - 8);
            this.WebBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.WebBrowser1.BackColor = Color.White;
            // Page script reaches ScriptManager's public methods through this object. Its
            // constructor reads the current user's id, so GlobalVariant must already hold a user
            // when this form is built.
            this.WebBrowser1.ObjectForScripting = new ScriptManager(this);
            this.WebBrowser1.Initial();
            this.Controls.Add(this.WebBrowser1);

            this.Load += new EventHandler(FrmShopView_Load);
        }
        //判断是否是初始化调用书城
        void FrmShopView_Load(object sender, EventArgs e)
        {
            
            if (this.flag == false)
            {
                // The default page is the shop search with comType=1, placed after the base
                // address held in WebClient.ValtetroUri.
                string url = string.Format("{0}shop/toshopsearch.do?comType=1", WebClient.ValtetroUri.ToString());
                Uri uri = new Uri(url);
                WebBrowser1.Navigate(uri, null);
            }
            else
            {
                this.flag = false;
            }
            // Docking is set here, not in the constructor, so the anchored 4-pixel margin gives
            // way to a full fill once the form loads.
            this.WebBrowser1.Dock = DockStyle.Fill;
        }

        //根据不同的模块传入的不同，进行书城的跳转
        public override void SetParams(object param)
        {
            //我的收藏
            if (typeof(EventArgs).IsInstanceOfType(param))
            {
               
            }
            //书城的跳转
            else if (!string.IsNullOrEmpty(param.ToString()))
            {
                // param is a path relative to ValtetroUri, built the same way Load builds its
                // default URL. param must be non-null, because ToString is called on it.
                string url = string.Format("{0}{1}", WebClient.ValtetroUri.ToString(), param);
                this.WebBrowser1.Navigate(url, null);
                // Tells a Load that has not yet run to skip the default page. If Load already ran,
                // the flag simply stays set.
                this.flag = true;
            }

        }

        ///
        /// 模块生命周期统计
        /// 
        private void RecordRegister()
        {
            this.FormLifeRecord("FrmShop");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "FrmShopView";
            this.Text = "智学书城";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// ComVisible lets the browser expose an instance of this class to page script as the
        /// scripting object. Only its public methods can be reached from the page.
        /// </summary>
        [ComVisible(true)]
        public class ScriptManager
        {

            static ILog _logger = LogManager.GetLogger("ScriptManager_shop");
            FrmShopView FrmShopView;
            //所有商品记录类
            private CommityData recCommityData { get; set; }

            //转持类管理类
            private IBookTaskManager _iBookTaskManager = null;
            /// <summary>
            /// The task manager is resolved on first access by the named registration
            /// BookTaskManager, then cached for the lifetime of this ScriptManager.
            /// </summary>
            private IBookTaskManager _IBookTaskManager
            {
                get
                {
                    if (_iBookTaskManager == null)
                    {
                        _iBookTaskManager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().
                                                                Resolve<IBookTaskManager>("BookTaskManager");
                    }
                    return _iBookTaskManager;
                }
            }


            public ScriptManager(FrmShopView _FrmShopView)
            {
                string userid = "";
                userid = GlobalVariant.Instance.User.id;
                // One CommityData per script object, created for the user who was logged in when
                // the form was built.
                this.recCommityData = new CommityData(userid);
                this.FrmShopView = _FrmShopView;
            }


            /// <summary>
            /// Called from page script. If the product is already downloaded, the user must confirm
            /// the overwrite. Cancel returns; OK deletes the local record once the server request succeeds. The server then
            /// lists FTP devices per book, and each result with devices is queued.
            /// </summary>
            public void DownloadFile(string commityid, long size,string entityPackageId)
            {
                BookModel temp=FindCommity(commityid);
                bool overwrite = false;
                // Only a record in the Downloaded state asks for confirmation. A record in any
                // other state is fetched again without asking, and it is not deleted.
                if (null != temp && temp.BookState == BookState.Downloaded)
                {
                    DialogResult dlg;
                    using (MessageBoxDlg msgDlg = new MessageBoxDlg())
                    {
                        msgDlg.InitialData("该商品已经存在本地，是否覆盖本地文件？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);
                        dlg = msgDlg.ShowDialog();
                    }
                    if (dlg == DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        overwrite = true;
                    }
                }

                WebClient WebClient = null;
                WebClient = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
                // Asks the server for the devices that hold this commodity and every book that
                // belongs to it, scoped to this user and organisation.
                WebRequest commitynewMobileRequest = WebRequest.Create("sh_GetAvailableDeviceOfComByMap", "appRequest", Method.POST);
                commitynewMobileRequest.AddWebParam("comID", commityid);
                commitynewMobileRequest.AddWebParam("entityPackageId", entityPackageId);
                commitynewMobileRequest.AddWebParam("clientAgent", "window");
                commitynewMobileRequest.AddWebParam("userID", GlobalVariant.Instance.User.id);
                commitynewMobileRequest.AddWebParam("orgID", GlobalVariant.Instance.User.org_id);
                WebResponse<Receive> cm = WebClient.Execute<Receive>(commitynewMobileRequest);
                // A missing entity or an empty result list ends the call here with a warning,
                // before the access flag is checked.
                if (null == cm.Entity || cm.Entity.result.Count == 0)
                {
                    using (MessageBoxDlg msgDlg = new MessageBoxDlg())
                    {
                        msgDlg.InitialData("服务器上该资源不存在。", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                        msgDlg.ShowDialog();
                    }
                    return;
                }
                if (cm.AccessSccuessed)
                {
                    if (overwrite)
                    {
                        // The local record is removed only after the server has returned results,
                        // so a failed lookup leaves the existing record in place.
                        CommityService.Instance.DeletCommity(temp);
                    }
                    Receive r = cm.Entity;
                    foreach (resultClass result in cm.Entity.result )
                    {
                        // This first pass only logs every device of each book, and the FTP
                        // password is written as asterisks.
                        _logger.DebugFormat("开始记录{0}下载地址", result.bookID);
                        foreach (att_Down device in result.devices)
                        {
                            string sinfo = string.Format("ftp地址{0} ftp端口{1} ftp用户名{2} ftp密码{3} deviceId:{4},deviceName:{5} ,deviceType:{6},书籍id{7}", device.ftpHost, device.ftpPort,
                               device.ftpUser, "******", device.deviceId, device.deviceName, device.deviceType,result.bookID);
                            _logger.Debug(sinfo);
                        }
                    }

                    foreach (resultClass result in cm.Entity.result)
                    {
                        // A book with no devices gets its own warning and is skipped, while the
                        // remaining books are still processed.
                        if (result.devices.Count == 0)
                        {

                            using (MessageBoxDlg msgDlg = new MessageBoxDlg())
                            {
                                msgDlg.InitialData("服务器上该资源不存在。", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                                msgDlg.ShowDialog();
                            }
                            continue;
                        }

                        //如果是多商品，存在图书或资源内容属于其他商品的情况
                        if (result.bookID == commityid)
                        {
                            // The requested commodity is queued with the size passed in from the
                            // page.
                            DownloadFile(result.bookID, size, result);
                        }
                        else
                        {//如果不是当前请求的商品，且没下载过的情况下才下载
                            BookModel startTemp = FindCommity(result.bookID);
                            // A related book is queued only if it has no local record or its
                            // record is NotDownload. It is passed a size of 0.
                            if (null == startTemp || startTemp.BookState == BookState.NotDownload)
                            {
                                DownloadFile(result.bookID, 0, result);
                            }
                        }
                    }
                }
                else
                {
                    return;
                }

            }

            /// <summary>
            /// 把书细节的信息保存起来
            /// </summary>
            /// <param name="commityid"></param>
            /// <param name="elementId"></param>
            public void RecordCommity(string commityid, string elementId)
            {

                // Reads the element's inner HTML as the download count. Nothing is stored when the
                // page has no element with that id.
                HtmlElement ht = this.FrmShopView.WebBrowser1.Document.GetElementById(elementId);
                if (ht != null)
                {
                    string downloadCount = ht.InnerHtml;
                    string userid = "";
                    userid = GlobalVariant.Instance.User.id;
                    this.recCommityData.RecordCommity(commityid, downloadCount, userid);
                }

            }
            //判断是否存在图书
            private BookModel FindCommity(string commityid)
            {
                // The local id is built from both the user id and the commodity id. A null result
                // means there is no local record.
                string readId = DorlaTo.Model.Database.commidity.MakeId(GlobalVariant.Instance.User.id, commityid);
                return CommityService.Instance.FindCommityByid(readId);
            }
            //显示书细节的信息
            public string ShowRecordCommity()
            {

                return this.recCommityData.ShowRecordCommity();
            }


            /// <summary>
            /// Queues the transfer of one book, using the device list the server returned for it.
            /// </summary>
            private void DownloadFile(string commityid, long size, resultClass result)
            {
                List<object> ftpServerlist = new List<object>();//下载文件的url列表
                foreach (att_Down durl in result.devices)
                {
                    // Only devices of type "0" become FTP sources and all others are ignored.
                    // int.Parse throws if the port text is not a number.
                    if (durl.deviceType == "0")
                    {
                        FtpServerInf ftpinf = new FtpServerInf
                        {
                            FtpHost = durl.ftpHost,
                            FtpHostPort = int.Parse(durl.ftpPort),
                            FtpPassword = durl.ftpPWD,
                            FtpUsername = durl.ftpUser
                        };
                        // With no ftpRelativeURL, the relative path is used as it is. Otherwise
                        // the trailing slashes are trimmed and the relative path is appended; for
                        // example, "/pkg/" and "/a.zip" give "/pkg/a.zip".
                        string furl = (durl.ftpRelativeURL == null) ? durl.relativeURL : durl.ftpRelativeURL.TrimEnd('/') + durl.relativeURL;
                        ftpinf.Remotefilename = furl;
                        ftpServerlist.Add(ftpinf);
                    }
                }

                // A book with no usable FTP source is skipped without any message.
                if (ftpServerlist.Count == 0)
                {
                    return;
                }

                string comName = "";
                // The commodity details are fetched from the server by entity package id, and
                // their name labels the task. A null result ends the call with a warning.
                DorlaTo.Model.Database.commidity commityTemp=new DorlaTo.ModelService.ServerDataService.CommitySvrManager().GetcommiditySvr(result.entityPackageId);
                if (null != commityTemp)
                {
                    comName = commityTemp.com_name;
                }
                else
                {
                    using (MessageBoxDlg msgDlg = new MessageBoxDlg())
                    {
                        msgDlg.InitialData("服务器上该资源信息不存在。", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                        msgDlg.ShowDialog();
                    }
                    return;
                }
                string message = null;
                // The task key has the form userId_commodityId; for example, user u1 and commodity
                // c9 give u1_c9. The task manager fills message in both outcomes.
                if (!_IBookTaskManager.StartBookTask("", ftpServerlist, string.Format("{0}_{1}", GlobalVariant.Instance.User.id, commityid), size, comName, false, commityTemp, result.entityPackageId, out message))
                {
                    // Both outcomes show the returned message. Clicking the notification switches
                    // the main view to the transfer-task module.
                    Notification alert = new Notification(message);
                    alert.MsgCliceCallBacHandler = delegate() 
                    {
                        string moduleName = "moduleTransferTask";
                        IMainViewService mainviewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>()
                                                                .Resolve<IMainViewService>();
                        mainviewService.PerformClick(moduleName);
                    };
                    alert.Show();
                }
                else
                {
                    Notification alert = new Notification(message);
                    alert.MsgCliceCallBacHandler = delegate() 
                    {
                        string moduleName = "moduleTransferTask";
                        IMainViewService mainviewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>()
                                                                .Resolve<IMainViewService>();
                        mainviewService.PerformClick(moduleName);
                    };
                    alert.Show();
                }
            }

            /// <summary>
            /// 通过商品的id进行下载
            /// </summary>
            /// <param name="proid"></param>
            public void DownloadProduct(string proid)
            {

            }
        }
    }
}
