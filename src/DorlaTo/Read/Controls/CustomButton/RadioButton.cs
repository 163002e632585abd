/*
 * Draws a radio-style control by hand: one of four state images on the left, chosen by Enabled and
 * the checked flag, with the text to its right in an enabled or disabled colour. The Label,
 * ForeColor, Font and Enabled setters resize the control to fit through Adjust, then repaint. A
 * mouse press only ever checks the control, and then raises CheckChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Common;
using DorlaTo.Common.Res;

namespace DorlaTo.Read.Controls.CustomButton
{
    public partial class RadioButton : UserControl
    {
        /// <summary>
        /// Pixel sizes of the image box, the left margin and the image-to-text gap; OnPaint and
        /// Adjust both use them.
        /// </summary>
        private const int _imgWidth = 17;
        private const int _outsideWidth = 3;
        private const int _span = 7;

        private Color _enabledclr = Color.FromArgb(90, 140, 183);
        private Color _disableclr = Color.FromArgb(192, 192, 192);
        private Image _selectedimg = null;
        private Image _selectedDisimg = null;
        private Image _normalimg = null;
        private Image _normalDisimg = null;
        private bool _checked = false;

        [Category("Text")]
        [Description("组件显示文字")]
        public string Label
        {
            get { return this.Text; }
            set
            {
                this.Text = value;
                this.Adjust();
                this.Refresh();
            }
        }
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                this.Adjust();
                this.Refresh();
            }
        }
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                this.Adjust();
                this.Refresh();
            }
        }
        /// <summary>
        /// This hides rather than overrides, so only a reference typed as this class runs Adjust;
        /// setting Enabled through a Control reference skips the resize.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                this.Adjust();
                this.Refresh();
            }
        }

        /// <summary>
        /// Setting Checked from code repaints but raises no CheckChanged.
        /// </summary>
        [Category("Checked")]
        [Description("True为选中,False为未选中")]
        public bool Checked { get { return this._checked; } set { this._checked = value; this.Refresh(); } }
       
        public RadioButton()
        {
            InitializeComponent();

            // This runs the Font setter, so Adjust replaces the designer's 50x20 size with one
            // measured for the current text.
            SetFontForControl();

            SetStyle(
                ControlStyles.UserPaint |
                    ControlStyles.ResizeRedraw |
                    ControlStyles.Selectable |
                    ControlStyles.SupportsTransparentBackColor |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.OptimizedDoubleBuffer, true);

            LoadImage();
        }

        private void SetFontForControl() {
            this.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            TextureBrush brush = null;
            if (base.Enabled)
            {
                if (this._checked)
                    brush = new TextureBrush(_selectedimg);
                else
                    brush = new TextureBrush(_normalimg);
            }
            else
            {
                if (_checked)
                    brush = new TextureBrush(_selectedDisimg);
                else
                    brush = new TextureBrush(_normalDisimg);
            }
            // Centres the image box with integer division, e.g. Height 20 gives a top of (20-17)/2
            // = 1. The brush is shifted to that corner so the texture starts at the box's top-left
            // rather than tiling from the control origin.
            Rectangle dot = new Rectangle(_outsideWidth, (this.Height - _imgWidth) / 2, 16, 16);
            brush.TranslateTransform(_outsideWidth, (this.Height - _imgWidth) / 2); //指定绘图起始位置
            e.Graphics.FillRectangle(brush, dot);
            brush.Dispose();

            SizeF size = e.Graphics.MeasureString(this.Text, Font);
            SolidBrush fontBrush = null;
            if (base.Enabled)
                fontBrush = new SolidBrush(_enabledclr);
            else
                fontBrush = new SolidBrush(_disableclr);

            // Text begins past the margin, image and gap at x = 3+17+7 = 27, and is centred
            // vertically by its measured height.
            PointF pf = new PointF(_outsideWidth + _imgWidth + _span, (this.Height - size.Height) / 2);
            e.Graphics.DrawString(this.Text, Font, fontBrush, pf);
            fontBrush.Dispose();
            base.OnPaint(e);
        }
        private void Adjust()
        {
            Graphics g = CreateGraphics();
            SizeF size = g.MeasureString(this.Text, Font);
            // E.g. text measuring 40x18 gives width 3*2+17+7+40 = 70, and height is the larger of
            // 17 and 18, so 18. Fractional measured sizes are truncated.
            int width = _outsideWidth * 2 + _imgWidth + _span + (int)size.Width;
            int height = (_imgWidth > (int)size.Height) ? _imgWidth : (int)size.Height;
            this.Size = new Size(width, height);

        }
        private void LoadImage()
        {
          
            this._selectedimg = ImageResource.read_controls_radio_selected;
            this._selectedDisimg = ImageResource.read_controls_radio_selected_disable;

            this._normalimg = ImageResource.read_controls_radio_up;
            this._normalDisimg = ImageResource.read_controls_radio_disable;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Refresh();
        }
        private void OnCheckChanged()
        {
            if (CheckChanged != null)
                CheckChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Pressing a checked control returns at once, with no repaint, base mouse handling or
        /// event, so clicking never unchecks it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!this._checked)
                this._checked = true;
            else
                return;

            Refresh();
            base.OnMouseDown(e);

            // Raised last, so listeners already see Checked as true.
            OnCheckChanged();
        }

        public event EventHandler CheckChanged;
    }
}
