/*
 * Shows one BookModel as a tile (thumbnail and title) and carries that item's open, delete,
 * shop-update, save-as, rename and upload actions. InitialData must run first: it stores the
 * model, picks the thumbnail and sets menu visibility, and later calls read Book.commidity.
 * ShowDelet, ShowInList, Show4And3 and ShowTitle then switch the display mode. Mouse enter and
 * leave set a flag that the image panel's Paint handler reads to draw a red hover frame. Actions
 * go through CommityService and the MyApp facade. On Disposed the control unhooks its handlers,
 * clears its image slots and nulls its fields, so no member may be used after disposal.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DorlaTo.Model.CommidityModel;
using System.IO;
using DorlaTo.Model.TeachModel;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using Unity;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Common;
using DorlaTo.ModelService.Service;
using System.ComponentModel;
using DorlaTo.Common.Res;
using DorlaTo.Platform.Core;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.Teach.VModel;
using DorlaTo.Common.Global;
using System.Text.RegularExpressions;
using log4net;
using DorlaTo.ModelService.aldadex;
using DorlaTo.Common.CharHelper;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    public partial class UCShowKeJian_aldadexzy : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Static, so all tiles share one logger; it records only exception messages from failed
        /// open and save-as attempts.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger("moduleTeach");
        public static int count = 0;

        /// <summary>
        /// Set to true only in DeleteUcShowBook, after a confirmed delete of an item that is not a
        /// TeachMatlModel; it is public so other code can check it.
        /// </summary>
        public bool IsDelelte = false;
        /// <summary>
        /// Backing field for ShowDelet; also read by pbxBookimag_MouseEnter to decide whether the
        /// hover frame is drawn.
        /// </summary>
        private bool _ShowDelet = false;
        /// <summary>
        /// These bitmaps are loaded once by InitialBitmap; the hover handlers then swap them into
        /// BackgroundImage, and disposal sets them to null.
        /// </summary>
        private Bitmap delet;
        private Bitmap deletHover;
        private Bitmap bookrefMutibook;
        private Bitmap bookShowcms;
        private Bitmap bookShowcmsHover;
        private Bitmap bookRefresh;
        /// <summary>
        /// Backing field for Book; set by InitialData and cleared on disposal.
        /// </summary>
        private BookModel _book;
        /// <summary>
        /// GetDir keeps its last directory and file list in these fields; DisposedReference nulls
        /// them.
        /// </summary>
        private DirectoryInfo dires;
        private FileInfo[] files;
        /// <summary>
        /// InitializeComponent must run first, because InitialImage, the ellipse region and the
        /// LostFocus hook all use designer controls that do not exist before it.
        /// </summary>
        public UCShowKeJian_aldadexzy()
        {
            InitializeComponent();
            InitialImage();
            InitialBitmap();
            this.Disposed += UCShowKeJian_Disposed;
            // Clips pbxDelet to an ellipse inset by one pixel. With the designer size 17x17 the
            // ellipse is 15x15 at (1,1), so the delete badge is round and its corners are not part
            // of the control.
            GraphicsPath pth = new GraphicsPath();
            pth.AddEllipse(1, 1, pbxDelet.Width - 2, pbxDelet.Height - 2);
            pbxDelet.Region = new Region(pth);
            // LostFocus is hooked here rather than in the designer; it ends an inline rename
            // started by picBoxRename_Click.
            txtKeJianTitle.LostFocus += txtKeJianTitle_LostFocus;
            // Clears the designer placeholder so no text shows until Show4And3 or ShowTitle writes
            // the item name.
            lblTitle.Text = "";
            this.DoubleBuffered = true;
            EditInfoToolStripMenuItem.Visible = false;

        }

        private void DorlaTo_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each field is filled only while still null, so a second call keeps the bitmaps already
        /// loaded.
        /// </summary>
        private void InitialBitmap()
        {
            if (delet == null)
            {
                delet = ImageResource.bookshelf_Delete;
            }
            if (deletHover == null)
            {
                deletHover = ImageResource.bookshelf_DeleteHover;
            }
            if (bookrefMutibook == null)
            {
                bookrefMutibook = ImageResource.bookshelf_bookrefMutibook;
            }
            if(bookShowcms==null)
            {
                bookShowcms = ImageResource.bookshelf_bookShowcms;
            }
            if(bookShowcmsHover==null)
            {
                bookShowcmsHover = ImageResource.bookshelf_bookShowcmshover;
            }
            if(bookRefresh==null)
            {
                bookRefresh = ImageResource.bookshelf_renew_up;
            }
        }

        /// <summary>
        /// pbxDelet and pbxShowcms sit at the same spot (143,6), so the setter shows exactly one of
        /// them: true shows the delete badge, false shows the menu button.
        /// </summary>
        public bool ShowDelet
        {
            get { return _ShowDelet; }
            set
            {
                _ShowDelet = value;
                pbxDelet.Visible = value;
                pbxShowcms.Visible = !value;
            }
        }

        /// <summary>
        /// A plain setter: assigning Book does not refresh the tile; InitialData does that.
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

        /// <summary>
        /// Returns null when the directory does not exist or no file matches; otherwise it returns
        /// the last element of the array GetFiles gives. For example, if a folder holds 1_a.jpg and
        /// 1_b.jpg, it returns whichever of the two is listed last.
        /// </summary>
        public FileInfo GetDir(string path, string filename)
        {
            dires = new DirectoryInfo(path);
            //文件夹不存在多返回null
            if (dires.Exists == false)
                return null;
            // The pattern "1_*" matches any file whose name starts with "1_".
            string fileNameCon = "1_" + "*";
            files = dires.GetFiles(fileNameCon);
            if (files != null && files.Length > 0)
            {
                return files[files.Length - 1];
            }

            return null;
        }
        /// <summary>
        /// For a Normal item, a found thumbnail goes into the full-size pbxBookimag. Otherwise the
        /// small centred pboxDefaultImag shows the default image and pbxBookimag is cleared. Any
        /// other state, Updateing included, shows KeJianHelper.DeletedBookImg. The update item's
        /// visibility is worked out here and again each time the menu opens.
        /// </summary>
        public void InitialData(BookModel model)
        {

            this.Book = model;
            if (this.Book.BookState == BookState.Normal)
            {
                FileInfo fileInf = this.GetDir(this.Book.ThumbsDir, this.Book.commidity.com_name);
                if (fileInf != null)
                {
                    pboxDefaultImag.Visible = false;
                    long filesize = fileInf.Length;
                    // DirectoryName joined with "\\" and Name rebuilds the file's full path.
                    SetPictureBox(this.pbxBookimag, ImageHelper.FromFile(fileInf.DirectoryName + "\\" +
                        fileInf.Name));
                }
                else
                {
                    pboxDefaultImag.Visible = true;
                    SetPictureBox(pboxDefaultImag, ImageResource.teach_IndexList_DefaultKeJian);
                    SetPictureBox(pbxBookimag, null);
                }
            }
            else
            {
                SetPictureBox(pbxBookimag, KeJianHelper.DeletedBookImg);
            }
            // Only a TeachMatlModel keeps pnlResouce visible; this method never sets it back to
            // visible.
            if (!(model is DorlaTo.Model.CommidityModel.TeachMatlModel))
            {
                pnlResouce.Visible = false;
            }
            // The tooltip over the image carries the item name, so it still shows while the title
            // label is cleared or cut off.
            toolTippbx.SetToolTip(pbxBookimag, this.Book.commidity.com_name);
            if (this.Book.Updated || this.Book.BookState == BookState.Updateing)
            {
                ToolStripMenuItemRefreshDownLoad.Visible = true;
            }
            else
            {
                ToolStripMenuItemRefreshDownLoad.Visible = false;
            }

        }

        /// <summary>
        /// Resizes the whole tile to the caller's size. pnlResouce and pnlRefresh are anchored
        /// top-right, so they follow the new right edge; the image panel has no anchor, so its size
        /// stays fixed.
        /// </summary>
        public void Show4And3(int width, int height)
        {
            pnlTitle.Visible = true;
            this.Size = new Size(width, height);
            lblTitle.Text = this.Book.commidity.com_name;
        }
        public void ShowTitle()
        {
            pnlTitle.Visible = true;
            lblTitle.Text = this.Book.commidity.com_name;
        }
        /// <summary>
        /// Setting ShowInList to true hides both corner buttons and removes the image's context
        /// menu. Setting it to false only stores the flag and brings none of them back.
        /// </summary>
        private bool _showInList = false;
        public bool ShowInList
        {
            get
            {
                return _showInList;
            }
            set
            {
                if (value)
                {
                    pbxDelet.Visible = false;
                    pbxShowcms.Visible = false;
                    this.pbxBookimag.ContextMenuStrip = null;
                }
                _showInList = value;
            }
        }
        /// <summary>
        /// The recent-read mode is the list mode plus a hidden pnlResouce.
        /// </summary>
        public void ShowInRecentRead()
        {
            ShowInList = true;
            pnlResouce.Visible = false;
        }

        /// <summary>
        /// Only calls the base; the tile frame is drawn in pnlpbxBookimag_Paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        /// <summary>
        /// Set by the image's MouseEnter and cleared by MouseLeave; pnlpbxBookimag_Paint reads it
        /// to choose between the red frame and the grey border.
        /// </summary>
        private bool pbxBookimagMouseEnter = false;

        /// <summary>
        /// The parent shows a wait cursor and is repainted before the modal confirm dialog, so the
        /// cursor change is visible. The cursor is reset after DeleteUcShowBook returns, whether
        /// the user confirmed or cancelled.
        /// </summary>
        private void pbxDelet_Click(object sender, System.EventArgs e)
        {
            Control parent = this.Parent;
            if (parent != null)
            {
                parent.Cursor = Cursors.WaitCursor;
                this.Parent.Refresh();
            }
            DeleteUcShowBook(this.Book);
            if (parent != null)
            {
                parent.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reuses the double-click path; that handler ignores sender and e, so passing null is
        /// enough.
        /// </summary>
        private void ToolStripMenuItemRead_Click(object sender, System.EventArgs e)
        {
            this.pbxBookimag_DoubleClick(null, null);
        }

        private void ToolStripMenuItemDelet_Click(object sender, System.EventArgs e)
        {
            Control parent = this.Parent;
            if (parent != null)
            {
                parent.Cursor = Cursors.WaitCursor;
                this.Parent.Refresh();
            }
            DeleteUcShowBook(this.Book);
            if (parent != null)
            {
                parent.Cursor = Cursors.Default;
            }
        }

        private void ToolStripMenuItemRefreshDownLoad_Click(object sender, System.EventArgs e)
        {
            UpdateBook(this.Book);
        }

        private void ToolStripMenuItemShowInf_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// In delete mode (ShowDelet true) no hover frame is drawn. Refresh repaints at once
        /// instead of waiting for a later paint. pboxDefaultImag shares this handler.
        /// </summary>
        private void pbxBookimag_MouseEnter(object sender, System.EventArgs e)
        {
            if (!ShowDelet)
            {
                pbxBookimagMouseEnter = true;
                pnlpbxBookimag.Refresh();
            }
        }

        //设置蒙层效果
        private void pbxBookimag_MouseLeave(object sender, System.EventArgs e)
        {
            pbxBookimagMouseEnter = false;
            pnlpbxBookimag.Refresh();

        }

        /// <summary>
        /// On hover, 2 px red lines run along the top and down both sides to Height-30, and the
        /// sides then fade from red to white down to Height-2. With the designer size 166x125, the
        /// solid sides end at y=95 and the gradient runs from 95 to 123. Without hover, a 1 px
        /// light-grey rectangle 164x123 is drawn at (1,1).
        /// </summary>
        private void pnlpbxBookimag_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (pbxBookimagMouseEnter)
            {
                e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(255, 20, 20)), 2),
                    1,
                    1,
                    this.pnlpbxBookimag.Width,
                    1);
                e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(255, 20, 20)), 2),
                    1,
                    1,
                    1,
                    this.pnlpbxBookimag.Height - 30);
                e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(255, 20, 20)), 2),
                    this.pnlpbxBookimag.Width - 1,
                    0,
                    this.pnlpbxBookimag.Width - 1,
                    this.pnlpbxBookimag.Height - 30);
                using (Brush brush = new LinearGradientBrush(new Point(1, this.pnlpbxBookimag.Height - 30),
                     new Point(1, this.pnlpbxBookimag.Height),
                    Color.FromArgb(255, 20, 20), Color.White)
                    )
                {
                    e.Graphics.DrawLine(new Pen(brush, 2),
                        new Point(1, this.pnlpbxBookimag.Height - 30),
                        new Point(1, this.pnlpbxBookimag.Height - 2));
                    e.Graphics.DrawLine(new Pen(brush, 2),
                      new Point(this.pnlpbxBookimag.Width - 1, this.pnlpbxBookimag.Height - 30),
                      new Point(this.pnlpbxBookimag.Width - 1, this.pnlpbxBookimag.Height - 2));
                }
            }
            else
            {
                e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(221, 221, 221)), 1),
                    new Rectangle(1, 1, this.pnlpbxBookimag.Width - 2, this.pnlpbxBookimag.Height - 2));
            }
        }

        private void pbxBookimag_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        /// <summary>
        /// Swaps the menu button to its hover bitmap; MouseLeave swaps it back.
        /// </summary>
        private void pbxShowcms_MouseEnter(object sender, System.EventArgs e)
        {
            this.pbxShowcms.BackgroundImage = bookShowcmsHover;
        }

        private void pbxShowcms_MouseLeave(object sender, System.EventArgs e)
        {
            this.pbxShowcms.BackgroundImage = bookShowcms;
        }

        /// <summary>
        /// The point is in this control's coordinates. At the designer width of 175 the menu opens
        /// at (145,30), just below the menu button. cmsBookOp_Opening runs before the menu appears.
        /// </summary>
        private void pbxShowcms_Click(object sender, System.EventArgs e)
        {
            cmsBookOp.Show(this, this.Width - 30, 30);
        }

        /// <summary>
        /// Swaps the delete badge to its hover bitmap; MouseLeave swaps it back.
        /// </summary>
        private void pbxDelet_MouseEnter(object sender, System.EventArgs e)
        {
            this.pbxDelet.BackgroundImage = deletHover;
        }

        private void pbxDelet_MouseLeave(object sender, System.EventArgs e)
        {
            this.pbxDelet.BackgroundImage = delet;
        }

        /// <summary>
        /// Public and shared by the image, the default image and the Read menu item. A deleted item
        /// only gets a warning. The timing passed to PerformanceCounter includes any time spent in
        /// dialogs.
        /// </summary>
        public void pbxBookimag_DoubleClick(object sender, System.EventArgs e)
        {
            DateTime startTime = System.DateTime.Now;
            if (!this.Book.commidity.IsDataDeleted())
            {
                this.ReadBook(this.Book);
            }
            else
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData("该资源已经被删除！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                    dlg.ShowDialog();
                }
            }
            DebugHelper.PerformanceCounter("性能测试-打开课件耗时", startTime);
        }

        private void pnlResouce_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Worked out again on every opening, because Updated or BookState may change after
        /// InitialData ran.
        /// </summary>
        private void cmsBookOp_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Book.Updated || this.Book.BookState == BookState.Updateing)
            {
                ToolStripMenuItemRefreshDownLoad.Visible = true;
            }
            else
            {
                ToolStripMenuItemRefreshDownLoad.Visible = false;
            }
        }

        /// <summary>
        /// There are three paths. A TeachMatlModel gets a warning about multimedia books; on OK it
        /// is deleted, but IsDelelte stays false and the image stays. A ProjectModel that is the
        /// active project is refused. Anything else is deleted after confirmation, with the image
        /// cleared first and IsDelelte set.
        /// </summary>
        public void DeleteUcShowBook(BookModel model)
        {
            if (model is TeachMatlModel)
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData("删除后对应的多媒体书将无法打开，需要重新下载电子课本后才能查看，你确定要删除吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        CommityService.Instance.DeletCommity(model as TeachMatlModel);
                    }
                }
            }
            else
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    string str = "删除后需要重新下载，你确定要删除吗？";
                    if (model is ProjectModel)
                    {
                        str = "你确定要删除吗？";
                        // The chain of null checks goes TeachBus, then TeachContext, then
                        // ActivieProject before comparing commidity.id, so with no open project
                        // the comparison is skipped and the delete prompt follows.
                        if (MyApp.Facade.BusLayer().TeachBus != null && MyApp.Facade.BusLayer().TeachBus.TeachContext != null &&
                              MyApp.Facade.BusLayer().TeachBus.TeachContext.ActivieProject != null && MyApp.Facade.BusLayer().TeachBus.TeachContext.ActivieProject.commidity.id == model.commidity.id)
                        {
                            // Whichever button is pressed, the method returns here without
                            // deleting.
                            dlg.InitialData("请先关闭该备授课后再试！", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);
                            dlg.ShowDialog();
                            return;
                        }
                    }
                    dlg.InitialData(str, "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // The image is cleared before DeletCommity is called.
                        this.pbxBookimag.SetImage(t => t.Image, null);
                        CommityService.Instance.DeletCommity(model);
                        IsDelelte = true;
                    }
                }
            }
        }
        /// <summary>
        /// A multimedia book whose Father is not Normal, or an item CommityService refuses, stops
        /// with a message. Otherwise OpenCommity runs, and ShouldShow decides whether to switch to
        /// the reader module. Any exception in this sequence shows the failure dialog.
        /// </summary>
        private void ReadBook(BookModel book)
        {
            try
            {
                if (book is MultimediaBookModel && ((MultimediaBookModel)book).Father.BookState != BookState.Normal)
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData("该资源对应的电子课本已经被删除！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                        dlg.ShowDialog();
                    }
                    return;
                }
                // An item that cannot be opened yet shows a message and is not opened.
                if (!CommityService.Instance.CanOpenCommity(book))
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData("该文件无法打开，请稍后再试！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                        dlg.ShowDialog();
                    }
                    return;
                }
                CommityService.Instance.OpenCommity(book);
                if (CommityService.Instance.ShouldShow(book))
                {
                    string moduleName = "moduleReader";
                    // IMainViewService is resolved from the Unity container that the service
                    // locator hands out.
                    var result = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
                    // An existing reader view is closed first; PerformClick then shows the module
                    // again for the book just opened.
                    CloseReaderView(moduleName);
                    result.PerformClick(moduleName);
                }

            }
            catch (Exception ex)
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData("打开失败！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                    dlg.ShowDialog();
                    // Only the exception message is logged, at Debug level; the stack trace is
                    // not.
                    _logger.DebugFormat(ex.Message);
                }
            }
        }

        /// <summary>
        /// Resolves the IHost registered under the given name and passes its View to
        /// MainBus.CloseModuleView. If either as-cast gives null, reading View throws; when called
        /// from ReadBook, that lands in its catch.
        /// </summary>
        private static void CloseReaderView(string name)
        {
            FrmViewBase frmView = (MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IHost>(name) as HostBase).View as FrmViewBase;
            MyApp.Facade.BusLayer().MainBus.CloseModuleView(frmView);
        }
        /// <summary>
        /// Builds a shop route from platform_id and hands the whole string to PerformClick. For
        /// example, platform_id 42 gives "moduleShop?shop/toCommidityDetail.do?id=42".
        /// </summary>
        private void UpdateBook(BookModel book)
        {

            string url = "moduleShop?shop/toCommidityDetail.do?id=" + book.commidity.platform_id;
            var result = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            result.PerformClick(url);
        }

        private void ToolStripMenuItemPreviewProject_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// A ProjectModel is exported as .ucl through ExportData. A MultimediaBookModel is saved as
        /// .epub from ConverFullFileName. Any other type does nothing. The suggested file name is
        /// com_name plus the extension, so "Unit1" becomes "Unit1.ucl". Errors show the failure
        /// dialog and log the message.
        /// </summary>
        private void ToolStripMenuItemSaveAs_Click(object sender, System.EventArgs e)
        {
            if (this.Book is ProjectModel)
            {
                SaveFileDialog save = new SaveFileDialog();
                save.FileName = this.Book.commidity.com_name + ".ucl";
                save.Filter = "课件包 (*.ucl)|*.ucl";
                if (save.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        CommityService.Instance.ExportData(this.Book, save.FileName, null);
                    }
                    catch (Exception ex)
                    {
                        using (MessageBoxDlg dlg = new MessageBoxDlg())
                        {
                            dlg.InitialData("打开失败！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                            dlg.ShowDialog();
                            _logger.DebugFormat(ex.Message);
                        }
                    }
                }
            }
            else if (this.Book is MultimediaBookModel)
            {
                SaveFileDialog save = new SaveFileDialog();
                save.FileName = this.Book.commidity.com_name + ".epub";
                save.Filter = "书籍包 (*.epub)|*.epub";
                if (save.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        CommityService.Instance.Save(this.Book, this.Book.ConverFullFileName, "", save.FileName, null);
                    }
                    catch (Exception ex)
                    {
                        using (MessageBoxDlg dlg = new MessageBoxDlg())
                        {
                            dlg.InitialData("打开失败！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                            dlg.ShowDialog();
                            _logger.DebugFormat(ex.Message);
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Same shop navigation as the update menu item.
        /// </summary>
        private void pnlRefresh_Click(object sender, EventArgs e)
        {
            UpdateBook(this.Book);
        }

        private void ReNameToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void EditInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void ImportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Gives the tile a selected look. Narrowing lblTitle from 166 to 121 keeps it clear of the
        /// rename button at x=127 and the delete button at x=146.
        /// </summary>
        private void pbxBookimag_Click(object sender, EventArgs e)
        {
            this.BackColor = ColorTranslator.FromHtml("#e4e4e4");
            lblTitle.BackColor = ColorTranslator.FromHtml("#e4e4e4");
            lblTitle.Width = 121;
            picBoxDelete.Visible = true;
            picBoxUpload.Visible = true;
        }

        /// <summary>
        /// lblTitle.Click also runs this, so clicking the title starts editing. The text box takes
        /// over the label's place until it loses focus.
        /// </summary>
        private void picBoxRename_Click(object sender, EventArgs e)
        {
            txtKeJianTitle.Text = lblTitle.Text;
            lblTitle.Visible = false;
            txtKeJianTitle.Visible = true;
        }
        /// <summary>
        /// RenameForKeJian runs first, while the text box still holds the typed name; the label is
        /// then shown again with either the new or the old title.
        /// </summary>
        void txtKeJianTitle_LostFocus(object sender, EventArgs e)
        {
            RenameForKeJian();
            txtKeJianTitle.Visible = false;
            lblTitle.Visible = true;
        }
        /// <summary>
        /// The same cursor-wrapped delete as pbxDelet_Click, but public.
        /// </summary>
        public void picBoxDelete_Click(object sender, EventArgs e)
        {
            Control parent = this.Parent;
            if (parent != null)
            {
                parent.Cursor = Cursors.WaitCursor;
                this.Parent.Refresh();
            }
            DeleteUcShowBook(this.Book);
            if (parent != null)
            {
                parent.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 只包含字母、汉字、数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsMatch(string str)
        {
            // Inside brackets '|' is a literal, so besides CJK U+4E00–U+9FA5, ASCII letters and
            // digits, the class also allows '_' and '|'. The length must be 1 to 50. "第一课" and
            // "a_b" pass; "a b" and "" fail.
            return Regex.IsMatch(str, @"^[\u4e00-\u9fa5|a-zA-Z0-9|_]{1,50}$");
        }

        /// <summary>
        /// The pattern is tested on the raw text, so any space, leading or trailing included,
        /// rejects the name with no message. If UpdateCommity throws, the in-memory com_name
        /// already holds the new value.
        /// </summary>
        public void RenameForKeJian()
        {
            try
            {
                if (IsMatch(txtKeJianTitle.Text))
                {
                    // If UpdateCommity throws, the empty catch swallows it, and the label and
                    // tooltip keep the old title.
                    this.Book.commidity.com_name = txtKeJianTitle.Text.Trim();
                    CommityService.Instance.UpdateCommity(this.Book);
                    lblTitle.Text = txtKeJianTitle.Text.Trim();
                    this.toolTippbx.SetToolTip(this.pbxBookimag, this.Book.commidity.com_name);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The order matters. RemoveEvent runs first, while the fields still hold controls; once
        /// DisposedReference has nulled them, each null check in RemoveEvent would skip its unhook.
        /// </summary>
        void UCShowKeJian_Disposed(object sender, EventArgs e)
        {
            RemoveEvent();
            DisposeImage();
            DisposedBitMap();
            DisposedReference();
        }

        /// <summary>
        /// A thin wrapper that routes every Image assignment in this class through the SetImage
        /// extension.
        /// </summary>
        private void SetPictureBox(PictureBox pb, Image img)
        {
            pb.SetImage(t => t.Image, img);
        }

        /// <summary>
        /// Reads the cached bitmaps, so InitialBitmap must have filled them first or null is
        /// assigned.
        /// </summary>
        private void InitialBackgroundImage()
        {
            this.pnlResouce.SetImage(t => t.BackgroundImage, bookrefMutibook);
            this.pbxShowcms.SetImage(t => t.BackgroundImage, bookShowcms);
            this.pbxDelet.SetImage(t => t.BackgroundImage, delet);
            this.pnlRefresh.SetImage(t => t.BackgroundImage, bookRefresh);
        }

        /// <summary>
        /// picBoxUpload and picBoxRename both get teach_IndexList_rename for all four states;
        /// picBoxDelete gets teach_IndexList_delete.
        /// </summary>
        private void InitialImage()
        {
            this.picBoxUpload.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_rename);
            this.picBoxUpload.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_rename);
            this.picBoxUpload.SetImage(t => t.DownImage, ImageResource.teach_IndexList_rename);
            this.picBoxUpload.SetImage(t => t.SelectedImage, ImageResource.teach_IndexList_rename);

            this.picBoxDelete.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_delete);
            this.picBoxDelete.SetImage(t => t.DownImage, ImageResource.teach_IndexList_delete);
            this.picBoxDelete.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_delete);
            this.picBoxDelete.SetImage(t => t.SelectedImage, ImageResource.teach_IndexList_delete);

            this.picBoxRename.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_rename);
            this.picBoxRename.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_rename);
            this.picBoxRename.SetImage(t => t.DownImage, ImageResource.teach_IndexList_rename);
            this.picBoxRename.SetImage(t => t.SelectedImage, ImageResource.teach_IndexList_rename);
        }

        /// <summary>
        /// Undoes InitialImage and the background assignments, and also clears both picture boxes'
        /// Image, through the same SetImage extension.
        /// </summary>
        private void DisposeImage()
        {
            this.picBoxUpload.SetImage(t => t.NormalImage, null);
            this.picBoxUpload.SetImage(t => t.DownImage, null);
            this.picBoxUpload.SetImage(t => t.HoverImage, null);
            this.picBoxUpload.SetImage(t => t.SelectedImage, null);

            this.picBoxDelete.SetImage(t => t.NormalImage, null);
            this.picBoxDelete.SetImage(t => t.DownImage, null);
            this.picBoxDelete.SetImage(t => t.HoverImage, null);
            this.picBoxDelete.SetImage(t => t.SelectedImage, null);

            this.picBoxRename.SetImage(t => t.NormalImage, null);
            this.picBoxRename.SetImage(t => t.HoverImage, null);
            this.picBoxRename.SetImage(t => t.DownImage, null);
            this.picBoxRename.SetImage(t => t.SelectedImage, null);

            this.pnlResouce.SetImage(t => t.BackgroundImage, null);
            this.pbxShowcms.SetImage(t => t.BackgroundImage,  null);
            this.pbxDelet.SetImage(t => t.BackgroundImage,  null);
            this.pnlRefresh.SetImage(t => t.BackgroundImage, null);

            this.pbxBookimag.SetImage(t => t.Image, null);
            this.pboxDefaultImag.SetImage(t => t.Image, null);
        }

        /// <summary>
        /// Applies the SetImage extension to this control's own bitmap fields through the member
        /// expressions.
        /// </summary>
        private void DisposedBitMap()
        {
            this.SetImage(t => t.delet, null);
            this.SetImage(t => t.deletHover, null);
            this.SetImage(t => t.bookrefMutibook, null);
            this.SetImage(t => t.bookShowcms, null);
            this.SetImage(t => t.bookShowcmsHover, null);
            this.SetImage(t => t.bookRefresh, null);
        }

        /// <summary>
        /// Disposes the tooltip and the menu and then nulls every field. After this, any handler or
        /// public member that reaches a control throws, so nothing may call into the instance.
        /// </summary>
        private void DisposedReference()
        {
            if (toolTippbx != null)
            {
                toolTippbx.RemoveAll();
                toolTippbx.Dispose();
            }
            if (cmsBookOp != null)
            {
                cmsBookOp.Dispose();
            }
            _book = null;
            files = null;
            dires = null;
            delet = null;
            deletHover = null;
            bookrefMutibook = null;
            bookShowcms = null;
            bookShowcmsHover = null;
            bookRefresh = null;


            cmsBookOp = null;
            ToolStripMenuItemRead = null;
            ToolStripMenuItemDelet = null;
            ToolStripMenuItemShowInf = null;
            pbxDelet = null;
            ToolStripMenuItemRefreshDownLoad = null;
            pnlResouce = null;
            pbxShowcms = null;
            ToolStripMenuItemMbook = null;
            pnlTitle = null;
            ToolStripMenuItemSaveAs = null;
            ToolStripMenuItemPreviewProject = null;
            pnlRefresh = null;
            ReNameToolStripMenuItem = null;
            EditInfoToolStripMenuItem = null;
            ImportToolStripMenuItem = null;
            lblTitle = null;
            txtKeJianTitle = null;
            picBoxUpload = null;
            picBoxDelete = null;
            picBoxRename = null;
            pbxBookimag = null;
            toolTippbx = null;
            pnlpbxBookimag = null;
            pboxDefaultImag = null;
        }

        /// <summary>
        /// Mirrors the designer and constructor wiring, one handler at a time. Disposed is unhooked
        /// first so this cleanup cannot run again for this instance.
        /// </summary>
        private void RemoveEvent()
        {
            this.Disposed -= UCShowKeJian_Disposed;
            if (txtKeJianTitle != null)
            {
                txtKeJianTitle.LostFocus -= txtKeJianTitle_LostFocus;
            }
            if (cmsBookOp != null)
            {
                cmsBookOp.Opening -= cmsBookOp_Opening;
            }
            if (ToolStripMenuItemRead != null)
            {
                ToolStripMenuItemRead.Click -= ToolStripMenuItemRead_Click;
            }
            if (ToolStripMenuItemDelet != null)
            {
                ToolStripMenuItemDelet.Click -= ToolStripMenuItemDelet_Click;
            }
            if (ToolStripMenuItemShowInf != null)
            {
                ToolStripMenuItemShowInf.Click -= ToolStripMenuItemShowInf_Click; ;
            }
            if (ToolStripMenuItemRefreshDownLoad != null)
            {
                ToolStripMenuItemRefreshDownLoad.Click -= ToolStripMenuItemRefreshDownLoad_Click;
            }
            if (ToolStripMenuItemMbook != null)
            {
                ToolStripMenuItemMbook.Click -= pnlResouce_Click;
            }
            if (ToolStripMenuItemSaveAs != null)
            {
                ToolStripMenuItemSaveAs.Click -= ToolStripMenuItemSaveAs_Click;
            }
            if (ToolStripMenuItemPreviewProject != null)
            {
                ToolStripMenuItemPreviewProject.Click -= ToolStripMenuItemPreviewProject_Click;
            }
            if (ReNameToolStripMenuItem != null)
            {
                ReNameToolStripMenuItem.Click -= ReNameToolStripMenuItem_Click;
            }
            if (EditInfoToolStripMenuItem != null)
            {
                EditInfoToolStripMenuItem.Click -= EditInfoToolStripMenuItem_Click;
            }
            if (ImportToolStripMenuItem != null)
            {
                ImportToolStripMenuItem.Click -= ImportToolStripMenuItem_Click;
            }
            if (pbxDelet != null)
            {
                pbxDelet.Click -= this.pbxDelet_Click;
            }
            if (pbxDelet != null)
            {
                pbxDelet.MouseEnter -= this.pbxDelet_MouseEnter;
            }
            if (pbxDelet != null)
            {
                pbxDelet.MouseLeave -= this.pbxDelet_MouseLeave;
            }
            if (pbxBookimag != null)
            {
                pbxBookimag.Click -= pbxBookimag_Click;
            }
            if (pbxBookimag != null)
            {
                pbxBookimag.DoubleClick -= pbxBookimag_DoubleClick;
            }
            if (pbxBookimag != null)
            {
                pbxBookimag.MouseClick -= pbxBookimag_MouseClick;
            }
            if (pbxBookimag != null)
            {
                pbxBookimag.MouseEnter -= pbxBookimag_MouseEnter;
            }
            if (pbxBookimag != null)
            {
                pbxBookimag.MouseLeave -= pbxBookimag_MouseLeave;
            }
            if (pnlResouce != null)
            {
                pnlResouce.Click -= pnlResouce_Click;
            }
            if (pnlpbxBookimag != null)
            {
                pnlpbxBookimag.Paint -= pnlpbxBookimag_Paint;
            }
            if (pboxDefaultImag != null)
            {
                pboxDefaultImag.Click -= pbxBookimag_Click;
            }
            if (pboxDefaultImag != null)
            {
                pboxDefaultImag.DoubleClick -= pbxBookimag_DoubleClick;
            }
            if (pboxDefaultImag != null)
            {
                pboxDefaultImag.MouseClick -= pbxBookimag_MouseClick;
            }
            if (pboxDefaultImag != null)
            {
                pboxDefaultImag.MouseEnter -= pbxBookimag_MouseEnter;
            }
            if (pboxDefaultImag != null)
            {
                pboxDefaultImag.MouseLeave -= pbxBookimag_MouseLeave;
            }
            if (pbxShowcms != null)
            {
                pbxShowcms.Click -= pbxShowcms_Click;
            }
            if (pbxShowcms != null)
            {
                pbxShowcms.MouseEnter -= this.pbxShowcms_MouseEnter;
            }
            if (pbxShowcms != null)
            {
                pbxShowcms.MouseLeave -= this.pbxShowcms_MouseLeave;
            }
            if (picBoxRename != null)
            {
                picBoxRename.Click -= picBoxRename_Click;
            }
            if (lblTitle != null)
            {
                lblTitle.Click -= picBoxRename_Click;
            }
            if (pnlRefresh != null)
            {
                pnlRefresh.Click -= pnlRefresh_Click;
            }
            this.Load -= DorlaTo_Load;
        }

        /// <summary>
        /// After OK, the project is written to a temporary .ucl in TemplateDir (created if
        /// missing), J4005 is called, and the file is deleted. The path joins TemplateDir and the
        /// id with no added separator: TemplateDir "T\" and id 7 give "T\7.ucl". Exceptions are not
        /// caught here.
        /// </summary>
        private void picBoxUpload_Click(object sender, EventArgs e)
        {
            using (MessageBoxDlg dlg = new MessageBoxDlg())
            {
                string message = "你确定要上传课件吗？";
                dlg.InitialData(message, "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The as-cast gives null when Book is not a ProjectModel, and that null is
                    // passed on to SaveUclFile.
                    ProjectModel proj = this.Book as ProjectModel;
                    string fileName = GlobalVariant.Instance.TemplateDir + this.Book.commidity.id + ".ucl";
                    if (!System.IO.Directory.Exists(GlobalVariant.Instance.TemplateDir))
                    {
                        System.IO.Directory.CreateDirectory(GlobalVariant.Instance.TemplateDir);
                    }
                    TeachViewModel teachViewModel = new TeachViewModel();
                    teachViewModel.SaveUclFile(proj, fileName);

                    AldadexService aldadexService = new AldadexService();
                    aldadexService.J4005("");
                    File.Delete(fileName);
                }
            }
        }

    }
}
