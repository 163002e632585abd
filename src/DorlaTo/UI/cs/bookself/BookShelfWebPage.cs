/*
 * Hosts the bookshelf web page and carries calls between its script and the desktop client. Script
 * calls public methods such as GetBookListByType, OpenBook, DeleteBook and ImportBook, and most of
 * them run their work through SyncCsPost and report failures in modal dialogs. Updates go back to
 * the page through SyncJsPost and InvokeJsFunction, driven by view-model action events, a
 * half-second activity timer and the import-tool download callbacks. The view model's SelectedType
 * is the shared state that decides which books are filtered into every shelf refresh, and Dispose
 * saves it so the next page can restore it through getBookType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.ICore.UI;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.UIModel;
using DorlaTo.ModelService.Service;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using System.Diagnostics;
using DorlaTo.CustomControl.Controls;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Model.ServerModel;
using System.IO;
using System.Runtime.InteropServices;
using System.ComponentModel;
using DorlaTo.Model.ResModel;
using System.Drawing;
using log4net;

namespace DorlaTo.UI.cs.bookself
{
    public class BookShelfWebPage : WebPage
    {
        /// <summary>
        /// Source of the book data and of download and delete actions; its SelectedType chooses
        /// which book type each refresh filters for. Dispose sets it to null.
        /// </summary>
        private BookSelfViewModel _vModel;
        /// <summary>
        /// Working list that _service_ActionEvent clears and refills on each non-progress event
        /// before it pushes the list to the page.
        /// </summary>
        private List<BookBin> books = new List<BookBin>();
        private ILog _logger = LogManager.GetLogger("browser.bookshelf");
        /// <summary>
        /// Module cache key: Dispose stores SelectedType under it and getBookType reads it back.
        /// </summary>
        private string _moduleKey = "bookshelf_book";

        /// <summary>
        /// The parameterless constructor is the only one that starts the activity timer. A plain
        /// new BookShelfWebPage() binds to it, not to the overload with optional parameters,
        /// because C# prefers the candidate that fills no defaults.
        /// </summary>
        public BookShelfWebPage()
            : base("bookshelfWebPage", GlobalVariant.Instance.ProductProject.Resource.getBranchBookShelf)
        {
            _vModel = new BookSelfViewModel();
            _vModel.ActionEvent += _service_ActionEvent;
            _mytimer = new Timer();
            // WinForms timer, so each tick runs on the UI thread every 500 ms until OnPageLoaded
            // sets _isLoadComplete.
            _mytimer.Interval = 500;
            _mytimer.Enabled = true;
            _mytimer.Tick += new EventHandler(_mytimer_Tick);
            _logger.Debug("设置活动定时器");
        }
        bool _isLoadComplete = false;
        /// <summary>
        /// Once loading is complete the timer is switched off, but the rest of the current tick
        /// still runs. While the global activity message is empty, each tick starts a background
        /// fetch; once a fetch stores a message, later ticks just show the stored text.
        /// </summary>
        private void _mytimer_Tick(object sender, EventArgs e)
        {
            if (_isLoadComplete)
            {
                _mytimer.Enabled = false;
            }
            var actionmsg = GlobalVariant.Instance.ActionMsg;
            if (string.IsNullOrEmpty(actionmsg))
            {
                _logger.Debug("开始获取活动内容"); BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                bw.RunWorkerAsync();
            }
            else
            {
                _logger.Debug("已经获得了---活动");
                SetActionMsgView("inline");
                SetActionMsg(actionmsg);
            }
        }
        SpecialActiveityService _ActiveService = new SpecialActiveityService();
        ActiveModel _modeActive = null;
        /// <summary>
        /// Runs on a worker thread. The service result is cached in _modeActive, so only the first
        /// successful fetch calls the service. Only an activity of type "1" shows its memo and
        /// stores it in the global ActionMsg, which makes later timer ticks take the display branch
        /// instead of fetching again.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_modeActive == null)
            { _modeActive = _ActiveService.GetActiontInfo(GlobalVariant.Instance.User.org_id); }
            if (_modeActive != null)
            {
                _logger.Debug("已经获得活动内容");
                if (_modeActive.result != null)
                {
                    if (_modeActive.result.actiType == "1")
                    {
                        _logger.Debug("设置书架活动显示");
                        SetActionMsgView("inline");
                        SetActionMsg(_modeActive.result.memo);
                        GlobalVariant.Instance.ActionMsg = _modeActive.result.memo;
                        _logger.Debug("设置书架显示完成");
                    }
                }
            }
        }
        private Timer _mytimer;
        [System.Runtime.InteropServices.DllImport("User32.dll",
            SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Each null argument falls back to the default page name and the branch bookshelf URL.
        /// This overload does not create the activity timer.
        /// </summary>
        public BookShelfWebPage(string name = null, string url = null)
            : base(name == null ? "bookshelfWebPage" : name, url == null ? GlobalVariant.Instance.ProductProject.Resource.getBranchBookShelf : url)
        {
            _vModel = new BookSelfViewModel();
            _vModel.ActionEvent += _service_ActionEvent;
        }



        /// <summary>
        /// Loads every shelf book of the type, records the type as SelectedType for later
        /// refreshes, and sends the encoded application root path to the page before it filters. On
        /// an exception it logs the error and returns books: null if the failure happened before
        /// ToArray, or the unfiltered array if it happened later, for example in the script call.
        /// It also returns null when there is no view model.
        /// </summary>
        public BookBin[] GetBookListByType(long type)
        {
            BookBin[] books = null;
            if (_vModel != null)
            {
                try
                {
                    var fileBooks = _vModel.GetAllBooksBinToBookShelf(type);
                    _vModel.SelectedType = type;
                    books = fileBooks.ToArray();
                    string rootpath = JsHelper.LocalUrlEncode(GlobalVariant.Instance.ApplicationRootPath);
                    InvokeJsFunction("SetAssetsPath", new object[] { JsHelper.LocalUrlEncode(GlobalVariant.Instance.ApplicationRootPath) });
                    return GetBookBinArrayByType(type, books);
                }
                catch (Exception ex)
                {
                    _logger.Error("获取书架数据错误!", ex);
                }
            }
            return books;
        }

        /// <summary>
        /// 设置电子黑板标记
        /// </summary>
        public void SetMBook()
        {
            // The page's SetMBook script gets true only when the user's package list holds a
            // package with COM_TYPE 2. If the service returns null, it gets false.
            var packageslist = new ShopService().GetUserPackageList(GlobalVariant.Instance.User.id);

            bool istrue = false;
            if (packageslist != null)
            {
                foreach (Packagelist package in packageslist.packageList)
                {
                    if (package.COM_TYPE == 2)
                    {
                        istrue = true;
                        break;
                    }
                }
            }
            InvokeJsFunction("SetMBook", new object[] { istrue });
        }

        /// <summary>
        /// Keeps only books whose Type matches. Type 2 also needs IsMultiBooks to accept the id.
        /// Books are ordered ascending by IsNew, then descending by Sort, so three books with equal
        /// IsNew and Sort values 3, 7 and 5 come out as 7, 5, 3.
        /// </summary>
        private BookBin[] GetBookBinArrayByType(long type, BookBin[] books)
        {
            if (books == null) return null;
            if (type != 2L)
            {
                return books.Where(b => b.Type == type).
                    OrderBy(b => b.IsNew).
                    ThenByDescending(b => b.Sort).ToArray();
            }
            else
            {
                return books.Where(b => b.Type == type && _vModel.IsMultiBooks(b.Id)).
                    OrderBy(b => b.IsNew).
                    ThenByDescending(b => b.Sort).ToArray();
            }
        }

        public void BookAddCompleted(string bookId)
        {
        }

        public string GetActionMsg(string aa)
        {
            return "本月更新视频资源总量共300条";
        }
        /// <summary>
        /// The process name is the configured exe name cut at its first dot, so "name.exe" is
        /// looked up as "name". A name with no dot makes IndexOf return -1 and Substring throw. If
        /// any process matches, the first one is brought to the front and the method returns true.
        /// </summary>
        private bool IsOpenImportTool()
        {
            Process[] importtools = Process.GetProcessesByName(GlobalVariant.Instance.ProductProject.Resource.ImportToolEXEName.Substring(0, GlobalVariant.Instance.ProductProject.Resource.ImportToolEXEName.IndexOf(".")));
            _logger.Info(GlobalVariant.Instance.ProductProject.Resource.ImportToolEXEName);
            if (importtools.Length > 0)
            {
                SetForegroundWindow(importtools[0].MainWindowHandle);
                return true;
            }
            return false;
        }
        /// <summary>
        /// The import tool is unpacked into and launched from tool\ImprotTool\ under the
        /// application base directory.
        /// </summary>
        string ImprotToolPath = AppDomain.CurrentDomain.BaseDirectory + "tool\\ImprotTool\\";
        /// <summary>
        /// The decision order is: administrator rights, then no download in progress, then the tool
        /// exe on disk. If the exe is present, a running copy is brought to the front, or else a
        /// new one starts. If it is missing, the user confirms, a configured ImportToolUrl and a
        /// connected network are required, and then the download begins. A Cancel at any prompt
        /// just returns. Exceptions are logged and shown in a generic error dialog.
        /// </summary>
        public void ImportBook()
        {
            SyncCsPost<string>(id =>
            {
                try
                {
                    // 检查权限
                    if (GlobalVariant.Instance.IsRunAsAdmin())
                    {
                        // 检查是否正在下载
                        if (!IsBegionDown)
                        {
                            if (File.Exists(ImprotToolPath + GlobalVariant.Instance.ProductProject.Resource.ImportToolEXEName))
                            {
                                if (!IsOpenImportTool())
                                {
                                    OpenImportTool();
                                }
                            }
                            else
                            {
                                using (FrmMessageBoxForImport dlg = new FrmMessageBoxForImport("系统检测到未下载导入工具,请先下载工具,再导入PDF书.", "注意:工具只支持Win7 32位,及WinXP系统", true))
                                {
                                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                                        return;
                                }
                                if (!string.IsNullOrEmpty(ConfigAppSettingsHelper.GetInstance().GetStringValue("ImportToolUrl", "")))
                                {
                                    if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                                    {
                                        using (MessageBoxDlg dlg = new MessageBoxDlg())
                                        {
                                            dlg.InitialData("下载失败!,请检查网络", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                                            dlg.ShowDialog();
                                        }
                                        return;
                                    }
                                    DownImportTool();//如果没下载工具
                                }
                                else
                                {
                                    ShowErrorDialog("下载导入书籍工具失败！");
                                }
                            }
                        }
                        else
                        {
                            //提示信息
                            using (MessageBoxDlg dlg = new MessageBoxDlg())
                            {
                                dlg.InitialData("正在下载中,请在下载工具查看下载进度!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                                dlg.SetMessageFont(new Font("宋体", 12, FontStyle.Regular));
                                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                                    return;
                            }
                        }
                    }
                    else
                    {
                        using (MessageBoxDlg dlg = new MessageBoxDlg())
                        {
                            dlg.InitialData("需要管理员权限,\r\n请使用管理员账号登录windows系统!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                            dlg.SetMessageFont(new Font("宋体", 12, FontStyle.Regular));
                            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                                return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("导入书籍失败！:" + ex.Message);
                    ShowErrorDialog("导入书籍失败！");
                }
            }, id: null);
        }
        /// <summary>
        /// Starts the tool download through ResourceHelper and sets IsBegionDown, which makes
        /// ImportBook show the "downloading" notice until a completion, cancel or fault handler
        /// clears it. The URL is the configured ImportToolUrl, a "$" and a new lowercase GUID with
        /// its dashes removed (32 hex characters).
        /// </summary>
        private void DownImportTool()
        {
            //1.下载
            ResourceDownloadInfo resinfo = new ResourceDownloadInfo();
            resinfo.vo = new ResourceSearchVo();
            resinfo.vo.DownLoadUrl = ConfigAppSettingsHelper.GetInstance().GetStringValue("ImportToolUrl", "") + "$" + System.Guid.NewGuid().ToString().ToLower().Replace("-", "");
            resinfo.vo.title = "下载书籍工具";
            resinfo.type = ResourceSearchType.ImportTool;
            ResourceHelper rh = new ResourceHelper();
            rh.DownloadCompleted += new EventHandler<DownloadCompletedArg>(downloadhelper_DownloadCompleted);
            rh.Cancel += new EventHandler<DownloadCompletedArg>(downloadhelper_Cancel);
            rh.DownloadFault += new EventHandler<DownloadFaultArgs>(downloadhelper_DownloadFault);
            rh.DownloadNetResourceEx(resinfo);
            IsBegionDown = true;
            Notification noti = new Notification("已经添加到下载列表,请在下载工具查看下载进度!");
            //显示
            noti.MsgCliceCallBacHandler = new MsgCliceCallBac(() => { return; });
            noti.Show();
        }
        /// <summary>
        /// A failed download and a cancelled one both go through CancelDown, so both clear the flag
        /// and show the same failure prompt.
        /// </summary>
        void downloadhelper_DownloadFault(object sender, ModelService.ServiceEventArgs.DownloadFaultArgs e)
        {
            CancelDown();
        }

        void downloadhelper_Cancel(object sender, ModelService.ServiceEventArgs.DownloadCompletedArg e)
        {
            CancelDown();
        }
        /// <summary>
        /// The flag is cleared right away, before the dialog is posted, so ImportBook may try a
        /// fresh download again. Either dialog button just closes the prompt.
        /// </summary>
        private void CancelDown()
        {
            IsBegionDown = false;
            SyncCsPost<string>(id =>
            {
                try
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData("下载PDF导入工具失败!", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Warning);
                        dlg.SetMessageFont(new Font("宋体", 12, FontStyle.Regular));
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                            return;
                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("下载PDF导入工具失败！:" + ex.Message);
                    ShowErrorDialog("下载PDF导入工具失败！");
                }
            }, id: null);
        }
        bool IsBegionDown = false;
        /// <summary>
        /// Unpacks the downloaded archive into ImprotToolPath and, after the user confirms,
        /// launches the tool. If UnZipFiles returns false, nothing is shown. IsBegionDown is
        /// cleared on every path, including exceptions.
        /// </summary>
        private void downloadhelper_DownloadCompleted(object sender, ModelService.ServiceEventArgs.DownloadCompletedArg e)
        {
            SyncCsPost<string>(id =>
            {
                try
                {
                    IsBegionDown = false;
                    if (FileService.UnZipFiles(e.param.filename, ImprotToolPath))
                    {
                        using (FrmMessageBoxForImport dlg = new FrmMessageBoxForImport("工具下载完成,立即启动，导入PDF书籍.", "注意:工具只支持Win7 32位,及WinXP系统", false))
                        {
                            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                                return;
                            IsBegionDown = false;
                            OpenImportTool();
                        }
                    }
                }
                catch (Exception ex)
                {
                    IsBegionDown = false;
                    _logger.ErrorFormat("下载PDF导入工具失败:" + ex.Message);
                    ShowErrorDialog("下载PDF导入工具失败！");
                }
            }, id: null);
        }
        /// <summary>
        /// Command-line arguments: the base directory in quotes, cut at its last backslash so
        /// "C:\App\" becomes "C:\App", then the user's account and id, then the main window's
        /// handle in quotes. Nothing runs if the exe is not on disk.
        /// </summary>
        private void OpenImportTool()
        {
            if (File.Exists(ImprotToolPath + GlobalVariant.Instance.ProductProject.Resource.ImportToolEXEName))
            {
                IMainViewService mainservice = MyApp.ServiceLocator.GetInstance<IMainViewService>();
                Process.Start(ImprotToolPath + GlobalVariant.Instance.ProductProject.Resource.ImportToolEXEName,
                    "\"" + AppDomain.CurrentDomain.BaseDirectory.Substring(0, AppDomain.CurrentDomain.BaseDirectory.LastIndexOf("\\"))
                    + "\" " + GlobalVariant.Instance.User.account + " " + GlobalVariant.Instance.User.id + " " +
                     "\"" + (mainservice as Form).Handle.ToString() + "\"");
            }
        }
        private void UpdateShelf()
        {
            _vModel.RefreshBook();
            List<BookBin> fileBooks = _vModel.GetAllBooksBinToBookShelf(_vModel.SelectedType);
            UpdateBookShelfView(fileBooks);
        }
        /// <summary>
        /// Asks the user to confirm the update, using a separate message for content type 904. It
        /// then asks ShopService to download the book's entity with size 0 and the last flag true.
        /// Cancel returns without downloading.
        /// </summary>
        public void DownLoadBook(string bookId)
        {
            SyncCsPost<string>(id =>
            {
                try
                {
                    BookModel book = _vModel.GetBookModelById(bookId);

                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        string message = "更新书籍，将删除原来的书籍，是否继续？";
                        // 习题集文件无法更新删除,2015/12/15 因为最初的习题集无法更新，所以在客户端特殊处理，
                        //小学、初中、高中三个版本的习题集，这三个版本的习题集都无法更新,但配置库中更新下载地址指向新的习题集
                        if (book.commidity.content_type == 904)
                        {
                            message = "更新习题集，将获取到新试题，并与当前习题集合并,是否继续？";
                        }
                        dlg.InitialData(message, "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Warning);
                        dlg.SetMessageFont(new Font("宋体", 12, FontStyle.Regular));
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                            return;
                    }
                    if (book != null)
                    {
                        new ShopService().DownloadFile(book.commidity.platform_id, 0, book.commidity.ID_ENTITY, true);
                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("下载失败[" + bookId + "]:" + ex.Message);
                    ShowErrorDialog("下载失败！");
                }
            }, id: bookId);
        }

        /// <summary>
        /// Re-downloads a book the user already owns. After OK, the page's record is first marked
        /// with state 2, and the first package of the commodity supplies the size and id for a
        /// download with the last flag false. Failures here are only logged, and no dialog is
        /// shown.
        /// </summary>
        public void DownLoadBookFromClient(string bookBin_PlantformId)
        {
            SyncCsPost<string>(id =>
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    string title = "提示";
                    string msg = "您已下载过该书籍，同步下载不会消耗书籍授权，现在下载吗？";
                    dlg.InitialData(msg, title, MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Warning);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            UpdateDownedRecordState(bookBin_PlantformId, 2);

                            var shopService = new ShopService();
                            var packages = shopService.getCommidityEntityPackages(bookBin_PlantformId); //书籍的时候只有一个安装包
                            shopService.DownloadFile(bookBin_PlantformId, packages.dataList[0].size, packages.dataList[0].id, false);
                        }
                        catch (Exception ex)
                        {
                            _logger.Error("点击封面下载失败：" + ex.Message);
                        }
                    }
                }
            }, id: bookBin_PlantformId);
        }

        /// <summary>
        /// The lambda ignores its own parameter. It uses the captured id and state when it calls
        /// the page's updateRecordState script.
        /// </summary>
        private void UpdateDownedRecordState(string bookBin_PlantformId, int state)
        {
            SyncJsPost<string>(bookId =>
            {
                try
                {
                    InvokeJsFunction("updateRecordState", bookBin_PlantformId, state);
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("download book error:{0}", ex.Message);
                }
            }, null);
        }

        /// <summary>
        /// Result codes: 1 means done, 0 means DeleteBookCore refused, and -1 means the id was not
        /// a stored book and could not be removed as an in-progress download either. A result of 1
        /// shows nothing.
        /// </summary>
        public void DeleteBook(string bookId)
        {
            SyncCsPost<string>(id =>
            {
                try
                {
                    int result = 1;
                    BookModel book = _vModel.GetBookModelById(bookId);
                    if (book == null)
                    {
                        if (!_vModel.DeleteDownloadingBook(bookId))
                            result = -1;
                    }
                    else
                    {
                        if (!DeleteBookCore(book))
                            result = 0;
                    }
                    if (result == 0)
                    {
                        ShowErrorDialog("该文件无法删除，请稍后再试！");
                    }
                    else if (result == -1)
                    {
                        ShowErrorDialog("没有找到书或者服务为null，请稍后再试！");
                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("删除失败[" + bookId + "]:" + ex.Message);
                    ShowErrorDialog("删除失败！");
                }
            }, id: bookId);
        }

        /// <summary>
        /// Returns true whenever CanDeleteBook allows deletion, even if the user then cancels the
        /// confirmation. Teaching-material books warn that their companion resources are deleted
        /// too, while other books warn that they must be downloaded again.
        /// </summary>
        private bool DeleteBookCore(BookModel book)
        {
            if (_vModel.CanDeleteBook(book))
            {
                var teachBook = book as TeachMatlModel;
                if (teachBook != null)
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData("删除书籍，将同时删除该书籍配套的资源，是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Warning);
                        dlg.SetMessageFont(new Font("宋体", 12, FontStyle.Regular));
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            _vModel.DeleteBook(teachBook);
                    }
                }
                else
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        string tip = "删除后需要重新下载，你确定要删除吗？";
                        dlg.InitialData(tip, "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Warning);
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            _vModel.DeleteBook(book);
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取书架类型
        /// </summary>
        public void getBookType()
        {
            //读取监听的模块
            long selectBookType = GlobalVariant.Instance.GetModuleCacheBy<long>(_moduleKey);
            // 0 is the value read when no type has been cached yet, so the page falls back to type
            // 1.
            if (selectBookType == 0) selectBookType = 1; ;
            InvokeJsFunction("setBookListType", selectBookType);
        }

        /// <summary>
        /// The id reaches the lambda through SyncCsPost's id argument. Result 0 means the file
        /// cannot open, -2 means a Flash Player problem and -1 means the book or service was not
        /// found. Any other value counts as success and shows nothing.
        /// </summary>
        public void OpenBook(string bookId)
        {
            SyncCsPost<string>(id =>
            {
                try
                {
                    int result = _vModel.OpenBook(id);
                    if (result == 0)
                    {
                        ShowErrorDialog("该文件无法打开，请稍后再试！");
                    }
                    else if (result == -2)
                    {
                        ShowErrorDialog("FlashPlayer没有安装或异常，请重新安装最新FlashPlayer!");
                    }
                    else if (result == -1)
                    {

                        ShowErrorDialog("没有找到书或者服务为null，请稍后再试！");
                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("打开失败[" + bookId + "]:" + ex.Message);
                    ShowErrorDialog("打开失败！");
                }
            }, id: bookId);
        }

        /// <summary>
        /// Uses the same result codes and dialogs as OpenBook, but calls the view model's
        /// Openinstruction.
        /// </summary>
        public void Openinstruction(string bookId)
        {
            SyncCsPost<string>(id =>
            {
                try
                {
                    int result = _vModel.Openinstruction(id);
                    if (result == 0)
                    {
                        ShowErrorDialog("该文件无法打开，请稍后再试！");
                    }
                    else if (result == -2)
                    {
                        ShowErrorDialog("FlashPlayer没有安装或异常，请重新安装最新FlashPlayer!");
                    }
                    else if (result == -1)
                    {

                        ShowErrorDialog("没有找到书或者服务为null，请稍后再试！");
                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("打开失败[" + bookId + "]:" + ex.Message);
                    ShowErrorDialog("打开失败！");
                }
            }, id: bookId);
        }

        /// <summary>
        /// Modal error box with an empty title unless one is given. Every failure path in this page
        /// goes through it.
        /// </summary>
        private static void ShowErrorDialog(string message, string title = "")
        {
            using (MessageBoxDlg dlg = new MessageBoxDlg())
            {
                dlg.InitialData(message, title, MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Maps the shelf's book type to a sub-module key of the shop and clicks it in the main
        /// view, so the 图文 type navigates to "moduleShop?type=mbook". A type outside the four cases
        /// leaves the key empty and produces "moduleShop?type=". Nothing happens when no main view
        /// service is registered.
        /// </summary>
        public void GotoShowByType(long type)
        {
            SyncCsPost<long>(t =>
            {
                #region 查找缓存
                string gotoModuleKey = "moduleShop";
                #endregion

                IMainViewService mainservice = MyApp.ServiceLocator.GetInstance<IMainViewService>();
                if (mainservice != null)
                {
                    string subModuleKey = string.Empty;
                    switch (t)
                    {
                        case (long)BookSoftwareType.图书:
                            subModuleKey = "book"; break;
                        case (long)BookSoftwareType.图文:
                            subModuleKey = "mbook"; break;
                        case (long)BookSoftwareType.音视频:
                            subModuleKey = "video"; break;
                        case (long)BookSoftwareType.习题集:
                            subModuleKey = "tass"; break;
                        default: break;
                    }

                    string fullModuleKey = string.Format("{0}?type={1}", gotoModuleKey, subModuleKey);
                    mainservice.PerformClick(fullModuleKey);
                }
            }, type);
        }

        /// <summary>
        /// 打开下载记录
        /// </summary>
        public void MyDownLoadRecords()
        {
            // Shows the download-records page in the browser dialog with this page's view model,
            // then closes it once ShowPage returns. Errors are only logged.
            SyncCsPost<string>(s =>
            {
                try
                {
                    IBrowserDialogUI asker = MyApp.ServiceLocator.GetInstance<IBrowserDialogUI>();
                    IWebPage page = new MyResourseWebPage(_vModel);
                    asker.ShowPage(page);
                    asker.ClosePage(page);
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("打开下载记录失败! - {0}", ex.Message);
                }
            }, id: "");
        }
        /// <summary>
        /// 关闭释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The selected type is saved before the view model is disposed and set to null,
            // because getBookType restores it from this cache the next time the shelf opens.
            GlobalVariant.Instance.SaveModuleCache<long>(_moduleKey, _vModel.SelectedType);

            if (_vModel != null)
                _vModel.Dispose();
            _vModel = null;
            if (_mytimer != null)
                _mytimer.Dispose();
            _logger = null;
            base.Dispose(disposing);
        }


        /// <summary>
        /// Both message setters post to the page script and log failures without rethrowing. The
        /// timer and the background fetch call this one with the activity text.
        /// </summary>
        public void SetActionMsg(string actionmsg)
        {
            SyncJsPost(items =>
            {
                try
                {
                    InvokeJsFunction("SetMyActionMsg", items);
                }
                catch (Exception ex)
                {
                    _logger.Error("设置动态公告失败!", ex);
                }
            }, actionmsg);
        }
        /// <summary>
        /// The timer and the background fetch pass "inline" to show the activity message area.
        /// </summary>
        public void SetActionMsgView(string actionmsg)
        {
            SyncJsPost(items =>
            {
                try
                {
                    InvokeJsFunction("SetMyActionMsgView", items);
                }
                catch (Exception ex)
                {
                    _logger.Error("设置动态公告失败!", ex);
                }
            }, actionmsg);
        }
        /// <summary>
        /// A null or empty list returns early, so the page is never told about an empty shelf.
        /// Filtering uses SelectedType as it stands when the posted lambda runs, not when this
        /// method is called.
        /// </summary>
        public void UpdateBookShelfView(List<BookBin> books)
        {
            if (books == null || books.Count == 0) return;
            SyncJsPost<List<BookBin>>(items =>
            {
                try
                {
                    BookBin[] data = GetBookBinArrayByType(_vModel.SelectedType, items.ToArray());

                    InvokeJsFunction("RefreshBookShelf", data);
                }
                catch (Exception ex)
                {
                    _logger.Error("刷新书架数据错误!", ex);
                }
            }, id: books);
        }

        /// <summary>
        /// Unlike MyDownLoadRecords, this opens the resource page without closing it afterwards.
        /// </summary>
        public void MyResource()
        {
            IBrowserDialogUI asker = MyApp.ServiceLocator.GetInstance<IBrowserDialogUI>();
            asker.ShowPage(new MyResourseWebPage(_vModel));

        }

        void _service_ActionEvent(BookShelfAction act, BookBin book)
        {
            // 因为是在显示的消息所以要求当前界面一定要可见
            if (!this.IsVisible) return;
            // 如果是新书架没有就跳过
            if (_vModel == null) return;
            // 当是下载中的时候，只会返回一本书
            if (act == BookShelfAction.downloading
                || act == BookShelfAction.resume)
            {
                // Only the progress of the one changing book is sent, as an updateProgress edit
                // message, and the full list is not reloaded.
                SyncJsPost(b =>
                {
                    this.PostWebPageMessage(JsonHelper.makeEditMsg("updateProgress", b));
                }, book);
            }
            else
            {
                // 获取全部的书籍列表
                List<BookBin> books = _vModel.GetAllBooksBinToBookShelf(_vModel.SelectedType);
                // The list is reloaded for the current type, and the event book's State and
                // Progress are copied over its entry when its id is found.
                this.books.Clear();
                this.books.AddRange(books);
                if (book != null)
                {
                    BookBin bookBin = this.books.FirstOrDefault(b => b.Id == book.Id);
                    if (bookBin != null)
                    {
                        bookBin.State = book.State;
                        bookBin.Progress = book.Progress;
                    }
                }
                // 其实返回全部书籍列表，如果不刷新的话 进度条是不会有的刷新，这里是强制刷新一遍
                UpdateBookShelfView(this.books);
            }
        }

        /// <summary>
        /// Marks loading complete so the next timer tick switches the activity timer off.
        /// </summary>
        protected override void OnPageLoaded()
        {
            base.OnPageLoaded();
            MyApp.Instance.LoadCompleted();
            DebugHelper.PerformanceCounter("性能测试-显示主窗体结束");
            _isLoadComplete = true;
        }
    }
}
