/*
 * Presents four switchable lists of file transfers (downloading, downloaded, uploading and
 * uploaded) as row controls built from the transfer helper's lists, and lets the user select and
 * delete rows. The helper is resolved lazily through _ITransferHelper, whose first read also
 * subscribes to its start, complete, size, delete and delete-by-loading events; Load then copies
 * the helper's lists under its lock and fills all four panels. Later events add, move or remove
 * single rows, with the start, complete and size handlers run on the UI thread. A tab button click
 * brings its panel to the front and stores the button's Text in _currentPage, which select-all and
 * delete use to pick the page they act on. On disposal the events are unsubscribed before the
 * helper reference is dropped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Platform.Core.App;
using Unity;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using System.Drawing.Drawing2D;
using DorlaTo.Common.Global;
using DorlaTo.Common.Extension;

namespace DorlaTo.TransferTask
{
    public partial class UcTransferTask : UserControl
    {
        /// <summary>
        /// Built once in the constructor and handed to Invoke by the completed and size-obtained
        /// handlers, so those callbacks run on the UI thread; both are nulled on disposal.
        /// </summary>
        TransferInvoke TransferCompeletedInvoke;
        TransferInvoke TransferGetSizeInvoke;

        public UcTransferTask()
        {
            InitializeComponent();
            SetStyles();
            // All four content panels are moved to the download panel's location so they stack
            // exactly; switching tabs then only needs BringToFront, and the border OnPaint draws
            // around pnlTranferingContent fits whichever panel is in front.
            this.pnlUploadCompeletContent.Location = this.pnlUploadContent.Location = this.pnlTranferCompeletedContent.Location = this.pnlTranferingContent.Location;
            TransferCompeletedInvoke = new TransferInvoke(TransferTaskCompeleted);
            TransferGetSizeInvoke = new TransferInvoke(TransferTaskGetSize);
            // The book and resource managers are resolved from the Unity container by registration
            // name; neither result is kept in a field.
            IBookTaskManager iBook = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IBookTaskManager>("BookTaskManager");
            int i = iBook.BookFileTaskInfList.Count;
            IResourceFileManager iResource = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            // The Disposed handler unhooks the transfer helper events, so a disposed control stops
            // receiving row updates.
            this.Disposed += new EventHandler(UcTransferTask_Disposed);
            Setresource();
        }

        void Setresource()
        {
            SetBtnVisb();
        }

        void SetBtnVisb()
        {
            bool visible = GlobalVariant.Instance.ProductProject.Resource.btnNav_DownManageVisible;
        }

        private void SetStyles()
        {
            // Double buffering with all painting done in WM_PAINT keeps the custom border and grid
            // lines from flickering, and ResizeRedraw repaints the whole client area on every size
            // change; Opaque is cleared so the background is still painted.
            this.SetStyle(ControlStyles.UserPaint |
                   ControlStyles.ResizeRedraw |
                   ControlStyles.FixedHeight |
                   ControlStyles.AllPaintingInWmPaint |
                   ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);
            this.UpdateStyles();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Image setup is skipped when the control is hosted in the designer.
            if (!this.DesignMode)
            {
                this.InitialImage();
            }
        }
        private Image myBgImage { get; set; }
        private ITransferHelper _iTransferHelper = null;
        /// <summary>
        /// Lazy accessor: the first read resolves the helper registered as "TransferHelper" and
        /// subscribes to its events. The field is assigned before AddEvent runs, so the accessor
        /// reads inside AddEvent return the cached instance instead of resolving and subscribing
        /// again.
        /// </summary>
        private ITransferHelper _ITransferHelper
        {
            get
            {
                if (_iTransferHelper == null)
                {
                    _iTransferHelper = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ITransferHelper>("TransferHelper");
                    this.AddEvent();
                }
                return this._iTransferHelper;

            }
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // When set, the background image is drawn anchored to the bottom-left corner: its top
            // is ClientSize.Height minus the image height, e.g. 400 - 60 = 340 for a 60-pixel-high
            // image on this 400-pixel control.
            if (this.myBgImage != null)
            {
                RectangleF destRect = new RectangleF(0, this.ClientSize.Height - this.myBgImage.Height, this.myBgImage.Width, this.myBgImage.Height);
                RectangleF sourceRect = new RectangleF(0, this.ClientSize.Height - myBgImage.Height, this.myBgImage.Width, this.myBgImage.Height);
                GraphicsUnit unit = GraphicsUnit.Pixel;
                e.Graphics.DrawImage(this.myBgImage, destRect, sourceRect, unit);
            }

            // Frames the list area one pixel outside pnlTranferingContent; with the designer
            // location (15,45) and size 576x293 the rectangle starts at (14,44) with size 577x294,
            // so its edges fall at x 14 and 591 and y 44 and 338, just outside the panel.
            using (Pen p = new Pen(Color.FromArgb(254, 223, 158), 1))
            {
                e.Graphics.DrawRectangle(p, new Rectangle(this.pnlTranferingContent.Location.X - 1, this.pnlTranferingContent.Location.Y - 1, this.pnlTranferingContent.ClientSize.Width + 1, this.pnlTranferingContent.ClientSize.Height + 1));
            }

        }
        private void UcTransferTask_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills all four lists from the helper's current contents; any exception is caught
                // and discarded, so the control still loads with whatever rows were added before
                // the failure.
                ShowTransferItem();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes the downloading row whose FileTransferInf.ID equals e.ResID and drops that entry
        /// from the helper's download list. Each child of pnlTransferingDetail is cast to
        /// UcFileTransferingItem, which relies on only AddTransferingItem adding controls to that
        /// panel.
        /// </summary>
        void _ITransferHelper_TransferTaskDeleByLoading(object sender, TransferTaskDeleEventArgs e)
        {
            foreach (Control item in pnlTransferingDetail.Controls)
            {
                UcFileTransferingItem uc = item as UcFileTransferingItem;
                if (uc.FileTransferInf.ID == e.ResID)
                {
                    pnlTransferingDetail.Controls.Remove(uc);
                    _ITransferHelper.DeleteFromFileTransferInfList(uc.FileTransferInf);
                }
            }
        }

        /// <summary>
        /// Routes by direction: a download task leaves the downloading list, and a task of any
        /// other direction leaves the uploading list.
        /// </summary>
        void _ITransferHelper_TransferTaskDeleted(object sender, TransferTaskEventArgs e)
        {
            if (e.FileTransferInf.FileTransferDirection == FileTransferDirection.Download)
            {
                RemoveTransferingItem(e.FileTransferInf);
            }
            else
            {
                RemoveUploadingItem(e.FileTransferInf);
            }
        }

        void _ITransferHelper_TransferTaskSizeGetted(object sender, TransferTaskEventArgs e)
        {
            // Nothing is done until the window handle exists, because Invoke needs a handle to
            // marshal to; Invoke then blocks the raising thread until TransferTaskGetSize has run.
            if (this.IsHandleCreated)
            {
                this.Invoke(TransferGetSizeInvoke, new object[] { sender, e });
            }
        }

        void Instance_TransferTaskStarted(object sender, TransferTaskEventArgs e)
        {
            // When raised off the UI thread the handler re-invokes itself there, then adds a row
            // to the downloading or uploading list according to the task's direction.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, TransferTaskEventArgs>(Instance_TransferTaskStarted), new object[] { sender, e });
            }
            else
            {
                if (e.FileTransferInf.FileTransferDirection == FileTransferDirection.Download)
                {
                    AddTransferingItem(e.FileTransferInf);
                }
                else
                {
                    AddUploadingItem(e.FileTransferInf);
                }
            }
        }

        void Instance_TransferTaskCompeleted(object sender, TransferTaskEventArgs e)
        {
            // Same handle check as the size handler; the move from the active list to the finished
            // list runs on the UI thread through TransferCompeletedInvoke.
            if (this.IsHandleCreated)
            {
                this.Invoke(TransferCompeletedInvoke, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Moves a finished task: its row leaves the active panel for its direction and a new
        /// completed-style row is added to the matching finished panel. data is expected to be the
        /// TransferTaskEventArgs passed as the second Invoke argument.
        /// </summary>
        private void TransferTaskCompeleted(object sender, object data)
        {
            TransferTaskEventArgs e = data as TransferTaskEventArgs;
            if (e.FileTransferInf.FileTransferDirection == FileTransferDirection.Download)
            {
                RemoveTransferingItem(e.FileTransferInf);
                AddCompletedItem(e.FileTransferInf);
            }
            else
            {
                RemoveUploadingItem(e.FileTransferInf);
                AddUploadCompletedItem(e.FileTransferInf);
            }
        }

        private void TransferTaskGetSize(object sender, object data)
        {
        }

        //自定义按钮效果
        private void btnTransfering_Click(object sender, EventArgs e)
        {
            // Shared Click handler for the four tab buttons. Select-all is cleared and every row
            // on the newly shown page is deselected, so a selection never carries over from one
            // page to another.
            cbxTranfering.Checked = false;
            NavitBtnOrigion(sender);
            if (sender == this.btnTransfering)
            {
                this.pnlTranferingContent.BringToFront();
                foreach (Control item in pnlTransferingDetail.Controls)
                {
                    UcFileTransferingItem temp = item as UcFileTransferingItem;
                    temp.Selected = false;
                }
            }
            else if (sender == this.btnTransferCompleted)
            {
                this.pnlTranferCompeletedContent.BringToFront();
                foreach (Control item in pnlTransferCompeletedDetail.Controls)
                {
                    UcFileTransferCompletedItem temp = item as UcFileTransferCompletedItem;
                    temp.Selected = false;
                }
            }
            else if (sender == this.btnUploading)
            {
                this.pnlUploadContent.BringToFront();
                foreach (Control item in pnlUploadDetail.Controls)
                {
                    UcFileTransferingItem temp = item as UcFileTransferingItem;
                    temp.Selected = false;
                }
            }
            else if (sender == this.btnUploadCompeleted)
            {
                this.pnlUploadCompeletContent.BringToFront();
                foreach (Control item in pnlUploadCompeleteDetail.Controls)
                {
                    UcFileTransferCompletedItem temp = item as UcFileTransferCompletedItem;
                    temp.Selected = false;
                }
            }

            // The page is keyed by the clicked button's Text, which the select-all and delete
            // handlers compare against. Two of the texts end in spaces; both sides read the same
            // Text property so the match holds, but changing a button's Text changes its page key.
            this._currentPage = (sender as ButtonEx).Text;
        }
        /// <summary>
        /// Starts equal to btnTransfering's Text, in line with that button being Selected in the
        /// designer, so select-all and delete act on the downloading page before any tab is
        /// clicked.
        /// </summary>
        private string _currentPage = "正在下载";

        /// <summary>
        /// Clears Selected on every tab button other than sender; sender's own Selected state is
        /// not touched here.
        /// </summary>
        private void NavitBtnOrigion(object sender)
        {
            if (!(sender == this.btnTransfering))
            {
                btnTransfering.Selected = false;
            }

            if (!(sender == this.btnTransferCompleted))
            {

                btnTransferCompleted.Selected = false;
            }
            if (!(sender == this.btnUploading))
            {
                btnUploading.Selected = false;
            }
            if (!(sender == this.btnUploadCompeleted))
            {
                btnUploadCompeleted.Selected = false;
            }
        }
        //显示下载项
        private void ShowTransferItem()
        {
            // The helper's four lists are copied while its ObjLocker is held, and the rows are
            // built after the lock is released, so control creation never runs under the helper's
            // lock. Each panel is cleared just before it is refilled, so a repeated call does not
            // duplicate rows.
            List<FileTransferInf> listCompleted = new List<FileTransferInf>();
            List<FileTransferInf> listLoading = new List<FileTransferInf>();
            List<FileTransferInf> listUploadCompleted = new List<FileTransferInf>();
            List<FileTransferInf> listUploading = new List<FileTransferInf>();
            lock (_ITransferHelper.ObjLocker)
            {
                listCompleted.AddRange(_ITransferHelper.FileTransferInfCompletedList);
                listLoading.AddRange(_ITransferHelper.FileTransferInfList);
                listUploadCompleted.AddRange(_ITransferHelper.UploadFileTransferInfCompletedList);
                listUploading.AddRange(_ITransferHelper.UploadFileTransferInfList);

            }
            pnlTransferCompeletedDetail.Controls.Clear();
            // Rows are docked to the top, and a later-added docked control ends up above earlier
            // ones, as the header sits above the detail panel in the designer, so the last entry
            // of each list is shown first.
            foreach (FileTransferInf item in listCompleted)
            {
                AddCompletedItem(item);
            }
            pnlTransferingDetail.Controls.Clear();
            foreach (FileTransferInf item in listLoading)
            {
                AddTransferingItem(item);
            }
            pnlUploadCompeleteDetail.Controls.Clear();
            foreach (FileTransferInf item in listUploadCompleted)
            {
                AddUploadCompletedItem(item);
            }
            pnlUploadDetail.Controls.Clear();
            foreach (FileTransferInf item in listUploading)
            {
                AddUploadingItem(item);
            }
        }

        /// <summary>
        /// Tasks whose Transfer.Show is false get no row. Height is set before InitialData, and
        /// each row is docked to the top of pnlTransferingDetail so rows stack at
        /// TransferitemHeight intervals.
        /// </summary>
        private void AddTransferingItem(FileTransferInf item)
        {
            if (item.Transfer.Show)
            {
                UcFileTransferingItem transferItem = new UcFileTransferingItem();
                transferItem.Height = TransferitemHeight;
                transferItem.InitialData(item);
                transferItem.Dock = DockStyle.Top;
                this.pnlTransferingDetail.Controls.Add(transferItem);
            }

        }

        /// <summary>
        /// Finds the first row whose FileTransferInf is == item and removes it; when no row
        /// matches, the panel is left unchanged.
        /// </summary>
        private void RemoveTransferingItem(FileTransferInf item)
        {
            UcFileTransferingItem transferItem = null;
            foreach (Control findItem in pnlTransferingDetail.Controls)
            {
                UcFileTransferingItem uc = findItem as UcFileTransferingItem;
                if (uc.FileTransferInf == item)
                {
                    transferItem = uc;
                    break;
                }
            }
            if (transferItem != null)
            {
                if (pnlTransferingDetail.InvokeRequired)
                {
                    pnlTransferingDetail.Controls.Remove(transferItem);
                }
                else
                {
                    pnlTransferingDetail.Controls.Remove(transferItem);
                }
            }
        }

        /// <summary>
        /// Same pattern as AddTransferingItem, but builds a completed-style row in the downloaded
        /// panel.
        /// </summary>
        private void AddCompletedItem(FileTransferInf item)
        {
            if (item.Transfer.Show)
            {
                UcFileTransferCompletedItem completedItem = new UcFileTransferCompletedItem();
                completedItem.Height = TransferitemHeight;
                completedItem.InitialData(item);
                completedItem.Dock = DockStyle.Top;
                pnlTransferCompeletedDetail.Controls.Add(completedItem);
            }
        }

        /// <summary>
        /// Uploading counterpart of AddTransferingItem, filling pnlUploadDetail under the same
        /// Transfer.Show rule.
        /// </summary>
        private void AddUploadingItem(FileTransferInf item)
        {
            if (item.Transfer.Show)
            {
                UcFileTransferingItem transferItem = new UcFileTransferingItem();
                transferItem.Height = TransferitemHeight;
                transferItem.InitialData(item);
                transferItem.Dock = DockStyle.Top;
                this.pnlUploadDetail.Controls.Add(transferItem);
            }
        }

        /// <summary>
        /// Upload counterpart of RemoveTransferingItem; a task with no row in pnlUploadDetail
        /// leaves the panel unchanged.
        /// </summary>
        private void RemoveUploadingItem(FileTransferInf item)
        {
            UcFileTransferingItem transferItem = null;
            foreach (Control findItem in this.pnlUploadDetail.Controls)
            {
                UcFileTransferingItem uc = findItem as UcFileTransferingItem;
                if (uc.FileTransferInf == item)
                {
                    transferItem = uc;
                    break;
                }
            }
            if (transferItem != null)
            {
                this.pnlUploadDetail.Controls.Remove(transferItem);
            }
        }

        /// <summary>
        /// Adds a completed-style row to the uploaded panel, again only when Transfer.Show is true.
        /// </summary>
        private void AddUploadCompletedItem(FileTransferInf item)
        {
            if (item.Transfer.Show)
            {
                UcFileTransferCompletedItem completedItem = new UcFileTransferCompletedItem();
                completedItem.Height = TransferitemHeight;
                completedItem.InitialData(item);
                completedItem.Dock = DockStyle.Top;
                pnlUploadCompeleteDetail.Controls.Add(completedItem);
            }
        }

        /// <summary>
        /// Row height in pixels for every list item and the spacing of the separators drawn by
        /// pnlDetail_Paint, so rows and lines stay aligned.
        /// </summary>
        private int TransferitemHeight = 36;
        /// <summary>
        /// Wired only to pnlTranferingContent, but all four content panels share location and
        /// anchors, so they resize together and every detail panel gets the same height: content
        /// height minus the detail panel's top minus 34. With the designer values that is 293 - 26
        /// - 34 = 233.
        /// </summary>
        private void pnlContent_SizeChanged(object sender, EventArgs e)
        {
            this.pnlTransferingDetail.Height = this.pnlUploadDetail.Height = this.pnlUploadCompeleteDetail.Height = this.pnlTransferCompeletedDetail.Height = this.pnlTranferingContent.Height - this.pnlTransferingDetail.Location.Y - 34;
        }

        /// <summary>
        /// Separator pens: pen1 draws each row boundary and pen2 a lighter line one pixel above it;
        /// both are disposed in DisposedReference.
        /// </summary>
        Pen pen1 = new Pen(Color.FromArgb(229, 242, 251));
        Pen pen2 = new Pen(Color.FromArgb(248, 252, 255));
        /// <summary>
        /// Shared Paint handler for all four detail panels; it measures pnlTransferingDetail, which
        /// matches the others because pnlContent_SizeChanged gives all four the same height. top
        /// starts at -1 and grows by TransferitemHeight in step with i, so a 267-pixel panel gets
        /// lines at -1, 35, 71 and so on up to 251, eight in all.
        /// </summary>
        private void pnlDetail_Paint(object sender, PaintEventArgs e)
        {
            int top = -1;
            for (int i = top; i < pnlTransferingDetail.Height; i += TransferitemHeight)
            {

                e.Graphics.DrawLine(pen1, 0, top, pnlTransferingDetail.Width, top);
                e.Graphics.DrawLine(pen2, 0, top - 1, pnlTransferingDetail.Width, top - 1);
                top += TransferitemHeight;
            }
        }
        /// <summary>
        /// Applies the select-all box to every row on the current page. On the downloading page,
        /// rows whose Checek control is disabled keep their selection; the other three pages set
        /// every row.
        /// </summary>
        private void cbxTranferDeleted_Click(object sender, EventArgs e)
        {


            if (_currentPage.Equals(btnTransfering.Text))
            {
                foreach (Control item in pnlTransferingDetail.Controls)
                {
                    UcFileTransferingItem uc = item as UcFileTransferingItem;
                    if (uc.Checek.Enabled)
                    {
                        uc.Selected = cbxTranfering.Checked;
                    }
                }
            }
            else
                if (_currentPage.Equals(btnTransferCompleted.Text))
            {
                foreach (Control item in pnlTransferCompeletedDetail.Controls)
                {
                    UcFileTransferCompletedItem uc = item as UcFileTransferCompletedItem;
                    uc.Selected = cbxTranfering.Checked;
                }
            }
                else
                    if (_currentPage.Equals(this.btnUploading.Text))
                    {
                        foreach (Control item in pnlUploadDetail.Controls)
                        {
                            UcFileTransferingItem uc = item as UcFileTransferingItem;
                            uc.Selected = cbxTranfering.Checked;
                        }
                    }
                    else
                        if (_currentPage.Equals(this.btnUploadCompeleted.Text))
                        {
                            foreach (Control item in pnlUploadCompeleteDetail.Controls)
                            {
                                UcFileTransferCompletedItem uc = item as UcFileTransferCompletedItem;
                                uc.Selected = cbxTranfering.Checked;
                            }
                        }

        }

        /// <summary>
        /// For the current page, counts the selected rows, asks for confirmation, then removes them
        /// from the panel and from the matching helper list. Nothing happens when the page has no
        /// rows or none is selected, or when the user answers No.
        /// </summary>
        private void btnTranferDeleted_Click(object sender, EventArgs e)
        {
            List<Control> lisTemp = new List<Control>();
            MessageBoxDlg msgdlg = new MessageBoxDlg();
            // Selected rows are collected into lisTemp first and removed in a second loop, so the
            // Controls collection is not changed while it is being enumerated.
            if (_currentPage.Equals(this.btnTransfering.Text) && pnlTransferingDetail.Controls.Count > 0)//btnTransfering
            {
                int cnt = 0;
                foreach (Control item in pnlTransferingDetail.Controls)
                {
                    UcFileTransferingItem uc = item as UcFileTransferingItem;
                    if (uc.Selected)
                    {
                        cnt++;
                    }
                }

                if (cnt > 0)
                {
                    msgdlg.InitialData("任务正在下载，你确定要删除任务吗？", "提示", MessageBoxButtons.YesNo, MessageBoxDlgIcon.Warning);
                    if (msgdlg.ShowDialog(this) == DialogResult.Yes)
                    {
                        string deleList = "";
                        foreach (Control item in pnlTransferingDetail.Controls)
                        {
                            UcFileTransferingItem uc = item as UcFileTransferingItem;
                            if (uc.Selected)
                            {
                                lisTemp.Add(item);
                                deleList = deleList + uc.FileTransferInf.Title + "|";
                            }
                        }
                        foreach (Control item in lisTemp)
                        {
                            UcFileTransferingItem temp = item as UcFileTransferingItem;
                            pnlTransferingDetail.Controls.Remove(item);
                            // The helper's download list is updated for each row right after the
                            // row leaves the panel.
                            _ITransferHelper.DeleteFromFileTransferInfList(temp.FileTransferInf);
                        }

                        // Select-all is reset after a confirmed delete on the downloading page.
                        cbxTranfering.Checked = false;
                    }
                }
            }
            else if (_currentPage.Equals(this.btnTransferCompleted.Text) && pnlTransferCompeletedDetail.Controls.Count > 0)//btnTransferCompleted
            {
                int cnt = 0;
                foreach (Control item in pnlTransferCompeletedDetail.Controls)
                {
                    UcFileTransferCompletedItem uc = item as UcFileTransferCompletedItem;
                    if (uc.Selected)
                    {
                        cnt++;
                    }
                }

                if (cnt > 0)
                {

                    msgdlg.InitialData("任务下载完毕，你确定要删除任务吗？", "提示", MessageBoxButtons.YesNo, MessageBoxDlgIcon.Warning);
                    if (msgdlg.ShowDialog() == DialogResult.Yes)
                    {
                        string deleList = "";
                        foreach (Control item in pnlTransferCompeletedDetail.Controls)
                        {
                            UcFileTransferCompletedItem uc = item as UcFileTransferCompletedItem;
                            if (uc.Selected)
                            {
                                lisTemp.Add(item);
                                deleList = deleList + uc.FileTransferInf.Title + "|";
                            }
                        }
                        foreach (Control item in lisTemp)
                        {
                            UcFileTransferCompletedItem temp = item as UcFileTransferCompletedItem;
                            pnlTransferCompeletedDetail.Controls.Remove(item);
                            // Downloaded tasks are removed through the completed-list method
                            // rather than the active download list.
                            _ITransferHelper.DeleteFromFileTransferInfCompletedList(temp.FileTransferInf);
                        }
                    }
                }
            }
            else if (_currentPage.Equals(this.btnUploading.Text) && pnlUploadDetail.Controls.Count > 0)
            {
                int cnt = 0;
                foreach (Control item in pnlUploadDetail.Controls)
                {
                    UcFileTransferingItem uc = item as UcFileTransferingItem;
                    if (uc.Selected)
                    {
                        cnt++;
                    }
                }

                if (cnt > 0)
                {
                    msgdlg.InitialData("任务正在上传，你确定要删除任务吗？", "提示", MessageBoxButtons.YesNo, MessageBoxDlgIcon.Warning);
                    if (msgdlg.ShowDialog() == DialogResult.Yes)
                    {
                        string deleList = "";
                        foreach (Control item in pnlUploadDetail.Controls)
                        {
                            UcFileTransferingItem uc = item as UcFileTransferingItem;
                            if (uc.Selected)
                            {
                                lisTemp.Add(item);
                                deleList = deleList + uc.FileTransferInf.Title + "|";
                            }
                        }
                        foreach (Control item in lisTemp)
                        {
                            UcFileTransferingItem temp = item as UcFileTransferingItem;
                            pnlUploadDetail.Controls.Remove(item);
                            _ITransferHelper.DeleteFromUploadFileTransferInfList(temp.FileTransferInf);
                        }

                    }
                }
            }
            else if (_currentPage.Equals(this.btnUploadCompeleted.Text) && pnlUploadCompeleteDetail.Controls.Count > 0)
            {
                int cnt = 0;
                foreach (Control item in pnlUploadCompeleteDetail.Controls)
                {
                    UcFileTransferCompletedItem uc = item as UcFileTransferCompletedItem;
                    if (uc.Selected)
                    {
                        cnt++;
                    }
                }

                if (cnt > 0)
                {
                    msgdlg.InitialData("任务上传完成，你确定要删除任务吗？", "提示", MessageBoxButtons.YesNo, MessageBoxDlgIcon.Warning);
                    if (msgdlg.ShowDialog() == DialogResult.Yes)
                    {
                        string deleList = "";
                        foreach (Control item in pnlUploadCompeleteDetail.Controls)
                        {
                            UcFileTransferCompletedItem uc = item as UcFileTransferCompletedItem;
                            if (uc.Selected)
                            {
                                lisTemp.Add(item);
                                deleList = deleList + uc.FileTransferInf.Title + "|";
                            }
                        }
                        foreach (Control item in lisTemp)
                        {
                            UcFileTransferCompletedItem temp = item as UcFileTransferCompletedItem;
                            pnlUploadCompeleteDetail.Controls.Remove(item);
                            // Uploaded tasks are removed from the helper's upload completed list,
                            // mirroring the downloaded branch.
                            _ITransferHelper.DeleteFromUploadFileTransferInfCompletedList(temp.FileTransferInf);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a dashed grey border just inside the sender's bounds; width and height are reduced
        /// by one because DrawRectangle spans width + 1 pixels, so a 100x30 control gets a border
        /// from (0,0) to (99,29).
        /// </summary>
        private void pnlBookshelfnav_Paint(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                using (Pen p = new Pen(Color.FromArgb(188, 188, 188), 1))
                {
                    p.DashStyle = DashStyle.Dash;
                    e.Graphics.DrawRectangle(p, new Rectangle(new Point(0, 0), new Size(ctrl.Size.Width - 1, ctrl.Size.Height - 1)));
                }
            }
        }

        /// <summary>
        /// The downloaded list is repainted on scroll so pnlDetail_Paint redraws its separators for
        /// the new view.
        /// </summary>
        private void pnlTransferCompeletedDetail_Scroll(object sender, ScrollEventArgs e)
        {
            pnlTransferCompeletedDetail.Refresh();
        }

        #region Release managed resources
        /// <summary>
        /// Order matters: RemoveEvent reads _ITransferHelper, so it must run before
        /// DisposedReference nulls the field; otherwise the lazy accessor would resolve the helper
        /// again and resubscribe.
        /// </summary>
        private void UcTransferTask_Disposed(object sender, EventArgs e)
        {
            DisposeImage();
            RemoveEvent();
            DisposedReference();
        }

        private void InitialImage()
        {

        }

        private void DisposeImage()
        {
            // myBgImage is cleared through the SetImage extension.
            this.SetImage(x => x.myBgImage, null);
        }

        /// <summary>
        /// Called only from the accessor's first resolution, so each handler is attached once per
        /// helper instance.
        /// </summary>
        private void AddEvent()
        {
            _ITransferHelper.TransferTaskCompeleted += new EventHandler<TransferTaskEventArgs>(Instance_TransferTaskCompeleted);
            _ITransferHelper.TransferTaskStarted += new EventHandler<TransferTaskEventArgs>(Instance_TransferTaskStarted);
            _ITransferHelper.TransferTaskSizeGetted += new EventHandler<TransferTaskEventArgs>(_ITransferHelper_TransferTaskSizeGetted);
            _ITransferHelper.TransferTaskDeleted += new EventHandler<TransferTaskEventArgs>(_ITransferHelper_TransferTaskDeleted);
            _ITransferHelper.TransferTaskDeleByLoading += new EventHandler<TransferTaskDeleEventArgs>(_ITransferHelper_TransferTaskDeleByLoading);
        }

        /// <summary>
        /// Each removal uses a new delegate built from the same method and target, which delegate
        /// equality treats as the one added. If the helper was never resolved, the first read here
        /// resolves it and AddEvent subscribes just before these removals.
        /// </summary>
        private void RemoveEvent()
        {
            _ITransferHelper.TransferTaskCompeleted -= new EventHandler<TransferTaskEventArgs>(Instance_TransferTaskCompeleted);
            _ITransferHelper.TransferTaskStarted -= new EventHandler<TransferTaskEventArgs>(Instance_TransferTaskStarted);
            _ITransferHelper.TransferTaskSizeGetted -= new EventHandler<TransferTaskEventArgs>(_ITransferHelper_TransferTaskSizeGetted);
            _ITransferHelper.TransferTaskDeleted -= new EventHandler<TransferTaskEventArgs>(_ITransferHelper_TransferTaskDeleted);
            _ITransferHelper.TransferTaskDeleByLoading -= new EventHandler<TransferTaskDeleEventArgs>(_ITransferHelper_TransferTaskDeleByLoading);
        }

        /// <summary>
        /// The pens are disposed before their fields are nulled, and the helper and delegate
        /// references are dropped so the control keeps no link to the helper after disposal.
        /// </summary>
        private void DisposedReference()
        {
            if (pen1 != null)
                pen1.Dispose();
            if (pen2 != null)
                pen2.Dispose();
            myBgImage = null;
            TransferCompeletedInvoke = null;
            TransferGetSizeInvoke = null;
            this._iTransferHelper = null;
            pen1 = null;
            pen2 = null;
        }
        #endregion
    }
}
