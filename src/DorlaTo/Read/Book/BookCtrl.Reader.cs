// Stand-in: the rest of the page player's stand-in (see BookCtrl.cs), the book's Flash player being a
// renderer that is not here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.ModelService.FlashService;
using DorlaTo.Read.Argment;
using DorlaTo.Read.Delegate;

namespace DorlaTo.Read.Book
{
    /// <summary>
    /// The resource panels whose tab the reader releases.
    /// </summary>
    public enum UnselectTabState
    {
        LOCALRESOURCE,
        NETWORKRESOURCE
    }

    /// <summary>
    /// The reader's side of the book view: the book's own tool strip (back to the shelf,
    /// contents, thumbnails, page mode, bookmark, screen cut, marking, resources), screen cuts,
    /// icon groups and hot zones, the right-click and double-click on resources, drops, the
    /// magnifier and printing.
    /// </summary>
    public partial class BookCtrl
    {
        public event EventHandler ReturnToShelf, MarkWord, ScreenCut, OpenChapter, OpenThumbnail, PageModeChange,
            AdjustModelChange, MarkUp, LocalResource, NetworkResource, VideoCenter, HideToolbar, ExportResource,
            ImportResource, MinWindow, OpenProcessWindow;
        public event AddHotzoneEventHandler AddHotZone;
        public event DeleteShapeEventHandler DeleteShape;
        public event GetResourceListEventHandler GetResourceList;
        public event MoveToIconGroupEventHandler MoveToIcongroup;
        public event ResourceChangeEventHandler ResourceChanged;
        public event MarkWordCompleteEventHandler EventMarkWordComplete;
        public event ShortCutCompleteEventHandler ShortCutCompleteEvent;
        public event ShortCutCompleteEventHandler ReferenceBookPage;
        public event ResourceClickEventHandler ResourceClick;
        public event ResourceDBClickEventHandler ResourceDBClick;
        public event ZoomwinMinimumEventHandler ZoomwinMinimumEvent;
        public event CancelDowloadResEventHandler CancelDowloadResEvent;
        public event MovieLoadCompleteEventHandler MovieLoadCompleteEvent;
        public event MouseRightClickHandler MouseRightClick;
        public event DeleteBookMarkEventHandler DeleteMark;

        private ToolStrip _toolbar;
        private readonly ToolStripLabel _spacer = new ToolStripLabel { AutoSize = false, Width = 0 };
        private BookReaderState _bookState = BookReaderState.BOOK_NORMAL;
        private string _viewMode = "preparation";
        private bool _fitWidth;
        private bool _hidden;
        private Point _dropPoint;
        private Form _zoomwin;

        private void CreateToolbar()
        {
            _toolbar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            _toolbar.Items.Add(_spacer);
            AddTool("返回书架", () => ReturnToShelf);
            AddTool("目录", () => OpenChapter);
            AddTool("缩略图", () => OpenThumbnail);
            AddTool("单双页", () => PageModeChange);
            AddTool("适应", () => AdjustModelChange);
            _toolbar.Items.Add(new ToolStripButton("书签", null, (s, e) => ToggleBookMark()));
            AddTool("截图", () => ScreenCut);
            AddTool("划词", () => MarkWord);
            AddTool("资源", () => LocalResource);
            AddTool("视频中心", () => VideoCenter);
            AddTool("最小化", () => MinWindow);
            _toolbar.Items.Add(new ToolStripButton("隐藏工具栏", null, (s, e) => { _toolbar.Visible = false; Invalidate(); Raise(HideToolbar); }));
            Controls.Add(_toolbar);
        }

        private void AddTool(string text, Func<EventHandler> handler)
        {
            _toolbar.Items.Add(new ToolStripButton(text, null, (s, e) => Raise(handler())));
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// The tool strip's buttons stand in the middle of the book.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_toolbar == null) return;
            int used = 0;
            foreach (ToolStripItem item in _toolbar.Items) if (item != _spacer) used += item.Width + item.Margin.Horizontal;
            _spacer.Width = Math.Max(0, (Width - used) / 2);
        }

        private int ToolbarHeight { get { return _toolbar != null && _toolbar.Visible ? _toolbar.Height : 0; } }

        public void ShowToolbar()
        {
            _toolbar.Visible = true;
            Invalidate();
        }

        /// <summary>
        /// A bookmark on the page shown is added (MarkUp) or, if there is one, removed (DeleteMark).
        /// </summary>
        private void ToggleBookMark()
        {
            int page = GetCurrentPageIndex();
            if (HasBookMark(page))
            {
                DisplayBookMark(page, false);
                if (DeleteMark != null) DeleteMark(this, new DeleteBookMarkArgs { Index = page });
            }
            else
            {
                DisplayBookMark(page, true);
                Raise(MarkUp);
            }
        }

        #region 模式

        public void SetBookState(BookReaderState state) { _bookState = state; }

        public void SetToPreparationMode() { _viewMode = "preparation"; }

        public void SetToTeachingMode() { _viewMode = "teaching"; }

        public void SetToReadingMode() { _viewMode = "reading"; }

        /// <summary>
        /// "preparation", "teaching" or "reading".
        /// </summary>
        public string ViewMode { get { return _viewMode; } }

        public void UnselectTab(UnselectTabState state) { }

        /// <summary>
        /// Fit the whole page, or fill the width.
        /// </summary>
        public void ChangeAdjustModel()
        {
            _fitWidth = !_fitWidth;
            Invalidate();
        }

        public void ShowBookViewer()
        {
            _hidden = false;
            Invalidate();
        }

        public void HideBookComponent()
        {
            _hidden = true;
            Invalidate();
        }

        public void ShowBookComponent()
        {
            ShowBookViewer();
        }

        #endregion

        #region 截图、划词、放大、打印

        /// <summary>
        /// The control's area as png bytes.
        /// </summary>
        private byte[] Capture(Rectangle area)
        {
            area.Intersect(ClientRectangle);
            if (area.Width < 1 || area.Height < 1) return null;
            using (Bitmap all = new Bitmap(Width, Height))
            {
                DrawToBitmap(all, ClientRectangle);
                using (Bitmap cut = all.Clone(area, all.PixelFormat))
                using (MemoryStream ms = new MemoryStream())
                {
                    cut.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// A dragged area ends: a screen cut, a marked word (the pages are pictures: no text) or a
        /// new hot zone.
        /// </summary>
        private void AreaDone(Rectangle area, Point down, Point up)
        {
            int page = PageAt(down);
            if (_state == BookOpreateState.BOOK_OPRATE_SHORTCUT && ShortCutCompleteEvent != null)
                ShortCutCompleteEvent(this, new ShortCutCompleteEventArgs { Data = Capture(area), Page = page, WinX = area.Left, WinY = area.Top, WinX2 = area.Right, WinY2 = area.Bottom });
            else if (_state == BookOpreateState.BOOK_MARK_WORD && EventMarkWordComplete != null)
                EventMarkWordComplete(this, new MarkWordCompleteEventArgs { MarkData = string.Empty, Page = page, PtDown = down, PtUp = up, WinX = area.Left, WinY = area.Top, WinX2 = area.Right, WinY2 = area.Bottom });
            else if (_state == BookOpreateState.BOOK_OPRATE_HOTZONE && page > 0 && AddHotZone != null)
                AddHotZone(this, new ResourceClickEventArgs { Resource = ToBookResource(area, page) });
        }

        /// <summary>
        /// A resource placed on the area of a page (x, y, width, height in the book's units).
        /// </summary>
        private ResourceVo ToBookResource(Rectangle area, int page)
        {
            Rectangle r = PageRectangle(page);
            float scale = Math.Max(0.01f, r.Width / Math.Max(1f, _bookSize.Width / 2f));
            return new ResourceVo { indexId = page, x = (area.X - r.X) / scale, y = (area.Y - r.Y) / scale, width = area.Width / scale, height = area.Height / scale };
        }

        public void ClearMarkWord()
        {
            _areaStart = null;
            Invalidate();
        }

        /// <summary>
        /// Copies the page to the clipboard (ReferenceBookPage).
        /// </summary>
        public void ReferenceBook(int page)
        {
            if (ReferenceBookPage != null)
                ReferenceBookPage(this, new ShortCutCompleteEventArgs { Data = Capture(PageRectangle(page)), Page = page });
        }

        /// <summary>
        /// The magnifier: the pages shown, twice their size, in a window of their own; closing
        /// it raises ZoomwinMinimumEvent.
        /// </summary>
        public void ShowZoomwin()
        {
            if (_zoomwin == null || _zoomwin.IsDisposed)
            {
                _zoomwin = new Form { Text = "放大", Size = new Size(600, 400), ShowInTaskbar = false, FormBorderStyle = FormBorderStyle.SizableToolWindow };
                Panel panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
                byte[] data = Capture(ClientRectangle);
                Image img = data == null ? null : Image.FromStream(new MemoryStream(data));
                PictureBox box = new PictureBox { SizeMode = PictureBoxSizeMode.StretchImage, Image = img, Size = img == null ? Size.Empty : new Size(img.Width * 2, img.Height * 2) };
                panel.Controls.Add(box);
                _zoomwin.Controls.Add(panel);
                _zoomwin.FormClosed += (s, e) => { if (ZoomwinMinimumEvent != null) ZoomwinMinimumEvent(this, EventArgs.Empty); };
            }
            _zoomwin.Show(FindForm());
        }

        public void PrintPage()
        {
            int[] pages = ShownPages();
            using (PrintDocument doc = new PrintDocument())
            {
                int i = 0;
                doc.PrintPage += (s, e) =>
                {
                    Image img = PageImage(pages[i]);
                    if (img != null) e.Graphics.DrawImage(img, e.MarginBounds);
                    e.HasMorePages = ++i < pages.Length;
                };
                if (pages.Length > 0) doc.Print();
            }
        }

        #endregion

        #region 资源、图标组、热区

        /// <summary>
        /// The file types a resource can be made of.
        /// </summary>
        public static string[] DragFileList()
        {
            return new[] { "txt", "xml", "rtf", "doc", "docx", "ppt", "pptx", "xls", "xlsx", "pdf", "jpg", "jpeg", "gif", "png", "bmp", "mp3", "wav", "wma", "mp4", "avi", "wmv", "flv", "swf" };
        }

        /// <summary>
        /// The icon groups on the pages shown.
        /// </summary>
        public List<ResourceVo> GetIconGroups()
        {
            int[] shown = ShownPages();
            return _resources.Where(r => r.resFormat == "icongroup" && shown.Contains(r.indexId)).ToList();
        }

        public void AddIconGroup(ResourceVo group) { AddResource(group); }

        public void RenameResource(ResourceVo vo) { UpdateResource(vo); }

        public void ResourceToHotzone(ResourceVo vo) { UpdateResource(vo); }

        public void HotzoneToResource(ResourceVo vo) { UpdateResource(vo); }

        public void LockHotzone(ResourceVo vo, bool locked)
        {
            vo.isLocked = locked;
            UpdateResource(vo);
        }

        /// <summary>
        /// res joins group (takes its place and page); MoveToIcongroup tells the reader to store it.
        /// </summary>
        public void MoveIntoIconGroup(ResourceVo res, ResourceVo group)
        {
            if (res == null || group == null) return;
            res.parentid = group.id;
            res.x = group.x;
            res.y = group.y;
            res.indexId = group.indexId;
            res.chapterId = group.chapterId;
            res.chapterName = group.chapterName;
            AddResource(res);
            if (MoveToIcongroup != null) MoveToIcongroup(this, new MoveToIconGroupEventArgs { Res = res });
        }

        public void MoveResIntoOtherIconGroup(ResourceVo from, ResourceVo to, ResourceVo res) { AddResource(res); }

        public void moveOutFromIcongroup(ResourceVo group, ResourceVo res) { AddResource(res); }

        /// <summary>
        /// The group goes; its resources stand on the page at its place.
        /// </summary>
        public void DismissIcongroup(ResourceVo group)
        {
            foreach (ResourceVo r in _resources.Where(r => r.parentid == group.id)) r.parentid = string.Empty;
            DeleteResource(new List<ResourceVo> { group });
        }

        private ResourceVo ResourceAt(Point p)
        {
            return _resources.LastOrDefault(r => string.IsNullOrEmpty(r.parentid) && ShownPages().Contains(r.indexId) && ResourceRectangle(r).Contains(p));
        }

        public void StartResDrag() { }

        public void ResourceDragEnd() { }

        /// <summary>
        /// Where a dragged resource was dropped: x, y, height, width (book units) and the page;
        /// null off the pages.
        /// </summary>
        public XElement DropResource()
        {
            int page = PageAt(_dropPoint);
            if (page == 0) return null;
            ResourceVo at = ToBookResource(new Rectangle(_dropPoint, new Size(24, 24)), page);
            return new XElement("data", new XElement("x", at.x), new XElement("y", at.y), new XElement("height", 24), new XElement("width", 24), new XElement("index", page));
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            _dropPoint = PointToClient(new Point(drgevent.X, drgevent.Y));
            drgevent.Effect = DragDropEffects.Copy;
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            _dropPoint = PointToClient(new Point(drgevent.X, drgevent.Y));
            base.OnDragDrop(drgevent);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ResourceVo vo = ResourceAt(e.Location);
            if (vo != null && ResourceDBClick != null) ResourceDBClick(this, new ResourceClickEventArgs { Resource = vo });
        }

        /// <summary>
        /// A click on a resource selects it (ResourceClick), a right click offers its menu (or the
        /// page's, off the resources).
        /// </summary>
        private bool ResourceMouseClick(MouseEventArgs e)
        {
            ResourceVo vo = ResourceAt(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                int page = PageAt(e.Location);
                ResourceVo at = page > 0 ? ToBookResource(new Rectangle(e.Location, Size.Empty), page) : new ResourceVo();
                if (MouseRightClick != null && (vo != null || page > 0))
                    MouseRightClick(this, new MouseRightClickArgs(vo == null ? null : vo.ToXml(), 0, at.x, at.y) { Resource = vo, Index = page });
                return true;
            }
            if (vo == null) return false;
            SelectResource(vo);
            if (ResourceClick != null) ResourceClick(this, new ResourceClickEventArgs { Resource = vo });
            return true;
        }

        #endregion
    }
}
