// Stand-in: the book's own Flash page player (FlexBookCtrl.swf, a renderer) is not here; this control
// shows the decrypted page pictures in its place.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.ICore;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Read.Delegate;

namespace DorlaTo.Read.Book
{
    /// <summary>
    /// The book page view of the reader. It shows the decrypted page files of a book
    /// (LoadPage: "p1.*" .. "pN.*" in the page folder; a file that is no picture shows as a blank
    /// page), one page or a two-page spread (page 1 alone), turns pages within 1 .. last page, and
    /// holds the teacher's strokes per page: in the draw state the mouse draws free or straight
    /// lines with the pen's colour, thickness and alpha; in the eraser state a click removes the
    /// stroke under it and a dragged area every stroke it touches. The page's resources show as
    /// icons at their place on the page (x, y in the book's units).
    /// It stands for the players: they count as loaded (GlobalVariant.Player1Loaded/Player2Loaded,
    /// which the reader waits for) once it is on screen.
    /// </summary>
    public partial class BookCtrl : UserControl, IBook
    {
        /// <summary>
        /// One stroke of the pen on a page.
        /// </summary>
        public class Stroke
        {
            public List<PointF> Points = new List<PointF>();
            public Color Color;
            public float Thickness;
        }

        private string _pageDir;
        private string _prefix = "p";
        private int _lastPage;
        private int _current = 1;
        private bool _singlePage = true;
        private Size _bookSize = new Size(1060, 800);
        private readonly Dictionary<int, Image> _images = new Dictionary<int, Image>();
        private readonly Dictionary<int, List<Stroke>> _strokes = new Dictionary<int, List<Stroke>>();

        private BookOpreateState _state = BookOpreateState.BOOK_OPRATE_ZOOM;
        private BookDrawState _drawState = BookDrawState.DRAW_PEN;
        private BookEraserState _eraserState = BookEraserState.BOOK_ERASER_CLICK;
        private Color _drawColor = Color.FromArgb(255, 68, 68);
        private float _thickness = 2;
        private float _alpha = 1;

        private Stroke _drawing;
        private int _drawingPage;
        private Point? _areaStart;
        private Rectangle _area;

        public event PageIndexChangeEventHandler PageIndexChangeEvent;
        public event LoadPageCompleteEventHandler LoadPageCompleteEvent;
        public event DrawCompleteEventHandler DrawComplete;
        public event DrawChangeEventHandler DrawChanged;

        public BookCtrl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.FromArgb(64, 64, 64);
            CreateToolbar();
            GlobalVariant.Instance.Player1Loaded = GlobalVariant.Instance.Player2Loaded = false;
        }

        #region 页面

        /// <summary>
        /// Loads the book's pages: pageDir holds "{prefix}{n}.*" for n = 1 .. lastPage; the book
        /// opens at defPage.
        /// </summary>
        public void LoadPage(string pageDir, int defPage, int lastPage, string prefix)
        {
            foreach (Image img in _images.Values) if (img != null) img.Dispose();
            _images.Clear();
            _strokes.Clear();
            _pageDir = pageDir;
            _prefix = prefix ?? string.Empty;
            _lastPage = Math.Max(1, lastPage);
            _current = 0;
            SetCurrentPageIndex(defPage);
            if (LoadPageCompleteEvent != null) LoadPageCompleteEvent(this, EventArgs.Empty);
        }

        public int PageCount { get { return _lastPage; } }

        public int GetCurrentPageIndex()
        {
            return _current;
        }

        /// <summary>
        /// Shows page index (kept within 1 .. last page; in a spread the left page of its pair).
        /// </summary>
        public void SetCurrentPageIndex(int index)
        {
            index = Math.Max(1, Math.Min(index, Math.Max(1, _lastPage)));
            if (!_singlePage && index > 1 && index % 2 == 1) index--;
            if (index == _current) return;
            int old = _current;
            _current = index;
            Invalidate();
            if (PageIndexChangeEvent != null)
            {
                // A spread that holds one page only (page 1, or a last page without its pair) is
                // reported with the same old and new index.
                bool lone = !_singlePage && (index == 1 || index == _lastPage);
                PageIndexChangeEvent(this, new PageIndexChangeEventArgs(index, lone ? index : old));
            }
            // the reader puts the resources of the pages now shown on them
            if (GetResourceList != null) GetResourceList(this, EventArgs.Empty);
        }

        public void NextPage()
        {
            if (_singlePage || _current == 1) SetCurrentPageIndex(_current + 1);
            else SetCurrentPageIndex(_current + 2);
        }

        public void PrePage()
        {
            if (_singlePage || _current <= 2) SetCurrentPageIndex(_current - 1);
            else SetCurrentPageIndex(_current - 2);
        }

        /// <summary>
        /// The pages shown now: one, or the spread's two.
        /// </summary>
        public int[] ShownPages()
        {
            if (_current < 1) return new int[0];
            if (_singlePage || _current == 1 || _current == _lastPage) return new[] { _current };
            return new[] { _current, _current + 1 };
        }

        /// <summary>
        /// "page": one page at a time; "book": two-page spreads.
        /// </summary>
        public string GetPageMode()
        {
            return _singlePage ? "page" : "book";
        }

        public void ChangePageMode()
        {
            _singlePage = !_singlePage;
            int page = _current;
            _current = 0;
            SetCurrentPageIndex(page);
        }

        public void SetSinglePageMode()
        {
            if (!_singlePage) ChangePageMode();
        }

        /// <summary>
        /// The size of one page spread in the book's own units; pages are scaled into the control.
        /// </summary>
        public void SetBookSize(int height, int width)
        {
            if (width > 0 && height > 0) _bookSize = new Size(width, height);
            Invalidate();
        }

        private Image PageImage(int page)
        {
            Image img;
            if (_images.TryGetValue(page, out img)) return img;
            img = null;
            if (!string.IsNullOrEmpty(_pageDir) && Directory.Exists(_pageDir))
            {
                string file = Directory.GetFiles(_pageDir, _prefix + page + ".*").FirstOrDefault();
                if (file != null)
                {
                    try
                    {
                        using (var ms = new MemoryStream(File.ReadAllBytes(file)))
                            img = new Bitmap(Image.FromStream(ms));
                    }
                    catch (ArgumentException)
                    {
                        img = null;
                    }
                }
            }
            _images[page] = img;
            return img;
        }

        /// <summary>
        /// Where page sits in the control (the pages of the spread side by side, kept in the
        /// book's proportions, centred on the control as the reader places it): inside the part
        /// that the reader shows.
        /// </summary>
        public Rectangle PageRectangle(int page)
        {
            int[] shown = ShownPages();
            int n = Math.Max(1, shown.Length);
            float bookW = _singlePage ? _bookSize.Width / 2f : _bookSize.Width;
            if (!_singlePage && n == 1) bookW /= 2;
            Rectangle area = ShownArea();
            int width = 2 * Math.Max(0, Math.Min(Width / 2 - area.Left, area.Right - Width / 2));
            float scale = _fitWidth ? width / Math.Max(1f, bookW) : Math.Min(width / Math.Max(1f, bookW), area.Height / Math.Max(1f, (float)_bookSize.Height));
            int pw = (int)(_bookSize.Width / 2f * scale), ph = (int)(_bookSize.Height * scale);
            int left = (Width - pw * n) / 2, top = area.Top + Math.Max(0, (area.Height - ph) / 2);
            int i = Array.IndexOf(shown, page);
            return new Rectangle(left + Math.Max(0, i) * pw, top, pw, ph);
        }

        /// <summary>
        /// The part of the control that the reader shows: below the tool strip, inside the reader,
        /// and beside each of the reader's bars in front of it (the largest part the bar leaves).
        /// </summary>
        private Rectangle ShownArea()
        {
            Rectangle area = new Rectangle(0, ToolbarHeight, Width, Height - ToolbarHeight);
            if (Parent == null) return area;
            area.Intersect(new Rectangle(-Left, -Top, Parent.ClientSize.Width, Parent.ClientSize.Height));
            foreach (Control bar in Parent.Controls.Cast<Control>().TakeWhile(c => c != this).Where(c => c.Visible))
            {
                Rectangle o = new Rectangle(bar.Left - Left, bar.Top - Top, bar.Width, bar.Height);
                if (!o.IntersectsWith(area)) continue;
                area = new[] { Rectangle.FromLTRB(area.Left, area.Top, o.Left, area.Bottom), Rectangle.FromLTRB(o.Right, area.Top, area.Right, area.Bottom),
                    Rectangle.FromLTRB(area.Left, area.Top, area.Right, o.Top), Rectangle.FromLTRB(area.Left, o.Bottom, area.Right, area.Bottom) }
                    .OrderByDescending(r => Math.Max(0, r.Width) * Math.Max(0, r.Height)).First();
            }
            return area;
        }

        /// <summary>
        /// Where the reader moves the control, the part it shows changes.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            Invalidate();
        }

        #endregion

        #region 画笔和橡皮

        public BookOpreateState OpreateState
        {
            get { return _state; }
            set { SetOprateState(value); }
        }

        public void SetOprateState(BookOpreateState state)
        {
            _state = state;
            _drawing = null;
            _areaStart = null;
            Cursor = state == BookOpreateState.BOOK_OPRATE_DRAW || state == BookOpreateState.BOOK_OPRATE_ERASER ? Cursors.Cross : Cursors.Default;
        }

        /// <summary>
        /// Leaves the pen or eraser: the mouse turns pages again.
        /// </summary>
        public void CancelOprateToolOprateMode()
        {
            SetOprateState(BookOpreateState.BOOK_OPRATE_ZOOM);
        }

        public void SetDrawState(BookDrawState state) { _drawState = state; }
        public BookDrawState DrawState { get { return _drawState; } }

        public void SetDrawThickness(float thickness) { _thickness = Math.Max(1, thickness); }
        public float DrawThickness { get { return _thickness; } }

        public void SetDrawColor(Color color) { _drawColor = color; }

        /// <summary>
        /// 0 (clear) .. 1 (solid).
        /// </summary>
        public void SetDrawAlpha(float alpha) { _alpha = Math.Max(0, Math.Min(1, alpha)); }

        /// <summary>
        /// The pen colour with the pen's alpha.
        /// </summary>
        public Color DrawColor { get { return Color.FromArgb((int)Math.Round(_alpha * 255), _drawColor); } }

        public void SetEraserState(BookEraserState state) { _eraserState = state; }
        public BookEraserState EraserState { get { return _eraserState; } }

        /// <summary>
        /// The strokes of a page, in page coordinates (0..1 of the page's width and height).
        /// </summary>
        public IList<Stroke> GetStrokes(int page)
        {
            List<Stroke> list;
            return _strokes.TryGetValue(page, out list) ? list.AsReadOnly() : new List<Stroke>().AsReadOnly();
        }

        /// <summary>
        /// Adds a stroke to a page from control points (what a mouse drag in the draw state does).
        /// </summary>
        public void AddStroke(int page, IEnumerable<Point> points)
        {
            Rectangle r = PageRectangle(page);
            Stroke s = new Stroke { Color = DrawColor, Thickness = _thickness };
            foreach (Point p in points) s.Points.Add(ToPage(r, p));
            if (_drawState == BookDrawState.DRAW_LINE && s.Points.Count > 2)
                s.Points.RemoveRange(1, s.Points.Count - 2);
            if (s.Points.Count < 2) return;
            List<Stroke> list;
            if (!_strokes.TryGetValue(page, out list)) _strokes[page] = list = new List<Stroke>();
            list.Add(s);
            Invalidate();
            if (DrawComplete != null) DrawComplete(this, EventArgs.Empty);
            if (DrawChanged != null) DrawChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Erases on a page: with the click eraser the last stroke passing near the point, with the
        /// area eraser every stroke with a point inside the rectangle (control coordinates).
        /// Returns the number of strokes removed.
        /// </summary>
        public int Erase(int page, Rectangle area)
        {
            List<Stroke> list;
            if (!_strokes.TryGetValue(page, out list) || list.Count == 0) return 0;
            Rectangle r = PageRectangle(page);
            Rectangle hit = _eraserState == BookEraserState.BOOK_ERASER_CLICK
                ? new Rectangle(area.X - 5, area.Y - 5, 10, 10) : area;
            List<Stroke> touched = list.Where(s => s.Points.Any(p => hit.Contains(ToControl(r, p)))).ToList();
            if (_eraserState == BookEraserState.BOOK_ERASER_CLICK && touched.Count > 1)
                touched = touched.Skip(touched.Count - 1).ToList();
            foreach (Stroke s in touched) list.Remove(s);
            if (touched.Count > 0)
            {
                Invalidate();
                if (DrawChanged != null) DrawChanged(this, EventArgs.Empty);
            }
            return touched.Count;
        }

        private static PointF ToPage(Rectangle r, Point p)
        {
            return new PointF((p.X - r.X) / (float)Math.Max(1, r.Width), (p.Y - r.Y) / (float)Math.Max(1, r.Height));
        }

        private static Point ToControl(Rectangle r, PointF p)
        {
            return new Point((int)(r.X + p.X * r.Width), (int)(r.Y + p.Y * r.Height));
        }

        private int PageAt(Point p)
        {
            foreach (int page in ShownPages())
                if (PageRectangle(page).Contains(p)) return page;
            return 0;
        }

        #endregion

        #region 资源

        private readonly List<ResourceVo> _resources = new List<ResourceVo>();
        private ResourceVo _selected;

        /// <summary>
        /// The resources placed on a page.
        /// </summary>
        public IList<ResourceVo> GetPageResources(int page)
        {
            return _resources.Where(r => r.indexId == page).ToList().AsReadOnly();
        }

        public ResourceVo SelectedResource { get { return _selected; } }

        public void AddResource(ResourceVo vo)
        {
            if (vo == null) return;
            _resources.RemoveAll(r => r.id == vo.id);
            _resources.Add(vo);
            Invalidate();
        }

        /// <summary>
        /// A resource being downloaded shows as its marker until the download ends.
        /// </summary>
        public void AddDownload(ResourceVo vo)
        {
            AddResource(vo);
        }

        public void SelectResource(ResourceVo res)
        {
            _selected = res == null ? null : _resources.FirstOrDefault(r => r.id == res.id);
            if (_selected != null && _selected.indexId > 0 && !ShownPages().Contains(_selected.indexId))
                SetCurrentPageIndex(_selected.indexId);
            Invalidate();
        }

        public void DisplayResource()
        {
            Invalidate();
        }

        public void AddResource(string resXml)
        {
            AddResource(VoConvert.ConvertToVo(XElement.Parse(resXml)) as ResourceVo);
        }

        public void SelectResource(string resXml)
        {
            SelectResource(VoConvert.ConvertToVo(XElement.Parse(resXml)) as ResourceVo);
        }

        /// <summary>
        /// Puts vo in place of the resource with its id.
        /// </summary>
        public void UpdateResource(ResourceVo vo)
        {
            if (vo == null) return;
            int i = _resources.FindIndex(r => r.id == vo.id);
            if (i >= 0) _resources[i] = vo;
            Invalidate();
        }

        /// <summary>
        /// The download marker guid becomes the downloaded resource vo.
        /// </summary>
        public void ReplaceDownload(string guid, ResourceVo vo)
        {
            _resources.RemoveAll(r => r.id == guid);
            AddResource(vo);
        }

        public void DeleteDownload(string guid, int pageIndex)
        {
            _resources.RemoveAll(r => r.id == guid && r.indexId == pageIndex);
            Invalidate();
        }

        /// <summary>
        /// Clears the strokes of the pages shown.
        /// </summary>
        public void DeletePageShapes()
        {
            foreach (int page in ShownPages()) _strokes.Remove(page);
            Invalidate();
            if (DrawChanged != null) DrawChanged(this, EventArgs.Empty);
        }

        private readonly HashSet<int> _bookmarks = new HashSet<int>();

        /// <summary>
        /// Shows or hides the bookmark ribbon of a page.
        /// </summary>
        public void DisplayBookMark(int pageIndex, bool show)
        {
            if (show) _bookmarks.Add(pageIndex); else _bookmarks.Remove(pageIndex);
            Invalidate();
        }

        public bool HasBookMark(int pageIndex)
        {
            return _bookmarks.Contains(pageIndex);
        }

        /// <summary>
        /// Removes the resource the XML (ResourceVo.ToXml) names by its id.
        /// </summary>
        public void DeleteResouce(string resXml)
        {
            ResourceVo vo = VoConvert.ConvertToVo(XElement.Parse(resXml)) as ResourceVo;
            if (vo == null) return;
            string key = vo.id;
            _resources.RemoveAll(r => r.id == key);
            if (_selected != null && _selected.id == key) _selected = null;
            Invalidate();
        }

        public void DeleteResource(List<ResourceVo> list)
        {
            foreach (ResourceVo vo in list ?? new List<ResourceVo>())
                _resources.RemoveAll(r => r.id == vo.id);
            if (_selected != null && !_resources.Contains(_selected)) _selected = null;
            Invalidate();
        }

        private Rectangle ResourceRectangle(ResourceVo vo)
        {
            Rectangle r = PageRectangle(vo.indexId);
            float scale = r.Width / Math.Max(1f, _bookSize.Width / 2f);
            int w = (int)Math.Max(16, (vo.width > 0 ? vo.width : 25) * scale);
            int h = (int)Math.Max(16, (vo.height > 0 ? vo.height : 25) * scale);
            return new Rectangle(r.X + (int)(vo.x * scale), r.Y + (int)(vo.y * scale), w, h);
        }

        #endregion

        #region 鼠标和绘制

        private readonly List<Point> _dragPoints = new List<Point>();

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            int page = PageAt(e.Location);
            if (_state == BookOpreateState.BOOK_OPRATE_DRAW && page > 0)
            {
                _drawingPage = page;
                _dragPoints.Clear();
                _dragPoints.Add(e.Location);
                _drawing = new Stroke { Color = DrawColor, Thickness = _thickness };
            }
            else if ((_state == BookOpreateState.BOOK_OPRATE_ERASER && page > 0) || AreaState)
            {
                _drawingPage = page;
                _areaStart = e.Location;
                _area = new Rectangle(e.Location, Size.Empty);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_drawing != null)
            {
                if (_drawState == BookDrawState.DRAW_LINE && _dragPoints.Count > 1) _dragPoints[1] = e.Location;
                else _dragPoints.Add(e.Location);
                Invalidate();
            }
            else if (_areaStart.HasValue && (_eraserState == BookEraserState.BOOK_ERASER_AREA || AreaState))
            {
                Point s = _areaStart.Value;
                _area = Rectangle.FromLTRB(Math.Min(s.X, e.X), Math.Min(s.Y, e.Y), Math.Max(s.X, e.X), Math.Max(s.Y, e.Y));
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_drawing != null)
            {
                _drawing = null;
                AddStroke(_drawingPage, _dragPoints.ToList());
                _dragPoints.Clear();
            }
            else if (_areaStart.HasValue && AreaState)
            {
                Point down = _areaStart.Value;
                _areaStart = null;
                AreaDone(_area, down, e.Location);
                Invalidate();
            }
            else if (_areaStart.HasValue)
            {
                Rectangle area = _eraserState == BookEraserState.BOOK_ERASER_AREA ? _area : new Rectangle(e.Location, Size.Empty);
                _areaStart = null;
                Erase(_drawingPage, area);
                Invalidate();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // In the zoom (default) state a click on the right half turns forward, on the left
            // half back.
            if (_state == BookOpreateState.BOOK_OPRATE_ZOOM && ResourceMouseClick(e)) return;
            if (_state != BookOpreateState.BOOK_OPRATE_ZOOM || e.Button != MouseButtons.Left) return;
            if (e.X > Width / 2) NextPage(); else PrePage();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            GlobalVariant.Instance.Player1Loaded = GlobalVariant.Instance.Player2Loaded = true;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (int page in _hidden ? new int[0] : ShownPages())
            {
                Rectangle r = PageRectangle(page);
                g.FillRectangle(Brushes.White, r);
                Image img = PageImage(page);
                if (img != null) g.DrawImage(img, r);
                g.DrawRectangle(Pens.Gray, r);
                if (_bookmarks.Contains(page))
                    g.FillPolygon(Brushes.Red, new[] { new Point(r.Right - 30, r.Top), new Point(r.Right - 12, r.Top), new Point(r.Right - 12, r.Top + 40), new Point(r.Right - 21, r.Top + 32), new Point(r.Right - 30, r.Top + 40) });
                foreach (ResourceVo vo in GetPageResources(page).Where(v => string.IsNullOrEmpty(v.parentid)))
                {
                    Rectangle rr = ResourceRectangle(vo);
                    g.FillRectangle(vo == _selected ? Brushes.Orange : Brushes.SteelBlue, rr);
                    TextRenderer.DrawText(g, vo.title ?? string.Empty, Font, new Point(rr.Right + 2, rr.Y), Color.Black);
                }
                foreach (Stroke s in GetStrokes(page))
                    using (Pen pen = new Pen(s.Color, s.Thickness) { StartCap = LineCap.Round, EndCap = LineCap.Round, LineJoin = LineJoin.Round })
                        g.DrawLines(pen, s.Points.Select(p => (Point)ToControl(r, p)).ToArray());
            }
            if (_drawing != null && _dragPoints.Count > 1)
                using (Pen pen = new Pen(_drawing.Color, _drawing.Thickness))
                    g.DrawLines(pen, _dragPoints.ToArray());
            if (_areaStart.HasValue && (_eraserState == BookEraserState.BOOK_ERASER_AREA || AreaState))
                using (Pen pen = new Pen(Color.Orange) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(pen, _area);
        }

        /// <summary>
        /// A dragged area makes a screen cut, marks words or places a hot zone.
        /// </summary>
        private bool AreaState
        {
            get { return _state == BookOpreateState.BOOK_OPRATE_SHORTCUT || _state == BookOpreateState.BOOK_MARK_WORD || _state == BookOpreateState.BOOK_OPRATE_HOTZONE; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Image img in _images.Values) if (img != null) img.Dispose();
                _images.Clear();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
