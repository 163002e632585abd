/*
 * Turns a borderless form into a custom window with a dark painted title band, stair-stepped
 * corners, and its own minimize, maximize/restore and close picture boxes. OnLoad loads the button
 * images, lays out the buttons and wires their clicks; OnSizeChanged re-runs the same layout on
 * every resize, so the buttons stay pinned to the right edge. OnPaint draws the frame and sets the
 * window Region each time. Dragging is done by handing a left-button press to the system move
 * loop. Derived forms place their content in the panel exposed by ContentWindow, which AdjustPos
 * sizes to fit between the painted bands.
 */
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Res;
using DorlaTo.Common.WindowsSdk;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public partial class FrmBaseMinMaxClose : Form
    {
        public const int CS_DropSHADOW = 0x20000; // 开启阴影
        public const int GCL_STYLE = (-26);

        #region field

        private Timer m_clock;
        protected PictureBox pbxClose;
        protected PictureBox pspliter;
        public ButtonEx btnIco;
        protected PictureBox pbxMin;
        protected PictureBox pbxRestore;
        private Panel panelMain;
        /// <summary>
        /// Logger for this class; OnPaint's catch block writes paint failures here instead of
        /// letting them escape the paint handler.
        /// </summary>
        private log4net.ILog _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region ctor

        public FrmBaseMinMaxClose()
        {
            InitializeComponent();
        }

        #endregion

        #region property

        /// <summary>
        /// The inner panel that callers fill with content. AdjustPos resets its location and size
        /// on every resize, so callers should not set its bounds themselves.
        /// </summary>
        public Control ContentWindow
        {
            get
            {
                return panelMain;
            }
        }
        #endregion

        #region override

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer so that image resources and runtime handlers are not loaded
            // there. InitialImag runs before AdjustPos because SetImag resizes each picture box to
            // its bitmap, and AdjustPos computes positions from those widths.
            if (!DesignMode)
            {
                InitialImag();
                AdjustPos();
                AddIcoEvent();
                Disposed += new EventHandler(FrmBaseMinMax_Disposed);
            }
        }
        
        private void FrmBaseMinMax_Disposed(object sender, EventArgs e)
        {
            RemoveIcoEvent();
        }

        /// <summary>
        /// 重绘窗体
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                // Region is rebuilt from the current size on every paint, so the stepped outline
                // follows each resize.
                if (Width < 0 || Height < 0) return;
                e.Graphics.InterpolationMode = InterpolationMode.Low; //高速低质         
                GraphicsPath path = CreatePath(this.Width, this.Height); //窗体边框      
                Region = new Region(path);
                //渐变背景 1          
                Rectangle r1 = new Rectangle(-1, -1, this.Width + 2, 35);
                // Both gradient ends are the same colour, so this fills a solid 35-pixel title
                // band across the full width plus one pixel past each side.
                using (Brush br1 = new LinearGradientBrush(r1, Color.FromArgb(51, 51, 51), Color.FromArgb(51, 51, 51), 90F))
                {
                    e.Graphics.FillRectangle(br1, r1);
                }
                //渐变背景 2            
                Rectangle r2 = new Rectangle(-1, this.Height - 15, this.Width + 2, 15);
                using (Brush br2 = new LinearGradientBrush(r2, Color.FromArgb(51, 51, 51), Color.FromArgb(51, 51, 51), 90F))
                {
                    e.Graphics.FillRectangle(br2, r2);
                }
                //背景线条         
                using (Pen pen = new Pen(new SolidBrush(Color.FromArgb(173, 173, 173)), 1))
                {
                    // One-pixel side borders run from just under the title band down to the top of
                    // the 15-pixel bottom band.
                    e.Graphics.DrawLine(pen, 0, 33, 0, this.Height - 15);
                    e.Graphics.DrawLine(pen, this.Width - 1, 33, this.Width - 1, this.Height - 15);
                }
                Font font = FontHelper.Instance.SongTiFont(16, FontStyle.Bold);
                using (Brush br = new SolidBrush(Color.FromArgb(255, 255, 255)))
                {
                    // The window Text is drawn as the title at (20, 7) inside the title band.
                    e.Graphics.DrawString(Text, font, br, new PointF(20, 7));
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("{0}-{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// 构造窗体边框
        /// </summary>        
        private static GraphicsPath CreatePath(int width, int height)
        {
            List<Point> list = new List<Point>();
            list.Add(new Point(0, 5));
            list.Add(new Point(1, 5));
            list.Add(new Point(1, 3));
            list.Add(new Point(2, 3));
            list.Add(new Point(2, 2));
            list.Add(new Point(3, 2));
            list.Add(new Point(3, 1));
            list.Add(new Point(5, 1));
            list.Add(new Point(5, 0));
            list.Add(new Point(width - 5, 0));
            list.Add(new Point(width - 5, 1));
            list.Add(new Point(width - 3, 1));
            list.Add(new Point(width - 3, 2));
            list.Add(new Point(width - 2, 2));
            list.Add(new Point(width - 2, 3));
            list.Add(new Point(width - 1, 3));
            list.Add(new Point(width - 1, 5));
            list.Add(new Point(width, 5));
            list.Add(new Point(width, height - 5));
            list.Add(new Point(width - 1, height - 5));
            list.Add(new Point(width - 1, height - 3));
            list.Add(new Point(width - 2, height - 3));
            list.Add(new Point(width - 2, height - 2));
            list.Add(new Point(width - 3, height - 2));
            list.Add(new Point(width - 3, height - 1));
            list.Add(new Point(width - 5, height - 1));
            list.Add(new Point(width - 5, height));
            list.Add(new Point(5, height));
            list.Add(new Point(5, height - 1));
            list.Add(new Point(3, height - 1));
            list.Add(new Point(3, height - 2));
            list.Add(new Point(2, height - 2));
            list.Add(new Point(2, height - 3));
            list.Add(new Point(1, height - 3));
            list.Add(new Point(1, height - 5));
            list.Add(new Point(0, height - 5));
            Point[] pts = list.ToArray();
            GraphicsPath road = new GraphicsPath();
            road.AddPolygon(pts);
            return road;
        }

        /// <summary>
        /// 窗体拖动
        /// </summary>       
        bool isMouseDown = false;
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (isMouseDown)
            {
                // Mouse capture is released first so the system can take over the drag.
                // SendMessage then runs the move loop, and isMouseDown is cleared so later moves
                // do not resend the command.
                WinApi.ReleaseCapture();
                WinApi.SendMessage(Handle, 0x0112, 0xF012, 0); // WM_SYSCOMMAND, SC_MOVE | HTCAPTION
                isMouseDown = false;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Dragging is not started while maximized, so a maximized window cannot be moved out
            // of place.
            if (WindowState == FormWindowState.Maximized) return;
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        /// <summary>
        /// 测量文字
        /// </summary>        
        /// <param name="g"></param>
        /// <param name="str"></param>
        /// <param name="f"></param>
        private Size MeasureText(Graphics g, string str, Font f)
        {
            Size size = TextRenderer.MeasureText(g, str, f, new Size(0, 0), TextFormatFlags.NoPadding);
            return size;
        }
        #endregion

        #region  方法

        #region 按钮事件

        /// <summary>
        /// 设置图片
        /// </summary>
        /// <param name="pbx"></param>
        /// <param name="bmp"></param>
        private void SetImag(PictureBox pbx, Bitmap bmp)
        {
            // The picture box takes the bitmap's size, which is why AdjustPos must run after this
            // to place the boxes by their real widths.
            pbx.Size = bmp.Size;
            pbx.Image = bmp;
        }

        /// <summary>
        /// 默认激活图标
        /// </summary>
        private void InitialImag()
        {
            SetImag(pbxClose, ImageResource.teach_jhzt_maxMinClose_close_up);      
            SetImag(pbxRestore, ImageResource.teach_jhzt_maxMinClose_restore_up);  
            SetImag(pbxMin, ImageResource.teach_jhzt_maxMinClose_min_up);
            pspliter.Image = ImageResource.massageBigDlg_line;
            // The window icon is built from a handle created from the logo bitmap.
            Icon = System.Drawing.Icon.FromHandle(ImageResource.core_setup_logo.GetHicon());
        }


        /// <summary>
        /// 关闭按钮鼠标按下激活
        /// </summary>
        private void pbxClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbxClose.Image = ImageResource.teach_jhzt_maxMinClose_close_down;
        }
        private void pbxClose_MouseEnter(object sender, EventArgs e)
        {
            pbxClose.Image = ImageResource.teach_jhzt_maxMinClose_close_over;
        }
        private void pbxClose_MouseLeave(object sender, EventArgs e)
        {
            pbxClose.Image = ImageResource.teach_jhzt_maxMinClose_close_up;
        }
        private void pbxRestore_MouseDown(object sender, MouseEventArgs e)
        {
           // The same box serves as both maximize and restore, so the image set is chosen from the
           // current WindowState; the down, over and up handlers follow the same rule.
           if (WindowState == FormWindowState.Maximized)
               pbxRestore.Image = ImageResource.teach_jhzt_maxMinClose_restore_down;
           else
               pbxRestore.Image = ImageResource.teach_jhzt_maxMinClose_max_down;
        }
        private void pbxRestore_MouseEnter(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
                pbxRestore.Image = ImageResource.teach_jhzt_maxMinClose_restore_over;
            else
                pbxRestore.Image = ImageResource.teach_jhzt_maxMinClose_max_over;
        }
        private void pbxRestore_MouseLeave(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
                pbxRestore.Image = ImageResource.teach_jhzt_maxMinClose_restore_up;
            else
                pbxRestore.Image = ImageResource.teach_jhzt_maxMinClose_max_up;
        }
        private void pbxMin_MouseDown(object sender, MouseEventArgs e)
        {
            pbxMin.Image = ImageResource.teach_jhzt_maxMinClose_min_down;
        }
        private void pbxMin_MouseEnter(object sender, EventArgs e)
        {
            pbxMin.Image = ImageResource.teach_jhzt_maxMinClose_min_over;
        }
        private void pbxMin_MouseLeave(object sender, EventArgs e)
        {
            pbxMin.Image = ImageResource.teach_jhzt_maxMinClose_min_up;
        }
        #endregion

        #region 重写

        /// <summary>
        /// AdjustPos runs before the base call, so handlers of SizeChanged see the buttons already
        /// moved. It reads the button fields, so it relies on InitializeComponent having created
        /// them before any size change.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            AdjustPos();
            base.OnSizeChanged(e);
        }
        #endregion

        #region 调整大小
        protected void AdjustPos()
        {
            // Buttons are laid out right to left from a 12-pixel right margin. With Width 800 and
            // 23-pixel images, close sits at x 765, restore at 742, minimize at 719, and the
            // 14-pixel splitter at 705, keeping its own Y.
            int iRightMargin = 12;                   
            int top = 1;
            pbxClose.Location = new Point(Width - iRightMargin - pbxClose.Width, top);          
            pbxRestore.Location = new Point(Width - iRightMargin - pbxClose.Width - pbxRestore.Width, top);     
            pbxMin.Location = new Point(Width - iRightMargin - pbxClose.Width - pbxRestore.Width - pbxMin.Width, top); 
            pspliter.Location = new Point(Width - iRightMargin - pbxClose.Width - pbxRestore.Width - pbxMin.Width
                - pspliter.Width, pspliter.Location.Y);
            //设置内容面板的布局
            panelMain.Location = new Point(1, 35);
            // Leaves 35 pixels at the top and 15 at the bottom, matching the bands painted in
            // OnPaint, plus one pixel on each side for the border lines.
            panelMain.Size = new Size(Width - 2, Height - 35 - 15);
        }

        /// <summary>
        /// Only hides the close box; AdjustPos still reserves its width, so the other buttons keep
        /// their places.
        /// </summary>
        public void SetCloseVisible(bool visible)
        {
            pbxClose.Visible = visible;
        }
        #endregion

        #region 动画

        public void StartAnimate()
        {
            Close();
        }
        /// <summary>
        /// Timer tick handler that lowers Opacity by 0.02 per tick; from full opacity that takes
        /// about 50 ticks before the timer is stopped and the form closes.
        /// </summary>
        private void Animate(object sender, EventArgs e)
        {
            if (Opacity > 0d)
                Opacity -= 0.02;
            else
            {
                m_clock.Stop();
                Close();
            }
        }
        private void FrmBaseMinMax_FormClosing(object sender, FormClosingEventArgs e)
        {
            // m_clock may be null here, so it is checked before stopping; stopping it keeps ticks
            // from touching the form during closing.
            if (m_clock != null)
            {
                m_clock.Stop();
            }
        }

        #endregion

        #region 设置图标事件
        private void AddIcoEvent()
        {
            btnIco.MouseEnter += new EventHandler(pctIco_MouseEnter);
            btnIco.MouseLeave += new EventHandler(pctIco_MouseLeave);
            
            // Toggles between Normal and Maximized; a minimized state is treated as not Normal and
            // goes to Normal.
            pbxRestore.Click += (o, e) =>
            {
                WindowState = WindowState == FormWindowState.Normal ? FormWindowState.Maximized : FormWindowState.Normal;
            };
            pbxMin.Click += (o, e) =>
            {
                FormWindowState temp = FormWindowState.Minimized;
                WindowState = FormWindowState.Minimized;
                WindowState = temp;
            };
            pbxClose.Click += (o, e) =>
            {
                // DialogResult is set before Close so a caller using ShowDialog receives OK when
                // the close box is clicked.
                DialogResult = DialogResult.OK;
                Close();            
            };
        }

        private void RemoveIcoEvent()
        {
            btnIco.MouseEnter -= new EventHandler(pctIco_MouseEnter);
            btnIco.MouseLeave -= new EventHandler(pctIco_MouseLeave);

            pbxRestore.Click -= (o, e) =>
            {
                WindowState = WindowState == FormWindowState.Normal ? FormWindowState.Maximized : FormWindowState.Normal;
            };
            pbxMin.Click -= (o, e) =>
            {
                FormWindowState temp = FormWindowState.Minimized;
                WindowState = FormWindowState.Minimized;
                WindowState = temp;
            };
            pbxClose.Click -= (o, e) =>
            {
                Close();
            };
        }

        /// <summary>
        /// Restores the default cursor when the pointer leaves the icon button; the enter handler
        /// below switches it to a hand.
        /// </summary>
        private void pctIco_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pctIco_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        #endregion

        #endregion
    }
}
