/*
 * Shows one bookshelf item as a WinForms tile: a cover picture with a hover border, a context menu
 * and a click popup. The same tile can instead act as a download placeholder that follows a file
 * transfer's progress. InitialData(BookModel) sets up a ready item: it picks the cover, sets which
 * menu items are visible and what they say based on the model's subtype, and binds the refresh
 * icon to Book.Updated. InitialData(FileTransferInf, BookModel) subscribes to the transfer's
 * events and uses Invoke to move their updates onto the UI thread. User actions (open, delete,
 * update, save, rename) go through CommityService.Instance and the main view service, and the
 * Disposed handler detaches every handler and drops the tile's references.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using log4net;
using Unity;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Common.ResManager;
using DorlaTo.Common.Controls;
using DorlaTo.Bookshelf.Service;
using DorlaTo.ModelService.TeachAction;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.ICore.ITransfer;
using DorlaTo.CustomControl.Controls.CustomButton;



namespace DorlaTo.Bookshelf
{
    public partial class UcShowBook : UserControl
    {
        /// <summary>
        /// Only used to record the message of exceptions caught while opening or saving an item, at
        /// Debug level.
        /// </summary>
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public static int count = 0;

        /// <summary>
        /// Set to true only for ExcResourceModel items in InitialData. It turns on the custom cover
        /// and title drawing in pbxBookimag_Paint.
        /// </summary>
        private bool isStuRes = false;
        /// <summary>
        /// File-format icon for an ExcResourceModel, looked up by its Ext. pbxBookimag_Paint draws
        /// it in the cover's top-right corner.
        /// </summary>
        private Bitmap _resbp;
        /// <summary>
        /// While true, pbxBookimag_MouseEnter does not set the hover flag, so the orange highlight
        /// border is not drawn.
        /// </summary>
        private bool _ShowDelet = false;
        /// <summary>
        /// These six bitmaps are filled lazily by InitialBitmap and swapped in and out by the hover
        /// handlers. DisposeReferece disposes them when the control is disposed.
        /// </summary>
        private Bitmap delet = null;
        private Bitmap deletHover = null;
        private Bitmap bookrefMutibook = null;
        private Bitmap bookShowcms = null;
        private Bitmap bookShowcmsHover = null;
        private Bitmap bookRefresh = null;
        private BookModel _book = null;
        private bool _showInList = false;
        /// <summary>
        /// Read by pnlpbxBookimag_Paint to choose between the orange hover border and the thin grey
        /// frame.
        /// </summary>
        private bool pbxBookimagMouseEnter = false;

        public UcShowBook()
        {
            InitializeComponent();

            // Clips the 17x17 delete icon to an ellipse at (1,1) sized 15x15. Its corners are
            // neither painted nor clickable.
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddEllipse(1, 1, pbxDelet.Width - 2, pbxDelet.Height - 2);
            this.pbxDelet.Region = new Region(gp);

            // Replaces the designer's placeholder text with an empty string. pbxBookimag_Paint
            // draws a title only when lblTitle.Text is non-blank, so nothing is drawn until a
            // caller sets a real title.
            this.lblTitle.Text ="";
            this.EditInfoToolStripMenuItem.Visible = false;

            // Starting image for the download tile's close button; the two handlers below switch
            // it between the normal and hover images.
            this.pboxBookDDel.SetImage(t => t.Image, ImageResource.teach_Loadingcmd_close_up);
            pboxBookDDel.MouseEnter += new EventHandler(pboxDele_MouseEnter);
            pboxBookDDel.MouseLeave += new EventHandler(pboxDele_MouseLeave);
            // UcShowBook_Disposed runs RemoveEvent and DisposeReferece, so cleanup happens even
            // when callers never call them directly.
            this.Disposed += new EventHandler(UcShowBook_Disposed);
        }

        
        /// <summary>
        /// Detaches every handler that the designer, the constructor and the download InitialData
        /// attach. Each removal creates a new delegate, which still works because delegates compare
        /// equal when their target and method match.
        /// </summary>
        public void RemoveEvent()
        {
            if (cmsBookOp != null)
                this.cmsBookOp.Opening -= new System.ComponentModel.CancelEventHandler(this.cmsBookOp_Opening);
            if (ToolStripMenuItemRead != null)
                this.ToolStripMenuItemRead.Click -= new System.EventHandler(this.ToolStripMenuItemRead_Click);
            if (ToolStripMenuItemDelet != null)
                this.ToolStripMenuItemDelet.Click -= new System.EventHandler(this.ToolStripMenuItemDelet_Click);
            if (ToolStripMenuItemShowInf != null)
                this.ToolStripMenuItemShowInf.Click -= new System.EventHandler(this.ToolStripMenuItemShowInf_Click);
            if (ToolStripMenuItemRefreshDownLoad != null)
                this.ToolStripMenuItemRefreshDownLoad.Click -= new System.EventHandler(this.ToolStripMenuItemRefreshDownLoad_Click);
            if (ToolStripMenuItemMbook != null)
                this.ToolStripMenuItemMbook.Click -= new System.EventHandler(this.pnlResouce_Click);
            if (ToolStripMenuItemSaveAs != null)
                this.ToolStripMenuItemSaveAs.Click -= new System.EventHandler(this.ToolStripMenuItemSaveAs_Click);
            if (ToolStripMenuItemPreviewProject != null)
                this.ToolStripMenuItemPreviewProject.Click -= new System.EventHandler(this.ToolStripMenuItemPreviewProject_Click);
            if (ReNameToolStripMenuItem != null)
                this.ReNameToolStripMenuItem.Click -= new System.EventHandler(this.ReNameToolStripMenuItem_Click);
            if (EditInfoToolStripMenuItem != null)
                this.EditInfoToolStripMenuItem.Click -= new System.EventHandler(this.EditInfoToolStripMenuItem_Click);
            if (ImportToolStripMenuItem != null)
                this.ImportToolStripMenuItem.Click -= new System.EventHandler(this.ImportToolStripMenuItem_Click);
            if (pbxDelet != null)
            {
                this.pbxDelet.Click -= new System.EventHandler(this.pbxDelet_Click);
                this.pbxDelet.MouseEnter -= new System.EventHandler(this.pbxDelet_MouseEnter);
                this.pbxDelet.MouseLeave -= new System.EventHandler(this.pbxDelet_MouseLeave);
            }
            if (pnlResouce != null)
                this.pnlResouce.Click -= new System.EventHandler(this.pnlResouce_Click);
            if (pnlpbxBookimag != null)
                this.pnlpbxBookimag.Paint -= new System.Windows.Forms.PaintEventHandler(this.pnlpbxBookimag_Paint);
            if (pnldownpage != null)
                this.pnldownpage.Paint -= new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            if (pnlRefresh != null)
                this.pnlRefresh.Click -= new System.EventHandler(this.pnlRefresh_Click);
            if (pbxShowcms != null)
            {
                this.pbxShowcms.Click -= new System.EventHandler(this.pbxShowcms_Click);
                this.pbxShowcms.MouseEnter -= new System.EventHandler(this.pbxShowcms_MouseEnter);
                this.pbxShowcms.MouseLeave -= new System.EventHandler(this.pbxShowcms_MouseLeave);
            }
            if (null != pbxBookimag)
            {
                this.pbxBookimag.SingleClick -= new System.Action(this.pbxBookimag_MouseClick);
                this.pbxBookimag.DBClick -= new System.Action(this.pbxBookimag_DoubleClick);
                this.pbxBookimag.Paint -= new System.Windows.Forms.PaintEventHandler(this.pbxBookimag_Paint);
                this.pbxBookimag.MouseEnter -= new System.EventHandler(this.pbxBookimag_MouseEnter);
                this.pbxBookimag.MouseLeave -= new System.EventHandler(this.pbxBookimag_MouseLeave);
            }
            // Transfer handlers exist only after the download InitialData. Removing them stops the
            // transfer object, which holds references to these handlers, from calling back into a
            // disposed tile.
            if (null != this.FileTransferInf && null != this.FileTransferInf.Transfer)
            {
                this.FileTransferInf.Transfer.TransferProgress -= new System.EventHandler<DorlaTo.ICore.ITransfer.TransferProgressEventArgs>(this.Transfer_TransferProgress);
                this.FileTransferInf.Transfer.TransferComplete -= new System.EventHandler<DorlaTo.ICore.ITransfer.TransferCompleteEventArgs>(this.Transfer_TransferComplete);
            }
            if(null!=pboxBookDDel)
            {
                pboxBookDDel.MouseEnter -= new EventHandler(pboxDele_MouseEnter);
                pboxBookDDel.MouseLeave -= new EventHandler(pboxDele_MouseLeave);
            }
            this.Disposed -= new EventHandler(UcShowBook_Disposed);

        }
        /// <summary>
        /// Releases the cached bitmaps and clears the book, transfer and marshalling-delegate
        /// references. The Disposed handler calls it after RemoveEvent, and that order matters:
        /// RemoveEvent needs FileTransferInf to unsubscribe, so clearing it first would leave the
        /// transfer handlers attached.
        /// </summary>
        public void DisposeReferece()
        {
            DisposeBitMap(this.delet);
            DisposeBitMap(this.deletHover);
            DisposeBitMap(this.bookrefMutibook);
            DisposeBitMap(this.bookShowcms);
            DisposeBitMap(this.bookShowcmsHover);
            DisposeBitMap(this.bookRefresh);

            this._book = null;
            this.FileTransferInf = null;
            this.TransferProgressInvoke = null;
            this.TransferCompleteInvoke = null;

        }
        void DisposeBitMap(Bitmap img)
        {
            if (img != null)
            {
                img.Dispose();
                img = null;
            }
        }
        /// <summary>
        /// Runs once the control is disposed. It unhooks the handlers, releases the references,
        /// then explicitly disposes the two small download-view picture boxes.
        /// </summary>
        void UcShowBook_Disposed(object sender, EventArgs e)
        {
            RemoveEvent();
            DisposeReferece();

            pboxDelBlue.Dispose();
            pboxBookDDel.Dispose();
        }

        /// <summary>
        /// vision load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DorlaTo_Load(object sender, EventArgs e)
        {
            // Skips resource loading inside the designer. At run time it loads the bitmaps and
            // gives each icon its normal (non-hover) image.
            if (!DesignMode)
            {
                InitialBitmap();
                pnlResouce.BackgroundImage = bookrefMutibook;
                this.pbxShowcms.BackgroundImage = bookShowcms;
                this.pbxDelet.BackgroundImage = delet;
                this.pnlRefresh.BackgroundImage = bookRefresh;
            }
        }

        /// <summary>
        /// Loads each bitmap only when its field is still null, so a second Load keeps the existing
        /// instances.
        /// </summary>
        private void InitialBitmap()
        {
            if (delet == null)
            {
                delet =ImageResource.bookshelf_Delete;
            }
            if (deletHover == null)
            {
                deletHover = ImageResource.bookshelf_DeleteHover; 
            }
            if (bookrefMutibook == null)
            {
                bookrefMutibook =ImageResource.bookshelf_bookrefMutibook;
            }
            if (bookShowcms == null)
            {
                bookShowcms =ImageResource.bookshelf_bookShowcms;
            }
            if (bookShowcmsHover == null)
            {
                bookShowcmsHover = ImageResource.bookshelf_bookShowcmshover;
            }
            if (bookRefresh == null)
            {
                bookRefresh = ImageResource.bookshelf_renew_up;
            }
        }

        public bool ShowDelet
        {
            get
            {
                return _ShowDelet;
            }
            set
            {
                _ShowDelet = value;
            }

        }

        /// <summary>
        /// A plain field wrapper with no change notification. Both InitialData overloads set it,
        /// and almost every handler dereferences Book and Book.commidity without checking for null.
        /// </summary>
        public BookModel Book
        {
            get
            {
                return _book;
            }
            set
            {
                _book = value;
            }
        }

        private void _book_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Updated")
            {
                pnlRefresh.Visible = _book.Updated;
            }
        }

        /// <summary>
        /// Sets up a tile for an item that is already on the shelf. The model and its commidity
        /// must be non-null, because both are used without a check.
        /// </summary>
        public void InitialData(BookModel model)
        {
            this.Book = model;

            // Any state other than Normal shows the shared deleted-item image instead of the
            // model's own cover.
            if (Book.BookState != BookState.Normal)
            {
                this.pbxBookimag.SetImage(t => t.Image, BookFileHelper.DeletedBookImg);
            }
            else
            {
                this.pbxBookimag.SetImage(t => t.Image, model.ConverBmp);
            }
            // pnlResouce is hidden on both branches. Only TeachMatlModel additionally hides the
            // related-books menu item.
            if (model is TeachMatlModel)
            {
                pnlResouce.Visible = false;
                ToolStripMenuItemMbook.Visible = false;
            }
            else
            {
                pnlResouce.Visible = false;
            }
            // Tooltip on the cover uses the commodity name. ReNameToolStripMenuItem_Click
            // refreshes it after a rename.
            this.toolTippbx.SetToolTip(pbxBookimag, Book.commidity.com_name);

            // The update/download menu item appears only for updated items or failed downloads.
            // cmsBookOp_Opening applies the same rule again each time the menu opens.
            if (Book.Updated || Book.BookState == BookState.DownloadFail)
            {
                ToolStripMenuItemRefreshDownLoad.Visible = true;
            }
            else
                ToolStripMenuItemRefreshDownLoad.Visible = false;

            // Projects get the rename item, and the labels of open, delete and info are changed to
            // refer to courseware.
            if (Book is ProjectModel)
            {
                ToolStripMenuItemPreviewProject.Visible = false;
                ToolStripMenuItemSaveAs.Visible = false;
                this.ReNameToolStripMenuItem.Visible = true;
                ToolStripMenuItemDelet.Text = "删除课件";
                ToolStripMenuItemRead.Text = "编辑课件";
                ToolStripMenuItemShowInf.Text = "课件信息";
            }
            else if (Book is ExcResourceModel)
            {
                // Resource items get their own labels for delete, open, info and update.
                ToolStripMenuItemDelet.Text = "删除资料";
                ToolStripMenuItemRead.Text = "打开资料";
                ToolStripMenuItemShowInf.Text = "资料信息";
                ToolStripMenuItemRefreshDownLoad.Text = "更新资料";




                // For content types other than 805 and 198, the picture box's own image is
                // cleared. The cover then appears only through pbxBookimag_Paint, which draws it
                // shifted 33px down with a title band. For 805 and 198 the image is kept, but the
                // paint handler draws the cover over the full area anyway.
                if (model.commidity.content_type != 805 && model.commidity.content_type != 198)
                {
                    pbxBookimag.Image = null;
                }
                // These three fields feed pbxBookimag_Paint: the custom-draw flag, the format
                // icon, and the title text drawn in the band.
                isStuRes = true;
                _resbp = ResImageHelper.GetInstance().GetImageByFormat((Book as ExcResourceModel).Ext);
                lblTitle.Text =this.Book.title ;
            }

            // Existing bindings are cleared first because this method can run again on the same
            // tile. WinForms throws if two bindings target the same control property. The refresh
            // icon's visibility then follows Book.Updated whenever the model raises a change
            // notification.
            pnlRefresh.DataBindings.Clear();
            pnlRefresh.DataBindings.Add("visible", Book, "Updated", false, DataSourceUpdateMode.OnPropertyChanged);

            // Items named 微课网, and content type 198, stretch the picture box to the full 105x146
            // tile instead of the designer's 3px inset of 99x140. This leaves no margin, and the
            // paint handlers draw no border for these items.
            if (Book.commidity.content_type_name =="微课网"||Book.commidity.content_type==198)
            {
                pbxBookimag.Size = new System.Drawing.Size(105, 146);
                pbxBookimag.Location = new System.Drawing.Point(0, 0);
            }
            
        }

        /// <summary>
        /// 书的比例是(200*285);专辑的比例是(200*190)
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void Show4And3(int width, int height)
        {
            // Shows the title panel, which docks as a 20px strip at the bottom. lblTitle itself
            // stays hidden from the designer, so for resource items the text reaches the screen
            // only through pbxBookimag_Paint.
            this.pnlTitle.Visible = true;
            // Anchored children such as pnlpbxBookimag and the cover stretch with the new size.
            this.Size = new System.Drawing.Size(width, height);
            this.lblTitle.Text = Book.commidity.com_name;
        }

        /// <summary>
        /// 显示标题
        /// </summary>
        public void ShowTitle()
        {
            this.pnlTitle.Visible = true;
            this.lblTitle.Text = Book.commidity.com_name;
        }

        /// <summary>
        /// 是否在列表视图中显示
        /// </summary>
        public bool ShowInList
        {
            get { return this._showInList; }
            set 
            { 
                // Removing the context menu disables right-click on the cover. Setting the
                // property back to false does not restore the menu.
                if (value)
                { 
                    this.pbxBookimag.ContextMenuStrip = null;
                }
                this._showInList = value; 
            }
        }

        public void ShowInRecentRead()
        {
            // Recent-read tiles act like list tiles, so right-click on the cover is disabled and
            // the related-resources panel is hidden.
            ShowInList = true;
            this.pnlResouce.Visible = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        #region 鼠标样式功能相关
        /// <summary>
        /// 删除书籍
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbxDelet_Click(object sender, EventArgs e)
        {
            // The parent is captured once. The wait cursor and Refresh show before
            // DeleteUcShowBook blocks on modal dialogs, and the cursor is reset afterwards even if
            // the user cancels.
            var parent = this.Parent;
            if (parent != null)
            {
                parent.Cursor = Cursors.WaitCursor;
                this.Parent.Refresh();
            }

            DeleteUcShowBook(Book);

            if (parent != null)
            {
                parent.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 阅读书籍
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemRead_Click(object sender, EventArgs e)
        {
            // The menu "read" item follows the same path as a double-click on the cover, including
            // the deleted-data check.
            pbxBookimag_DoubleClick();
        }

        /// <summary>
        /// 删除书籍
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemDelet_Click(object sender, EventArgs e)
        {
            // Same flow as pbxDelet_Click, except that it also repaints the parent after deletion.
            // dlg_EventDoBook calls it for the popup's delete action.
            var parent = this.Parent;
            if (parent != null)
            {
                parent.Cursor = Cursors.WaitCursor;
                this.Parent.Refresh();
            }

            DeleteUcShowBook(Book);

            if (parent != null)
            {
                parent.Refresh();
                parent.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemRefreshDownLoad_Click(object sender, EventArgs e)
        {
            // Does not download in place. It navigates the shop module to the item's detail page.
            UpdateBook(Book);
        }

        /// <summary>
        /// 信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemShowInf_Click(object sender, EventArgs e)
        {
            // The info dialog is modal and disposed after it closes. OK opens the item through the
            // double-click path for every model except ProjectModel, where OK does nothing
            // further.
            using (FrmBookInfo fbi = new FrmBookInfo())
            {
                fbi.InitiaData(Book);
                if (fbi.ShowDialog() == DialogResult.OK)
                {
                    if (Book is ProjectModel)
                    {
                    }
                    else
                    {
                        pbxBookimag_DoubleClick();
                    }
                }
            }
        }

        private void pbxBookimag_MouseEnter(object sender, EventArgs e)
        {
            // Refresh repaints the panel synchronously, so the border switches to the hover style
            // straight away.
            if (!ShowDelet)
            {
                pbxBookimagMouseEnter = true;
                pnlpbxBookimag.Refresh();
            }

        }

        private void pbxBookimag_MouseLeave(object sender, EventArgs e)
        {

            // Leaving always clears the flag, even when ShowDelet kept it from being set.
            pbxBookimagMouseEnter = false;
            pnlpbxBookimag.Refresh();
        }

        /// <summary>
        /// 绘制透明边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlpbxBookimag_Paint(object sender, PaintEventArgs e)
        {
            // The hover border is four 2px lines in (255,192,0) along the panel edges. On a
            // 105x146 panel, the right line runs at x=104 and the bottom at y=145, inside the 3px
            // margin left by the inset cover.
            if (pbxBookimagMouseEnter)
            {
                if (this.Book.commidity.content_type_name != "微课网" && this.Book.commidity.content_type != 198)
                {

                    e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(255, 192, 0)),2), new Point(1, 1), new Point(pnlpbxBookimag.Width, 1));
                    e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(255, 192, 0)), 2), new Point(1, 1), new Point(1, pnlpbxBookimag.Height));
                    // 右边框
                    e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(255, 192, 0)), 2), new Point(pnlpbxBookimag.Width - 1, 0), new Point(pnlpbxBookimag.Width - 1, pnlpbxBookimag.Height));
                    // 下边框
                    e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(255, 192, 0)), 2), new Point(1, pnlpbxBookimag.Height-1), new Point(pnlpbxBookimag.Width -1, pnlpbxBookimag.Height-1));


                    Point point1 = new Point(1, pnlpbxBookimag.Height - 30);
                    Point point2 = new Point(1, pnlpbxBookimag.Height);

                    Point newPoint1 = new Point(1, pnlpbxBookimag.Height - 30);
                    Point newPoint2 = new Point(1, pnlpbxBookimag.Height);

                    using (Brush brush = new LinearGradientBrush(point1, point2,
                        Color.FromArgb(255, 192, 0), Color.FromArgb(255, 255, 255)))
                    {
                    }
                    
                    
                }
            }
            else
            {
                // When not hovered, a 1px grey frame is drawn from (1,1) to (103,144) on a 105x146
                // panel. Items named 微课网, and type 198, get no frame because their cover fills the
                // tile.
                if (this.Book.commidity.content_type_name != "微课网" && this.Book.commidity.content_type != 198)
                {
                    e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(221, 221, 221)), 1), new Rectangle(1, 1, pnlpbxBookimag.Width-3, pnlpbxBookimag.Height-3));
                }
            }
        }

        /// <summary>
        /// 点击显示菜单栏
        /// </summary>
        private void pbxBookimag_MouseClick()
        {


            // Makes sure the focus-loss handler closes the popup only once.
            bool isdeact=false;
            
            // The popup is modeless and owned by this tile. It reports chosen actions back through
            // EventDoBook as an operation code plus itself.
            FrmNewBookInfo dlg = new FrmNewBookInfo();
            
            dlg.ThumbModel=ShowInList;
            dlg.InitiaData(Book);

            dlg.EventDoBook+=new Action<int,Form>(dlg_EventDoBook);

            // Closes the popup when it loses focus. While isDoBook is true, the action handler may
            // open modal dialogs that steal focus, so the close is skipped until the action
            // finishes.
            dlg.Deactivate += delegate(object o, EventArgs v)
            {
                if (isDoBook)
                    return;
                if (isdeact)
                    return;
                isdeact = true;
                dlg.Close();
            };
            // Unhooks the action handler on close so the closed dialog keeps no link back to this
            // tile.
            dlg.FormClosed += delegate(object s, FormClosedEventArgs e)
            {
                dlg.EventDoBook -= new Action<int, Form>(dlg_EventDoBook);
            };
            dlg.Show(this);

            // The popup opens below the tile if the tile's bottom plus a 100px margin fits within
            // the primary screen height; otherwise it opens above. For example, with a 1080px
            // screen, a tile at Y=900 of height 146 gives 1046 > 980, so the popup is placed at
            // 900 minus its own height.
            Point tileScreenPoint = this.PointToScreen(new Point(0, 0));
            if (Screen.PrimaryScreen.Bounds.Height-40-60> this.Height + tileScreenPoint.Y)
                dlg.Location = new Point(tileScreenPoint.X, tileScreenPoint.Y + this.Height);
            else
                dlg.Location = new Point(tileScreenPoint.X, tileScreenPoint.Y - dlg.Height);

        }

        /// <summary>
        /// True only while dlg_EventDoBook runs an action, so the popup's focus-loss handler leaves
        /// it open.
        /// </summary>
        bool isDoBook = false;

        /// <summary>
        /// 操作方法
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="fm"></param>
        void dlg_EventDoBook(int obj,Form fm)
        {
            // Set before the action runs so that modal dialogs opened by the delete, update or
            // open handlers do not close the popup underneath them.
            isDoBook = true;
            fm.Deactivate -= delegate(object o, EventArgs v) {};

            // Maps the popup's operation code onto the same handlers the context menu uses. Any
            // other code runs nothing, but the popup still closes.
            switch (obj)
            {
                case (int)CommidityOp.解压删除:
                    ToolStripMenuItemDelet_Click(this, EventArgs.Empty);
                    break;
                case (int)CommidityOp.重新下载:
                    ToolStripMenuItemRefreshDownLoad_Click(this, EventArgs.Empty);
                    break;
                case (int)CommidityOp.打开:
                    ToolStripMenuItemRead_Click(this, EventArgs.Empty);
                    break;
            }

            // The flag is cleared before Close so that later popups close on focus loss again.
            isDoBook = false;
            fm.Close();
        }

        private void pbxShowcms_MouseEnter(object sender, EventArgs e)
        {

            this.pbxShowcms.BackgroundImage = bookShowcmsHover;
        }

        private void pbxShowcms_MouseLeave(object sender, EventArgs e)
        {
            this.pbxShowcms.BackgroundImage =bookShowcms;

        }

        /// <summary>
        /// 点击显示菜单栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbxShowcms_Click(object sender, EventArgs e)
        {
            // Shows the context menu 30px in from the tile's right edge and 30px from its top, in
            // this control's coordinates.
            cmsBookOp.Show(this, this.Width - 30, 30);
        }

        private void pbxDelet_MouseEnter(object sender, EventArgs e)
        {

            this.pbxDelet.BackgroundImage = deletHover;
        }

        private void pbxDelet_MouseLeave(object sender, EventArgs e)
        {
            this.pbxDelet.BackgroundImage = delet;
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// Reached from a double-click on the cover, the read menu item, the info dialog's OK and
        /// the popup's open action. Items whose data is marked deleted only show a message.
        /// </summary>
        private void pbxBookimag_DoubleClick()
        {
            if (!Book.commidity.IsDataDeleted())
            {
                ReadBook(Book);
            }
            else
            {
                using (MessageBoxDlg msgbox=new MessageBoxDlg())
                {
                    msgbox.InitialData("该资源已经被删除！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Normal);
                    msgbox.ShowDialog();
                }
            }
        }

        private void pnlResouce_Click(object sender, EventArgs e)
        {
        }

        private void cmsBookOp_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Re-evaluated each time the menu opens, because Updated and BookState can change
            // after InitialData has run.
            if (Book.Updated || Book.BookState == BookState.DownloadFail)
            {
                this.ToolStripMenuItemRefreshDownLoad.Visible = true;
            }
            else
                this.ToolStripMenuItemRefreshDownLoad.Visible = false;
        }

        public void DeleteUcShowBook(BookModel model)
        {
            // Deletion proceeds only when CheckGuid allows it. When it refuses, this method shows
            // nothing itself.
            var ck = new CheckGuid();
            if (ck.CanDelete(model))
                DeletBookData(model);
        }

        private void DeletBookData(BookModel model)
        {
            // Teaching materials get a warning that their companion resources are deleted too, and
            // are removed only after OK.
            if (model is TeachMatlModel)
            {
                using (MessageBoxDlg msgbox = new MessageBoxDlg())
                {
                    msgbox.InitialData("删除书籍，将同时删除该书籍配套的资源，是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Error);
                    if (msgbox.ShowDialog() == DialogResult.OK)
                    {
                        CommityService.Instance.DeletCommity(model as TeachMatlModel);
                    }
                }
            }
            else
            {
                using (MessageBoxDlg msgbox = new MessageBoxDlg())
                {
                    string pMsg = "删除后需要重新下载，你确定要删除吗？";
                    if (model is ProjectModel)
                    {
                        pMsg = "你确定要删除吗？";
                        // A project that is currently open in the teaching context, matched by
                        // commidity.id, cannot be deleted. The notice is shown and the method
                        // returns whether the user presses OK or Cancel.
                        if (MyApp.Facade.BusLayer().TeachBus != null && MyApp.Facade.BusLayer().TeachBus.TeachContext != null && MyApp.Facade.BusLayer().TeachBus.TeachContext.ActivieProject != null && MyApp.Facade.BusLayer().TeachBus.TeachContext.ActivieProject.commidity.id == model.commidity.id)
                        {
                            msgbox.InitialData("请先关闭该备授课后再试！", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Error);
                            msgbox.ShowDialog();

                            return;
                        }
                    }
                    // Every other model asks for a single confirmation, and deletion goes through
                    // CommityService only on OK.
                    msgbox.InitialData(pMsg, "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Error);
                    if (msgbox.ShowDialog() == DialogResult.OK)
                    {
                        CommityService.Instance.DeletCommity(model);
                    }
                }
            }
        }

        /// <summary>
        /// The order matters. First the parent-book check for multimedia items, then
        /// CanOpenCommity, then OpenCommity, and finally ShouldShow decides whether to switch the
        /// main view. Any exception along the way shows a generic failure message and logs its
        /// text.
        /// </summary>
        private void ReadBook(BookModel book)
        {
            try
            {
                if (book is MultimediaBookModel)
                {
                    // A multimedia item can only be opened while its parent book's state is
                    // Normal.
                    if ((book as MultimediaBookModel).Father.BookState != BookState.Normal)
                    {
                        using (MessageBoxDlg msgbox = new MessageBoxDlg())
                        {
                            msgbox.InitialData("该资源对应的电子课本已经被删除！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Normal);
                            msgbox.ShowDialog();
                        }
                        return;
                    }
                }
                // When the item cannot be opened, a message is shown, the item is not opened and
                // no view is switched.
                if (!CommityService.Instance.CanOpenCommity(book))
                {
                    using (MessageBoxDlg msgbox = new MessageBoxDlg())
                    {
                        msgbox.InitialData("该文件无法打开，请稍后再试！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Normal);
                        msgbox.ShowDialog();
                    }
                    return;
                }
                CommityService.Instance.OpenCommity(book);

                if (CommityService.Instance.ShouldShow(book))
                {
                    string moduleName;
                    IMainViewService mainbus;

                    // The view switch depends on content_type. For 904, the existing homework view
                    // is closed and reopened through HomeWorkUI. For 470, nothing happens beyond
                    // OpenCommity. For every other type, the reader module is closed and then
                    // reopened with PerformClick, so it shows the newly opened item.
                    switch(book.commidity.content_type)
                    {
                        case 904: //校本作业Model
                            {
                                moduleName = "moduleOpenXtz";
                                mainbus = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
                                CloseReaderView(moduleName);

                                MyApp.Facade.UILayer().HomeWorkUI.OpenXtzView();
                            }
                            break;

                        case 470: // 校本学案
                            { 
                                
                            }
                            break;


                        default: //默认情况
                            {

                                moduleName = "moduleReader";
                                mainbus = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
                                CloseReaderView(moduleName);
                                mainbus.PerformClick(moduleName);
                            }
                            break;
                    }                    
                }
            }
            catch (Exception ex)
            {
                using (MessageBoxDlg msgbox = new MessageBoxDlg())
                {
                    msgbox.InitialData("打开失败！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Normal);
                    msgbox.ShowDialog();
                    _logger.DebugFormat(ex.Message);
                }
            }
        }

        /// <summary>
        /// Looks up the named host in the Unity container and asks the main bus to close its view.
        /// Exceptions raised here, for example from a host that does not cast to HostBase, reach
        /// ReadBook's catch and show its failure message.
        /// </summary>
        private static void CloseReaderView(string name)
        {
            //关闭上一个模块 
            HostBase host = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IHost>(name) as HostBase;
            var frmeViewBase = (host.View as FrmViewBase);
            MyApp.Facade.BusLayer().MainBus.CloseModuleView(frmeViewBase);

        }

        private void UpdateBook(BookModel book)
        {
            // The module name includes the shop path and item id. A platform_id of 42 gives
            // "moduleShop?shop/toCommidityDetail.do?id=42", which PerformClick then opens.
            string moduleName = string.Format("moduleShop?shop/toCommidityDetail.do?id={0}", book.commidity.platform_id);
            IMainViewService mainbus = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            mainbus.PerformClick(moduleName);
        }

        private void ToolStripMenuItemPreviewProject_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Projects are exported as .ucl packages through ExportData, and multimedia books are
        /// saved as .epub from their ConverFullFileName. Any other model does nothing. The
        /// suggested file name is the commodity name plus the extension, and a failed save shows a
        /// message and logs the error.
        /// </summary>
        private void ToolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            if (Book is ProjectModel)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = Book.commidity.com_name + ".ucl";
                sfd.Filter = "课件包 (*.ucl)|*.ucl";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        CommityService.Instance.ExportData(Book, sfd.FileName, null);
                    }
                    catch (Exception ex)
                    {
                        using (MessageBoxDlg msgbox = new MessageBoxDlg())
                        {
                            msgbox.InitialData("打开失败！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Normal);
                            msgbox.ShowDialog();
                            _logger.DebugFormat(ex.Message);
                        }
                    }
                }
            }
            else if (Book is MultimediaBookModel)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = Book.commidity.com_name + ".epub";
                sfd.Filter = "书籍包 (*.epub)|*.epub";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        CommityService.Instance.Save(Book, Book.ConverFullFileName, "", sfd.FileName, null);
                    } 
                    catch (Exception ex)
                    {
                        using (MessageBoxDlg msgbox = new MessageBoxDlg())
                        {
                            msgbox.InitialData("打开失败！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Normal);
                            msgbox.ShowDialog();
                            _logger.DebugFormat(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The refresh icon leads to the shop detail page, the same as the update menu item.
        /// </summary>
        private void pnlRefresh_Click(object sender, EventArgs e)
        {
            //刷新
            UpdateBook(this.Book);
        }

        private void ReNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts with the current name. On OK, the returned text is stored
            // unchanged, saved through UpdateCommity, and copied to the title label and tooltip.
            // Cancel changes nothing.
            FrmSaveDialog dlg = new FrmSaveDialog();
            dlg.ReturnValue = Book.commidity.com_name;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Book.commidity.com_name = dlg.ReturnValue;
                CommityService.Instance.UpdateCommity(Book);
                lblTitle.Text = dlg.ReturnValue;
                toolTippbx.SetToolTip(pbxBookimag, Book.commidity.com_name); 
            }


        }

        private void EditInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void ImportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private Color _panelColor;
        public Color PanelColor
        {
            get
            {
                return _panelColor;
            }
            set
            {
                _panelColor = value;
            }
        }

        private Color _borderColor;

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
            }
        }


        private void pbxBookimag_Paint(object sender, PaintEventArgs e)
        {
            // Runs only for ExcResourceModel tiles that have a cover bitmap. It draws on top of
            // whatever the picture box has already painted.
            if (isStuRes)
            {
                var rect = pbxBookimag.ClientRectangle;
                if (this.Book.ConverBmp != null)
                {
                    // The 24x24 format icon sits 4px from the right edge and 2px from the top; on
                    // a 99px-wide box it starts at x=71. Types 805 and 198, and 微课网 items, get no
                    // icon.
                    if (this.Book.commidity.content_type != 805 && this.Book.commidity.content_type_name != "微课网" && this.Book.commidity.content_type != 198)
                    {
                        e.Graphics.DrawImage(_resbp, new Rectangle(rect.Width - 28, 2, 24, 24));
                    }

                    // 写死的 805 微课资料  198 特色资源
                    if (this.Book.commidity.content_type == 805)
                    {
                        e.Graphics.DrawImage(this.Book.ConverBmp, new System.Drawing.Rectangle(0, 0, rect.Width, rect.Height));
                    }
                    else
                    {
                        if (this.Book.commidity.content_type_name == "微课网" || this.Book.commidity.content_type == 198)
                        {
                            e.Graphics.DrawImage(this.Book.ConverBmp, new System.Drawing.Rectangle(0, 0, rect.Width, rect.Height));
                        }
                        else
                        {
                            // Ordinary resources leave a 33px strip at the top and draw the cover
                            // below it. On a 140px-high box, the cover fills y=33 to 140.
                            e.Graphics.DrawImage(this.Book.ConverBmp, new System.Drawing.Rectangle(0, 33, rect.Width, rect.Height-33));
                        }
                    }


                    // 生成蒙版

                    Rectangle titleRect = new Rectangle(0, rect.Height - 34, rect.Width, 34);
                    // A translucent black band (alpha 180) covers the bottom 34px as the title
                    // background, except for 微课网 and type 198 items.
                    if (this.Book.commidity.content_type_name != "微课网"&&this.Book.commidity.content_type!=198)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(180, Color.Black)), titleRect);
                    } 

                    if (!string.IsNullOrEmpty(lblTitle.Text.Trim()))
                    {
                        StringFormat strFormat = new StringFormat();//用来控制输出后的对齐方式      
                        strFormat.Alignment = StringAlignment.Center;

                        SizeF sizeF = e.Graphics.MeasureString(lblTitle.Text.Trim(), lblTitle.Font);

                        titleRect.X = 2;
                        // Centers the text vertically in the band. With a 140px box, the band
                        // starts at 106; a 19px-high text gives (34-19)/2 + 106 = 113.
                        titleRect.Y = (titleRect.Height - (int)sizeF.Height) / 2 + titleRect.Y;
                        // The drawing height comes from the hidden label's height, 25 from the
                        // designer minus 5 = 20, not from the band.
                        titleRect.Height = lblTitle.Height - 5;
                        int a = (int)sizeF.Width;
                        // Normal resources draw light-grey text. 微课网 and 198 items switch lblTitle
                        // to white and assign it a new font, and both changes stay on the label
                        // for later paints.
                        if (this.Book.commidity.content_type_name != "微课网" && this.Book.commidity.content_type != 198)
                        {
                            lblTitle.ForeColor = Color.FromArgb(204, 204, 204);
                        }
                        else
                        {
                            lblTitle.ForeColor = Color.White;
                            lblTitle.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                        }
                        // Type 198 never draws its title text, even though the color and font are
                        // set above.
                        if (this.Book.commidity.content_type != 198)
                        {
                            e.Graphics.DrawString(lblTitle.Text.Trim(), lblTitle.Font, new SolidBrush(lblTitle.ForeColor), titleRect, strFormat);
                        }
                    }
                }

                

            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            // The download overlay's back color is set to dark grey, then the whole panel is
            // filled with a 150-alpha black brush. Both gradient ends are the same color, so the
            // result is a uniform tint.
            this.pnldownpage.BackColor = Color.FromArgb(40, 40, 40);
            Rectangle rectangle = e.ClipRectangle;
            rectangle.Width = this.pnldownpage.Width;
            rectangle.Height = this.pnldownpage.Height;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            LinearGradientBrush linGrBrush = new LinearGradientBrush(rectangle, Color.FromArgb(150, 0, 0, 0), Color.FromArgb(150, 0, 0, 0), 270.0f, false);
            e.Graphics.FillRectangle(linGrBrush, rectangle);
            e.Graphics.Flush();
        }

        private void pboxDele_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the download tile's close button; the leave handler restores the
            // normal one.
            this.pboxBookDDel.SetImage(t => t.Image, ImageResource.teach_Loadingcmd_close_over);
        }

        private void pboxDele_MouseLeave(object sender, EventArgs e)
        {
            this.pboxBookDDel.SetImage(t => t.Image, ImageResource.teach_Loadingcmd_close_up);
        }

        #endregion

        #region 下载视图
        /// <summary>
        /// Set only by the download InitialData, read by RemoveEvent to unsubscribe, and cleared by
        /// DisposeReferece.
        /// </summary>
        public FileTransferInf FileTransferInf = null;
        /// <summary>
        /// Download-view controls are declared here and created by InitializeComponent. They are
        /// public so the code that hosts the tile can reach them.
        /// </summary>
        public DorlaTo.CustomControl.Controls.CustomButton.PictureBoxEx pbxBookimag;
        public Panel pnlpbxBookimag;
        private ProgressBar progressBarbookd;
        public Panel pnldownpage;
        public Label lblBookName;
        public System.Windows.Forms.PictureBox pboxBookDDel;
        public System.Windows.Forms.PictureBox pboxDelBlue;
        public System.Windows.Forms.Label lblbookDProcess ;
        public Panel panel1;
        public DorlaTo.Common.Controls.FileTransfersBarEx fileTransfersBar1;
        public Label lblBookClass;
        /// <summary>
        /// Targets passed to Control.Invoke so that transfer callbacks update the labels on the UI
        /// thread. The download InitialData assigns them, and DisposeReferece clears them.
        /// </summary>
        private TransferInvoke TransferProgressInvoke = null;
        private TransferInvoke TransferCompleteInvoke = null;
        /// <summary>
        /// Bytes transferred at the last forwarded progress event, used to throttle UI updates.
        /// </summary>
        private long lastTransferred = 0;

        /// <summary>
        /// Sets up the tile as a download placeholder. ftfi and ftfi.Transfer must be non-null. The
        /// marshalling delegates are assigned before the events are subscribed, so a callback never
        /// finds them null. This overload does not change pnldownpage's visibility.
        /// </summary>
        public void InitialData(FileTransferInf ftfi, BookModel item)
        {
            FileTransferInf = ftfi;
            Book = item;
            this.pbxBookimag.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.bookshelf_kejian_zenmevex);
            // Stamps the commodity's download time with the current local time in "yyyy-MM-dd
            // HH:mm" form.
            Book.commidity.download_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            toolTippbx.SetToolTip(pbxBookimag, FileTransferInf.Title);
            TransferProgressInvoke = UpdateControlProgress;
            TransferCompleteInvoke = UpdateControlComplete;
            this.ToolStripMenuItemRefreshDownLoad.Visible = false;
            FileTransferInf.Transfer.TransferProgress += Transfer_TransferProgress;
            FileTransferInf.Transfer.TransferComplete += Transfer_TransferComplete;
            // Resets the percentage label for the new transfer.
            this.lblbookDProcess.Text = "0%";
            pnlRefresh.DataBindings.Clear();
            pnlRefresh.DataBindings.Add("visible", Book, "Updated", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// 下载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Transfer_TransferComplete(object sender, TransferCompleteEventArgs e)
        {
            // Control.Invoke needs a window handle, so completion events that arrive before the
            // handle exists or after it is destroyed are dropped. Invoke also blocks the caller
            // until the UI thread has run the update.
            if (IsHandleCreated)
            {
                Invoke(TransferCompleteInvoke, sender, e);
            }
        }

        /// <summary>
        /// 下载过程中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Transfer_TransferProgress(object sender, TransferProgressEventArgs e)
        {
            if (IsHandleCreated)
            {
                // Forwards progress only after more than 1% of the total has passed since the last
                // update. For 10,000,000 bytes the step is 100,000. When the total is under 100
                // bytes, integer division makes the threshold 0, so any increase is forwarded.
                if (e.BytesTransferred - lastTransferred > e.BytesTotalNeedTransferred / 100)
                {
                    lastTransferred = e.BytesTransferred;
                    Invoke(TransferProgressInvoke, sender, e);
                }
                else
                {
                    // The final event, where transferred equals the total, is always forwarded so
                    // the bar and label reach 100%.
                    if (e.BytesTransferred == e.BytesTotalNeedTransferred)
                    {
                        Invoke(TransferProgressInvoke, sender, e);
                    }
                }
            }
        }
        void UpdateControlComplete(object sender, object data)
        {
            // Completion only changes the label to a "checking data" message; the bar keeps its
            // last values.
            lblbookDProcess.Text = "正在检查数据";
        }

        void UpdateControlProgress(object sender, object data)
        {
            var e = data as TransferProgressEventArgs;
            // The bar receives the total and the transferred byte counts and works out its own
            // fill.
            fileTransfersBar1.FileSize = e.BytesTotalNeedTransferred;
            fileTransfersBar1.TotalTransfersSize = e.BytesTransferred;


            // The percentage is rounded to a whole number: 2,500,000 of 10,000,000 shows "25%".
            // Math.Round rounds halves to even, so 12.5 shows 12. A total of zero gives NaN or
            // infinity from float division rather than an exception.
            this.lblbookDProcess.Text = Math.Round((float)e.BytesTransferred /(float) e.BytesTotalNeedTransferred * 100.0) + "%";
        }
        #endregion
    }
}
