/*
 * Implements a borderless pen-settings panel with six colour swatches, four line-width buttons, a
 * free-line/straight-line radio pair and a transparency track bar. The constructor fixes the setup
 * order: string helper, designer controls, fonts, localized labels, event handlers, images, then
 * the initial selection taken from its four arguments. Each user action updates one of the private
 * fields `_color`, `_colortype`, `_lineWeight`, `_linetype` or `_percent`. It then raises
 * `PenParamentChanged` with all of them, so the fields act as shared state for every handler. The
 * chosen swatch is shown by shifting it up 7 pixels and remembering it in `selectedpic`. Loss of
 * activation is turned into `OnDeactivate` in `WndProc`. Disposal detaches handlers and images
 * before the string helper is released on `Disposed`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Read.Controls.CustomRadioButton;
using DorlaTo.Read.Controls.CustomTrackBar;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Res;

namespace DorlaTo.Read.ToolBar.View
{
    /// <summary>
    /// 画笔设置窗体
    /// </summary>
    public class FrmPenSetting : Form
    {
        /// <summary>
        /// Raised after every accepted change with the full pen state, so a handler never has to
        /// merge partial updates.
        /// </summary>
        public event EventHandler<PenParamentChangedArgs> PenParamentChanged;
        /// <summary>
        /// Created in `ResHelper_Init` under the form name, read only by `SetBranchResource`, and
        /// set back to null by `ResHelper_Dispose`.
        /// </summary>
        private StringDataHelper _resHelper;
        /// <summary>
        /// Tiled by `OnPaint` across the whole form on every repaint.
        /// </summary>
        private Image backgroundImg = ImageResource.read_penSetting_background;
        /// <summary>
        /// The six swatches each get a `Color` in `Tag` from `Inital`; the click handlers unbox
        /// that `Tag`, so it must be set before any swatch can be clicked.
        /// </summary>
        private PictureBox redpic;
        private PictureBox yellopic;
        private PictureBox bluepic;
        private PictureBox greenpic;
        private PictureBox blackpic;
        private PictureBox whitepic;
        /// <summary>
        /// The swatch currently raised by 7 pixels, or null before the first `SelectColor`; click
        /// handlers compare the sender with it to ignore repeat clicks.
        /// </summary>
        private PictureBox selectedpic = null;
        /// <summary>
        /// Its `TranslateChanged` event supplies `_percent`, and `Inital` writes the starting value
        /// into `Transparent`.
        /// </summary>
        private TranslateTrackBar translateBar;
        /// <summary>
        /// The four width buttons hold their width as a string in `Tag` ("2", "4", "8", "20"),
        /// which the handlers parse with `Convert.ToInt32`.
        /// </summary>
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton line1;
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton line2;
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton line3;
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton line4;
        /// <summary>
        /// `lineRad` selects `LineType.LINE` and `freeRad` selects `LineType.FREELINE`; each
        /// handler clears the other one.
        /// </summary>
        private CustomRadioButton lineRad;
        private CustomRadioButton freeRad;
        /// <summary>
        /// Passed to the four `TwoTypeButton` constructors in `InitializeComponent`, and disposed
        /// in `Dispose` only when `disposing` is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="colortype"></param>
        /// <param name="linetype"></param>
        /// <param name="lineweight"></param>
        /// <param name="alpha"></param>
        public FrmPenSetting(ColorType colortype,LineType linetype,int lineweight,int alpha)
        {
            // The string helper must exist before SetBranchResource reads the localized labels, so
            // it is created ahead of the designer setup.
            ResHelper_Init();
            // Every later step touches controls that only exist after this call.
            this.InitializeComponent();
            // Runs after the designer has set the form font, so these fonts replace the designer's
            // 12-pixel font.
            SetFontForControl();
            // The designer leaves both radio labels empty; they get their text only here.
            this.SetBranchResource();
            // Handlers are attached before Inital runs, so any events the controls raise while the
            // initial selection is set would already reach PenParamentChanged.
            this.Registor();
            LoadImage();
            // Runs after LoadImage so the selected width button already has its selected image
            // when it is marked.
            Inital(colortype,linetype,lineweight,alpha);
            // The string helper is released on Disposed, after Dispose(bool) has detached the
            // handlers and cleared the images.
            this.Disposed += new EventHandler(FrmPenSetting_Dispose);
        }

        #region 变量
        /// <summary>
        /// Windows message numbers; WndProc treats losing either app or frame activation as a
        /// deactivate.
        /// </summary>
        private const int WM_ACTIVATEAPP = 28;
        private const int WM_NCACTIVATE = 134;
        /// <summary>
        /// Defaults match the red swatch and a 4 pixel free line; the constructor arguments
        /// overwrite all of them.
        /// </summary>
        private Color _color = Color.FromArgb(255,68,68);
        /// <summary>
        /// Normally one of 2, 4, 8 or 20, the widths carried by the four buttons' `Tag` strings.
        /// </summary>
        private int _lineWeight = 4;
        private LineType _linetype = LineType.FREELINE;
        private ColorType _colortype = ColorType.RED;
        /// <summary>
        /// Sent as the transparency value in every `PenParamentChanged`; changed only by `Inital`
        /// and the track bar handler.
        /// </summary>
        private int _percent = 100;
        #endregion

        #region 方法
        private void SetFontForControl()
        {
            // The radio buttons get size 18 while the rest of the form uses size 12.
            this.freeRad.Font = FontHelper.Instance.SongTiFont(18, FontStyle.Regular);
            this.lineRad.Font = FontHelper.Instance.SongTiFont(18, FontStyle.Regular);
            this.Font = FontHelper.Instance.SongTiFont(12, FontStyle.Regular);
        }

        private void SetBranchResource()
        {           
            this.freeRad.DisplayTextString = _resHelper.GetStringValue("FrmPenSetting.freeRad.DisplayTextString", "自由线");            
            this.lineRad.DisplayTextString = _resHelper.GetStringValue("FrmPenSetting.lineRad.DisplayTextString", "直线");            
        }
        /// <summary>
        /// Subscribed in the constructor, so the helper stays usable for the form's whole life.
        /// </summary>
        void FrmPenSetting_Dispose(object sender, EventArgs e)
        {
            ResHelper_Dispose();
        }
        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("FrmPenSetting");
        }
        private void ResHelper_Dispose()
        {
            // The null check and the reset below make a second call do nothing.
            if (_resHelper != null)
                _resHelper.Dispose();
            _resHelper = null;
        }
        /// <summary>
        /// 事件注册
        /// </summary>
        private void Registor()
        {
            // Each subscription here has a matching removal in `UnRegistor`. The removal works
            // with a new delegate because delegates compare equal when they share target and
            // method.
            this.redpic.MouseDown += new MouseEventHandler(redpic_MouseDown);
            this.yellopic.MouseDown += new MouseEventHandler(yellopic_MouseDown);
            this.bluepic.MouseDown += new MouseEventHandler(bluepic_MouseDown);
            this.greenpic.MouseDown += new MouseEventHandler(greenpic_MouseDown);
            this.blackpic.MouseDown += new MouseEventHandler(blackpic_MouseDown);
            this.whitepic.MouseDown += new MouseEventHandler(whitepic_MouseDown);

            // All four width buttons feed into the same path: parse `Tag`, clear the others
            // through `ToRadio`, raise the event.
            this.line1.MouseDown += new MouseEventHandler(line1_MouseDown);
            this.line2.MouseDown += new MouseEventHandler(line2_MouseDown);
            this.line3.MouseDown += new MouseEventHandler(line3_MouseDown);
            this.line4.MouseDown += new MouseEventHandler(line4_MouseDown);

            this.lineRad.SelectedEvent += new EventHandler(lineRad_SelectedEvent);
            this.freeRad.SelectedEvent += new EventHandler(freeRad_SelectedEvent);
            this.translateBar.TranslateChanged += new EventHandler<DorlaTo.Read.Controls.CustomTrackBar.TranslateChangedArgs>(translateBar_TranslateChanged);
        }

        /// <summary>
        /// 事件反注册
        /// </summary>
        private void UnRegistor()
        {
            // Must stay in step with `Registor`; a handler added there but not removed here would
            // stay attached after `Dispose`.
            this.redpic.MouseDown -= new MouseEventHandler(redpic_MouseDown);
            this.yellopic.MouseDown -= new MouseEventHandler(yellopic_MouseDown);
            this.bluepic.MouseDown -= new MouseEventHandler(bluepic_MouseDown);
            this.greenpic.MouseDown -= new MouseEventHandler(greenpic_MouseDown);
            this.blackpic.MouseDown -= new MouseEventHandler(blackpic_MouseDown);
            this.whitepic.MouseDown -= new MouseEventHandler(whitepic_MouseDown);

            this.line1.MouseDown -= new MouseEventHandler(line1_MouseDown);
            this.line2.MouseDown -= new MouseEventHandler(line2_MouseDown);
            this.line3.MouseDown -= new MouseEventHandler(line3_MouseDown);
            this.line4.MouseDown -= new MouseEventHandler(line4_MouseDown);

            this.lineRad.SelectedEvent -= new EventHandler(lineRad_SelectedEvent);
            this.freeRad.SelectedEvent -= new EventHandler(freeRad_SelectedEvent);
            this.translateBar.TranslateChanged -= new EventHandler<DorlaTo.Read.Controls.CustomTrackBar.TranslateChangedArgs>(translateBar_TranslateChanged);
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        private void LoadImage()
        {
            // Only the swatch images are set here; their colours are the `Tag` values assigned in
            // `Inital`.
            this.redpic.Image = ImageResource.read_penSetting_red;
            this.yellopic.Image = ImageResource.read_penSetting_yellow;
            this.bluepic.Image = ImageResource.read_penSetting_blue;
            this.greenpic.Image = ImageResource.read_penSetting_green;
            this.blackpic.Image = ImageResource.read_penSetting_black;
            this.whitepic.Image = ImageResource.read_penSetting_white;

            // Each width button gets both a normal and a selected image; `Inital` relies on these
            // being present before it marks a button selected.
            this.line1.NormalImage = ImageResource.read_penSetting_lineweight1_up;
            this.line1.SelectedImage = ImageResource.read_penSetting_lineweight1_selected;
            this.line2.NormalImage = ImageResource.read_penSetting_lineweight2_up;
            this.line2.SelectedImage = ImageResource.read_penSetting_lineweight2_selected;
            this.line3.NormalImage = ImageResource.read_penSetting_lineweight3_up;
            this.line3.SelectedImage = ImageResource.read_penSetting_lineweight3_selected;
            this.line4.NormalImage = ImageResource.read_penSetting_lineweight4_up;
            this.line4.SelectedImage = ImageResource.read_penSetting_lineweight4_selected;
        }
        /// <summary>
        /// 卸载图片
        /// </summary>
        private void UnloadImage()
        {
            // Only drops the references held by the controls; called from `Dispose` after the
            // handlers are detached.
            this.redpic.Image = null;
            this.yellopic.Image = null;
            this.bluepic.Image = null;
            this.greenpic.Image = null;
            this.blackpic.Image = null;
            this.whitepic.Image = null;

            this.line1.NormalImage = null;
            this.line1.SelectedImage = null;
            this.line2.NormalImage = null;
            this.line2.SelectedImage = null;
            this.line3.NormalImage = null;
            this.line3.SelectedImage = null;
            this.line4.NormalImage = null;
            this.line4.SelectedImage = null;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="colortype"></param>
        /// <param name="linetype"></param>
        /// <param name="lineweight"></param>
        /// <param name="alpha"></param>
        private void Inital(ColorType colortype,LineType linetype,int lineweight,int alpha)
        {
            // The weight is stored as given even when it matches none of the four buttons; in that
            // case no width button is shown selected.
            _lineWeight = lineweight;
            // The alpha is kept as the transparency percent until the track bar reports a change.
            _percent = alpha;
            // Stored separately from the radio state set below, so the first event reports the
            // caller's line type.
            _linetype = linetype;

            // Each swatch carries its colour in Tag, and the click handlers read the pen colour
            // back from there, so a changed colour belongs here.
            this.redpic.Tag = Color.FromArgb(255,68,68);
            this.yellopic.Tag = Color.FromArgb(255,187,51);
            this.bluepic.Tag = Color.FromArgb(51,181,229);
            this.greenpic.Tag = Color.FromArgb(102, 153, 0);
            this.blackpic.Tag = Color.FromArgb(51, 51, 51);
            this.whitepic.Tag = Color.FromArgb(255,255,255);

            // Only 2, 4, 8 and 20 select a button; these values must stay equal to the Tag strings
            // of line1 to line4.
            switch (lineweight)
            {
                // Example: a width of 8 marks only `line3`, and the other three keep the `false`
                // set by the designer.
                case 2:
                    line1.Selected = true;
                    break;
                case 4:
                    line2.Selected = true;
                    break;
                case 8:
                    line3.Selected = true;
                    break;
                case 20:
                    line4.Selected = true;
                    break;
            }
            // _colortype follows the colour passed in, so the event reports it from the start.
            this._colortype = colortype;
            // A value outside these six cases leaves `_color` at its red default, raises no swatch
            // and keeps `selectedpic` null. The first swatch click then moves only the clicked
            // box.
            switch (colortype)
            {
                case ColorType.RED:
                    this._color = (Color)this.redpic.Tag;
                    SelectColor(this.redpic);
                    break;
                case ColorType.YELLOW:
                    this._color = (Color)this.yellopic.Tag;
                    SelectColor(this.yellopic);
                    break;
                case ColorType.BLUE:
                    this._color = (Color)this.bluepic.Tag;
                    SelectColor(this.bluepic);
                    break;
                case ColorType.GREEN:
                    this._color = (Color)this.greenpic.Tag;
                    SelectColor(this.greenpic);
                    break;
                case ColorType.BLACK:
                    this._color = (Color)this.blackpic.Tag;
                    SelectColor(this.blackpic);
                    break;
                case ColorType.WHITE:
                    this._color = (Color)this.whitepic.Tag;
                    SelectColor(this.whitepic);
                    break;
            }
            // Any value other than `FREELINE` selects `lineRad`.
            if (linetype == LineType.FREELINE)
                freeRad.Selected = true;
            else
                lineRad.Selected = true;
            // The incoming alpha is handed straight to the track bar; no range is checked here.
            translateBar.Transparent = this._percent;
        }

        /// <summary>
        /// 选中颜色
        /// </summary>
        /// <param name="pic"></param>
        private void SelectColor(PictureBox pic)
        {
            // The chosen swatch is raised 7 pixels and the previous one lowered by 7. Calling this
            // twice with the same box would raise it twice, which is why the click handlers return
            // early when the box is already selected.
            pic.Location = new Point(pic.Location.X,pic.Location.Y-7);
            // Example: red starts at Y 11 and moves to 4 when chosen. Choosing blue later moves
            // blue from 11 to 4 and red back from 4 to 11.
            if (selectedpic != null)
                selectedpic.Location = new Point(selectedpic.Location.X, selectedpic.Location.Y + 7);
            // Remembered so the next call can lower this box and the click handlers can ignore it.
            selectedpic = pic;
        }
        /// <summary>
        /// 单选按钮的处理
        /// </summary>
        /// <param name="button"></param>
        private void ToRadio(DorlaTo.Read.Controls.CustomButton.TwoTypeButton button)
        {
            // Clears every other selected TwoTypeButton with the same GroupId. All four width
            // buttons have an empty GroupId, so they form one group.
            if (!Controls.Contains(button)) return;

            // Only `TwoTypeButton` controls placed directly on the form are considered, which here
            // means `line1` to `line4`.
            IEnumerable<Control> c = Controls.Cast<Control>().Where(item => (item is DorlaTo.Read.Controls.CustomButton.TwoTypeButton) && item != button);
            // With no other buttons there is nothing to clear.
            if (c.Count() < 1) return;

            // Matches other selected buttons with an equal `GroupId`; the empty strings on all
            // four make any one of them clear the rest. `ToRadio` does not set `Selected` on the
            // clicked button itself.
            IEnumerable<DorlaTo.Read.Controls.CustomButton.TwoTypeButton> selecteds = c.Cast<DorlaTo.Read.Controls.CustomButton.TwoTypeButton>().Where(item => item.GroupId == button.GroupId && item.Selected == true);
            if (selecteds.Count() > 0)
            {
                foreach (DorlaTo.Read.Controls.CustomButton.TwoTypeButton selected in selecteds)
                {
                    selected.Selected = false;
                }

            }
        }
        #endregion

        #region 事件
        protected override void OnPaint(PaintEventArgs e)
        {
            // The background is tiled across the whole client area before the child controls paint
            // over it.
            e.Graphics.FillRectangle(new TextureBrush(backgroundImg), new Rectangle(0, 0,this.Width,this.Height));
            // Child controls and any `Paint` handlers draw after the tiled background.
            base.OnPaint(e);
        }
        private void OnPenParamentChanged(int lineWeight,Color clr,LineType linetype,int transparent)
        {
            // The colour type comes from the field rather than a parameter, so callers must update
            // `_colortype` before calling. The swatch handlers do this first.
            if (PenParamentChanged != null) PenParamentChanged(this, new PenParamentChangedArgs(lineWeight,clr,linetype,transparent,this._colortype));
        }
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_ACTIVATEAPP:
                    // A zero WParam means the form or the application is losing activation;
                    // OnDeactivate is raised then so the panel reacts as it does to normal
                    // deactivation.
                    var active = (int)m.WParam != 0;
                    if (!active)
                        this.OnDeactivate(EventArgs.Empty);
                    // Repaint on every activation change in either direction; the message still
                    // goes on to the base WndProc below.
                    this.Invalidate();
                    break;
                case WM_NCACTIVATE:
                    // When the whole application loses focus, this message and `WM_ACTIVATEAPP`
                    // can both arrive, each raising `OnDeactivate`.
                    var active2 = (int)m.WParam != 0;
                    if (!active2)
                        this.OnDeactivate(EventArgs.Empty);
                    this.Invalidate();
                    break;
                default:
                    break;
            }


            // Every message reaches the base handler, including the two activation messages
            // handled above.
            base.WndProc(ref m);
        }
        #region 事件回调
        void whitepic_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on the swatch already chosen changes nothing and raises no event.
            if (sender as PictureBox == selectedpic) return;
            // The colour type is hard-coded per handler while the `Color` is read from `Tag`. The
            // two stay paired only while each handler is attached to its matching swatch in
            // `Registor`.
            this._colortype = ColorType.WHITE;
            this._color = (Color)(sender as PictureBox).Tag;
            // Moves the boxes before the event, so listeners see the new swatch already raised.
            this.SelectColor(sender as PictureBox);
            // The event carries the unchanged width, line type and percent together with the new
            // colour.
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }
        void blackpic_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender as PictureBox == selectedpic) return;
            // Same pattern as the white handler: type first, then colour from `Tag`, then move,
            // then notify.
            this._colortype = ColorType.BLACK;
            this._color = (Color)(sender as PictureBox).Tag;
            this.SelectColor(sender as PictureBox);
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }

        void greenpic_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender as PictureBox == selectedpic) return;
            this._colortype = ColorType.GREEN;
            this._color = (Color)(sender as PictureBox).Tag;
            this.SelectColor(sender as PictureBox);
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }

        void bluepic_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender as PictureBox == selectedpic) return;
            this._colortype = ColorType.BLUE;
            this._color = (Color)(sender as PictureBox).Tag;
            this.SelectColor(sender as PictureBox);
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }

        void yellopic_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender as PictureBox == selectedpic) return;
            this._colortype = ColorType.YELLOW;
            this._color = (Color)(sender as PictureBox).Tag;
            this.SelectColor(sender as PictureBox);
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }

        void redpic_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender as PictureBox == selectedpic) return;
            // Red is also the field default, so with an unrecognised colour type at start-up this
            // click still raises the event.
            this._colortype = ColorType.RED;
            this._color = (Color)(sender as PictureBox).Tag;
            this.SelectColor(sender as PictureBox);
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }

        void line4_MouseDown(object sender, MouseEventArgs e)
        {
            // The width comes from the button's Tag string, for example "20" on line4 gives 20.
            this._lineWeight = Convert.ToInt32((sender as DorlaTo.Read.Controls.CustomButton.TwoTypeButton).Tag);
            // Unlike the swatches there is no early return; clicking the width already chosen
            // raises the event again with the same value.
            ToRadio(sender as DorlaTo.Read.Controls.CustomButton.TwoTypeButton);
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }

        void line3_MouseDown(object sender, MouseEventArgs e)
        {
            // `line3` carries "8" in its `Tag`, giving a width of 8.
            this._lineWeight = Convert.ToInt32((sender as DorlaTo.Read.Controls.CustomButton.TwoTypeButton).Tag);
            ToRadio(sender as DorlaTo.Read.Controls.CustomButton.TwoTypeButton);
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }

        void line2_MouseDown(object sender, MouseEventArgs e)
        {
            // `line2` carries "4", matching the field default.
            this._lineWeight = Convert.ToInt32((sender as DorlaTo.Read.Controls.CustomButton.TwoTypeButton).Tag);
            ToRadio(sender as DorlaTo.Read.Controls.CustomButton.TwoTypeButton);
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }

        void line1_MouseDown(object sender, MouseEventArgs e)
        {
            // `line1` carries "2", the smallest of the four widths.
            this._lineWeight = Convert.ToInt32((sender as DorlaTo.Read.Controls.CustomButton.TwoTypeButton).Tag);
            ToRadio(sender as DorlaTo.Read.Controls.CustomButton.TwoTypeButton);
            // The event reports the colour and type from the last swatch choice alongside the new
            // width.
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }

        /// <summary>
        /// The two custom radio buttons are not grouped, so each handler clears the other by hand.
        /// </summary>
        void freeRad_SelectedEvent(object sender, EventArgs e)
        {
            // Cleared before the field changes, so the two radio buttons never both show as chosen
            // after this handler.
            this.lineRad.Selected = false;
            this._linetype = LineType.FREELINE;
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }

        void lineRad_SelectedEvent(object sender, EventArgs e)
        {
            // Mirrors the free-line handler with the two buttons swapped.
            this.freeRad.Selected = false;
            this._linetype = LineType.LINE;
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }

        void translateBar_TranslateChanged(object sender, DorlaTo.Read.Controls.CustomTrackBar.TranslateChangedArgs e)
        {
            // Percent comes from the track bar; it starts at 100 in the designer and is then set
            // from the constructor's alpha.
            this._percent = e.Percent;
            // Every reported percent change raises the event, with the other four values
            // unchanged.
            OnPenParamentChanged(this._lineWeight, this._color, this._linetype, this._percent);
        }
        #endregion
        #endregion

        /// <summary>
        /// 卸载
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Handlers and images are detached on every call, including the finalizer path where
            // disposing is false.
            this.UnRegistor();
            // Images are cleared after the handlers are detached, so no clicks reach handlers
            // while the images are being removed.
            this.UnloadImage();
            // Only an explicit `Dispose` releases the container that owns `line1` to `line4`.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form and its controls and then raises `Disposed`, which
            // releases the string helper.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始界面
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.whitepic = new System.Windows.Forms.PictureBox();
            this.blackpic = new System.Windows.Forms.PictureBox();
            this.greenpic = new System.Windows.Forms.PictureBox();
            this.bluepic = new System.Windows.Forms.PictureBox();
            this.yellopic = new System.Windows.Forms.PictureBox();
            this.redpic = new System.Windows.Forms.PictureBox();
            this.freeRad = new DorlaTo.Read.Controls.CustomRadioButton.CustomRadioButton();
            this.lineRad = new DorlaTo.Read.Controls.CustomRadioButton.CustomRadioButton();
            this.line4 = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            this.line3 = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            this.line2 = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            this.line1 = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            this.translateBar = new DorlaTo.Read.Controls.CustomTrackBar.TranslateTrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.whitepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackpic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenpic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bluepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yellopic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redpic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.line4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.line3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.line1)).BeginInit();
            this.SuspendLayout();
            // 
            // whitepic
            // 
            this.whitepic.BackColor = System.Drawing.Color.Transparent;
            this.whitepic.Location = new System.Drawing.Point(282, 11);
            this.whitepic.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.whitepic.Name = "whitepic";
            this.whitepic.Size = new System.Drawing.Size(44, 37);
            this.whitepic.TabIndex = 5;
            this.whitepic.TabStop = false;
            // 
            // blackpic
            // 
            this.blackpic.BackColor = System.Drawing.Color.Transparent;
            this.blackpic.Location = new System.Drawing.Point(230, 11);
            this.blackpic.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.blackpic.Name = "blackpic";
            this.blackpic.Size = new System.Drawing.Size(44, 37);
            this.blackpic.TabIndex = 4;
            this.blackpic.TabStop = false;
            // 
            // greenpic
            // 
            this.greenpic.BackColor = System.Drawing.Color.Transparent;
            this.greenpic.Location = new System.Drawing.Point(176, 11);
            this.greenpic.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.greenpic.Name = "greenpic";
            this.greenpic.Size = new System.Drawing.Size(44, 37);
            this.greenpic.TabIndex = 3;
            this.greenpic.TabStop = false;
            // 
            // bluepic
            // 
            this.bluepic.BackColor = System.Drawing.Color.Transparent;
            this.bluepic.Location = new System.Drawing.Point(125, 11);
            this.bluepic.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.bluepic.Name = "bluepic";
            this.bluepic.Size = new System.Drawing.Size(44, 37);
            this.bluepic.TabIndex = 2;
            this.bluepic.TabStop = false;
            // 
            // yellopic
            // 
            this.yellopic.BackColor = System.Drawing.Color.Transparent;
            this.yellopic.Location = new System.Drawing.Point(73, 11);
            this.yellopic.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.yellopic.Name = "yellopic";
            this.yellopic.Size = new System.Drawing.Size(44, 37);
            this.yellopic.TabIndex = 1;
            this.yellopic.TabStop = false;
            // 
            // redpic
            // 
            this.redpic.BackColor = System.Drawing.Color.Transparent;
            this.redpic.Location = new System.Drawing.Point(20, 11);
            this.redpic.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.redpic.Name = "redpic";
            this.redpic.Size = new System.Drawing.Size(44, 37);
            this.redpic.TabIndex = 0;
            this.redpic.TabStop = false;
            // 
            // freeRad
            // 
            this.freeRad.BackColor = System.Drawing.Color.Transparent;
            this.freeRad.DisplayTextString = "";
            this.freeRad.ForeColor = System.Drawing.Color.White;
            this.freeRad.Location = new System.Drawing.Point(152, 91);
            this.freeRad.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.freeRad.Name = "freeRad";
            this.freeRad.Selected = true;
            this.freeRad.Size = new System.Drawing.Size(26, 17);
            this.freeRad.TabIndex = 19;
            // 
            // lineRad
            // 
            this.lineRad.BackColor = System.Drawing.Color.Transparent;
            this.lineRad.DisplayTextString = "";
            this.lineRad.Location = new System.Drawing.Point(76, 91);
            this.lineRad.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.lineRad.Name = "lineRad";
            this.lineRad.Selected = false;
            this.lineRad.Size = new System.Drawing.Size(26, 17);
            this.lineRad.TabIndex = 18;
            // 
            // line4
            // 
            this.line4.BackColor = System.Drawing.Color.Transparent;
            this.line4.DisplayUnderline = false;
            this.line4.GroupId = "";
            this.line4.Label = "";
            this.line4.Location = new System.Drawing.Point(248, 51);
            this.line4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.line4.Name = "line4";
            this.line4.NormalImage = null;
            this.line4.Selected = false;
            this.line4.SelectedImage = null;
            this.line4.Size = new System.Drawing.Size(56, 27);
            this.line4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.line4.TabIndex = 17;
            this.line4.TabStop = false;
            this.line4.Tag = "20";
            // 
            // line3
            // 
            this.line3.BackColor = System.Drawing.Color.Transparent;
            this.line3.DisplayUnderline = false;
            this.line3.GroupId = "";
            this.line3.Label = "";
            this.line3.Location = new System.Drawing.Point(188, 51);
            this.line3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.line3.Name = "line3";
            this.line3.NormalImage = null;
            this.line3.Selected = false;
            this.line3.SelectedImage = null;
            this.line3.Size = new System.Drawing.Size(56, 27);
            this.line3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.line3.TabIndex = 16;
            this.line3.TabStop = false;
            this.line3.Tag = "8";
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.Transparent;
            this.line2.DisplayUnderline = false;
            this.line2.GroupId = "";
            this.line2.Label = "";
            this.line2.Location = new System.Drawing.Point(128, 51);
            this.line2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.line2.Name = "line2";
            this.line2.NormalImage = null;
            this.line2.Selected = false;
            this.line2.SelectedImage = null;
            this.line2.Size = new System.Drawing.Size(56, 27);
            this.line2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.line2.TabIndex = 15;
            this.line2.TabStop = false;
            this.line2.Tag = "4";
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.Transparent;
            this.line1.DisplayUnderline = false;
            this.line1.GroupId = "";
            this.line1.Label = "";
            this.line1.Location = new System.Drawing.Point(68, 51);
            this.line1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.line1.Name = "line1";
            this.line1.NormalImage = null;
            this.line1.Selected = false;
            this.line1.SelectedImage = null;
            this.line1.Size = new System.Drawing.Size(56, 27);
            this.line1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.line1.TabIndex = 14;
            this.line1.TabStop = false;
            this.line1.Tag = "2";
            // 
            // translateBar
            // 
            this.translateBar.BackColor = System.Drawing.Color.Transparent;
            this.translateBar.Location = new System.Drawing.Point(103, 120);
            this.translateBar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.translateBar.Name = "translateBar";
            this.translateBar.Size = new System.Drawing.Size(188, 25);
            this.translateBar.TabIndex = 13;
            this.translateBar.Transparent = 100;
            // 
            // FrmPenSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 149);
            this.Controls.Add(this.freeRad);
            this.Controls.Add(this.lineRad);
            this.Controls.Add(this.line4);
            this.Controls.Add(this.line3);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.translateBar);
            this.Controls.Add(this.whitepic);
            this.Controls.Add(this.blackpic);
            this.Controls.Add(this.greenpic);
            this.Controls.Add(this.bluepic);
            this.Controls.Add(this.yellopic);
            this.Controls.Add(this.redpic);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmPenSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmPenSetting";
            ((System.ComponentModel.ISupportInitialize)(this.whitepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackpic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenpic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bluepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yellopic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redpic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.line4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.line3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.line1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
