/*
 * Wraps a borderless TextBox in a user control that draws the frame itself, so the frame color can
 * be chosen. Text, colors and font are forwarded to the inner box. The inner box's TextChanged,
 * LostFocus and KeyDown are raised again as this control's own events. LayoutText centers the
 * inner box vertically with three pixels on each side, and it runs again whenever the size or font
 * changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.CustomControl.Controls.CustomTextbox
{
    /// <summary>
    /// 带颜色边框的单行文本框：内部是无边框的 TextBox，外面画 BorderColor 色的一像素边框。
    /// 内部文本框失去焦点时引发本控件的 LostFocus。
    /// </summary>
    public class BorderText : UserControl
    {
        private readonly TextBox _text;
        private Color _borderColor = Color.FromArgb(180, 180, 180);

        public BorderText()
        {
            // ResizeRedraw repaints the whole control on every resize, so the frame is redrawn at
            // its new edges.
            SetStyle(ControlStyles.ResizeRedraw, true);
            _text = new TextBox();
            _text.BorderStyle = BorderStyle.None;
            _text.TextChanged += (s, e) => OnTextChanged(e);
            _text.LostFocus += (s, e) => OnLostFocus(e);
            _text.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(_text);
            Size = new Size(120, 24);
            LayoutText();
        }

        /// <summary>内部文本框</summary>
        [Browsable(false)]
        public TextBox TextBox { get { return _text; } }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// These attributes bring back the Text property, which UserControl hides from the
        /// designer, and keep its value in designer-generated code.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; _text.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; _text.ForeColor = value; }
        }

        public override Font Font
        {
            get { return base.Font; }
            // A new font changes the inner box's height, so the box is centered again.
            set { base.Font = value; _text.Font = value; LayoutText(); }
        }

        /// <summary>
        /// The new modifier hides the base method only for calls made through a BorderText
        /// reference. Through a Control reference, Focus still targets this control rather than the
        /// inner box.
        /// </summary>
        public new bool Focus()
        {
            return _text.Focus();
        }

        private void LayoutText()
        {
            // For example, a height of 24 with an 18-pixel inner box gives y 3, and at width 120
            // the inner box is 114 wide.
            _text.Location = new Point(3, Math.Max(1, (Height - _text.Height) / 2));
            _text.Width = Math.Max(0, Width - 6);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutText();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(_borderColor))
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
