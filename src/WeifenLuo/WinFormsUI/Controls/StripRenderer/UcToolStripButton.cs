/*
 * Provides a tool strip image button that swaps its picture while the pointer is over it, and the
 * flat renderer used with it. On enter, the button remembers its current Image, but only when a
 * hover picture exists; on leave it shows LeaveImage or the remembered picture. The renderer
 * paints the strip in its plain BackColor with no border. It darkens selected, pressed or checked
 * buttons with a translucent black layer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Controls.StripRenderer
{
    /// <summary>
    /// 工具条图片按钮：鼠标进入时显示 EnterImage(没有则 HoverImage)，离开时显示 LeaveImage(没有则原来的 Image)。
    /// </summary>
    public class UcToolStripButton : ToolStripButton
    {
        private Image _normalImage;
        /// <summary>
        /// True only while a hover picture is shown. It lets a leave undo only what an enter
        /// changed, and keeps a repeated enter from saving the hover picture as the normal one.
        /// </summary>
        private bool _inside;

        public UcToolStripButton()
        {
            DisplayStyle = ToolStripItemDisplayStyle.Image;
        }

        /// <summary>鼠标进入时的图片</summary>
        [DefaultValue(null)]
        public Image EnterImage { get; set; }

        /// <summary>鼠标悬停时的图片(没有 EnterImage 时使用)</summary>
        [DefaultValue(null)]
        public Image HoverImage { get; set; }

        /// <summary>鼠标离开时的图片</summary>
        [DefaultValue(null)]
        public Image LeaveImage { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Image over = EnterImage ?? HoverImage;
            if (over != null)
            {
                // Only the first enter while outside saves the picture. After a leave that showed
                // LeaveImage, that image becomes the one saved on the next enter.
                if (!_inside) _normalImage = Image;
                _inside = true;
                base.Image = over;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!_inside) return;
            _inside = false;
            // Once a LeaveImage is set, it replaces the original picture after the first hover.
            base.Image = LeaveImage ?? _normalImage;
        }
    }

    /// <summary>
    /// 工具条的平面绘制：不画边框和渐变，按钮悬停/按下时画浅色底。
    /// </summary>
    public class UcToolStripRenderer : ToolStripProfessionalRenderer
    {
        public UcToolStripRenderer()
        {
            RoundedEdges = false;
        }

        /// <summary>
        /// Left empty so no border is drawn around the strip.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(e.ToolStrip.BackColor))
                e.Graphics.FillRectangle(b, e.AffectedBounds);
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton button = e.Item as ToolStripButton;
            // Buttons that are not hovered, pressed or checked keep the plain strip background;
            // other item types get no overlay here.
            if (button == null || (!button.Selected && !button.Pressed && !button.Checked)) return;
            // A pressed button gets alpha 60, darker than the alpha 30 used for hover or checked,
            // so a click is visible.
            Color c = button.Pressed ? Color.FromArgb(60, 0, 0, 0) : Color.FromArgb(30, 0, 0, 0);
            using (SolidBrush b = new SolidBrush(c))
                e.Graphics.FillRectangle(b, new Rectangle(Point.Empty, e.Item.Size));
        }
    }
}
