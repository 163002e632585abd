/*
 * Shows the detail panel for one commodity and turns the panel's download and navigation requests
 * into shop-service calls and events for the main window. SetParams builds a new
 * DorlaToDetailPanel for each new commodity id, after removing the old panel and its handlers. A
 * download click shows a modal loading dialog while DownloadCommidity runs on a thread-pool
 * thread. Later service events close that dialog or add a download task, and both are passed back
 * to the UI thread. Closing the form unhooks every handler and releases the panel and the service.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.ModelService.Service;
using DorlaTo.Shop.Control;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.MVVM;
using System.Threading;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Controls.CustomMessageBox;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Util;
using Unity;

namespace DorlaTo.Shop.View
{
    public class FrmTeachShopbookDetail : FrmViewBase
    {
        #region 字段
        public DorlaToDetailPanel _dorlaToDetailPanel = null;
        private ShopService _service = new ShopService();
        /// <summary>
        /// The loading dialog for the download request in progress. CloseLoading sets it back to
        /// null.
        /// </summary>
        private OpenBookDlg _loading = null;
        private System.ComponentModel.IContainer components = null;
        #endregion
        public FrmTeachShopbookDetail()
        {
            InitializeComponent();
            this.Text = "书籍信息";
        }

        /// <summary>
        /// Hides the inherited title bar and window buttons so the panel fills the whole form.
        /// Handlers are attached only after the panel exists, because RegisterEvents subscribes to
        /// it.
        /// </summary>
        public void Initialicontrol(string comID)
        {
            this.btnClose.Visible = false;
            this.btnMax.Visible = false;
            this.btnMin.Visible = false;
            this.pnlTitle.Visible = false;
            this.lblTitle.Visible = false;
            this.BackColor = Color.FromArgb(255, 255, 255);
            _dorlaToDetailPanel = new DorlaToDetailPanel(comID,this);
            _dorlaToDetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(_dorlaToDetailPanel);

            RegisterEvents();
        }

        /// <summary>
        /// The main window hands the commodity id over as the parameter; a new id replaces the
        /// panel shown before.
        /// </summary>
        public override void SetParams(object param)
        {
            // A null or empty parameter keeps the current panel.
            if (param == null || string.IsNullOrEmpty(param.ToString())) return;
            if (_dorlaToDetailPanel != null)
            {
                // Handlers are detached before the panel is replaced. This also removes the
                // FormClosing subscription that Initialicontrol adds again, so the form holds one
                // closing handler at a time.
                UnRegisterEvents();
                this.Controls.Remove(_dorlaToDetailPanel);
                _dorlaToDetailPanel.Dispose();
            }
            Initialicontrol(param.ToString());
        }

        #region 添加下载任务

        /// <summary>
        /// The service's DownLoadingEvent closes the loading dialog if one is still open.
        /// </summary>
        private void _service_DownLoadingEvent(object sender, EventArgs e)
        {
            if (null != this._loading)
            {
                CloseLoading();
            }
        }

        void _dorlaToDetailPanel_NavToBookEvent(object sender, DorlaTo.Shop.Control.NavBookPageEventArg e)
        {
            OnNavToBookEvent(e.CommidityId);
        }

        void _service_DownloadBookEvent(object sender, DownloadForShopEventArgs e)
        {
            DownLoadBook(e);
        }

        /// <summary>
        /// The dialog is shown modally after the work is queued. This handler therefore returns
        /// only when CloseLoading closes the dialog, either from the service event or from a failed
        /// DownLoadDataing.
        /// </summary>
        void _dorlaToDetailPanel_DownloadClick(object sender, DownloadArg e)
        {
            //下载前判断该商品是否已经存在
            _loading = new OpenBookDlg("正在加载");
            _loading.StartPosition = FormStartPosition.CenterScreen;
            _loading.TopMost = true;
            //此处向线程池添加任务为下载任务
            ThreadPool.QueueUserWorkItem(new WaitCallback(DownLoadDataing), e);
            _loading.ShowDialog();
        }

        /// <summary>
        /// The breadcrumb leads back to the shop's index, as the shop opened this page: by name.
        /// </summary>
        void _dorlaToDetailPanel_NavToIndexEvent(object sender, EventArgs e)
        {
            Close();
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>().PerformClick(StudentStringDefinition.MODULESHOP);
        }
         
        /// <summary>
        /// After this handler runs, _service is null, so nothing may call the service once the form
        /// is closed.
        /// </summary>
        private void FrmTeachShopbookDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnRegisterEvents();
            if (null != this._dorlaToDetailPanel)
            {
                this._dorlaToDetailPanel.Dispose();
                _dorlaToDetailPanel = null;
            }

            this._service = null;
        }

        private void RegisterEvents()
        {
            this._dorlaToDetailPanel.DownloadClick += new EventHandler<Control.DownloadArg>(_dorlaToDetailPanel_DownloadClick);
            this._dorlaToDetailPanel.NavToIndexEvent += new EventHandler(_dorlaToDetailPanel_NavToIndexEvent);
            this._dorlaToDetailPanel.NavToBookEvent += new EventHandler<Control.NavBookPageEventArg>(_dorlaToDetailPanel_NavToBookEvent);
            this.FormClosing += new FormClosingEventHandler(FrmTeachShopbookDetail_FormClosing);
            this._service.DownLoadingEvent += new EventHandler<EventArgs>(_service_DownLoadingEvent);
            this._service.DownloadBookEvent += new EventHandler<DownloadForShopEventArgs>(_service_DownloadBookEvent);
        }

        public event EventHandler<DorlaTo.Shop.Control.NavBookPageEventArg> NavToBookEvent;
        /// <summary>
        /// Passes on the panel's book request with its commodity id. Nothing happens when no
        /// listener is attached.
        /// </summary>
        protected virtual void OnNavToBookEvent(string comID)
        {
            if (this.NavToBookEvent != null) this.NavToBookEvent(this, new Shop.Control.NavBookPageEventArg(comID));
        }

        public event EventHandler NetworkError;
        public void OnNetworkError()
        {
            if (this.NetworkError != null) this.NetworkError(this, new EventArgs());
        }

        private void UnRegisterEvents()
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            this._dorlaToDetailPanel.NavToBookEvent -= new EventHandler<Control.NavBookPageEventArg>(_dorlaToDetailPanel_NavToBookEvent);
            this.FormClosing -= new FormClosingEventHandler(FrmTeachShopbookDetail_FormClosing);
            this._dorlaToDetailPanel.NavToIndexEvent -= new EventHandler(_dorlaToDetailPanel_NavToIndexEvent);
            this._dorlaToDetailPanel.DownloadClick -= new EventHandler<Control.DownloadArg>(_dorlaToDetailPanel_DownloadClick);
            this._service.DownLoadingEvent -= new EventHandler<EventArgs>(_service_DownLoadingEvent);
            this._service.DownloadBookEvent -= new EventHandler<DownloadForShopEventArgs>(_service_DownloadBookEvent);
        }
        #endregion

        #region 方法
        private delegate void DownLoadBookDelegate(DownloadForShopEventArgs e);
        /// <summary>
        /// 和下载模块通信，添加下载任务
        /// </summary>
        private void DownLoadBook(DownloadForShopEventArgs e)
        {
            // From a worker thread with a live handle, the call is run again on the UI thread
            // through Invoke. Otherwise, including when the handle is not valid, it runs on the
            // calling thread.
            if (ControlEx.GetValidlHandle(this) && this.InvokeRequired)//异步
            {
                DownLoadBookDelegate del = new DownLoadBookDelegate(DownLoadBook);
                this.Invoke(del, new object[] { e });
            }
            else//同步
            {
                this._service.DownloadFile(e.ComID, e.Size, e.PageID,false);
            }
        }
        /// <summary>
        /// 下载同步相关资源
        /// </summary>
        /// <param name="obj"></param>
        private void DownLoadDataing(object obj)
        {
            // Runs on a thread-pool thread with the DownloadArg queued by the click handler.
            Control.DownloadArg downloadArg = (Control.DownloadArg)obj;
            // On failure the loading dialog is closed first, and the service's DownMsg is shown
            // over this form. DownMsg is then cleared so a later failure does not reuse it. On
            // success the dialog stays open until the service raises DownLoadingEvent.
            if (!this._service.DownloadCommidity(GlobalVariant.Instance.User.id, downloadArg.CommidityId, this))
            {
                this.CloseLoading();
                if (this.InvokeRequired && ControlEx.GetValidlHandle(this))
                    this.Invoke(new MethodInvoker(() =>
                    {
                        CustomMessageBox customMessageBox = new CustomMessageBox(this._service.DownMsg, MessageBoxButtonType.OK, "");
                        customMessageBox.ShowDialog(this);
                    }));
                _service.DownMsg = null;
            }
        }

        private delegate void CloseLoadingDelegate();
        /// <summary>
        /// Closes the loading dialog on the UI thread and then forgets it. With no dialog open, the
        /// call only resets the field.
        /// </summary>
        private void CloseLoading()
        {
            if (ControlEx.GetValidlHandle(this) && this.InvokeRequired)
            {
                CloseLoadingDelegate del = new CloseLoadingDelegate(CloseLoading);
                this.Invoke(del, null);
            }
            else
            {
                if (null != this._loading) this._loading.Close();
                this._loading = null;
            }
        }
        #endregion

        #region 方法

        #region 初始化图片资源
        /// <summary>
        /// 初始化图片资源
        /// </summary>
        private void InitialImage()
        {

        }

        /// <summary>
        /// 销毁图片资源
        /// </summary>
        private void DisposeImage()
        {

        }
        #endregion

        #endregion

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
            this.pnlButtons.Location = new System.Drawing.Point(771, 1);
            this.pnlTitle.Size = new System.Drawing.Size(807, 23);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 482);
            this.Name = "FrmTeachShopbookDetail";
            this.Text = "FrmTeachShopbookDetail";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
