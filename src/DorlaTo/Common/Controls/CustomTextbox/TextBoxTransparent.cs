/*
 * Stands in for a transparent text box. BackColor returns the requested colour, while
 * ApplyBackColor gives the native control the first opaque colour up its parent chain. The colour
 * is resolved again whenever the parent or its background changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.CustomTextbox
{
    /// <summary>
    /// 背景"透明"的文本框：BackColor 为 Transparent 时采用父控件的背景色(系统文本框不能真正透明)。
    /// </summary>
    public class TextBoxTransparent : TextBox
    {
        private Color _wantedBackColor = Color.White;

        public TextBoxTransparent()
        {
            BorderStyle = BorderStyle.None;
        }

        public override Color BackColor
        {
            get { return _wantedBackColor; }
            set
            {
                _wantedBackColor = value;
                ApplyBackColor();
            }
        }

        private void ApplyBackColor()
        {
            Color c = _wantedBackColor;
            Control p = Parent;
            // A transparent colour is resolved to the first opaque background among the parents.
            while (c.A < 255 && p != null)
            {
                c = p.BackColor;
                p = p.Parent;
            }
            base.BackColor = c.A < 255 ? SystemColors.Window : c;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            ApplyBackColor();
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            ApplyBackColor();
        }
    }
}
