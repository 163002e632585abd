/*
 * Borderless pop-up window that paints a solid border of BorderColor and BorderWidth around its
 * client area. It also raises its own Deactivate event whenever Windows reports that the
 * application, or the window's frame, is becoming inactive. Owners listen for Deactivate to
 * dismiss it. Both message cases also invalidate the window so the border is repainted.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.CustomCombox
{
    /// <summary>
    /// 弹出窗体
    /// </summary>
    public class FrmPop : Form
    {
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_NCACTIVATE = 0x86;
        public FrmPop()
        {
            InitializeComponent();
        }

        public Color BorderColor { get; set; }    //边框颜色
        public int BorderWidth { get; set; }       //边框线粗

        protected override void WndProc(ref Message m)
        {
            // Both cases only add behavior: every message still reaches base.WndProc below. A zero
            // wParam means the application (WM_ACTIVATEAPP) or the frame (WM_NCACTIVATE) is losing
            // activation, so one switch away can raise Deactivate more than once, and handlers
            // must tolerate repeats.
            switch (m.Msg)
            {
                case WM_ACTIVATEAPP:
                    var wParam = (int)m.WParam != 0;
                    if (!wParam)
                    {
                        OnDeactivate(new System.EventArgs());
                    }

                    this.Invalidate();
                    break;
                case WM_NCACTIVATE:
                    var wpress = (int)m.WParam != 0;
                    if (!wpress)
                    {
                        OnDeactivate(new System.EventArgs());
                    }
                    this.Invalidate();
                    break;
            }
            base.WndProc(ref m);

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The border is drawn inside ClientRectangle before base.OnPaint runs, with the same
            // color, width and solid style on all four sides.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                                    BorderColor, BorderWidth, ButtonBorderStyle.Solid,//左
                                    BorderColor, BorderWidth, ButtonBorderStyle.Solid,//上
                                    BorderColor, BorderWidth, ButtonBorderStyle.Solid,//右
                                    BorderColor, BorderWidth, ButtonBorderStyle.Solid);//下

            base.OnPaint(e);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Text = "FrmPop";
        }

        #endregion
    }
}
