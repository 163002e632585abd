/*
 * Displays one book or courseware item as a clickable tile with a cover image, a title, a hover
 * border, a context menu and delete and rename controls. The constructor builds the child
 * controls, loads the button images and caches the hover bitmaps. The caller then binds an item
 * with InitialData and can adjust the layout with Show4And3, ShowTitle, ShowInList or
 * ShowInRecentRead. After that, user actions go through CommityService: double-clicking reads the
 * item, delete paths confirm and then remove it, and rename commits when the title box loses
 * focus. When the control is disposed, it unhooks its events, clears its images and nulls its
 * references, in that order.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using Unity;


using DorlaTo.Common.Res;

using DorlaTo.Teach.ZenmeVexList.View;
using DorlaTo.ModelService.Service;

using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Controls;
using DorlaTo.Common;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    public partial class UCShowKeJian : UserControl
    {
        /// <summary>
        /// One logger shared by all tiles; it only records exception messages when opening or
        /// exporting fails.
        /// </summary>
        static log4net.ILog _logger = log4net.LogManager.GetLogger("moduleTeach");

        /// <summary>
        /// Becomes true only after the user confirms deleting an item that isn't a TeachMatlModel.
        /// Nothing here resets it, so a caller can read it after a delete action to decide whether
        /// to drop the tile.
        /// </summary>
        public bool IsDelelte = false;

        /// <summary>
        /// Backing field for ShowDelet; while it is true, pbxBookimag_MouseEnter skips the hover
        /// border.
        /// </summary>
        private bool _ShowDelet = false;

        /// <summary>
        /// Bitmaps cached from the image resources by InitialBitmap. The hover handlers swap them
        /// onto the round delete button and the menu button, and cleanup clears them.
        /// </summary>
        Bitmap delet = null;
        Bitmap deletHover = null;
        Bitmap bookrefMutibook = null;
        Bitmap bookShowcms = null;
        Bitmap bookShowcmsHover = null;
        Bitmap bookRefresh = null;
        /// <summary>
        /// The bound item, set by InitialData. Almost every handler dereferences Book.commidity, so
        /// InitialData must run before the tile is shown to the user.
        /// </summary>
        private BookModel _book;

        /// <summary>
        /// Working state for GetDir, kept as fields so that DisposedReference can clear them.
        /// </summary>
        DirectoryInfo dires = null;
        FileInfo[] files = null;

        private bool _showInList = false;

        public static int count = 0;

        /// <summary>
        /// InitializeComponent must come first, because InitialImage and the ellipse region use the
        /// designer-created controls. InitialBitmap fills the bitmap cache before any hover event
        /// can fire. Hooking Disposed makes the custom cleanup run when the control goes away.
        /// </summary>
        public UCShowKeJian()
        {

            InitializeComponent();
            InitialImage();
            InitialBitmap();
            Disposed += new EventHandler(UCShowKeJian_Disposed);

            // Clips the 17x17 delete box to an ellipse inset by one pixel, that is 15x15 at (1,1),
            // so only the round area paints and takes clicks.
            GraphicsPath gp = new GraphicsPath();

            gp.AddEllipse(1, 1, pbxDelet.Width - 2, pbxDelet.Height - 2);
            pbxDelet.Region = new Region(gp);

            // The designer doesn't wire LostFocus, so it is attached here; losing focus is what
            // commits a rename.
            txtKeJianTitle.LostFocus += txtKeJianTitle_LostFocus;

            // Replaces the designer's placeholder text, so an unbound tile has an empty title
            // until ShowTitle or Show4And3 fills it in.
            lblTitle.Text = "";

            DoubleBuffered = true;

            // The designer leaves this item visible; it is hidden here at construction time.
            EditInfoToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// In design mode it returns at once; otherwise it does nothing further.
        /// </summary>
        private void DorlaTo_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
        }
        /// <summary>
        /// Each field loads only while it is null, so calling this again keeps the bitmaps already
        /// cached.
        /// </summary>
        private void InitialBitmap()
        {
            if (delet == null)
            {
                delet = Common.Res.ImageResource.bookshelf_Delete;
            }
            if (deletHover == null)
            {
                deletHover = Common.Res.ImageResource.bookshelf_DeleteHover;
            }
            if (bookrefMutibook == null)
            {
                bookrefMutibook = Common.Res.ImageResource.bookshelf_bookrefMutibook;
            }
            if (bookShowcms == null)
            {
                bookShowcms = Common.Res.ImageResource.bookshelf_bookShowcms;
            }
            if (bookShowcmsHover == null)
            {
                bookShowcmsHover = Common.Res.ImageResource.bookshelf_bookShowcmshover;
            }
            if (bookRefresh == null)
            {
                bookRefresh = Common.Res.ImageResource.bookshelf_renew_up;
            }
        }
        /// <summary>
        /// Switches between delete mode, where the round delete button shows, and normal mode,
        /// where the menu button shows. Both buttons sit at (143,6), so each assignment shows
        /// exactly one of them.
        /// </summary>
        public bool ShowDelet
        {
            set
            {
                _ShowDelet = value;
                pbxDelet.Visible = value;
                pbxShowcms.Visible = !value;
            }
            get
            {
                return _ShowDelet;
            }
        }

        /// <summary>
        /// Setting this alone doesn't refresh the cover, tooltip or title; InitialData does that.
        /// </summary>
        public BookModel Book
        {
            set { _book = value; }
            get { return _book; }
        }

        /// <summary>
        /// Returns the last file matching the pattern, in whatever order DirectoryInfo.GetFiles
        /// yields. It returns null when the directory doesn't exist or when nothing matches.
        /// </summary>
        public FileInfo GetDir(string path, string filename)
        {
          
            dires = new System.IO.DirectoryInfo(@path);
            if (!dires.Exists)
            {
                return null;
            }
           // Matches names that begin with "1_". Example: if "1_a.png" and "1_b.png" come back in
           // that order, "1_b.png" is returned.
           string filter = "1_*";
            // 只查找文件名
            files = dires.GetFiles(filter);
            if (files != null && files.Length > 0)
            {
                return files[files.Length - 1];
            }
            return null;
        }

        /// <summary>
        /// For an Ok item it shows the first thumbnail found, or the default icon when there is
        /// none. For any other state it shows the deleted-item image. It then sets the resource
        /// panel, the tooltip and the update menu item from the model.
        /// </summary>
        public void InitialData(BookModel model)
        {
            Book = model;
            if (Book.BookState == BookState.Ok)
            {
                // The item's ThumbsDir is the folder searched for the thumbnail.
                FileInfo info = GetDir(model.ThumbsDir, model.commidity.com_name);
                if (info != null)
                {
                    pboxDefaultImag.Visible = false;
                    long len = info.Length;
                    // Builds the full path as folder plus backslash plus name, for example
                    // C:\thumbs and 1_a.png give C:\thumbs\1_a.png.
                    pbxBookimag.SetImage(t=>t.Image,ImageHelper.FromFile(info.DirectoryName + "\\" + info.Name));
                }
                else
                {
                    // The default icon is a smaller box (65x56 at 51,33) over the cover. It shares
                    // the cover's click, double-click and hover handlers, so the tile reacts the
                    // same way over it.
                    pboxDefaultImag.Visible = true;
                    pboxDefaultImag.SetImage(t => t.Image, ImageResource.teach_IndexList_DefaultKeJian);
                    // Clears the cover so that only the default icon shows over the blank area.
                    pbxBookimag.SetImage(t => t.Image, null);
                }
            }
            else
            {
                // Any state other than Ok, including NeedDownload, gets the deleted-item image.
                pbxBookimag.SetImage(t=>t.Image,KeJianHelper.DeletedBookImg);
            }

            // The resource panel stays visible only for TeachMatlModel items.
            if (!(model is TeachMatlModel))
            {
                pnlResouce.Visible = false;
            }
            // The tooltip carries the full name, which the ellipsized title label may cut short.
            toolTippbx.SetToolTip(pbxBookimag, Book.commidity.com_name);

            // Uses the same rule as cmsBookOp_Opening. It runs once at bind time, and again each
            // time the menu opens, so later changes to Updated or BookState are picked up.
            if (Book.Updated || Book.BookState == BookState.NeedDownload)
            {
                ToolStripMenuItemRefreshDownLoad.Visible = true;
            }
            else
            {
                ToolStripMenuItemRefreshDownLoad.Visible = false;
            }

        }

        /// <summary>
        /// The cover panel has no anchors, so it keeps its relative position when the tile is
        /// resized, while the top-right-anchored buttons follow the right edge.
        /// </summary>
        public void Show4And3(int width, int height)
        {
            pnlTitle.Visible = true;
            Size = new Size(width, height);
            lblTitle.Text = Book.commidity.com_name;
        }

        /// <summary>
        /// Same as Show4And3 but keeps the current size.
        /// </summary>
        public void ShowTitle()
        {
            pnlTitle.Visible = true;
            lblTitle.Text = Book.commidity.com_name;
        }

        /// <summary>
        /// Setting it to true hides both corner buttons and removes the cover's context menu.
        /// Setting it to false only records the value and restores none of them.
        /// </summary>
        public bool ShowInList
        {
            set
            {
                if (value)
                {
                    pbxDelet.Visible = false;
                    pbxShowcms.Visible = false;
                    pbxBookimag.ContextMenuStrip = null;
                }
                _showInList = value;
            }
            get
            {
                return _showInList;
            }
        }

        /// <summary>
        /// A list-style tile that also hides the resource panel.
        /// </summary>
        public void ShowInRecentRead()
        {
            ShowInList = true;
            pnlResouce.Visible = false;
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Sets a wait cursor on the parent and refreshes it, so the cursor and current state
        /// repaint before the modal confirm dialog and the delete call block the thread. The cursor
        /// is restored afterwards.
        /// </summary>
        private void pbxDelet_Click(object sender, EventArgs e)
        {
            Control parent = this.Parent;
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
        /// Reuses the double-click path; the null sender and args are fine because that handler
        /// doesn't read them.
        /// </summary>
        private void ToolStripMenuItemRead_Click(object sender, EventArgs e)
        {
            pbxBookimag_DoubleClick(null,null);
        }

        /// <summary>
        /// Same wait-cursor and delete sequence as pbxDelet_Click.
        /// </summary>
        private void ToolStripMenuItemDelet_Click(object sender, EventArgs e)
        {
            Control parent = this.Parent;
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
        /// Opens the item's shop detail page through UpdateBook.
        /// </summary>
        private void ToolStripMenuItemRefreshDownLoad_Click(object sender, EventArgs e)
        {
            UpdateBook(Book);
        }

        private void ToolStripMenuItemShowInf_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In delete mode no highlight is drawn. Otherwise it sets the flag and repaints the panel
        /// right away so Paint draws the border.
        /// </summary>
        private void pbxBookimag_MouseEnter(object sender, EventArgs e)
        {
            if (ShowDelet)
            {

                return;
            }
            pbxBookimagMouseEnter = true;
            pnlpbxBookimag.Refresh();
        }

        /// <summary>
        /// The flag clears on leave even in delete mode, so the plain border always comes back.
        /// </summary>
        private void pbxBookimag_MouseLeave(object sender, EventArgs e)
        {
            pbxBookimagMouseEnter = false;

            pnlpbxBookimag.Refresh();
        }

        /// <summary>
        /// While hovered, it draws 2-pixel lines: the top edge across the full width, the left and
        /// right edges down to Height-30, and then the last 30 pixels of both sides with a vertical
        /// gradient. For the 166x125 panel, the sides are solid from y=1 to 95 and blend from 95 to
        /// 123. When not hovered, it draws a 1-pixel rectangle from (1,1) of size Width-2 by
        /// Height-2, which is 164x123.
        /// </summary>
        private void pnlpbxBookimag_Paint(object sender, PaintEventArgs e)
        {
            if (pbxBookimagMouseEnter)
            {
                e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(255, 20, 20)), 2f), 1,
                        1, pnlpbxBookimag.Width, 1);
                e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(255, 20, 20)), 2f), 1
                    , 1, 1, pnlpbxBookimag.Height - 30);
                e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(255, 20, 20)), 2f),
                    pnlpbxBookimag.Width - 1, 0, pnlpbxBookimag.Width - 1, pnlpbxBookimag.Height - 30);

                var left = new Point(1, pnlpbxBookimag.Height - 30);
                var right = new Point(1, pnlpbxBookimag.Height);

                var startPoint = new Point(1, pnlpbxBookimag.Height - 30);
                var endPoint = new Point(1, pnlpbxBookimag.Height);
                // The gradient runs along x=1 from y=Height-30 to y=Height, so both side lines
                // shade the same way; the using block disposes the brush.
                using (Brush mybrush = new LinearGradientBrush(left,
                    right, Color.FromArgb(255, 20, 20), Color.White))
                {

                    e.Graphics.DrawLine(new Pen(mybrush, 2f),
                         new Point(1, pnlpbxBookimag.Height - 30),
                        new Point(1, pnlpbxBookimag.Height - 2));
                    e.Graphics.DrawLine(new Pen(mybrush, 2f),
                        new Point(pnlpbxBookimag.Width - 1, pnlpbxBookimag.Height - 30),
                        new Point(pnlpbxBookimag.Width - 1, pnlpbxBookimag.Height - 2));
                }
            }
            else
            {
                e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(221, 221, 221)), 1f), new Rectangle(1, 1, pnlpbxBookimag.Width - 2, pnlpbxBookimag.Height - 2));
            }
        }

        private void pbxBookimag_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Swaps in the hover bitmap; MouseLeave swaps the normal one back.
        /// </summary>
        private void pbxShowcms_MouseEnter(object sender, EventArgs e)
        {
            pbxShowcms.BackgroundImage = bookShowcmsHover;
        }

        private void pbxShowcms_MouseLeave(object sender, EventArgs e)
        {
            pbxShowcms.BackgroundImage = bookShowcms;
        }

        /// <summary>
        /// Opens the menu relative to the tile at (Width-30, 30); for the 175-wide tile that is
        /// x=145, just under the 17x15 menu button.
        /// </summary>
        private void pbxShowcms_Click(object sender, EventArgs e)
        {
            cmsBookOp.Show(this, this.Width - 30, 30);
        }

        /// <summary>
        /// Hover image for the round delete button, restored on leave.
        /// </summary>
        private void pbxDelet_MouseEnter(object sender, EventArgs e)
        {
            pbxDelet.BackgroundImage = deletHover;
        }

        private void pbxDelet_MouseLeave(object sender, EventArgs e)
        {
            pbxDelet.BackgroundImage = delet;
        }

        /// <summary>
        /// Public so a caller can open the item. Items whose data is flagged deleted get a warning
        /// instead of being read. The elapsed time from start is logged in both cases, and it
        /// includes any time a dialog stays open.
        /// </summary>
        public void pbxBookimag_DoubleClick(object sender, EventArgs e)
        {
            System.DateTime start = System.DateTime.Now;
            if (!Book.commidity.IsDataDeleted())
            {
                ReadBook(Book);
            }
            else
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData("该资源已经被删除！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);

                    dlg.ShowDialog();
                }
            }


            DebugHelper.PerformanceCounter("性能测试-打开课件耗时", start);
        }

        private void pnlResouce_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rechecks update visibility on every open, because the item's state can change after
        /// InitialData.
        /// </summary>
        private void cmsBookOp_Opening(object sender, CancelEventArgs e)
        {
            if (Book.Updated || Book.BookState == BookState.NeedDownload)
            {
                ToolStripMenuItemRefreshDownLoad.Visible = true;
            }
            else
            {
                ToolStripMenuItemRefreshDownLoad.Visible = false;
            }
        }


        /// <summary>
        /// Set by MouseEnter, cleared by MouseLeave and read by the panel's Paint handler.
        /// </summary>
        private bool pbxBookimagMouseEnter;

        /// <summary>
        /// Takes one of three paths. A TeachMatlModel gets its own warning and is deleted on OK,
        /// without clearing the cover or setting IsDelelte. A ProjectModel that is the active
        /// project, matched by commidity.id, is refused with a message. Anything else is confirmed,
        /// its cover is cleared, it is deleted and IsDelelte is set.
        /// </summary>
        public void DeleteUcShowBook(BookModel model)
        {

            if (model is TeachMatlModel)
            {
                using (MessageBoxDlg messageDlg = new MessageBoxDlg())
                {
                    messageDlg.InitialData("删除后对应的多媒体书将无法打开，需要重新下载电子课本后才能查看，你确定要删除吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);

                    if (messageDlg.ShowDialog() == DialogResult.OK)
                    {
                        CommityService.Instance.DeletCommity(model as TeachMatlModel);
                    }
                }
            }
            else
            {
                using (MessageBoxDlg messageDlg = new MessageBoxDlg())
                {
                    string info = "删除后需要重新下载，你确定要删除吗？";
                    if (model is ProjectModel)
                    {
                        info = "你确定要删除吗？";

                        // Each link of the chain is checked for null before the ids are compared,
                        // so a missing bus, context or active project counts as not open.
                        if (MyApp.Facade.BusLayer().TeachBus != null && MyApp.Facade.BusLayer().TeachBus.TeachContext != null && MyApp.Facade.BusLayer().TeachBus.TeachContext.ActivieProject != null && MyApp.Facade.BusLayer().TeachBus.TeachContext.ActivieProject.commidity.id == model.commidity.id)
                        {
                            using (MessageBoxDlg messageDlg1 = new MessageBoxDlg())
                            {
                                // The result of this dialog is ignored; either button ends in the
                                // return below.
                                messageDlg1.InitialData("请先关闭该备授课后再试！", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);
                                messageDlg1.ShowDialog();
                                // Returning inside both using blocks disposes this dialog and the
                                // outer messageDlg.
                                return;

                            }
                        }
                    }
                    messageDlg.InitialData(info, "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);

                    if (messageDlg.ShowDialog() == DialogResult.OK)
                    {
                        // The cover is cleared before the service call, so the tile shows blank
                        // once the user confirms.
                        pbxBookimag.SetImage(t => t.Image, null);
                        CommityService.Instance.DeletCommity(model);
                        IsDelelte = true;

                    }
                }


            }

        }

        /// <summary>
        /// Checks run in this order: the parent book must be Ok for a MultimediaBookModel, then
        /// CanOpenCommity must pass, then the item is opened. If ShouldShow says so, the reader
        /// module is closed and then activated. Any exception shows a generic failure dialog and
        /// logs the message at debug level.
        /// </summary>
        private void ReadBook(BookModel book)
        {
            try
            {
                //被删除的状态
                if (book is MultimediaBookModel && ((MultimediaBookModel)book).Father.BookState != BookState.Ok)
                {
                    // Reached only for a MultimediaBookModel whose parent book isn't in the Ok
                    // state.
                    using (MessageBoxDlg messageDlg1 = new MessageBoxDlg())
                    {
                        messageDlg1.InitialData("该资源对应的电子课本已经被删除！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                        messageDlg1.ShowDialog();
                    }
                    return;
                }

                // An item that cannot be opened yet shows a message and is not opened.

                if (!CommityService.Instance.CanOpenCommity(book))
                {
                    using (MessageBoxDlg messageDlg1 = new MessageBoxDlg())
                    {
                        messageDlg1.InitialData("该文件无法打开，请稍后再试！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);

                        messageDlg1.ShowDialog();
                    }

                    return;
                }
                // The item is opened before ShouldShow is asked, so it is opened even when the
                // reader isn't brought forward.
                CommityService.Instance.OpenCommity(book);

                //判断是否显示
                if (CommityService.Instance.ShouldShow(book))
                {
                    // The same key both resolves the reader's IHost in CloseReaderView and
                    // activates the module in PerformClick.
                    string name = "moduleReader";

                    IMainViewService microModuleTeachMainService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();

                    // Closes the existing reader view first, then PerformClick activates the
                    // module by the same name.
                    CloseReaderView(name);
                    microModuleTeachMainService.PerformClick(name);
                }
            }
            catch (Exception ex)
            {
                using (MessageBoxDlg messageDlg = new MessageBoxDlg())
                {
                    messageDlg.InitialData("打开失败！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);

                    messageDlg.ShowDialog();
                }
                // Only the exception message is kept, at debug level; the user sees just the
                // generic dialog.
                _logger.DebugFormat(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the IHost registered under the name, takes its View as an FrmViewBase and hands
        /// it to the main bus to close. If the host isn't a HostBase, reading View throws, and
        /// ReadBook's catch turns that into the failure dialog.
        /// </summary>
        private static void CloseReaderView(string name)
        {
            FrmViewBase view = (MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IHost>(name) as HostBase).View as FrmViewBase;
            MyApp.Facade.BusLayer().MainBus.CloseModuleView(view);
        }

        /// <summary>
        /// 更新书籍
        /// </summary>
        /// <param name="book"></param>
        private void UpdateBook(BookModel book)
        {

            // The module name carries the shop path and the item's platform id; for example, id 42
            // gives "moduleShop?shop/toCommidityDetail.do?id=42".
            string name = "moduleShop?shop/toCommidityDetail.do?id=" + book.commidity.platform_id;

            IMainViewService microModuleTeachMainService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();

            microModuleTeachMainService.PerformClick(name);
        }

        private void ToolStripMenuItemPreviewProject_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// A ProjectModel is exported as a .ucl package through ExportData. A MultimediaBookModel
        /// is saved as .epub through Save with its cover file name. Other item types do nothing,
        /// and cancelling the dialog does nothing. Errors show the failure dialog and are logged.
        /// </summary>
        private void ToolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {


            if (Book is ProjectModel)
            {
                SaveFileDialog saveFileDlg = new SaveFileDialog();
                // Suggests the item's name as the file name, for example "Lesson1.ucl".
                saveFileDlg.FileName = Book.commidity.com_name + ".ucl";
                saveFileDlg.Filter = "课件包 (*.ucl)|*.ucl";

                if (saveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        CommityService.Instance.ExportData(Book, saveFileDlg.FileName);
                    }
                    catch (Exception ex)
                    {
                        using (MessageBoxDlg messageDlg = new MessageBoxDlg())
                        {
                            messageDlg.InitialData("打开失败！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);

                            messageDlg.ShowDialog();
                        }
                        _logger.DebugFormat(ex.Message);
                    }
                }
            }
            else if (Book is MultimediaBookModel)
            {
                SaveFileDialog saveFileDlg = new SaveFileDialog();
                saveFileDlg.FileName = Book.commidity.com_name + ".epub";
                saveFileDlg.Filter = "书籍包 (*.epub)|*.epub";

                if (saveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Passes the book, its ConverFullFileName and the path the user chose to
                        // the service.
                        CommityService.Instance.Save(Book, Book.ConverFullFileName, "", saveFileDlg.FileName);
                    }
                    catch (Exception ex)
                    {
                        using (MessageBoxDlg messageDlg = new MessageBoxDlg())
                        {
                            messageDlg.InitialData("打开失败！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);

                            messageDlg.ShowDialog();
                        }
                        _logger.DebugFormat(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The refresh panel leads to the same shop page as the update menu item.
        /// </summary>
        private void pnlRefresh_Click(object sender, EventArgs e)
        {
            UpdateBook(Book);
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
        /// Marks the tile as selected with a grey background and shows the delete button. The label
        /// narrows to 121 pixels, the rename box's width, leaving room for the buttons at x=127 and
        /// x=146.
        /// </summary>
        private void pbxBookimag_Click(object sender, EventArgs e)
        {
            BackColor = ColorTranslator.FromHtml("#e4e4e4");
            lblTitle.BackColor = ColorTranslator.FromHtml("#e4e4e4");
            lblTitle.Width = 121;
            picBoxDelete.Visible = true;
        }

        /// <summary>
        /// Wired to both the rename button and the title label. It copies the current title into
        /// the text box and swaps which of the two is visible.
        /// </summary>
        private void picBoxRename_Click(object sender, EventArgs e)
        {
            txtKeJianTitle.Text = lblTitle.Text;
            lblTitle.Visible = false;
            txtKeJianTitle.Visible = true;
        }
        /// <summary>
        /// Commits first and then swaps back. If the name is rejected, the label still shows the
        /// old title.
        /// </summary>
        void txtKeJianTitle_LostFocus(object sender, EventArgs e)
        {
            RenameForKeJian();
            txtKeJianTitle.Visible = false;
            lblTitle.Visible = true;
        }
        /// <summary>
        /// Same wait-cursor pattern as the other delete entry points; the cursor returns to default
        /// after the dialogs close.
        /// </summary>
        public void picBoxDelete_Click(object sender, EventArgs e)
        {
            // 显示Wait Cursor  
            Control parent = this.Parent;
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
        /// Accepts 1 to 50 characters from the CJK range, ASCII letters, digits and underscore. For
        /// example, "Unit_3" matches, but "Unit 3" and an empty string don't.
        /// </summary>
        public static bool IsMatch(string str)
        {
            //匹配由中文、英文、数字或下划线组成的字符串            
            Regex reg = new Regex(@"^[\u4e00-\u9fa5|a-zA-Z0-9|_]{1,50}$");
            // A new Regex is built on every call.
            return reg.IsMatch(str);
        }
        /// <summary>
        /// 课件重命名 QC1124
        /// </summary>
        public void RenameForKeJian()
        {
            // Applies the name only when IsMatch passes. It then updates the model, persists it
            // through UpdateCommity and refreshes the label and tooltip. Rejected input is ignored
            // without a message. Exceptions are caught so that the lost-focus handler still swaps
            // the label back.
            try
            {
                if (IsMatch(txtKeJianTitle.Text))
                {
                    this.Book.commidity.com_name = txtKeJianTitle.Text.Trim();
                    CommityService.Instance.UpdateCommity(Book);

                    lblTitle.Text = txtKeJianTitle.Text.Trim();
                    toolTippbx.SetToolTip(pbxBookimag, Book.commidity.com_name);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// RemoveEvent and DisposeImage need the control fields, so DisposedReference, which nulls
        /// them, has to run last.
        /// </summary>
        private void UCShowKeJian_Disposed(object sender, EventArgs e)
        {
            RemoveEvent();
            DisposeImage();
            DisposedBitMap();
            DisposedReference();
        }

        private void SetPictureBox(PictureBox pb, Image img)
        {
            pb.SetImage(t => t.Image, img);
        }

        /// <summary>
        /// Assigns the cached bitmaps as background images of the resource panel, menu button,
        /// delete button and refresh panel, so InitialBitmap must have run first.
        /// </summary>
        private void InitialBackgroundImage()
        {
            pnlResouce.SetImage(t => t.BackgroundImage, bookrefMutibook);
            pbxShowcms.SetImage(t => t.BackgroundImage, bookShowcms);
            pbxDelet.SetImage(t => t.BackgroundImage, delet);
            pnlRefresh.SetImage(t => t.BackgroundImage, bookRefresh);
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitialImage()
        {
            // Every state gets the same image, so these buttons look unchanged on hover, press or
            // select.
            picBoxDelete.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_delete);
            picBoxDelete.SetImage(t => t.DownImage, ImageResource.teach_IndexList_delete);
            picBoxDelete.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_delete);
            picBoxDelete.SetImage(t => t.SelectedImage, ImageResource.teach_IndexList_delete);

            picBoxRename.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_rename);
            picBoxRename.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_rename);
            picBoxRename.SetImage(t => t.DownImage, ImageResource.teach_IndexList_rename);
            picBoxRename.SetImage(t => t.SelectedImage, ImageResource.teach_IndexList_rename);
        }

        /// <summary>
        /// 释放图片资源
        /// </summary>
        private void DisposeImage()
        {
            // Clears every image slot on the custom buttons, panels and picture boxes before the
            // references are dropped.
            picBoxDelete.SetImage(t => t.NormalImage, null);
            picBoxDelete.SetImage(t => t.DownImage, null);
            picBoxDelete.SetImage(t => t.HoverImage, null);
            picBoxDelete.SetImage(t => t.SelectedImage, null);

            picBoxRename.SetImage(t => t.NormalImage, null);
            picBoxRename.SetImage(t => t.HoverImage, null);
            picBoxRename.SetImage(t => t.DownImage, null);
            picBoxRename.SetImage(t => t.SelectedImage, null);

            pnlResouce.SetImage(t => t.BackgroundImage, null);
            pbxShowcms.SetImage(t => t.BackgroundImage, null);
            pbxDelet.SetImage(t => t.BackgroundImage, null);
            pnlRefresh.SetImage(t => t.BackgroundImage, null);
            pbxBookimag.SetImage(t => t.Image, null);
            pboxDefaultImag.SetImage(t => t.Image, null);
        }

        /// <summary>
        /// 释放绘画资源
        /// </summary>
        private void DisposedBitMap()
        {
            // Clears the cached hover bitmaps through the same SetImage extension, applied to this
            // control's own fields.
            this.SetImage(t => t.delet, null);
            this.SetImage(t => t.deletHover, null);
            this.SetImage(t => t.bookrefMutibook, null);
            this.SetImage(t => t.bookShowcms, null);
            this.SetImage(t => t.bookShowcmsHover, null);
            this.SetImage(t => t.bookRefresh, null);
        }

        /// <summary>
        /// 释放引用
        /// </summary>
        private void DisposedReference()
        {
            // Tooltip entries are removed before the tooltip is disposed; the context menu is
            // disposed directly.
            if (toolTippbx != null)
            {
                toolTippbx.RemoveAll();
                toolTippbx.Dispose();
            }

            if (cmsBookOp != null)
            {
                cmsBookOp.Dispose();
            }

            // Nulling every field drops the control's links to its children and bitmaps. After
            // this, any handler that touches these fields would fail, which is why this step stays
            // last.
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
            picBoxDelete = null;
            picBoxRename = null;
            pbxBookimag = null;
            toolTippbx = null;
            pnlpbxBookimag = null;
            pboxDefaultImag = null;
        }

        /// <summary>
        /// 清空事件
        /// </summary>
        private void RemoveEvent()
        {
            // Unhooks its own Disposed handler as well; this runs while that event is being
            // raised.
            Disposed -= new EventHandler(UCShowKeJian_Disposed);

            // Each removal is null-checked, so RemoveEvent still completes if some fields are
            // already null. Removing a handler that isn't attached does nothing in .NET.
            if (txtKeJianTitle != null)
            {
                txtKeJianTitle.LostFocus -= txtKeJianTitle_LostFocus;
            }
            if (cmsBookOp != null)
            {
                cmsBookOp.Opening -= new CancelEventHandler(cmsBookOp_Opening);
            }
            if (ToolStripMenuItemRead != null)
            {
                ToolStripMenuItemRead.Click -= new EventHandler(ToolStripMenuItemRead_Click);
            }
            if (ToolStripMenuItemDelet != null)
            {
                ToolStripMenuItemDelet.Click -= new EventHandler(ToolStripMenuItemDelet_Click);
            }
            if (ToolStripMenuItemShowInf != null)
            {
                ToolStripMenuItemShowInf.Click -= new EventHandler(ToolStripMenuItemShowInf_Click);
            }
            if (ToolStripMenuItemRefreshDownLoad != null)
            {
                ToolStripMenuItemRefreshDownLoad.Click -= new EventHandler(ToolStripMenuItemRefreshDownLoad_Click);
            }
            if (ToolStripMenuItemMbook != null)
            {
                ToolStripMenuItemMbook.Click -= new EventHandler(pnlResouce_Click);
            }
            if (ToolStripMenuItemSaveAs != null)
            {
                ToolStripMenuItemSaveAs.Click -= new EventHandler(ToolStripMenuItemSaveAs_Click);
            }
            if (ToolStripMenuItemPreviewProject != null)
            {
                ToolStripMenuItemPreviewProject.Click -= new EventHandler(ToolStripMenuItemPreviewProject_Click);
            }
            if (ReNameToolStripMenuItem != null)
            {
                ReNameToolStripMenuItem.Click -= new EventHandler(ReNameToolStripMenuItem_Click);
            }
            if (EditInfoToolStripMenuItem != null)
            {
                EditInfoToolStripMenuItem.Click -= new EventHandler(EditInfoToolStripMenuItem_Click);
            }
            if (ImportToolStripMenuItem != null)
            {
                ImportToolStripMenuItem.Click -= new EventHandler(ImportToolStripMenuItem_Click);
            }
            // These removals mirror the designer's hookups one for one, including the shared cover
            // handlers on pboxDefaultImag.
            if (pbxDelet != null)
            {
                pbxDelet.Click -= new EventHandler(pbxDelet_Click);
            }
            if (pbxDelet != null)
            {
                pbxDelet.MouseEnter -= new EventHandler(pbxDelet_MouseEnter);
            }
            if (pbxDelet != null)
            {
                pbxDelet.MouseLeave -= new EventHandler(pbxDelet_MouseLeave);
            }
            if (pbxBookimag != null)
            {
                pbxBookimag.Click -= new EventHandler(pbxBookimag_Click);
            }
            if (pbxBookimag != null)
            {
                pbxBookimag.DoubleClick -= new EventHandler(pbxBookimag_DoubleClick);
            }
            if (pbxBookimag != null)
            {
                pbxBookimag.MouseClick -= new MouseEventHandler(pbxBookimag_MouseClick);
            }
            if (pbxBookimag != null)
            {
                pbxBookimag.MouseEnter -= new EventHandler(pbxBookimag_MouseEnter);
            }
            if (pbxBookimag != null)
            {
                pbxBookimag.MouseLeave -= new EventHandler(pbxBookimag_MouseLeave);
            }
            if (pnlResouce != null)
            {
                pnlResouce.Click -= new EventHandler(pnlResouce_Click);
            }
            if (pnlpbxBookimag != null)
            {
                pnlpbxBookimag.Paint -= new PaintEventHandler(pnlpbxBookimag_Paint);
            }
            if (pboxDefaultImag != null)
            {
                pboxDefaultImag.Click -= new EventHandler(pbxBookimag_Click);
            }
            if (pboxDefaultImag != null)
            {
                pboxDefaultImag.DoubleClick -= new EventHandler(pbxBookimag_DoubleClick);
            }
            if (pboxDefaultImag != null)
            {
                pboxDefaultImag.MouseClick -= new MouseEventHandler(pbxBookimag_MouseClick);
            }
            if (pboxDefaultImag != null)
            {
                pboxDefaultImag.MouseEnter -= new EventHandler(pbxBookimag_MouseEnter);
            }
            if (pboxDefaultImag != null)
            {
                pboxDefaultImag.MouseLeave -= new EventHandler(pbxBookimag_MouseLeave);
            }
            if (pbxShowcms != null)
            {
                pbxShowcms.Click -= new EventHandler(pbxShowcms_Click);
            }
            if (pbxShowcms != null)
            {
                pbxShowcms.MouseEnter -= new EventHandler(pbxShowcms_MouseEnter);
            }
            if (pbxShowcms != null)
            {
                pbxShowcms.MouseLeave -= new EventHandler(pbxShowcms_MouseLeave);
            }
            if (picBoxRename != null)
            {
                picBoxRename.Click -= new EventHandler(picBoxRename_Click);
            }
            // The title label shares the rename handler with picBoxRename, so both are unhooked
            // here.
            if (lblTitle != null)
            {
                lblTitle.Click -= new EventHandler(picBoxRename_Click);
            }
            if (pnlRefresh != null)
            {
                pnlRefresh.Click -= new EventHandler(pnlRefresh_Click);
            }
            this.Load -= new EventHandler(DorlaTo_Load);
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip and context menu, and then the
        /// base control. Base disposal raises Disposed, so UCShowKeJian_Disposed runs after
        /// components has been disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
