/*
 * Draws a check-box control by hand: one of four state images chosen by Enabled and the checked
 * flag, with the text to its right in an enabled or disabled colour. The Label, ForeColor, Font
 * and Enabled setters resize the control through Adjust and repaint. Every mouse press toggles the
 * state and raises CheckChanged. Refresh is overridden so that a call from another thread runs on
 * the control's own thread.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.Read.Controls.CustomCheckBox
{
    public partial class CheckBox : UserControl
    {
        /// <summary>
        /// The image box is 16 pixels here; OnPaint and Adjust both size from these constants, so
        /// drawing and layout agree.
        /// </summary>
        private const int _imgWidth = 16;
        private const int _outsideWidth = 3;
        private const int _span = 7;

        /// <summary>
        /// Raised only by a mouse press, after the new state is painted; setting Checked from code
        /// does not raise it.
        /// </summary>
        public event EventHandler CheckChanged;

        /// <summary>
        /// OnPaint draws the text in one of these two colours, chosen by Enabled; ForeColor is not
        /// used for the text.
        /// </summary>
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
                Adjust();
                Refresh();
            }
        }
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                Adjust();
                Refresh();
            }
        }
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                Adjust();
                Refresh();
            }
        }
        /// <summary>
        /// Declared with new, so a Control-typed reference sets base.Enabled without calling
        /// Adjust; OnPaint still reads base.Enabled.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                Adjust();
                Refresh();
            }
        }

        [Category("Checked")]
        [Description("True为选中,False为未选中")]
        public bool Checked { get { return this._checked; } set { this._checked = value; Refresh(); } }

        public CheckBox()
        {
            InitializeComponent();
           
            // Unlike the radio control, no font is set here, so the designer's 150x30 size stays
            // until a resizing setter runs.
            SetStyle(
                    ControlStyles.UserPaint |
                    ControlStyles.ResizeRedraw |
                    ControlStyles.Selectable |
                    ControlStyles.SupportsTransparentBackColor |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.OptimizedDoubleBuffer, true);

            LoadImage();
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

           
            // At the default 30 pixel height, the box top is (30-16)/2 = 7. The brush shift puts
            // the image's corner there instead of at the control origin.
            Rectangle dot = new Rectangle(_outsideWidth, (this.Height - _imgWidth) / 2, _imgWidth, _imgWidth);
            brush.TranslateTransform(_outsideWidth, (this.Height - _imgWidth) / 2); //指定绘图起始位置
            e.Graphics.FillRectangle(brush, dot);
            brush.Dispose();

            SizeF size = e.Graphics.MeasureString(this.Text, Font);
            SolidBrush fontBrush = null;
            if (base.Enabled)
                fontBrush = new SolidBrush(_enabledclr);
            else
                fontBrush = new SolidBrush(_disableclr);

            // Text starts at x = 3+16+7 = 26.
            PointF pf = new PointF(_outsideWidth + _imgWidth + _span, (this.Height - size.Height) / 2);
            e.Graphics.DrawString(this.Text, Font, fontBrush, pf);

            fontBrush.Dispose();
            base.OnPaint(e);
        }
        private void Adjust()
        {
            Graphics g = CreateGraphics();
            SizeF size = g.MeasureString(this.Text, Font);
            // E.g. text measuring 40x18 gives width 3*2+16+7+40 = 69 and height max(16, 18) = 18.
            int width = _outsideWidth * 2 + _imgWidth + _span + (int)size.Width;
            int height = (_imgWidth > (int)size.Height) ? _imgWidth : (int)size.Height;
            this.Size = new Size(width, height);

        }
        private void LoadImage()
        {
            this._selectedimg = ImageResource.read_controls_checkbox_selected;
            this._selectedDisimg = ImageResource.read_controls_checkbox_selected_disable;

            this._normalimg = ImageResource.read_controls_checkbox_up;
            this._normalDisimg = ImageResource.read_controls_checkbox_up_disable;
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
        /// Each press flips the state, then repaints and runs the base handlers before
        /// CheckChanged, so listeners read the new value.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this._checked)
                this._checked = false;
            else
                this._checked = true;

            Refresh();
            base.OnMouseDown(e);

            OnCheckChanged();
        }

        /// <summary>
        /// When GetValidlHandle() and InvokeRequired both hold, Invoke re-runs this method on the
        /// thread that owns the handle. There InvokeRequired is false, so base.Refresh repaints.
        /// Otherwise the control repaints on the calling thread.
        /// </summary>
        public override void Refresh()
        {
            if (this.GetValidlHandle() && this.InvokeRequired)
                this.Invoke(new MethodInvoker(Refresh));
            else
                base.Refresh();
        }
    }
}
