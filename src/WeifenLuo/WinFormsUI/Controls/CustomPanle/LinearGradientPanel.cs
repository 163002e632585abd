/*
 * Panel that fills its background with a linear gradient from StartColor to EndColor along
 * GradientMode, then stretches any BackgroundImage over it. Each of the three setters calls
 * Invalidate, so a change shows on the next paint without waiting for a resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Controls.CustomPanle
{
    /// <summary>
    /// 线性渐变背景的面板：从 StartColor(上)到 EndColor(下)。
    /// </summary>
    public class LinearGradientPanel : Panel
    {
        private Color _startColor = Color.White;
        private Color _endColor = Color.Gainsboro;
        private LinearGradientMode _mode = LinearGradientMode.Vertical;

        public LinearGradientPanel()
        {
            // User painting with double buffering avoids flicker; ResizeRedraw is needed because
            // the gradient spans the whole client area, so any resize changes every pixel and not
            // just the newly exposed strip.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color StartColor { get { return _startColor; } set { _startColor = value; Invalidate(); } }
        public Color EndColor { get { return _endColor; } set { _endColor = value; Invalidate(); } }

        [DefaultValue(LinearGradientMode.Vertical)]
        public LinearGradientMode GradientMode { get { return _mode; } set { _mode = value; Invalidate(); } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // A gradient brush cannot be built from an empty rectangle, so a panel with zero width
            // or height skips painting altogether.
            if (Width <= 0 || Height <= 0) return;
            using (LinearGradientBrush b = new LinearGradientBrush(ClientRectangle, _startColor, _endColor, _mode))
                e.Graphics.FillRectangle(b, ClientRectangle);
            // The image is drawn stretched over the whole client area, on top of the gradient,
            // instead of being laid out by BackgroundImageLayout.
            if (BackgroundImage != null)
                e.Graphics.DrawImage(BackgroundImage, ClientRectangle);
        }
    }
}
