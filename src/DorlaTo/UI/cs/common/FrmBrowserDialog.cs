/*
 * A modal dialog that hosts one browser control and one IWebPage. The constructor creates a
 * Normal-mode browser and docks its view inside pnlContent. ShowPage(IWebPage) attaches a page and
 * loads it, and ShowPage() shows the form modally. A page styles the form by passing an action to
 * SetStlye, which runs only when Load fires, so it must be set before the form is shown. Closing
 * removes the browser view, and disposal releases the browser and clears the page and browser
 * references.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DorlaTo.Common.Extension;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Extensions;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.ICore.UI;

namespace DorlaTo.UI.cs.common
{
    public partial class FrmBrowserDialog : DorlaTo.Common.Controls.FrmBaseBigMsgDlg, IBrowserDialogUI, IWebForm
    {
        /// <summary>
        /// 浏览器控件
        /// </summary>
        Control _webBrowser;

        /// <summary>
        /// 模糊背景取消
        /// </summary>
        Action<Form> _cssAction;
        log4net.ILog _logger = log4net.LogManager.GetLogger("ui");

        /// <summary>
        /// InitializeComponent must run before InitializeBrowser, because the browser view is added
        /// to pnlContent.
        /// </summary>
        public FrmBrowserDialog()
        {
            this.TopMost = false;
            InitializeComponent();
           
            InitializeBrowser();
            AddEvent();
        }

        /// <summary>
        /// The browser view is taken out of the panel before base closing. DisposeWebPage removes
        /// it again later; removing a control that is no longer there does nothing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (_webBrowser != null)
            {             
                pnlContent.Controls.Remove(_webBrowser);        
            }
            base.OnClosing(e);
        }

        #region 事件处理
        void AddEvent()
        {          
            Load += FrmDialog_Load;
            Disposed += FrmDialog_Disposed;
        }

        void RemoveEvent()
        {          
            Load -= FrmDialog_Load;
            Disposed -= FrmDialog_Disposed;
        }

        /// <summary>
        /// Errors while releasing the browser are logged and not rethrown.
        /// </summary>
        void FrmDialog_Disposed(object sender, EventArgs e)
        {
            try
            {
                DisposeWebPage();
                RemoveEvent();
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("dialog browser 释放错误!", ex.Message);
            }
        }

        void FrmDialog_Load(object sender, EventArgs e)
        {
            try
            {
                ExecStyle();
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("dialog browser 加载错误!", ex.Message);
            }
        }
        #endregion

        #region 创建浏览器     
        void InitializeBrowser()
        {            
            // The factory is given the enum name "Normal" as a string.
            Browser = MyApp.BrowserManager.BrowserFactory.CreateBrowser(Enum.GetName(typeof(BrowserMode), BrowserMode.Normal));
                  
            _webBrowser = Browser.View;
            _webBrowser.Name = "webBrowser";
            _webBrowser.Dock = DockStyle.Fill;        
            pnlContent.Controls.Add(_webBrowser);
            //执行初始化
            Browser.Init();
        }

        /// <summary>
        /// Browser.Dispose runs only while a browser is still set. The fields are cleared so that
        /// later calls see nulls rather than a disposed browser.
        /// </summary>
        void DisposeWebPage()
        {
            if (Browser != null)
            {
                pnlContent.Controls.Remove(_webBrowser);
                Browser.Dispose();
            }

            _cssAction = null;
            Page = null;
            Browser = null;
            _webBrowser = null;
        }
        #endregion

        #region 加载样式        
        void ExecStyle()
        {
            if (this._cssAction != null)
            {
                _cssAction(this);
            }                     
        }
        #endregion

        #region 页面对象操作       
        /// <summary>
        /// A null page is ignored. The page is marked visible and given this form as owner before
        /// Load runs.
        /// </summary>
        public void ShowPage(IWebPage page)
        {
            if (page == null)
                return;
            Page = page;
            Page.IsVisible = true;
            Page.SetOwnerForm(this);
            Page.Load();
        }

        /// <summary>
        /// Unloads only the page; the form stays open.
        /// </summary>
        public void ClosePage(IWebPage page)
        {
            if (page == null)
                return;
            page.UnLoad();
        }
        #endregion
        #region IBrowserDialogUI
        /// <summary>
        /// 浏览器
        /// </summary>
        public IBrowser Browser { get; private set; }

        /// <summary>
        /// 活动窗口
        /// </summary>
        public IWebPage Page { get; private set; }

        /// <summary>
        /// 显示为对话框方式
        /// </summary>
        public void ShowPage()
        {
            // When GetValidlHandle is true and the call comes from another thread, the call
            // re-posts itself with BeginInvoke and returns at once. Otherwise ShowDialog blocks
            // until the form closes.
            Form dialog = this;
            if (dialog.GetValidlHandle() && this.InvokeRequired)
            {
                this.BeginInvoke(new Action(ShowPage));
            }
            else
            {
                this.ShowDialog();
            }
        }

        public void ClosePage()
        {
            Form dialog = this;
            // Same thread check as ShowPage: cross-thread calls are posted to the UI thread, and
            // same-thread calls close at once.
            if (dialog.GetValidlHandle() && this.InvokeRequired)
            {
                this.BeginInvoke(new Action(ClosePage));
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// 设置css样式
        /// </summary>
        /// <param name="cssAction"></param>
        public void SetStlye(Action<Form> cssAction)
        {
            // Replaces any earlier action; the stored action runs on each Load event.
            this._cssAction = cssAction;
        }
        #endregion
    }
}
