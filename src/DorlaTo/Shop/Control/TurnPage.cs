/*
 * Renders a page-turning bar: fixed previous, first, last and next buttons around a panel of
 * numbered page buttons, with "..." labels marking hidden ranges when Total exceeds DisplayCount.
 * State lives in _total, _currentIndex and _displaycount. Each setter checks its value, then
 * rebuilds the numbered buttons (InitalPageBottons or PageIndexChanged), sets the four navigation
 * buttons through ResetButtons and recomputes Width in CtrlResize. The width change and the
 * repaint after it both run AdjustButtons, which assigns every size and position. Clicks only
 * raise PageChanged with the requested page; the view moves only when a caller sets CurrentIndex,
 * which raises no event.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.Shop.Control
{
    public partial class TurnPage : UserControl
    {
        /// <summary>
        /// Released and cleared by UnloadImage when not null.
        /// </summary>
        private Image _leftbgImg = null;
        private Image _centerbgImg = null;
        private Image _rightbgImg = null;

        /// <summary>
        /// Number of pages, kept at 1 or more by the Total setter.
        /// </summary>
        private int _total = 1;
        /// <summary>
        /// 1-based current page, kept within 1.._total by the setters.
        /// </summary>
        private int _currentIndex = 1;
        /// <summary>
        /// Largest number of numbered page buttons shown at once before "..." labels stand in for
        /// the rest.
        /// </summary>
        private int _displaycount = 5;

        /// <summary>
        /// 执行页面变动，返回PageChangedArg参数
        /// </summary>
        public event EventHandler<PageChangedArg> PageChanged;

        public int Total
        {
            get
            {
                return _total;
            }
            set
            {
                // Values below 1 or equal to the current total are ignored, so nothing is rebuilt.
                if (value >= 1 && (_total != value))
                    _total = value;
                else
                    return;

                // An accepted total jumps back to page 1, then the nav buttons, numbered buttons
                // and width are rebuilt in that order; InitalPageBottons selects page 1, which
                // matches this index.
                _currentIndex = 1;
                ResetButtons();
                InitalPageBottons();
                CtrlResize();
            }
        }

        /// <summary>
        /// CurrentIndex set 不会引发PageChanged事件
        /// </summary>
        public int CurrentIndex
        {
            get
            {
                return _currentIndex;
            }
            set
            {
                // Only values in 1..Total are accepted; the same value is not skipped, so setting
                // it again rebuilds the view.
                if (value >= 1 && value <= _total && _currentIndex <= _total)
                {
                    // The old page's button is deselected before the index moves, because when
                    // Total fits within DisplayCount the buttons are kept and PageIndexChanged
                    // only selects the new one.
                    SelectedButton(_currentIndex, false);
                    _currentIndex = value;
                }
                else
                    return;

                // Nav buttons must follow the new index: moving to the last page, for example,
                // disables last and next.
                ResetButtons();

                PageIndexChanged();
                CtrlResize();
            }
        }
        public int DisplayCount
        {
            get
            {
                return _displaycount;
            }
            set
            {
                // Accepted only when at least 1 and different. The numbered buttons restart from
                // page 1 with page 1 selected, while _currentIndex keeps its value.
                if (value >= 1 && (_displaycount != value))
                    _displaycount = value;
                else
                    return;

                InitalPageBottons();
                CtrlResize();
            }
        }

        /// <summary>
        /// Starts as Total 1: all four nav buttons disabled and one button for page 1. CtrlResize
        /// is not called here, so the width stays at the designer's 280 until a setter runs.
        /// </summary>
        public TurnPage()
        {
            InitializeComponent();
            SetFontForControl();
            Registor();
            LoadImage();
            InitalPageBottons();
        }

        private void SetFontForControl()
        {
            panel.Font = FontHelper.Instance.SongTiFont(10.5f, FontStyle.Regular);
            nextpageBtn.Font = FontHelper.Instance.SongTiFont(10.5f, FontStyle.Regular);
            lastpageBtn.Font = FontHelper.Instance.SongTiFont(10.5f, FontStyle.Regular);
            firstpageBtn.Font = FontHelper.Instance.SongTiFont(10.5f, FontStyle.Regular);
            prepageBtn.Font = FontHelper.Instance.SongTiFont(10.5f, FontStyle.Regular);
        }

        /// <summary>
        /// Paint and SizeChanged both rerun AdjustButtons, which is what positions every control.
        /// </summary>
        private void Registor()
        {
            this.Paint += TurnPage_Paint;
            this.SizeChanged += TurnPage_SizeChanged;
        }

        private void UnRegistor()
        {
            this.Paint -= TurnPage_Paint;
            this.SizeChanged -= TurnPage_SizeChanged;
        }

        /// <summary>
        /// The starting state matches the default Total of 1: all four buttons are disabled.
        /// </summary>
        private void LoadImage()
        {
            EnabelFirstPageBtn(false);
            EnabelPrePageBtn(false);
            EnabelLastPageBtn(false);
            EnabelNextPageBtn(false);
        }

        /// <summary>
        /// Clears the nav buttons' images and disposes those buttons, releases any background
        /// images, then disposes the numbered buttons and labels in the panel.
        /// </summary>
        private void UnloadImage()
        {
            SetButtonExImage(prepageBtn, null);
            SetButtonExImage(nextpageBtn, null);
            SetButtonExImage(firstpageBtn, null);
            SetButtonExImage(lastpageBtn, null);
            prepageBtn.Dispose();
            nextpageBtn.Dispose();
            firstpageBtn.Dispose();
            lastpageBtn.Dispose();
            if (_leftbgImg != null) _leftbgImg.Dispose();
            if (_centerbgImg != null) _centerbgImg.Dispose();
            if (_rightbgImg != null) _rightbgImg.Dispose();
            _leftbgImg = null;
            _centerbgImg = null;
            _rightbgImg = null;
            DisposePageButtons();
        }

        /// <summary>
        /// Enabled: separate images per state and a single Click subscription, because the handler
        /// is removed before it is added, so repeated calls from ResetButtons never stack it.
        /// Disabled: one image for all states and no Click handler, so the button does nothing.
        /// </summary>
        private void EnabelLastPageBtn(bool enabel = true)
        {
            if (enabel)
            {
                lastpageBtn.SetImage(t => t.NormalImage, ImageResource.shop_last_over);
                lastpageBtn.SetImage(t => t.DownImage, ImageResource.shop_last_down);
                lastpageBtn.SetImage(t => t.SelectedImage, ImageResource.shop_last_over);
                lastpageBtn.SetImage(t => t.HoverImage, ImageResource.shop_last_over);
                lastpageBtn.Click -= lastpageBtn_Click;
                lastpageBtn.Click += lastpageBtn_Click;
            }
            else
            {
                SetButtonExImage(lastpageBtn, ImageResource.shop_last_disable);
                lastpageBtn.Click -= lastpageBtn_Click;
            }

            // Hover text turns orange only while enabled; otherwise every state stays white.
            lastpageBtn.SelectedFontColor = Color.FromArgb(255, 255, 255);
            if (enabel)
                lastpageBtn.HoverFontColor = Color.FromArgb(255, 136, 0);
            else
                lastpageBtn.HoverFontColor = Color.FromArgb(255, 255, 255);
            lastpageBtn.DownFontColor = Color.FromArgb(255, 255, 255);
            nextpageBtn.NormalFontColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Same pattern as EnabelLastPageBtn, for the first-page button.
        /// </summary>
        private void EnabelFirstPageBtn(bool enabel = true)
        {
            if (enabel)
            {
                firstpageBtn.SetImage(t => t.NormalImage, ImageResource.shop_homepage_up);
                firstpageBtn.SetImage(t => t.DownImage, ImageResource.shop_homepage_down);
                firstpageBtn.SetImage(t => t.SelectedImage, ImageResource.shop_homepage_up);
                firstpageBtn.SetImage(t => t.HoverImage, ImageResource.shop_homepage_up);
                firstpageBtn.Click -= firstpageBtn_Click;
                firstpageBtn.Click += firstpageBtn_Click;
            }
            else
            {
                SetButtonExImage(firstpageBtn, ImageResource.shop_homepage_disable);
                firstpageBtn.Click -= firstpageBtn_Click;
            }

            firstpageBtn.SelectedFontColor = Color.FromArgb(255, 255, 255);
            if (enabel)
                firstpageBtn.HoverFontColor = Color.FromArgb(255, 136, 0);
            else
                firstpageBtn.HoverFontColor = Color.FromArgb(255, 255, 255);
            firstpageBtn.DownFontColor = Color.FromArgb(255, 255, 255);
            nextpageBtn.NormalFontColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Same pattern; the designer also attaches prepageBtn_Click, and the disabled call in
        /// LoadImage removes it, so the previous button starts inactive.
        /// </summary>
        private void EnabelPrePageBtn(bool enabel = true)
        {
            if (enabel)
            {
                prepageBtn.SetImage(t => t.NormalImage, ImageResource.shop_onepage_up);
                prepageBtn.SetImage(t => t.DownImage, ImageResource.shop_onepage_down);
                prepageBtn.SetImage(t => t.SelectedImage, ImageResource.shop_onepage_up);
                prepageBtn.SetImage(t => t.HoverImage, ImageResource.shop_onepage_over);
                prepageBtn.Click -= prepageBtn_Click;
                prepageBtn.Click += prepageBtn_Click;
            }
            else
            {
                SetButtonExImage(prepageBtn, ImageResource.shop_onepage_disable);
                prepageBtn.Click -= prepageBtn_Click;
            }
            prepageBtn.SelectedFontColor = Color.FromArgb(255, 255, 255);
            if (enabel)
                prepageBtn.HoverFontColor = Color.FromArgb(255, 136, 0);
            else
                prepageBtn.HoverFontColor = Color.FromArgb(255, 255, 255);
            prepageBtn.DownFontColor = Color.FromArgb(255, 255, 255);
            nextpageBtn.NormalFontColor = Color.FromArgb(255, 255, 255);
        }

        private void EnabelNextPageBtn(bool enabel = true)
        {
            if (enabel)
            {
                nextpageBtn.SetImage(t => t.NormalImage, ImageResource.shop_next_up);
                nextpageBtn.SetImage(t => t.DownImage, ImageResource.shop_next_down);
                nextpageBtn.SetImage(t => t.SelectedImage, ImageResource.shop_next_up);
                nextpageBtn.SetImage(t => t.HoverImage, ImageResource.shop_next_over);
                nextpageBtn.Click -= nextpageBtn_Click;
                nextpageBtn.Click += nextpageBtn_Click;
            }
            else
            {
                SetButtonExImage(nextpageBtn, ImageResource.shop_next_disable);
                nextpageBtn.Click -= nextpageBtn_Click;
            }

            nextpageBtn.SelectedFontColor = Color.FromArgb(255, 255, 255);
            if (enabel)
                nextpageBtn.HoverFontColor = Color.FromArgb(255, 136, 0);
            else
                nextpageBtn.HoverFontColor = Color.FromArgb(255, 255, 255);
            nextpageBtn.DownFontColor = Color.FromArgb(255, 255, 255);
            nextpageBtn.NormalFontColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Gives a button one image and white text for every state, so hover and press look like
        /// the normal state; this is the disabled look.
        /// </summary>
        private void SetButtonExImage(ButtonEx button, Image img)
        {
            button.NormalImage = img;
            button.SelectedImage = img;
            button.HoverImage = img;
            button.DownImage = img;

            button.SelectedFontColor = Color.FromArgb(255, 255, 255);
            button.HoverFontColor = Color.FromArgb(255, 255, 255);
            button.DownFontColor = Color.FromArgb(255, 255, 255);
            button.NormalFontColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// 调整控件大小
        /// </summary>
        private void CtrlResize()
        {
            // Width follows the same three layouts as AdjustButtons. When all pages fit, Total 3
            // gives 282 + 84 + 18 = 384.
            if (_total <= _displaycount)
            {
                Width = 282 + 28 * _total + 9 * (_total - 1);
            }
            else if (_total > _displaycount && _currentIndex > _displaycount / 2 + 1 && _currentIndex <= (_total - (_displaycount / 2 + 1)))
            {
                // Middle window with "..." on both sides; DisplayCount 5 gives 299 + 17 + 140 + 45
                // + 9 = 510.
                Width = 299 + 17 + 28 * _displaycount + 45 + 9;
            }
            else if (_total > _displaycount && (_currentIndex <= (_displaycount / 2 + 1) || _currentIndex > (_total - (_displaycount / 2 + 1))))
            {
                // Window at either end with one "..."; DisplayCount 5 gives 299 + 140 + 45 = 484.
                Width = 299 + 28 * _displaycount + 45;
            }
            // A changed width raises SizeChanged and the refresh repaints, and both lay the
            // control out again through AdjustButtons.
            MyRefresh();
        }

        private delegate void MyRefreshDelegate();

        /// <summary>
        /// Refreshes on the UI thread: when GetValidlHandle returns true and the caller is on
        /// another thread, it calls itself again through Invoke, which blocks until the UI thread
        /// has run it.
        /// </summary>
        private void MyRefresh()
        {
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                MyRefreshDelegate b = new MyRefreshDelegate(MyRefresh);
                this.Invoke(b, null);
            }
            else
            {
                Refresh();
            }
        }

        #region 调整按钮

        /// <summary>
        /// Recomputes every size and position from Width and the current state. It runs on each
        /// Paint and SizeChanged, so positions set elsewhere are overwritten. Nav buttons sit at
        /// fixed offsets from both edges, and the panel fills the gap between first and last.
        /// </summary>
        private void AdjustButtons()
        {
            prepageBtn.Size = new Size(62, 30);
            // First and last are widened from their designer width of 42 to 56.
            firstpageBtn.Size = new Size(56, 30);
            lastpageBtn.Size = new Size(56, 30);
            nextpageBtn.Size = new Size(62, 30);

            prepageBtn.Location = new Point(4, 2);
            firstpageBtn.Location = new Point(4 + prepageBtn.Width + 9, 2);

            // Next and last are measured from the right edge, so they follow Width as CtrlResize
            // changes it.
            nextpageBtn.Location = new Point(this.Width - 4 - nextpageBtn.Width, 2);
            lastpageBtn.Location = new Point(this.Width - 4 - nextpageBtn.Width - 9 - lastpageBtn.Width, 2);

            panel.Location = new Point(firstpageBtn.Location.X + firstpageBtn.Width + 9, 0);
            // Panel width works out to Width - 280: Width 484 puts last at 353 and first's right
            // edge at 131, so 353 - 9 - 131 - 9 = 204.
            panel.Size = new Size((lastpageBtn.Location.X - 9 - firstpageBtn.Right - 9), 32);

            var items = panel.Controls.Cast<System.Windows.Forms.Control>();
            var btns = items.Where(item => item is ButtonEx).ToList();
            // Buttons are placed by their order in panel.Controls, which is ascending page order
            // as they are added; each slot is 28 wide with a 9 gap, so the i-th starts at (i - 1)
            // * 37.
            if (_total <= _displaycount)
            {
                for (int i = 1; i <= btns.Count; i++)
                {
                    ButtonEx btn = btns[i - 1] as ButtonEx;
                    btn.Size = new Size(28, 30);
                    btn.Location = new Point((i - 1) * 28 + (i - 1) * 9, 2);
                }
            }
            else if (_total > _displaycount && _currentIndex > _displaycount / 2 + 1 && _currentIndex <= (_total - (_displaycount / 2 + 1)))
            {
                for (int i = 1; i <= btns.Count; i++)
                {
                    ButtonEx btn = btns[i - 1] as ButtonEx;
                    btn.Size = new Size(28, 30);
                    // Shifted right past the 17-wide leading "..." plus a 9 gap, so the first
                    // button lands at 26.
                    btn.Location = new Point(17 + (i - 1) * 28 + i * 9, 2);
                }
            }
            else if (_total > _displaycount && (_currentIndex <= (_displaycount / 2 + 1) || (_currentIndex > (_total - (_displaycount / 2 + 1)))))
            {
                // Near the start the buttons begin at 0 and "..." trails them; near the end they
                // shift right past a leading "...".
                if (_currentIndex <= (_total - (_displaycount / 2 + 1)))
                {
                    for (int i = 1; i <= btns.Count; i++)
                    {
                        ButtonEx btn = btns[i - 1] as ButtonEx;
                        btn.Size = new Size(28, 30);
                        btn.Location = new Point((i - 1) * 28 + (i - 1) * 9, 2);
                    }
                }
                else if (_currentIndex > (_total - (_displaycount / 2 + 1)))
                {
                    for (int i = 1; i <= btns.Count; i++)
                    {
                        ButtonEx btn = btns[i - 1] as ButtonEx;
                        btn.Size = new Size(28, 30);
                        btn.Location = new Point(17 + (i - 1) * 28 + i * 9, 2);
                    }
                }
            }

            // Labels are matched by order too: in the middle layout the first is the leading "..."
            // and the second the trailing one.
            var labels = items.Where(item => item is Label).ToList();
            if (_total > _displaycount && _currentIndex > _displaycount / 2 + 1 && _currentIndex <= (_total - (_displaycount / 2 + 1)))
            {
                for (int i = 1; i <= labels.Count; i++)
                {
                    if (i == 1)
                    {
                        Label label = labels[i - 1] as Label;
                        label.Size = new Size(17, 17);
                        label.Location = new Point(0, 9);
                    }
                    else
                    {
                        Label label = labels[i - 1] as Label;
                        label.Size = new Size(17, 17);
                        // Trailing "..." goes after the last button: DisplayCount 5 gives 17 + 140
                        // + 54 = 211.
                        label.Location = new Point(17 + _displaycount * 28 + (_displaycount + 1) * 9, 9);
                    }
                }
            }
            else if (_total > _displaycount && (_currentIndex <= (_displaycount / 2 + 1) || (_currentIndex > (_total - (_displaycount / 2 + 1)))))
            {
                // With one "...", it trails the buttons at DisplayCount * 37 near the start, or
                // sits at 0 near the end.
                if (_currentIndex <= (_total - (_displaycount / 2 + 1)) && labels.Count > 0)
                {
                    Label label = labels[0] as Label;
                    label.Size = new Size(17, 17);
                    label.Location = new Point(_displaycount * 28 + _displaycount * 9, 9);
                }
                else if (_currentIndex > (_total - (_displaycount / 2 + 1)) && labels.Count > 0)
                {
                    Label label = labels[0] as Label;
                    label.Size = new Size(17, 17);
                    label.Location = new Point(0, 9);
                }
            }
        }

        #endregion

        /// <summary>
        /// Picks nav button states from the page position: one page disables all four, page 1
        /// disables first and previous, the last page disables last and next, and any page between
        /// enables all four. This also keeps prepageBtn_Click and nextpageBtn_Click from requesting
        /// pages outside 1..Total.
        /// </summary>
        private void ResetButtons()
        {
            if (_total == 1)
            {
                EnabelFirstPageBtn(false);
                EnabelPrePageBtn(false);
                EnabelLastPageBtn(false);
                EnabelNextPageBtn(false);
            }
            else if (_total != 1 && _currentIndex == 1)
            {
                EnabelFirstPageBtn(false);
                EnabelPrePageBtn(false);
                EnabelLastPageBtn(true);
                EnabelNextPageBtn(true);
            }
            else if (_total != 1 && _currentIndex == _total)
            {
                EnabelFirstPageBtn(true);
                EnabelPrePageBtn(true);
                EnabelLastPageBtn(false);
                EnabelNextPageBtn(false);
            }
            else if (_total != 1 && _currentIndex != _total && _currentIndex != 1)
            {
                EnabelFirstPageBtn(true);
                EnabelPrePageBtn(true);
                EnabelLastPageBtn(true);
                EnabelNextPageBtn(true);
            }
        }

        /// <summary>
        /// Creates a numbered button whose Text is the page number, which GetButton matches on and
        /// the click handler parses back to an int.
        /// </summary>
        private ButtonEx CreatePageButton(int pageindex)
        {
            ButtonEx pageButton = new ButtonEx();
            // AdjustButtons replaces this size with 28 x 30.
            pageButton.Size = new Size(32, 32);

            pageButton.NormalImage = null;
            pageButton.BackColor = Color.Transparent;
            pageButton.SelectedImage = ImageResource.shop_page_select;
            pageButton.DownImage = ImageResource.shop_page_down;
            pageButton.HoverImage = ImageResource.shop_page_over;
            pageButton.Text = pageindex.ToString();
            pageButton.Font = FontHelper.Instance.SongTiFont(10.5f, FontStyle.Regular);
            pageButton.NormalFontColor = Color.FromArgb(119, 119, 119);
            pageButton.SelectedFontColor = Color.FromArgb(255, 255, 255);
            pageButton.DownFontColor = Color.FromArgb(255, 255, 255);
            pageButton.HoverFontColor = Color.FromArgb(119, 119, 119);
            // Hooked to MouseDown, so a press of any mouse button requests the page.
            pageButton.MouseDown += pagebutton_MouseClick;
            return pageButton;
        }

        /// <summary>
        /// Does nothing when no button shows that page number, for example a page outside the
        /// visible window.
        /// </summary>
        private void SelectedButton(int pageindex, bool select = true)
        {
            ButtonEx btn = GetButton(pageindex);
            if (btn != null)
                btn.Selected = select;
        }

        private ButtonEx GetButton(int pageindex)
        {
            var items = panel.Controls.Cast<System.Windows.Forms.Control>();
            var btns = items.Where(item => item is ButtonEx).ToList();
            if (btns == null) return null;
            if (btns.Count == 0) return null;

            // Matched by Text against the page number; the first match wins.
            items = btns.Where(item => item.Text == pageindex.ToString());
            if (items == null) return null;
            if (items.Count() == 0) return null;
            var ctrl = items.ToList()[0];
            if (ctrl == null) return null;
            return ctrl as ButtonEx;
        }

        /// <summary>
        /// Ellipsis marker placed where pages are hidden from the window.
        /// </summary>
        private Label CreateThumbLabel()
        {
            Label thumb = new Label();
            thumb.AutoSize = true;
            thumb.Font = FontHelper.Instance.SongTiFont(6.6f, FontStyle.Regular);
            thumb.Size = new Size(17, 17);
            thumb.Text = "...";
            thumb.ForeColor = Color.FromArgb(125, 125, 125);
            return thumb;
        }

        /// <summary>
        /// Rebuilds from page 1: buttons for pages 1 up to the lesser of Total and DisplayCount,
        /// page 1 selected, and one trailing "..." when pages are hidden. With Total 12 and
        /// DisplayCount 5 this gives pages 1 to 5, then "..." at 5 * 37 = 185.
        /// </summary>
        private void InitalPageBottons()
        {
            panel.Controls.Clear();

            if (_total <= _displaycount)
            {
                for (int i = 1; i <= _total; i++)
                {
                    var btn = CreatePageButton(i);
                    panel.Controls.Add(btn);
                    btn.Location = new Point((i - 1) * 28 + (i - 1) * 9, 2);
                }
                SelectedButton(1, true);
            }
            else
            {
                for (int i = 1; i <= _displaycount; i++)
                {
                    var btn = CreatePageButton(i);
                    panel.Controls.Add(btn);
                    btn.Location = new Point((i - 1) * 28 + (i - 1) * 9, 2);
                }
                SelectedButton(1, true);

                Label lable = CreateThumbLabel();
                panel.Controls.Add(lable);
                lable.Location = new Point(_displaycount * 28 + _displaycount * 9, 9);
            }
        }

        /// <summary>
        /// Shows the new current page. When every page fits, the buttons stay and only the
        /// selection moves. Otherwise the panel is rebuilt as a window around the page. With Total
        /// 10 and DisplayCount 5, pages 1-3 show 1..5 and a trailing "..."; pages 4-7 show a
        /// leading "...", current - 2..current + 2 and a trailing "..."; pages 8-10 show a leading
        /// "..." and 6..10.
        /// </summary>
        private void PageIndexChanged()
        {
            if (_total <= _displaycount)
            {
                SelectedButton(_currentIndex, true);
            }
            else
            {
                // Old buttons are disposed first so their handlers and images are released; Clear
                // then empties the collection.
                DisposePageButtons();
                panel.Controls.Clear();

                // The leading "..." is added first so AdjustButtons finds it as the first label;
                // with DisplayCount 5 it appears from page 4.
                if (_total > _displaycount && _currentIndex > _displaycount / 2 + _displaycount % 2)
                {
                    Label thumb1 = CreateThumbLabel();
                    panel.Controls.Add(thumb1);
                    thumb1.Location = new Point(0, 9);
                }

                // Until the window reaches the end, it centres on the current page once past the
                // start, so page 6 gives 4..8; before that it shows 1..DisplayCount.
                if (_currentIndex < (_total - _displaycount / 2))
                {
                    for (int i = 1; i <= _displaycount; i++)
                    {
                        ButtonEx btn = null;
                        if (_currentIndex > _displaycount / 2 + _displaycount % 2)
                            btn = CreatePageButton(_currentIndex - (_displaycount / 2 - (i - 1)));
                        else
                            btn = CreatePageButton(i);

                        panel.Controls.Add(btn);
                    }
                }
                else
                {
                    // Near the end the window is pinned to the last DisplayCount pages.
                    for (int i = _total - (_displaycount - 1); i <= _total; i++)
                    {
                        ButtonEx btn = null;

                        btn = CreatePageButton(i);

                        panel.Controls.Add(btn);
                    }
                }

                // Trailing "..." appears only while pages after the window stay hidden; it is
                // added last so it is the second label.
                if ((_total > _displaycount) && (_currentIndex <= (_total - (_displaycount / 2 + 1))))
                {
                    Label thumb2 = CreateThumbLabel();
                    panel.Controls.Add(thumb2);
                }

                // New buttons get no Location here; the CtrlResize width change and repaint that
                // follow place them.
                SelectedButton(_currentIndex, true);
            }
        }

        /// <summary>
        /// Returns DisplayCount / 2 + 1, for example 3 for a DisplayCount of 5.
        /// </summary>
        private int GetCenterIndex()
        {
            return _displaycount / 2 + 1;
        }

        /// <summary>
        /// Disposes every control in the panel, numbered buttons and "..." labels alike. The list
        /// is copied first because disposing a control removes it from its parent's Controls, which
        /// would break enumeration of the live collection.
        /// </summary>
        private void DisposePageButtons()
        {
            foreach (System.Windows.Forms.Control ctrl in panel.Controls.Cast<System.Windows.Forms.Control>().ToList())
            {
                if (ctrl is ButtonEx)
                {
                    ButtonEx btn = ctrl as ButtonEx;
                    // The handler and images are dropped before Dispose.
                    btn.MouseDown -= pagebutton_MouseClick;
                    btn.SelectedImage = null;
                    btn.DownImage = null;
                    btn.HoverImage = null;
                    btn.NormalImage = null;
                    btn.Image = null;
                }
                ctrl.Dispose();
            }
        }

        /// <summary>
        /// Raises PageChanged with the requested page and the clicked button; _currentIndex is not
        /// changed here.
        /// </summary>
        protected void OnPageChanged(int index, ButtonEx pbtn)
        {
            if (PageChanged != null)
                PageChanged(this, new PageChangedArg(index, pbtn));
        }

        #region 事件
        /// <summary>
        /// Layout is applied again on every paint.
        /// </summary>
        private void TurnPage_Paint(object sender, PaintEventArgs e)
        {
            AdjustButtons();
        }

        private void TurnPage_SizeChanged(object sender, EventArgs e)
        {
            AdjustButtons();
        }

        /// <summary>
        /// Pressing the button of the page that is already current raises nothing; otherwise the
        /// page number is parsed from the button's Text.
        /// </summary>
        private void pagebutton_MouseClick(object sender, MouseEventArgs e)
        {
            SetBtnStatus();
            if (_currentIndex.ToString() == (sender as ButtonEx).Text)
                return;
            OnPageChanged(Convert.ToInt32((sender as ButtonEx).Text), (ButtonEx)sender);
        }

        private void lastpageBtn_Click(object sender, EventArgs e)
        {
            SetBtnStatus();
            OnPageChanged(_total, (ButtonEx)sender);
        }

        private void firstpageBtn_Click(object sender, EventArgs e)
        {
            SetBtnStatus();
            OnPageChanged(1, (ButtonEx)sender);
        }

        /// <summary>
        /// Subscribed only while ResetButtons enables this button, which needs a current page above
        /// 1, so the requested page is at least 1.
        /// </summary>
        private void prepageBtn_Click(object sender, EventArgs e)
        {
            SetBtnStatus();
            OnPageChanged(_currentIndex - 1, (ButtonEx)sender);
        }

        private void nextpageBtn_Click(object sender, EventArgs e)
        {
            SetBtnStatus();
            OnPageChanged(_currentIndex + 1, (ButtonEx)sender);
        }

        /// <summary>
        /// Clears Selected on all four nav buttons before any page request.
        /// </summary>
        private void SetBtnStatus()
        {
            lastpageBtn.Selected = false;
            firstpageBtn.Selected = false;
            prepageBtn.Selected = false;
            nextpageBtn.Selected = false;
        }
        #endregion

    }
}
