/*
 * Borderless popup offering three eraser sizes, drawn as a layered window instead of through
 * normal painting. DrawImage composes the background, the three eraser pictures and a highlight
 * for the chosen button into a 32-bit bitmap, and SetBits hands that bitmap to
 * UpdateLayeredWindow. Hovering a button makes it the current choice and redraws; clicking records
 * it and closes the popup, which also closes whenever it loses activation. OnDraw raises
 * EventDrawClick with an eraser Shape parsed from the chosen button's Tag. On load, and when the
 * owner form moves or resizes, adjust places the popup just above OwnerControl.
 */
using System;
using System.Drawing;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DorlaTo.Common.Res;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Teach.ToolBar.Event;
using DorlaTo.Teach.Paint;
using System.Linq;
using DorlaTo.Teach.ToolBar.Services;

namespace DorlaTo.Teach.ToolBar.View
{
    public class FrmEaseSetting : Form
    {
        #region "变量"""
        private PictureButton _selectedline;
        private PictureButtonEx _selectedcolor;
        private Form _ownerform;
        private Control _ctrl;
        private Control _ownfrm;
        #endregion

        #region "属性"

        /// <summary>
        /// Adds an extended window style flag. CreateParams is read when the handle is created, so
        /// the flag is already present before SetBits first runs.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x80000;
                return cp;
            }
        }

        /// <summary>
        /// The control the popup is positioned above; adjust does nothing while it is null.
        /// </summary>
        public Control OwnerControl
        {
            get
            {
                return _ctrl;
            }
            set
            {
                _ctrl = value;
            }
        }

        public Control OwnerParent
        {
            get
            {
                return _ownfrm;
            }
            set
            {
                _ownfrm = value;
            }
        }

        #endregion

        #region "事件"
        /// <summary>
        /// Raised by OnDraw and cleared when the form is disposed, which drops all handlers.
        /// </summary>
        public event EventHandler<EventDrawArgs> EventDrawClick;
        #endregion

        #region "构造"
        /// <summary>
        /// InitializeComponent must run first so that the buttons exist before addevent wires their
        /// events.
        /// </summary>
        public FrmEaseSetting()
        {
            InitializeComponent();
            InitialImage();
            addevent();
            SetStyle();
        }

        private void SetStyle()
        {

            this.SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.CacheText, true);
            this.SetStyle(ControlStyles.Selectable, false);
            // Opaque stops WinForms from painting a background; the visible content comes from
            // SetBits.
            this.SetStyle(ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }

        #endregion

        #region "事件"
        private void FrmEaseSetting_Deactivate(object sender, EventArgs e)
        {
            // Deactivate can arrive more than once, for example from both messages handled in
            // WndProc, so a form that is already disposed is not closed again.
            if (!this.IsDisposed) Close();
        }

        private void FrmDrwaSetting_Disposed(object sender, EventArgs e)
        {
            DisposeImage();
            DisposedReference();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            if (_ownerform != null)
            {
                _ownerform.SizeChanged += new EventHandler(Owner_SizeChanged);
                _ownerform.LocationChanged += new EventHandler(Owner_LocationChanged);
            }
            // adjust runs before DrawImage because SetBits passes the current Left and Top as the
            // window position.
            adjust();
            DrawImage();
        }
        #endregion

        #region "公开方法"
        /// <summary>
        /// Looks controls up by Name. If linecolor does not name an eraser button, the cast gives
        /// null and the selection is cleared.
        /// </summary>
        public void SetInitDrawparam(string linecolor, string linewidth, string linename)
        {
            var cs = Controls[linecolor] as PictureButtonEx;
            var lw = Controls[linewidth];

            setlinename(linename);
            setlinecolor(cs);
        }
        #endregion

        #region "内部方法"


        private void addevent()
        {
            Load += new EventHandler(Form2_Load);
            Disposed += new EventHandler(FrmDrwaSetting_Disposed);
            Deactivate += new EventHandler(FrmEaseSetting_Deactivate);

            pbtncolor1.MouseEnter += new EventHandler(Selected_MouseEnter);
            pbtncolor1.Click += new EventHandler(pbtncolor_Click);
            pbtncolor2.MouseEnter += new EventHandler(Selected_MouseEnter);
            pbtncolor2.Click += new EventHandler(pbtncolor_Click);
            pbtncolor3.MouseEnter += new EventHandler(Selected_MouseEnter);
            pbtncolor3.Click += new EventHandler(pbtncolor_Click);

        }

        private void Selected_MouseEnter(object sender, EventArgs e)
        {
            var pic = sender as PictureButtonEx;
            // Hovering alone changes the current choice, so a later OnDraw uses the hovered button
            // even without a click. The popup redraws only when the hovered button differs from
            // the current one.
            if (pic != null && _selectedcolor != pic)
            {
                _selectedcolor = pic;
                DrawImage();
            }
        }

        private void pbtncolor_Click(object sender, EventArgs e)
        {
            setlinecolor(sender as PictureButtonEx);
            CloseForm();
        }

        private void pbtnline_Click(object sender, EventArgs e)
        {
            var btn = sender as PictureButton;
            setlinewidth(btn);
            CloseForm();
        }


        private void Owner_LocationChanged(object sender, EventArgs e)
        {
            adjust();
        }

        private void Owner_SizeChanged(object sender, EventArgs e)
        {
            adjust();
        }

        /// <summary>
        /// 设置激活项目
        /// </summary>
        /// <param name="linename"></param>
        private void setlinename(string linename)
        {
            // Checks the control whose Tag text equals linename. Nothing happens unless exactly
            // one control matches, and that control must be a RadioButton or the cast throws.
            var radio = from c in Controls.Cast<Control>()
                        where c.Tag!=null && c.Tag.ToString() == linename
                        select c;
            if (radio.Count() == 1)
            {
                ((RadioButton)radio.First()).Checked = true;
            }
        }

        private void setlinecolor(PictureButtonEx pbt)
        {
            // Resets the previously chosen button to unselected and enabled; the new button's own
            // state is left unchanged.
            if (_selectedcolor != null)
            {
                _selectedcolor.Selected = false;
                _selectedcolor.Enabled = true;
            }
            _selectedcolor = pbt;
        }

        private void setlinewidth(PictureButton pbt)
        {
            if (_selectedline != null)
            {
                _selectedline.Selected = false;
                _selectedline.Enabled = true;
            }
            _selectedline = pbt;
        }

        /// <summary>
        /// CreateShape returns null when no button with a Tag is chosen, and handlers then receive
        /// that null.
        /// </summary>
        public void OnDraw(bool draw)
        {
            if (EventDrawClick != null)
            {
                EventDrawClick(this, new EventDrawArgs() { Shape = CreateShape(), Draw = draw });
            }
        }

        /// <summary>
        /// Parses a Tag of the form color&amp;width&amp;layer; for example, "#0000ff&amp;32&amp;0"
        /// gives the color from "#0000ff", width 32 and layer 0. The Tag needs three parts with a
        /// numeric width and layer, or the indexing or Convert throws. The result is a plain Shape
        /// with IsEraser set, whose DrawShape draws nothing.
        /// </summary>
        private Shape CreateShape()
        {
            if (_selectedcolor == null || _selectedcolor.Tag == null)
            {
                return null;
            }
            var draw = new Shape();
            var param = _selectedcolor.Tag.ToString().Split('&');
            var color = GetColor(param[0]);
            var width = Convert.ToSingle(param[1]);
            var layer = Convert.ToInt32(param[2]);
            draw.IsEraser = true;
            draw.Color = color;
            draw.Width = width;
            return draw;
        }
        private string GetLine()
        {
            var val = "";
            // Matches controls by exact type name, so subclasses of RadioButton are not counted.
            // Returns the Tag text of the first checked one; if none is checked, val keeps its
            // initial value.
            foreach (var ctrl in Controls.Cast<Control>().Where(_ctrl => _ctrl.GetType().Name == "RadioButton"))
            {
                var radio = (RadioButton)ctrl;
                if (radio.Checked)
                {
                    val = radio.Tag.ToString();
                    break;
                }

            }
            return val;
        }
        /// <summary>
        /// 返回图片所代表的颜色
        /// </summary>
        /// <param name="rgb"></param>
        /// <returns></returns>
        private Color GetColor(string rgb)
        {
            return System.Drawing.ColorTranslator.FromHtml(rgb);
        }

        /// <summary>
        ///  窗体失去焦点关闭
        /// </summary>
        /// <param name="m"></param>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            //WM_ACTIVATEAPP   Sent when a window belonging to a different application than the active 
            //window is about to be activated. The message is sent to the application whose window is being
            //activated and to the application whose window is being deactivated.
            const int WM_ACTIVATEAPP = 0x001C;
            //WM_NCACTIVATE   Sent to a window when its nonclient area needs to be changed to 
            //indicate an active or inactive state.
            const int WM_NCACTIVATE = 0x0086;
            switch (m.Msg)
            {
                case WM_ACTIVATEAPP:
                    // A zero WParam means this window is losing activation, so Deactivate is
                    // raised and the popup closes. base.WndProc still runs afterwards for the
                    // normal handling.
                    if (m.WParam == IntPtr.Zero)
                    {
                        OnDeactivate(EventArgs.Empty);
                    }
                    this.Invalidate();
                    break;
                case WM_NCACTIVATE:
                    if (m.WParam == IntPtr.Zero)
                    {
                        OnDeactivate(EventArgs.Empty);
                    }
                    this.Invalidate();
                    break;
            }
            base.WndProc(ref m);
        }

        #endregion

        #region "释放，初始化"
        private void InitialImage()
        {

        }

        private void DisposeImage()
        {

        }

        private void DisposedReference()
        {
            // Drops every held reference and all EventDrawClick subscribers.
            _selectedline = null;
            _selectedcolor = null;
            _ownerform = null;
            EventDrawClick = null;
            _ctrl = null;
            _ownfrm = null;
        }

        #endregion

        #region "调整位置"
        /// <summary>
        /// Places the popup above OwnerControl, shifted left by a quarter of its width plus 10.
        /// Example: a control at screen (500, 900) and a 267x83 form give a Location of (424, 814).
        /// </summary>
        private void adjust()
        {
            if (OwnerControl == null)
            {
                return;
            }
            var pt = OwnerControl.PointToScreen(new System.Drawing.Point(0, 0));
            this.Location = new System.Drawing.Point(pt.X - this.Width / 4 - 10, pt.Y - this.Height - 3);
        }

        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void CloseForm()
        {
            Close();
        }

        #region "绘图"
        private void DrawImage()
        {

            var erasorbg = ImageResource.teach_toolbar_eraser_bg;
            var rubberbig = ImageResource.teach_toolbar_rubber_big;
            var rubbermid = ImageResource.teach_toolbar_rubber_mid;
            var rubbersmall = ImageResource.teach_toolbar_rubber_small;
            var bgselected = ImageResource.teach_toolbar_1_selected;

            // new Bitmap(width, height) is 32bpp ARGB and starts fully transparent, so SetBits
            // accepts it and undrawn areas stay see-through.
            var bitmap = new Bitmap(this.Width, this.Height);
            var g = Graphics.FromImage(bitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            //绘制背景
            g.DrawImage(erasorbg, new Rectangle(new Point(0, 0), erasorbg.Size), new Rectangle(new Point(0, 0), erasorbg.Size), GraphicsUnit.Pixel);
            //绘制工具
            g.DrawImage(rubbersmall, new Rectangle(pbtncolor1.Location, rubbersmall.Size), new Rectangle(new Point(0, 0), rubbersmall.Size), GraphicsUnit.Pixel);
            g.DrawImage(rubbermid, new Rectangle(pbtncolor2.Location, rubbermid.Size), new Rectangle(new Point(0, 0), rubbermid.Size), GraphicsUnit.Pixel);
            g.DrawImage(rubberbig, new Rectangle(pbtncolor3.Location, rubberbig.Size), new Rectangle(new Point(0, 0), rubberbig.Size), GraphicsUnit.Pixel);
            //绘制选中画笔
            if (_selectedcolor != null)
            {
                // The highlight is drawn last, over the chosen button's picture.
                g.DrawImage(bgselected, new Rectangle(_selectedcolor.Location, bgselected.Size), new Rectangle(new Point(0, 0), bgselected.Size), GraphicsUnit.Pixel);
            }
            g.Dispose();

            //释放
            erasorbg.Dispose();
            rubberbig.Dispose();
            rubbermid.Dispose();
            rubbersmall.Dispose();
            bgselected.Dispose();

            SetBits(bitmap);
            bitmap.Dispose();
        }

        public void SetBits(Bitmap bitmap)
        {
            // Only canonical formats with an alpha channel are accepted, because per-pixel
            // blending reads that channel.
            if (!Bitmap.IsCanonicalPixelFormat(bitmap.PixelFormat)
             || !Bitmap.IsAlphaPixelFormat(bitmap.PixelFormat))
            {
                throw new ApplicationException("The picture must be 32bit picture with alpha channel.");
            }

            IntPtr oldBits = IntPtr.Zero;
            IntPtr screenDC = Win32.GetDC(IntPtr.Zero);
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr memDc = Win32.CreateCompatibleDC(screenDC);

            try
            {
                var topLoc = new Win32.POINT(this.Left, this.Top);
                var bitMapSize = new Win32.SIZE(bitmap.Width, bitmap.Height);
                var blendFunc = new Win32.BLENDFUNCTION();
                var srcLoc = new Win32.POINT(0, 0);

                hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
                // The GDI bitmap is selected into the memory DC, which is the source
                // UpdateLayeredWindow reads from.
                oldBits = Win32.SelectObject(memDc, hBitmap);

                // Source-over blending with a constant alpha of 255, so each pixel's own alpha
                // alone decides its transparency.
                blendFunc.BlendOp = Win32.AC_SRC_OVER;
                blendFunc.SourceConstantAlpha = 255;
                blendFunc.AlphaFormat = Win32.AC_SRC_ALPHA;
                blendFunc.BlendFlags = 0;

                // Also moves the window to its current Left and Top and sizes it to the bitmap.
                Win32.UpdateLayeredWindow(Handle, screenDC, ref topLoc, ref bitMapSize, memDc, ref srcLoc, 0, ref blendFunc, Win32.ULW_ALPHA);

            }
            finally
            {
                // The previous object is selected back before the bitmap is deleted, because GDI
                // cannot delete a bitmap still selected into a DC. Both DCs are released whether
                // or not a bitmap was created.
                if (hBitmap != IntPtr.Zero)
                {
                    Win32.SelectObject(memDc, oldBits);
                    Win32.DeleteObject(hBitmap);
                }
                Win32.ReleaseDC(IntPtr.Zero, screenDC);
                Win32.DeleteDC(memDc);
            }

        }
        #endregion

        #region "设计器"
        private System.ComponentModel.IContainer components = null;
        private PictureButtonEx pbtncolor3;
        private PictureButtonEx pbtncolor2;
        private PictureButtonEx pbtncolor1;
        private Panel transparentPanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each eraser button's Tag holds its color, width and layer. The buttons sit 84 pixels
        /// apart in a 267x83 client area, and the panel filling the form is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbtncolor1 = new PictureButtonEx();
            this.pbtncolor2 = new PictureButtonEx();
            this.pbtncolor3 = new PictureButtonEx();
            this.transparentPanel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor3)).BeginInit();
            this.SuspendLayout();
            // 
            // pbtncolor1
            // 
            this.pbtncolor1.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor1.DisenabledImage = null;
            this.pbtncolor1.DownImage = null;
            this.pbtncolor1.HoverImage = null;
            this.pbtncolor1.Location = new System.Drawing.Point(10, 5);
            this.pbtncolor1.Mode = true;
            this.pbtncolor1.Name = "pbtncolor1";
            this.pbtncolor1.NormalImage = null;
            this.pbtncolor1.Selected = false;
            this.pbtncolor1.SelectedImage = null;
            this.pbtncolor1.Size = new System.Drawing.Size(74, 65);
            this.pbtncolor1.TabIndex = 13;
            this.pbtncolor1.TabStop = false;
            this.pbtncolor1.Tag = "#000000&16&0";
            // 
            // pbtncolor2
            // 
            this.pbtncolor2.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor2.DisenabledImage = null;
            this.pbtncolor2.DownImage = null;
            this.pbtncolor2.HoverImage = null;
            this.pbtncolor2.Location = new System.Drawing.Point(94, 5);
            this.pbtncolor2.Mode = true;
            this.pbtncolor2.Name = "pbtncolor2";
            this.pbtncolor2.NormalImage = null;
            this.pbtncolor2.Selected = false;
            this.pbtncolor2.SelectedImage = null;
            this.pbtncolor2.Size = new System.Drawing.Size(74, 65);
            this.pbtncolor2.TabIndex = 14;
            this.pbtncolor2.TabStop = false;
            this.pbtncolor2.Tag = "#0000ff&32&0";
            // 
            // pbtncolor3
            // 
            this.pbtncolor3.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor3.DisenabledImage = null;
            this.pbtncolor3.DownImage = null;
            this.pbtncolor3.HoverImage = null;
            this.pbtncolor3.Location = new System.Drawing.Point(178, 5);
            this.pbtncolor3.Mode = true;
            this.pbtncolor3.Name = "pbtncolor3";
            this.pbtncolor3.NormalImage = null;
            this.pbtncolor3.Selected = false;
            this.pbtncolor3.SelectedImage = null;
            this.pbtncolor3.Size = new System.Drawing.Size(74, 65);
            this.pbtncolor3.TabIndex = 15;
            this.pbtncolor3.TabStop = false;
            this.pbtncolor3.Tag = "#FF0000&64&0";
            // 
            // transparentPanel1
            // 
            this.transparentPanel1.BackColor = System.Drawing.Color.Transparent;
            this.transparentPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transparentPanel1.Location = new System.Drawing.Point(0, 0);
            this.transparentPanel1.Name = "transparentPanel1";
            this.transparentPanel1.Size = new System.Drawing.Size(267, 83);
            this.transparentPanel1.TabIndex = 16;
            this.transparentPanel1.Visible = false;
            // 
            // FrmEaseSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(267, 83);
            this.Controls.Add(this.pbtncolor1);
            this.Controls.Add(this.pbtncolor2);
            this.Controls.Add(this.pbtncolor3);
            this.Controls.Add(this.transparentPanel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmEaseSetting";
            this.Text = "Form2";
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor3)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

}
