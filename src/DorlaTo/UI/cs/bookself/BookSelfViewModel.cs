/*
 * Keeps a bookshelf list in step with the commodity service and the book download manager, and
 * opens, deletes and refreshes books on request. The constructor hands service lookup to a
 * background task, so until that runs the service fields are null and the guarded methods return
 * empty lists, -1 or false. Shelf builds merge installed books, active downloads and, when online,
 * a cached remote list into one list deduplicated by PlatformId. Transfer and service events then
 * find entries in that list by the transfer's Tag, update Progress and State, and report through
 * ActionEvent. Opening a book may first copy and register a Flash control before a view is shown,
 * and Dispose detaches its handlers before dropping the service references.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Windows.Forms;
using Microsoft.Win32;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.UIModel;
using DorlaTo.ICore.ITransfer;
using DorlaTo.ModelService;
using DorlaTo.ModelService.CommidityQueueImp;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.ModelService.Service;
using DorlaTo.UI.cs.common;
using DorlaTo.Common.CharHelper;
using System.Threading;
using DorlaTo.Platform.Core.Browser;

namespace DorlaTo.UI.cs.bookself
{
    /// <summary>
    /// Callers are expected to build the shelf with GetAllBooksBinToBookShelf or
    /// GetAllBooksBinFromBuffer before transfer events matter, because those events are matched
    /// only against entries held in _books; Dispose is the teardown step.
    /// </summary>
    public class BookSelfViewModel : IDisposable
    {
        /// <summary>
        /// 获取书籍的接口
        /// </summary>
        private IBookTaskManager _bookTaskManager;

        /// <summary>
        /// 获取书籍的接口
        /// </summary>
        private ICommityService _commityService;
        /// <summary>
        /// Used only by DeleteDownloadingBook to remove a transfer entry; the pause, resume,
        /// complete and delete events are all taken from the book task manager instead.
        /// </summary>
        private ITransferHelper _transferHelper;


        /// <summary>
        /// Static, so one lock is shared by every instance of this view model; it serialises
        /// service setup in InitialService with lookups in and rebuilds of _books.
        /// </summary>
        private static readonly object _objLocked = new object();
        /// <summary>
        /// Shelf list that transfer events search by Id; it is cleared and refilled on each shelf
        /// build and the same instance is returned to callers, so a later build changes a list an
        /// earlier caller still holds.
        /// </summary>
        private List<BookBin> _books;
        /// <summary>
        /// Stays null until the first shelf build made while the network state is AuthAcceptable,
        /// which fetches it with the type passed then; later builds reuse it whatever type they ask
        /// for.
        /// </summary>
        private List<BookBin> downedBooks;

        /// <summary>
        /// Raised on whatever thread raised the underlying service or transfer event; the book
        /// argument is null for datechande, and for remove coming from the service it is a new
        /// BookBin carrying only Id.
        /// </summary>
        public event Action<BookShelfAction, BookBin> ActionEvent;
        private BookSelfCommon bookselfComm;

        /// <summary>
        /// Shelf type read by DbBooksLoading; only the value 1 merges the remote download list into
        /// the shelf.
        /// </summary>
        public long SelectedType = 1;

        public BookSelfViewModel()
        {
            // Created here, before the service lookup is handed to a background task, so shelf
            // builds and event lookups always find a list.
            _books = new List<BookBin>();
            //后台启动服务
            MultisTask.TaskHandler(2, InitialService);
            bookselfComm=new BookSelfCommon();
        }

        #region M方法-服务-可以在非UI线程操控这里代码

        /// <summary>
        /// 初始化服务
        /// </summary>
        private void InitialService()
        {
            // Held while the three services are resolved and handlers attached, so a shelf build
            // or transfer lookup taking the same lock cannot interleave with setup.
            lock (_objLocked)
            {
                _bookTaskManager =
                    MyApp.ServiceLocator.GetInstance<IBookTaskManager>(
                        "BookTaskManager");
                _commityService = CommityService.Instance;

                _transferHelper =
                    MyApp.ServiceLocator.GetInstance<ITransferHelper>(
                        "TransferHelper");

                // Handlers are attached only after both services are set, since AddEvent
                // dereferences both without a null check.
                AddEvent();
            }
        }

        /// <summary>
        /// Drops the service references and clears every ActionEvent subscriber, but detaches
        /// nothing from the services; Dispose calls RemoveEvent first for that reason.
        /// </summary>
        public void DisposeService()
        {
            _bookTaskManager = null;
            _commityService = null;
            _transferHelper = null;
            ActionEvent = null;
        }

        private void AddEvent()
        {
            _bookTaskManager.BookTaskStarted += _iBookTaskManager_BookTaskStarted;
            _bookTaskManager.TransferTaskCompeleted += TransferHelper_TransferTaskCompeleted;
            _bookTaskManager.TransferTaskDeleted += TransferHelper_TransferTaskDeleted;
            _bookTaskManager.TransferTaskPause += _transferHelper_TransferTaskPause;
            _bookTaskManager.TransferTaskResume += _transferHelper_TransferTaskResume;

            // Covers tasks already in the manager's list at setup time: each one with a transfer
            // that is not yet Completed gets the progress and completion handlers.
            if (_bookTaskManager.BookFileTaskInfList != null)
            {
                foreach (BookFileTaskInf fileTransferInf in _bookTaskManager.BookFileTaskInfList)
                {
                    if (fileTransferInf.FileTransferInf != null)
                    {
                        ITransfer transfer = fileTransferInf.FileTransferInf.Transfer;
                        if (transfer != null && fileTransferInf.FileTransferInf.FileTransferState != FileTransferState.Completed)
                        {
                            // GetDownloadingBookModel subscribes these same handlers again for
                            // each task it reads, removing any earlier subscription first so a
                            // transfer keeps a single one.
                            transfer.TransferProgress += Transfer_TransferProgress;
                            transfer.TransferComplete += Transfer_TransferComplete;
                        }
                    }
                }
            }

            // Service-level events: a deleted commodity is reported as remove and a date change as
            // datechande.
            _commityService.DeletedCommityHandler += _commityService_DeletedCommityHandler;
            _commityService.DateChanged += _commityService_DateChanged;
        }


        /// <summary>
        /// Forwards as datechande with a null book, so ActionEvent subscribers must accept a null
        /// second argument for this action.
        /// </summary>
        void _commityService_DateChanged(object sender, EventArgs e)
        {
            if (ActionEvent != null)
            {
                ActionEvent(BookShelfAction.datechande, null);
            }
        }

        /// <summary>
        /// Mirror of AddEvent, guarded against null services so a call after DisposeService does
        /// nothing; it walks the manager's current task list, so only transfers still listed and
        /// not yet Completed are detached.
        /// </summary>
        private void RemoveEvent()
        {
            if (_bookTaskManager != null)
            {
                _bookTaskManager.BookTaskStarted -= _iBookTaskManager_BookTaskStarted;
                _bookTaskManager.TransferTaskCompeleted -= TransferHelper_TransferTaskCompeleted;
                _bookTaskManager.TransferTaskDeleted -= TransferHelper_TransferTaskDeleted;
                _bookTaskManager.TransferTaskPause -= _transferHelper_TransferTaskPause;
                _bookTaskManager.TransferTaskResume -= _transferHelper_TransferTaskResume;

                if (_bookTaskManager.BookFileTaskInfList != null)
                {
                    foreach (BookFileTaskInf fileTransferInf in _bookTaskManager.BookFileTaskInfList)
                    {
                        if (fileTransferInf.FileTransferInf != null)
                        {
                            ITransfer transfer = fileTransferInf.FileTransferInf.Transfer;
                            if (transfer != null && fileTransferInf.FileTransferInf.FileTransferState != FileTransferState.Completed)
                            {
                                transfer.TransferProgress -= Transfer_TransferProgress;
                                transfer.TransferComplete -= Transfer_TransferComplete;
                            }
                        }
                    }
                }
            }

            if (_commityService != null)
            {
                _commityService.DeletedCommityHandler -= _commityService_DeletedCommityHandler;
                _commityService.DateChanged -= _commityService_DateChanged;
            }
        }

        /// <summary>
        /// Builds a fresh BookBin from the task itself rather than taking the one in _books;
        /// GetDownloadingBookModel also attaches the progress and completion handlers to the task's
        /// transfer on the way.
        /// </summary>
        void _iBookTaskManager_BookTaskStarted(object sender, BookTaskEventArgs e)
        {
            BookModel book = GetDownloadingBookModel(e.ServerFileTaskInf);
            if (book != null)
            {
                BookBin bookBin = ConvertModelToBin(book.com_type, book, 0);
                bookBin.Progress = 0;
                // State codes set in this class: 0 on start and resume, 1 when bytes reach the
                // end, 2 when the manager reports the task completed and for installed books, 3 on
                // pause, 4 on delete.
                bookBin.State = 0;
                OnActionEvent(BookShelfAction.adding, bookBin);
            }
        }

        /// <summary>
        /// 传输任务完成
        /// </summary>
        private void TransferHelper_TransferTaskCompeleted(object sender, TransferTaskEventArgs e)
        {
            FileTransferInf fileTransferInf = e.FileTransferInf;
            ITransfer transfer = fileTransferInf.Transfer;

            // An event without a transfer cannot be matched to a shelf entry, since the lookup key
            // is the transfer's Tag.
            if (transfer == null)
            {
                return;
            }
            BookBin bookBin = GetBookBinByTransfer(transfer) as BookBin;

            if (bookBin != null)
            {
                // Progress 100 with State 2 is the same pair ConvertModelToBin gives installed
                // books, so the finished download looks like one to subscribers.
                bookBin.Progress = 100;
                bookBin.State = 2;

                OnActionEvent(BookShelfAction.added, bookBin);
            }
        }


        /// <summary>
        /// 传输任务删除
        /// </summary>
        private void TransferHelper_TransferTaskDeleted(object sender, TransferTaskEventArgs e)
        {
            FileTransferInf fileTransferInf = e.FileTransferInf;
            ITransfer transfer = fileTransferInf.Transfer;

            if (transfer == null)
            {
                return;
            }
            BookBin bookBin = GetBookBinByTransfer(transfer) as BookBin;
            if (bookBin != null)
            {
                // Set on the shared entry before remove is raised, so any holder of the same
                // BookBin sees it as deleted and the progress handlers skip it from now on.
                bookBin.State = 4;

                OnActionEvent(BookShelfAction.remove, bookBin);
            }
        }

        /// <summary>
        /// 传输任务继续
        /// </summary>
        private void _transferHelper_TransferTaskResume(object sender, TransferTaskEventArgs e)
        {
            FileTransferInf fileTransferInf = e.FileTransferInf;
            ITransfer transfer = fileTransferInf.Transfer;

            if (transfer == null)
            {
                return;
            }
            BookBin bookBin = GetBookBinByTransfer(transfer) as BookBin;

            if (bookBin != null)
            {
                // Back to 0 so progress and completion events, which skip any entry not in State
                // 0, update this entry again.
                bookBin.State = 0;
                OnActionEvent(BookShelfAction.resume, bookBin);
            }
        }

        /// <summary>
        /// 传输任务暂停
        /// </summary>
        private void _transferHelper_TransferTaskPause(object sender, TransferTaskEventArgs e)
        {
            FileTransferInf fileTransferInf = e.FileTransferInf;
            ITransfer transfer = fileTransferInf.Transfer;

            if (transfer == null)
            {
                return;
            }
            BookBin bookBin = GetBookBinByTransfer(transfer) as BookBin;

            if (bookBin != null)
            {
                // While in State 3 the progress and completion handlers leave this entry
                // untouched.
                bookBin.State = 3;
                OnActionEvent(BookShelfAction.pause, bookBin);
            }
        }

        /// <summary>
        /// 下载完成
        /// </summary>
        private void Transfer_TransferComplete(object sender, TransferCompleteEventArgs e)
        {
            ITransfer transfer = sender as ITransfer;
            if (transfer == null)
            {
                return;
            }
            BookBin bookBin = GetBookBinByTransfer(transfer) as BookBin;
            // The State 0 check stops a second report: when a progress event already reached 100
            // it set State 1, so this handler then does nothing, and paused or deleted entries are
            // never moved to 1.
            if (bookBin != null && bookBin.State == 0)
            {
                bookBin.Progress = 100;
                bookBin.State = 1;
                OnActionEvent(BookShelfAction.downloaded, bookBin);
            }
        }

        /// <summary>
        /// 下载进度
        /// </summary>
        private void Transfer_TransferProgress(object sender, TransferProgressEventArgs e)
        {
            ITransfer transfer = sender as ITransfer;
            if (transfer == null)
            {
                return;
            }
            // BytesTransferred over the total is rounded to two places before scaling, so progress
            // moves in whole percent: 512 of 1024 bytes gives 0.50 and then 50, 768 of 1024 gives
            // 0.75 and then 75; the value is kept on the transfer as well as copied to the entry.
            transfer.Progressed= (long)(Math.Round((float) e.BytesTransferred / e.BytesTotalNeedTransferred, 2) * 100);
            BookBin bookBin = GetBookBinByTransfer(transfer) as BookBin;

            if (bookBin != null && bookBin.State == 0)
            {
                bookBin.Progress = transfer.Progressed;
                // Reaching 100 here sets State 1, the state the completion handler would give, and
                // the downloading action still carries this final update.
                if (bookBin.Progress == 100)
                {
                    bookBin.State = 1;
                }
                OnActionEvent(BookShelfAction.downloading, bookBin);
            }
        }

        private BookBin GetBookBinByTransfer(ITransfer transfer)
        {
            // The transfer's Tag is compared with BookBin.Id; a transfer whose book is not in
            // _books yields null, which every caller treats as nothing to update.
            string bookId = transfer.Tag.ToString();
            // Taken because shelf builds clear and refill _books under the same lock, possibly
            // from the background loading task.
            lock (_objLocked)
            {
                return _books.Find(b => b.Id == bookId);
            }
        }

        private void _commityService_DeletedCommityHandler(object sender, CommityEventArgs e)
        {
            if (ActionEvent != null)
            {
                // Sends a new BookBin holding only the commodity id, not the entry in _books, so
                // subscribers can only match it by Id.
                ActionEvent(BookShelfAction.remove, new BookBin
                {
                    Id = e.Book.commidity.id
                });
            }
        }

        // 是否是多本书
        public bool IsMultiBooks(string commidityId)
        {
            // True only when the service is ready, the id resolves to a model with a commodity,
            // and its content_type equals 1120; every other case gives false.
            bool isMultis = false;
            if (_commityService != null)
            {
                BookModel model = _commityService.FindCommityByid(commidityId);
                if (model != null)
                {
                    if (model.commidity != null)
                    {
                        if (model.commidity.content_type == 1120)
                        {
                            isMultis = true;
                        }
                    }
                }
            }
            return isMultis;
        }
        #endregion


        #region M方法-服务-操控数据代码-不包含UI保持层代码

        /// <summary>
        /// 从已下载得的BOOK缓存中读取数据
        /// </summary>
        /// <returns></returns>
        public List<BookBin> GetBooksBinFromBuffer()
        {
            // Installed books are converted with Progress 100 and the default State 2; before the
            // service is set this gives an empty list.
            List<BookBin> books = new List<BookBin>();
            if (_commityService != null)
            {
                foreach (BookModel bookItem in _commityService.BookModelList)
                {
                    books.Add(ConvertModelToBin(bookItem.com_type, bookItem, 100));
                }
            }
            return books;
        }



        /// <summary>
        /// 开始后台加载数据库中的数据，
        /// </summary>
        public void DbBooksLoadingBegin(Action<List<BookBin>> dbBooksLoadingEnd)
        {
            // Both the shelf build and the callback run inside the delegate given to MultisTask
            // with ThreadPriority.Lowest, so dbBooksLoadingEnd is called from there.
            MultisTask.TaskLowestHandler(
            () =>
            {
                DbBooksLoading(dbBooksLoadingEnd);
            }, ThreadPriority.Lowest);
        }

        public List<BookBin> GetAllBooksBinFromBuffer()
        {
            lock (_objLocked)
            {
                // Rebuilt from scratch each time: installed books first, then downloads, with no
                // deduplication, so a book both installed and downloading appears twice.
                _books.Clear();

                List<BookBin> bookbinsBuffer = GetBooksBinFromBuffer();
                if (bookbinsBuffer.Count > 0)
                    _books.AddRange(bookbinsBuffer);

                List<BookBin> downloadingBuffer = GetDownloadingBooksBinFromBuffer();
                if (downloadingBuffer.Count > 0)
                    _books.AddRange(downloadingBuffer);

                return _books;
            }
        }

        public List<BookBin> GetAllBooksBinToBookShelf(long type)
        {
            lock (_objLocked)
            {
                // PlatformIds already placed, used to drop later duplicates; being a List, each
                // Contains is a linear scan.
                List<string> _bookPlatformIds=new List<string>();
                _books.Clear();

                //本地书籍
                List<BookBin> bookbinsBuffer = GetBooksBinFromBuffer();
                // All installed books are added even if two share a PlatformId; the loop below
                // only records ids and passes the first book of each id to SetSelfBookFlag.
                if (bookbinsBuffer.Count > 0)
                    _books.AddRange(bookbinsBuffer);

                bookbinsBuffer.ForEach(bookBin =>
                {
                    if (!_bookPlatformIds.Contains(bookBin.PlatformId))
                    {
                        SetSelfBookFlag(bookBin);
                        _bookPlatformIds.Add(bookBin.PlatformId);
                    }
                });

                //正在下载的去除重复的书籍
                List<BookBin> downloadingBuffer = GetDownloadingBooksBinFromBuffer();
                // Downloads are added only when their PlatformId is new, so an installed copy wins
                // over an active download.
                downloadingBuffer.ForEach(bookBin =>
                {
                    if (!_bookPlatformIds.Contains(bookBin.PlatformId))
                    {
                        _books.Add(bookBin);
                        _bookPlatformIds.Add(bookBin.PlatformId);
                    }
                });

                // The remote list is used only in the AuthAcceptable network state; otherwise the
                // shelf holds installed and downloading books only.
                if (MyApp.NetworkContext.CurrentNetworkState == NetworkStatFlag.AuthAcceptable)
                {
                    //从下载原始文件中或者下载的原始文件中 
                    if (downedBooks == null)
                    {
                     downedBooks =   bookselfComm.GetDownloadBookBins((int) type);
                    }
                    // Only type 1 merges the remote list. Traced: installed A(p1) and B(p2),
                    // downloads C(p2) and D(p3), remote E(p3) and F(p4) give A, B, D, F.
                    if (1 == type)
                    {
                        //去除重复的书籍（正在下载和下载完毕的书籍）
                        downedBooks.ForEach(bookBin =>
                        {
                            if (!_bookPlatformIds.Contains(bookBin.PlatformId))
                            {
                                _books.Add(bookBin);
                                _bookPlatformIds.Add(bookBin.PlatformId);
                            }
                        });
                    }
                }
                return _books;
            }
        }

        /// <summary>
        /// Gives the two named built-in entries IsNew values 99 and 100, outside the 0 or 1 that
        /// ConvertModelToBin sets from the Updated flag.
        /// </summary>
        private void SetSelfBookFlag(BookBin bookBin)
        {
            if (bookBin.Name == "操作指南")
            {
                bookBin.IsNew = 99;
            }
            else if (bookBin.Name == "导入书籍")
            {
                bookBin.IsNew = 100;
            }
        }

        /// <summary>
        /// Synchronous body of DbBooksLoadingBegin; it builds the shelf for the current
        /// SelectedType and hands the _books list itself to the callback.
        /// </summary>
        public void DbBooksLoading(Action<List<BookBin>> dbBooksLoadingEnd)
        {
            List<BookBin> books = GetAllBooksBinToBookShelf(SelectedType);

            if (dbBooksLoadingEnd != null)
            {
                dbBooksLoadingEnd(books);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="book"></param>
        public void DeleteBook(BookModel book)
        {
            // Does nothing until the background setup has set the service.
            if (_commityService == null)
                return;
            _commityService.DeletCommity(book);
        }

        public void RefreshBook()
        {
            // The current service is disposed before the commodity queue is reinitialised.
            _commityService.Dispose();
            //刷新缓存
            CommidityQueue.Instance.Init1();
        }

        /// <summary>
        /// 删除正在下载的书籍
        /// </summary>
        /// <param name="bookId"></param>
        public bool DeleteDownloadingBook(string bookId)
        {
            bool result = false;

            // Stops at the first task whose commodity id matches and asks the transfer helper to
            // remove it; false means no listed task carries that id.
            foreach (BookFileTaskInf fileTransferInf in _bookTaskManager.BookFileTaskInfList)
            {
                commidity commidity = (fileTransferInf.commidity as commidity);
                if (commidity != null && commidity.id == bookId)
                {
                    _transferHelper.DeleteFromFileTransferInfList(fileTransferInf.FileTransferInf);
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// 注册flash播放器
        /// </summary>
        /// <returns></returns>
        private static bool Registor()
        {
            System.Version ver = WinVer.GetSystemVersion();

            // win 10版本会注册失败，而且导致后续播放被限制，所以暂时以xp, win7, win8为主
            string systemVersionStr = ver.Major.ToString() + "." + ver.Minor.ToString();
            // For these three Major.Minor strings it returns false at once, which OpenBook treats
            // as no registration problem.
            if (systemVersionStr == "10.0" ||
                systemVersionStr == "6.3" ||
                systemVersionStr == "6.2")
                return false;

            // Reads CurrentVersion under HKLM SOFTWARE\Macromedia\Flashplayer; any failure, such
            // as a missing key, comes back as an empty string, which leaves needRegister true.
            string flashVersion = GetRegistData("CurrentVersion");
            bool needRegister = true;

            if (flashVersion.Length != 0)
            {
                string[] partsVersion = flashVersion.Split(',');
                // The value must split into exactly four comma parts, and parts that fail to parse
                // count as 0. Traced: 21,0,0,242 equals the threshold so nothing is registered;
                // 20,0,0,306 is lower so registration is tried; 21,0 has two parts so registration
                // is tried.
                if (partsVersion.Length == 4)
                {
                    int val1, val2, val3, val4;

                    int.TryParse(partsVersion[0], out val1);
                    int.TryParse(partsVersion[1], out val2);
                    int.TryParse(partsVersion[2], out val3);
                    int.TryParse(partsVersion[3], out val4);
                    System.Version ver11 = new Version(21, 0, 0, 242);
                    if (new System.Version(val1, val2, val3, val4) >= ver11)
                    {
                        needRegister = false;
                    }
                }
            }

            if (needRegister)
            {
                // The result is inverted: Registor returns true only when registration was needed
                // and RegistorFlash reported failure, and OpenBook turns that into -2.
                needRegister = !RegistorFlash("bin\\Flash32.ocx");
            }
            return needRegister;
        }

        /// <summary>
        /// Copies the control from a path relative to the current working directory into the system
        /// folder, the 32-bit one on 64-bit Windows, then starts regsvr32 in silent mode on the
        /// copy.
        /// </summary>
        private static bool RegistorFlash(string filename)
        {
            //将最新的flash插件，覆盖到系统的system目录下
            string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.System);

            try
            {
                if (WinVer.IsX64System())
                {
                    dirPath = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
                }

                FileInfo srcInfo = new FileInfo(filename);

                FileInfo desInfo = new FileInfo(dirPath + "\\" + srcInfo.Name);
                // An existing copy is reset to Normal attributes and deleted before the overwrite
                // copy, since File.Copy with overwrite fails on a read-only target.
                if (desInfo.Exists)
                {
                FileSecurity fileSecurity = desInfo.GetAccessControl();

                string strUserName = Environment.UserDomainName.ToString() + "\\" + Environment.UserName.ToString();
                fileSecurity.SetAccessRule(new FileSystemAccessRule(strUserName, FileSystemRights.Modify, AccessControlType.Allow));

                if (desInfo.Attributes != FileAttributes.Normal)
                {
                    desInfo.Attributes = FileAttributes.Normal;
                }
                if (System.IO.File.Exists(dirPath + "\\" + srcInfo.Name))
                {
                    desInfo.Delete();
                }
                }

                File.Copy(srcInfo.FullName, dirPath + "\\" + srcInfo.Name, true);
            }
            catch (Exception ex)
            {
                return false;
            }

            try
            {
                FileInfo srcInfo = new FileInfo(filename);

                // regsvr32 is started but not awaited, so true means no exception was thrown, not
                // that registration succeeded; true is also returned when the copied file is not
                // found.
                if (File.Exists(dirPath + "\\" + srcInfo.Name))
                {
                    Process registor = new Process();
                    registor.StartInfo.FileName = "regsvr32.exe";
                    registor.StartInfo.CreateNoWindow = false;
                    registor.StartInfo.Arguments = "/s " + dirPath + "\\" + srcInfo.Name;
                    registor.Start();
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private static string GetRegistData(string name)
        {
            string resule = "";
            try
            {
                resule = Registry.LocalMachine.OpenSubKey("SOFTWARE", false).OpenSubKey("Macromedia\\Flashplayer", false).GetValue(name).ToString();
            }
            catch (Exception e)
            {
            }
            return resule;
        }


        /// <summary>
        /// 打开书籍
        /// </summary>
        /// <param name="bookId">书籍ID</param>
        public int OpenBook(string bookId)
        {
            // Results: -1 when the service is not ready or the id is unknown, -2 when a book of
            // the listed Flash types needed the control and registering it failed, 1 otherwise.
            if (_commityService == null)
                return -1;
            var book = GetBookModelById(bookId);
            if (book == null) return -1;
            // A book that cannot be opened yet gives 0 and is not opened.
            if (!_commityService.CanOpenCommity(book))
            {
                return 0;
            }
            // OpenCommity runs before the Flash check, so a -2 result comes after the book was
            // already passed to the service.
            _commityService.OpenCommity(book);
            //flash书资源包才ocx控件支持
            if (book.commidity.com_type == 2 ||
                book.commidity.com_type == 1 ||
                book.commidity.content_type == 960)
            {
                //如果没有注册flash播放器，先注册flash播放器
                if (Registor())
                {
                    return -2;
                }
            }

            // The view is switched only when the service says so, and never for content_type 470
            // or com_type 2; content types 904 and 1100 go to the Xtz view, all others to the
            // reader host.
            if (_commityService.ShouldShow(book))
            {
                if (book.commidity.content_type != 470 &&
                    book.commidity.com_type != 2)
                {
                    if (book.commidity.content_type == 904 ||
                        book.commidity.content_type == 1100)
                    {
                        var xtzModuleName = "moduleOpenXtz";
                        MyApp.ServiceLocator.GetInstance<IMainViewService>();
                        // Any open form of that host is closed through the main bus before
                        // OpenXtzView is called.
                        CloseReaderView(xtzModuleName);

                        FacadeExtension.UILayer(MyApp.Facade).HomeWorkUI.OpenXtzView();
                    }
                    else
                    {
                        var hostName = "moduleReader";
                        IMainViewService mainViewService = MyApp.ServiceLocator.GetInstance<IMainViewService>();

                        // Any open reader form is closed through the main bus before the host is
                        // clicked.
                        CloseReaderView(hostName);

                        mainViewService.PerformClick(hostName);
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// 打开操作指南
        /// </summary>
        /// <param name="bookId">操作指南ID</param>
        public int Openinstruction(string bookId)
        {
            if (_commityService == null) 
                return -1;
            var book = GetBookModelById(bookId);
            if (book == null) return -1;
            // AppPath is set before CanOpenCommity, so the check and the open both see the guide's
            // folder under the application base directory.
            book.AppPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GlobalVariant.Instance.ProductProject.Resource.uclassUserFolder);
            if (!_commityService.CanOpenCommity(book))
            {
                return 0;
            }
            _commityService.OpenCommity(book);
            // Unlike OpenBook, the Flash check runs for every guide whatever its types, and the
            // reader host is the only view used.
            if (Registor())
            {
                return -2;
            }

            if (_commityService.ShouldShow(book))
            {
                var hostName = "moduleReader";
                IMainViewService mainViewService = MyApp.ServiceLocator.GetInstance<IMainViewService>();

                CloseReaderView(hostName);

                mainViewService.PerformClick(hostName);
            }
            return 1;
        }

        /// <summary>
        /// 获得书籍模型-已经
        /// </summary>
        /// <param name="bookId"></param>
        /// <returns></returns>
        public BookModel GetBookModelById(string bookId)
        {
            // Throws if called before the background setup has set the service; OpenBook and
            // Openinstruction check for that first.
            return _commityService.FindCommityByid(bookId);
        }

        //book.commidity.user_platform_id == "0"代表系统自带的书籍
        public bool CanDeleteBook(BookModel book)
        {
            // Any other value, including null, allows deletion.
            if (book.commidity.user_platform_id == "0")
                return false;

            return true;
        }

        /// <summary>
        /// 从传输任务队列中获取数据模型
        /// </summary>
        public List<BookBin> GetDownloadingBooksBinFromBuffer()
        {
            List<BookBin> books = new List<BookBin>();
            // Only tasks whose commodity object is a commidity are listed; each gets State 0 and
            // Progress 0 unless its transfer is already Completed, then 100 and State 1, and
            // reading them also reattaches the transfer handlers.
            foreach (BookFileTaskInf fileTransferInf in _bookTaskManager.BookFileTaskInfList)
            {
                if (fileTransferInf.commidity is commidity)
                {
                    BookModel bookItem = GetDownloadingBookModel(fileTransferInf);
                    if (bookItem != null)
                    {
                        var bookBin = ConvertModelToBin(bookItem.com_type, bookItem, 0);
                        bookBin.State = 0;
                        if (fileTransferInf.FileTransferInf.FileTransferState == FileTransferState.Completed)
                        {
                            bookBin.Progress = 100;
                            bookBin.State = 1;
                        }

                        books.Add(bookBin);
                    }
                }
            }
            return books;
        }

        private void CloseReaderView(string name)
        {
            // Looks the host up by name and closes its form only when a view exists.
            HostBase readerHost = MyApp.ServiceLocator.GetInstance<IHost>(name) as HostBase;

            if (readerHost.ViewExist)
            {
                FrmViewBase readerForm = readerHost.View as FrmViewBase;

                FacadeExtension.BusLayer(MyApp.Facade).MainBus.CloseModuleView(readerForm);
            }
        }

        /// <summary>
        /// 从传输任务队列中获取数据模型
        /// </summary>
        private BookModel GetDownloadingBookModel(BookFileTaskInf fileTransferInf)
        {
            BookModel book = null;
            if (fileTransferInf.FileTransferInf != null)
            {
                ITransfer transfer = fileTransferInf.FileTransferInf.Transfer;
                book = GetBookModelFromTransfer(transfer, fileTransferInf);
                // Stamped with the current minute each time the model is built; ConvertModelToBin
                // parses this into Sort, so downloads order by when they were read, and two read
                // in the same minute tie.
                book.commidity.download_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                if (transfer != null && fileTransferInf.FileTransferInf.FileTransferState != FileTransferState.Completed)
                {
                    transfer.TransferProgress -= Transfer_TransferProgress;
                    transfer.TransferComplete -= Transfer_TransferComplete;
                    transfer.TransferProgress += Transfer_TransferProgress;
                    transfer.TransferComplete += Transfer_TransferComplete;
                }
            }
            return book;
        }

        /// <summary>
        /// Returns the model for the first listed task whose transfer is this one, or null when
        /// none matches.
        /// </summary>
        private BookModel GetBookModelByTransfer(ITransfer transfer)
        {
            BookModel bookModel = null;
            foreach (BookFileTaskInf fileTransferInf in _bookTaskManager.BookFileTaskInfList)
            {
                bookModel = GetBookModelFromTransfer(transfer, fileTransferInf);

                if (bookModel != null)
                {
                    break;
                }
            }
            return bookModel;
        }

        private BookModel GetBookModelFromTransfer(ITransfer transfer, BookFileTaskInf fileTransferInf)
        {
            BookModel bookModel = null;
            // Matches by reference on the transfer object; the commodity id is overwritten with
            // the task's CommidityId on the commidity object the task holds, and the model class
            // comes from the factory by com_type.
            if (fileTransferInf.FileTransferInf != null && fileTransferInf.FileTransferInf.Transfer == transfer)
            {
                commidity commidity = fileTransferInf.commidity as commidity;
                if (commidity != null)
                {
                    commidity.id = fileTransferInf.CommidityId;

                    bookModel = CommidityModelFactory.CreateCommidityModel(commidity.com_type);
                    bookModel.commidity = commidity;
                }
            }
            return bookModel;
        }

        /// <summary>
        /// Runs subscribers on the thread that raised the source event.
        /// </summary>
        private void OnActionEvent(BookShelfAction a, BookBin book)
        {
            if (ActionEvent != null)
            {
                ActionEvent(a, book);
            }
        }

        private void DownLoadSuccessShowDialog(BookModel book)
        {
            if (book == null)
                return;

            commidity commidity = book.commidity;
            // A notice is shown only for a model with a commodity and no attached task.
            if (commidity != null && book.BookFileTaskInf == null)
            {
                Notification notify = new Notification(string.Format("{0}成功添加到书架", commidity.com_name));
                notify.Show();
            }
        }

        #endregion

        #region 类方法-转换数据

        /// <summary>
        /// 书籍模型转换为书架书籍
        /// </summary>
        /// <param name="typeId">类型ID(1为学科包 2为组合 3为模块包,101习题，102资料书，103教案，104课件 105其他 )</param>
        /// <param name="bookItem">书籍模型</param>
        /// <param name="progress">进度</param>
        /// <returns></returns>
        private BookBin ConvertModelToBin(long typeId, BookModel bookItem, long progress)
        {
            if (bookItem == null) return null;
            return new BookBin
            {
                Id = bookItem.commidity.id,
                Name = bookItem.Name,
                Progress = progress,
                Publish = bookItem.commidity.publisher,
                Sort = DateTime.Parse(bookItem.commidity.download_time).Ticks,
                State = 2,
                Type = typeId,
                CoverPath = JsHelper.LocalUrlEncode(bookItem.ConverRelativePath) ,
                CommidityId = bookItem.commidity.relation_com_id, //绑定设备用到原始CommidityID
				PlatformId = bookItem.commidity.platform_id,//服务器platformid
                IsNew = bookItem.Updated ? 1 : 0
            };
        }
        #endregion

        public void Dispose()
        {
            // RemoveEvent must come before DisposeService: it needs the service references, and
            // once they are null its guards skip every detach.
            RemoveEvent();
            DisposeService();
        }
    }
}
