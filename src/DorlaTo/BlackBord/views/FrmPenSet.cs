/*
 * Pop-up settings panel for a pen's colour and width, holding two independent pen slots chosen by
 * _typepen: slot 0 uses _currentColor and _penwidth, and any other value uses _currentColorNew and
 * _penwidthNew. The constructor stores both slots, wires the handlers and shows the active slot's
 * colour marker and width, with the track bar's BarValue at three times the width. Clicking a
 * colour box or moving the track bar updates the active slot, and the preview panel repaints a
 * filled circle in that colour and width. Results are passed out through the form's Tag as
 * "colour&type&width", which is set just before SelectPenEvent or SaveCompletedEvent is raised.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Controls.Shadow;

#endregion

namespace DorlaTo.BlackBord.views
{
    /// <summary>
    ///     笔菜单設置
    /// </summary>
    public partial class FrmPenSet : ImageDlgBase
    {
        #region 构造函数

        // 日志对象(使用名为 performance 的日志组件)
        private readonly ILog _logger = LogManager.GetLogger("performance");

        /// <summary>
        /// Set through OwnerControl. When it is null, adjust returns without moving the form.
        /// </summary>
        private Control _ctrl;
        /// <summary>
        /// Set through OwnerBtnclick. adjust reads its Location in _ctrl's client coordinates, so
        /// it must be non-null whenever _ctrl is set.
        /// </summary>
        private Control _btnclick;

        public Control OwnerControl
        {
            get { return _ctrl; }
            set { _ctrl = value; }
        }

        public Control OwnerBtnclick
        {
            get { return _btnclick; }
            set { _btnclick = value; }
        }

        /// <summary>
        /// The constructor replaces these defaults. The colour strings are matched against the
        /// picture box tags white, red, yellow and blue.
        /// </summary>
        private string _currentColor = "white";
        private string _currentColorNew = "red";
        private int _penwidth = 6;
        private int _penwidthNew = 6;
        private int _typepen;
        /// <summary>
        /// Fill colour for the preview circle, refreshed by SetPenBG(string) from the active slot's
        /// colour name.
        /// </summary>
        private Color _selectColor = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Set by lblwidth_MouseDown and cleared by lblwidth_MouseUp, in both cases only for the
        /// left button.
        /// </summary>
        private bool IsDown;
        private Point _currentPoint = new Point();

        #region construct

        /// <summary>
        ///     默认构造函数
        /// </summary>
        /// <param name="typepen">笔类型</param>
        /// <param name="color1">选择的笔颜色1</param>
        /// <param name="color2">选择的笔颜色2</param>
        /// <param name="penwidth">笔宽1</param>
        /// <param name="penwidthnew">笔宽2</param>
        public FrmPenSet(int typepen, string color1, string color2, int penwidth, int penwidthnew)
        {
            // The dialog background is assigned before InitializeComponent creates the child
            // controls.
            DlgBgImg = ImageResource.blackbord_brush_penbg;
            InitializeComponent();
            // Fields are stored before SetControlImage runs, because it reads _typepen and the
            // active slot's colour and width.
            _typepen = typepen;
            _currentColor = color1;
            _currentColorNew = color2;
            _penwidth = penwidth;
            _penwidthNew = penwidthnew;
            RegisterEvent();
            SetControlImage();
            SetDoubleBuffer();
        }

        /// <summary>
        ///     設置雙緩存
        /// </summary>
        private void SetDoubleBuffer()
        {
            // Together these styles make the form paint through an off-screen buffer in WM_PAINT
            // to reduce flicker, and allow a transparent back colour.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }

        #endregion

        #endregion

        #region 方法

        #region override方法

        /// <summary>
        ///     窗体加载时调整位置
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void FrmPenSet_Load(object sender, EventArgs e)
        {
            // Positioning waits until Load, so OwnerControl and OwnerBtnclick can be assigned
            // after construction.
            adjust();
        }

        /// <summary>
        /// Places the form so its bottom edge overlaps the button's top by 10 px. For example, with
        /// the owner at screen (100,600), the button at (20,30), slot 0 and Height 158, the form
        /// goes to (170,482).
        /// </summary>
        public void adjust()
        {
            if (_ctrl == null)
            {
                return;
            }
            Point pt = _ctrl.PointToScreen(new Point(0, 0));
            // Slot 0 sits 50 px to the right of the button, and other slots 80 px.
            if (_typepen == 0)
            {
                Location = new Point(pt.X + _btnclick.Location.X + 50, pt.Y + _btnclick.Location.Y - Height + 10);
            }
            else
            {
                Location = new Point(pt.X + _btnclick.Location.X + 80, pt.Y + _btnclick.Location.Y - Height + 10);
            }
        }

        #endregion

        #region 初始化bg

        /// <summary>
        ///     設置資源文件
        /// </summary>
        private void SetControlImage()
        {
            pnlwhite.SetImage(t => t.BackgroundImage, ImageResource.blackbord_brush_penwhite);
            pnlred.SetImage(t => t.BackgroundImage, ImageResource.blackbord_brush_penred);
            pnlyellow.SetImage(t => t.BackgroundImage, ImageResource.blackbord_brush_penyellow);
            pnlblue.SetImage(t => t.BackgroundImage, ImageResource.blackbord_brush_penblue);
            // Only the active slot's width and colour are shown. The other slot keeps its stored
            // values untouched.
            if (_typepen == 0)
            {
                SetPenWidth(_penwidth);
                SetPenBG(_currentColor);
            }
            else
            {
                SetPenWidth(_penwidthNew);
                SetPenBG(_currentColorNew);
            }
            pnlPenWidth.SetImage(t => t.BackgroundImage, ImageResource.blackbord_brush_penwidthbg);
        }

        private void SetPenWidth(float text)
        {
            // Width maps to the track bar at three units per pixel, so 6 becomes 18.
            // Convert.ToInt32 rounds a fractional float to the nearest integer, with halves going
            // to the even value.
            trackBar1.BarValue = Convert.ToInt32(text) * 3;
            trackBar1.Refresh();
            pnlPenWidth.Refresh();
        }

        private void SetPenBG(string colortype)
        {
            // Adds the selected marker to the matching box without clearing the others, so callers
            // clear first with SetPenBG(). An unrecognised name changes neither the marker nor
            // _selectColor.
            switch (colortype)
            {
                case "white":
                    pboxwhite.SetImage(t => t.Image, ImageResource.blackbord_brush_penselected);
                    _selectColor = Color.FromArgb(255, 255, 255);
                    break;
                case "red":
                    pboxred.SetImage(t => t.Image, ImageResource.blackbord_brush_penselected);
                    _selectColor = Color.FromArgb(255, 85, 85);
                    break;
                case "yellow":
                    pboxyellow.SetImage(t => t.Image, ImageResource.blackbord_brush_penselected);
                    _selectColor = Color.FromArgb(255, 253, 85);
                    break;
                case "blue":
                    pboxblue.SetImage(t => t.Image, ImageResource.blackbord_brush_penselected);
                    _selectColor = Color.FromArgb(85, 253, 255);
                    break;
            }
        }

        /// <summary>
        ///     釋放資源文件
        /// </summary>
        private void DisposeControlImage()
        {
        }

        /// <summary>
        ///     清除笔颜色的选中状态
        /// </summary>
        private void SetPenBG()
        {
            // Removes the selection marker from all four colour boxes.
            pboxwhite.SetImage(t => t.Image, (Image) null);
            pboxred.SetImage(t => t.Image, (Image) null);
            pboxyellow.SetImage(t => t.Image, (Image) null);
            pboxblue.SetImage(t => t.Image, (Image) null);
            pnlwhite.BackColor = Color.FromArgb(196, 203, 211);
            pnlwhite.BackColor = Color.FromArgb(196, 203, 211);
            pnlwhite.BackColor = Color.FromArgb(196, 203, 211);
            pnlwhite.BackColor = Color.FromArgb(196, 203, 211);
        }

        #endregion

        #region 事件管理

        /// <summary>
        ///     注册事件
        /// </summary>
        private void RegisterEvent()
        {
            Load += FrmPenSet_Load;
            Disposed += FrmPenSet_Disposed;
            // All four colour boxes share one handler, which tells them apart by the sender's Tag.
            pboxwhite.Click += pboxwhite_Click;
            pboxred.Click += pboxwhite_Click;
            pboxyellow.Click += pboxwhite_Click;
            pboxblue.Click += pboxwhite_Click;
            pnlPenWidth.Paint += panel1_Paint;
            trackBar1.OnChangeBarValue += trackBar1_OnChangeBarValue;
        }

        private void trackBar1_OnChangeBarValue(object sender, EventArgs e)
        {
            if (_typepen == 0)
            {
                // Integer division maps the track bar back to a width, so BarValue 18, 19 and 20
                // all give width 6.
                _penwidth = trackBar1.BarValue/3;
                // Tag is refreshed with the new width, but no event is raised here.
                Tag = _typepen == 0
                    ? _currentColor + "&" + _typepen + "&" + _penwidth
                    : _currentColorNew + "&" + _typepen + "&" + _penwidthNew;
                pnlPenWidth.Refresh();
            }
            else
            {
                _penwidthNew = trackBar1.BarValue/3;
                Tag = _typepen == 0
                    ? _currentColor + "&" + _typepen + "&" + _penwidth
                    : _currentColorNew + "&" + _typepen + "&" + _penwidthNew;
                pnlPenWidth.Refresh();
            }
        }


        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                if (_typepen == 0)
                {
                    // Runs on every paint so _selectColor matches the active slot's colour before
                    // the fill.
                    SetPenBG(_currentColor);
                    using (Brush brush = new SolidBrush(_selectColor))
                    {
                        // Draws a circle whose diameter is the pen width, centred in the square
                        // panel. Both coordinates use Width, so width 6 in the 50 px panel starts
                        // at (50-6)/2-1 = 21.
                        e.Graphics.FillEllipse(brush, (pnlPenWidth.Width - _penwidth)/2 - 1,
                            (pnlPenWidth.Width - _penwidth)/2 - 1, _penwidth, _penwidth);
                    }
                }
                else
                {
                    SetPenBG(_currentColorNew);
                    using (Brush brush = new SolidBrush(_selectColor))
                    {
                        e.Graphics.FillEllipse(brush, (pnlPenWidth.Width - _penwidthNew)/2 - 1,
                            (pnlPenWidth.Width - _penwidthNew)/2 - 1, _penwidthNew, _penwidthNew);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns 1 below 3 and otherwise point%3+1, so results fall between 1 and 3. For example,
        /// 7 gives 2.
        /// </summary>
        private int SetChangePoint(int point)
        {
            int width = 1;
            if (point < 3)
                width = 1;
            else
            {
                width = point%3 + 1;
            }
            return width;
        }

        private void lblwidth_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsDown = false;
            }
        }

        /// <summary>
        /// Records the press point relative to the sender and marks the left button as held.
        /// </summary>
        private void lblwidth_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _currentPoint = new Point(e.X, e.Y);
                IsDown = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveCompletedEvent != null)
            {
                // Tag is written only when a subscriber exists, and is then passed out with the
                // save event in a form such as "white&0&6".
                Tag = _typepen == 0
                    ? _currentColor + "&" + _typepen + "&" + _penwidth
                    : _currentColorNew + "&" + _typepen + "&" + _penwidthNew;
                SaveCompletedEvent(this, e);
            }
        }


        private void pboxwhite_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing every marker first leaves only the clicked box marked.
                SetPenBG();
                PictureBox pb = (PictureBox) sender;
                if (_typepen == 0)
                {
                    // The colour name comes from the designer-assigned Tag of the clicked box and
                    // is stored into the active slot only.
                    _currentColor = pb.Tag.ToString();
                }
                else
                {
                    _currentColorNew = pb.Tag.ToString();
                }
                SetPenBG(pb.Tag.ToString());
                if (SelectPenEvent != null)
                {
                    // Tag combines the clicked colour with the active slot's width, for example
                    // "red&1&6".
                    Tag = pb.Tag + "&" + (_typepen).ToString() + "&" + (_typepen == 0 ? _penwidth : _penwidthNew);
                    SelectPenEvent(this, e);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the click path, such as a sender that is not a PictureBox, is
                // logged at Debug level to the performance logger.
                _logger.Debug(ex.Message + ":" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Makes slot 0 active: clears the markers, marks its colour and loads its width into the
        /// track bar.
        /// </summary>
        private void pnlpen1_Click(object sender, EventArgs e)
        {
            SetPenBG();
            SetPenBG(_currentColor);
            _typepen = 0;
            SetPenWidth(_penwidth);
        }

        /// <summary>
        /// Makes slot 1 active in the same way, using _currentColorNew and _penwidthNew.
        /// </summary>
        private void pnlpen2_Click(object sender, EventArgs e)
        {
            SetPenBG();
            SetPenBG(_currentColorNew);
            _typepen = 1;
            SetPenWidth(_penwidthNew);
        }

        private void FrmPenSet_Disposed(object sender, EventArgs e)
        {
            // Runs DisposeControlImage, then detaches every handler that RegisterEvent attached.
            DisposeControlImage();
            DisposeRegisterEvent();
        }

        /// <summary>
        ///     释放事件
        /// </summary>
        private void DisposeRegisterEvent()
        {
            // Mirrors RegisterEvent handler for handler, so adding a subscription there needs a
            // matching removal here.
            Load -= FrmPenSet_Load;
            Disposed -= FrmPenSet_Disposed;
            pboxwhite.Click -= pboxwhite_Click;
            pboxred.Click -= pboxwhite_Click;
            pboxyellow.Click -= pboxwhite_Click;
            pboxblue.Click -= pboxwhite_Click;
            trackBar1.OnChangeBarValue -= trackBar1_OnChangeBarValue;
            pnlPenWidth.Paint -= panel1_Paint;
        }

        #endregion

        #endregion

        #region 事件

        /// <summary>
        ///     保存笔后发生的事件
        /// </summary>
        public event EventHandler<EventArgs> SaveCompletedEvent;

        /// <summary>
        ///     选择笔颜色中发生的事件
        /// </summary>
        public event EventHandler<EventArgs> SelectPenEvent;

        #endregion

        #region crt param

        /// <summary>
        ///     Gets the create parameters.
        /// </summary>
        /// <value>The create parameters.</value>
        protected override CreateParams CreateParams
        {
            get
            {
                // Outside the designer, adds the maximize and minimize box window styles whenever
                // MaximizeBox or MinimizeBox is true. This keeps those flags on a borderless form.
                CreateParams cp = base.CreateParams;
                if (!DesignMode)
                {
                    if (MaximizeBox)
                        cp.Style |= (int)WindowStyle.WS_MAXIMIZEBOX;
                    if (MinimizeBox)
                        cp.Style |= (int)WindowStyle.WS_MINIMIZEBOX;
                }
                return cp;
            }
        }

        #endregion
    }
}
