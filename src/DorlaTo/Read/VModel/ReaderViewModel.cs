/*
 * Loads a book's pages into an IBook control on a BackgroundWorker and raises
 * EventLoadBookCompleted when the worker ends. LoadBookPages stores the commodity and the control
 * in fields that the worker thread then reads. The worker waits for the active Flash player,
 * decrypts the pages into a directory, loads them, logs the time taken and sizes the book. Two
 * commands are also exposed: one only logs, and the other minimizes the hosting form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.ICore;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.ICore;
using DorlaTo.Common;
using log4net;
using System.Threading;
using DorlaTo.ModelService.CommidityCrypt;

namespace DorlaTo.Read.VModel
{
    public class ReaderViewModel : ViewModel
    {
        #region modle属性

        /// <summary>
        /// These three fields are set by LoadBookPages and read on the worker thread.
        /// </summary>
        private CurrentCommidity m_CurrentCommidity;

        private IBook bookCtrl;

        private BackgroundWorker bgworder;

        private ILog _logger = LogManager.GetLogger("moduleReader");

        #endregion
        public ReaderViewModel()
            : base()
        {

        }
 
        /// <summary>
        /// Each call overwrites the shared fields and starts a new worker. RunWorkerAsync returns
        /// at once, so the load finishes on a thread-pool thread.
        /// </summary>
        public void LoadBookPages(CurrentCommidity m_CurrentCommidity, IBook bookCtrl)
        {
            this.m_CurrentCommidity = m_CurrentCommidity;
            this.bookCtrl = bookCtrl;
            bgworder = new BackgroundWorker();

            bgworder.DoWork += new System.ComponentModel.DoWorkEventHandler(bgworder_DoWork);
            bgworder.WorkerSupportsCancellation = true;
            bgworder.RunWorkerCompleted += bgworder_RunWorkerCompleted;
            bgworder.RunWorkerAsync();
        }

        public void LoadBookChapter(CurrentCommidity m_CurrentCommidity)
        {
        }

        //bgworder_DoWork方法定义后台线程要执行的任务 
        private void bgworder_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cancellation is checked only once, before loading begins. The worker and its event
            // args are also passed on to the page decryption.
            if (bgworder.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                ReadBook(m_CurrentCommidity, bookCtrl, bgworder, e);
            }
        }
        public event Action EventLoadBookCompleted; 

        /// <summary>
        /// RunWorkerCompleted fires after success, cancellation or an exception alike, and the
        /// handler receives no result or error.
        /// </summary>
        void bgworder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (EventLoadBookCompleted != null)
                EventLoadBookCompleted();
        }

        private void ReadBook(CurrentCommidity m_CurrentCommidity, IBook bookCtrl, BackgroundWorker bgworder,DoWorkEventArgs e)
        {
            WaitForBookLoad();

            // When there is no current model nothing is loaded, but the completion event still
            // fires.
            if (m_CurrentCommidity.CurrentMatOrAssModel == null) return;
            m_CurrentCommidity.CurrentMatOrAssModel.def_page_index = 2;
            int end_page = Convert.ToInt32(m_CurrentCommidity.CurrentMatOrAssModel.pagecount) - 1;

            string apkDir = m_CurrentCommidity.CurrentMatOrAssModel.GetBookPageDir().Replace("\\", "/");

            var commidityDecrypt = new CommidityDecrypt();
            string pagesDir = commidityDecrypt.DecryptBookPages(m_CurrentCommidity.CurrentMatOrAssModel, bgworder, e);

            // Only LoadPage is timed. The log prints the components of the elapsed time, so a 1.5
            // s load logs 0, 1 and 500.
            TimeSpan ts1 = new TimeSpan(System.DateTime.Now.Ticks);

            bookCtrl.LoadPage(pagesDir, 2, end_page, "p");

            TimeSpan ts2 = new TimeSpan(System.DateTime.Now.Ticks);

            _logger.Info(string.Format("书籍页面加载时间花费时间：{0}分:{1}秒:{2}毫秒", ts2.Subtract(ts1).Minutes, ts2.Subtract(ts1).Seconds, ts2.Subtract(ts1).Milliseconds));

            int width, height;
            GetPageSize(m_CurrentCommidity.CurrentMatOrAssModel.pagesize, out width, out height);

            // SetBookSize takes height before width.
            bookCtrl.SetBookSize(height, width);
        }

       
        /// <summary>
        /// Sleeps 200 ms and calls itself again until the named player's loaded flag is set. Any
        /// other player name returns immediately.
        /// </summary>
        private void WaitForBookLoad()
        {
            if (GlobalVariant.Instance.PlayerName == "FlashPlayer1" && !GlobalVariant.Instance.Player1Loaded)
            {
                Thread.Sleep(200);
                WaitForBookLoad();
            }
            else if (GlobalVariant.Instance.PlayerName == "FlashPlayer2" && !GlobalVariant.Instance.Player2Loaded)
            {
                Thread.Sleep(200);
                WaitForBookLoad();
            }
        }

        /// <summary>
        /// Starts from 427x612. A "WxH" string replaces both values only when each part is within
        /// 10..2000, so "600x800" gives width 600 and height 800, while "5x800" keeps the defaults.
        /// A non-numeric part makes int.Parse throw.
        /// </summary>
        private void GetPageSize(string pageSize, out int width, out int height)
        {
            width = 427;
            height = 612;

            if (string.IsNullOrEmpty(pageSize)) return;

            string[] size = pageSize.Split("x".ToCharArray());

            if (size.Length != 2) return;

            if (int.Parse(size[0]) >= 10 && int.Parse(size[0]) <= 2000 && int.Parse(size[1]) >= 10
                && int.Parse(size[1]) <= 2000)
            {
                width = int.Parse(size[0]);
                height = int.Parse(size[1]);
            }
        }

        #region 命令

        /// <summary>
        /// Each get builds a new command whose action only writes performance markers and a log
        /// entry.
        /// </summary>
        public ICommand OpenChater
        {
            get
            {
                string commandId ="";
                return new ClickCommand(
                    StandardCommands.GenerateCommandID(),
                    commandId,
                    () => true,
                    (sender, e) =>
                    {
                        DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-点击登陆按键开始");
                        _logger.InfoFormat("启动登录验证");
                        DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-点击登陆按键结束");
                    });
            }
        }

        /// <summary>
        /// Each get builds a new command that minimizes the Form directly containing bookCtrl.
        /// LoadBookPages must have set bookCtrl first.
        /// </summary>
        public ICommand MinWindow
        {
            get
            {
                string commandId ="";
                return new ClickCommand(
                    StandardCommands.GenerateCommandID(),
                    commandId,
                     () => true,
                    (sender, e) =>
                    {
                        DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-点击登陆按键开始");
                        ((bookCtrl as Control).Parent as Form).WindowState = FormWindowState.Minimized;
                        DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-点击登陆按键结束");
                    });
            }
        }

        #endregion


    }
}
