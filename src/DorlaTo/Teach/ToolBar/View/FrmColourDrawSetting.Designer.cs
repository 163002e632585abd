using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Teach.Paint;
using DorlaTo.Teach.ToolBar.Event;
using DorlaTo.Teach.ToolBar.Services;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;

namespace DorlaTo.Teach.ToolBar.View
{
    [Obsolete("现使用FrmLineSetting")]
    public partial class FrmColourDrawSetting : Form
    {
        PictureButton _selectedline;
        PictureButtonEx _selectedcolor;
        Form _ownerform;//主窗体
        Control _ctrl;//画笔控件
        Form _ownfrm;//画笔所属窗体

        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_NCACTIVATE = 0x0086;

        public event EventHandler<EventDrawArgs> EventDrawClick;

        public Control OwnerControl
        {
            get { return _ctrl; }
            set { _ctrl = value; }
        }

        public Form OwnerParentForm
        {
            get { return _ownfrm; }
            set { _ownfrm = value; }
        }

        public FrmColourDrawSetting()
        {
            InitializeComponent();
            this.Load += new EventHandler(Form2_Load);
            this.Disposed += new EventHandler(FrmDrwaSetting_Disposed);
            this.Paint += new PaintEventHandler(FrmDrwaSetting_Paint);
            this.Deactivate += FrmColourDrawSetting_Deactivate;
        }

        private void FrmColourDrawSetting_Deactivate(object sender, EventArgs e)
        {
            if (!this.IsDisposed)
                Close();
        }

        private void FrmDrwaSetting_Paint(object sender, PaintEventArgs e)
        {
            DrawIrregularService.DrawRoundGraphics(e.Graphics, this, Color.FromArgb(240, 240, 240), 15, 15, 10, 149);
        }

        private void FrmDrwaSetting_Disposed(object sender, EventArgs e)
        {
            DisposeImage();

            if (_ownfrm != null)
            {
                _ownfrm.SizeChanged -= Owner_SizeChanged;
                _ownfrm.LocationChanged -= Owner_LocationChanged;
            }

            DisposedReference();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            if (_ownerform != null)
            {
                _ownerform.SizeChanged += new EventHandler(Owner_SizeChanged);
                _ownerform.LocationChanged += new EventHandler(Owner_LocationChanged);
            }
            InitialImage();
            adjust();
            addevent();
        }

        /// <summary>
        /// 根据当前工具状态初始化当前控件属性
        /// </summary>
        public void SetInitDrawparam(string linecolor, string linewidth, string linename)
        {
            var colorbutton = panel1.Controls[linecolor] as PictureButtonEx;
            var widthbutton = this.Controls[linewidth] as PictureButton;

            setlinename(linename);
            setlinecolor(colorbutton);
        }

        private void addevent()
        {
            this.pbtncolor1.Click += new System.EventHandler(this.pbtncolor_Click);
            this.pbtncolor2.Click += new System.EventHandler(this.pbtncolor_Click);
            this.pbtncolor3.Click += new System.EventHandler(this.pbtncolor_Click);
            this.pbtncolor4.Click += new System.EventHandler(this.pbtncolor_Click);
            this.pbtncolor5.Click += new System.EventHandler(this.pbtncolor_Click);
            this.pbtncolor6.Click += new System.EventHandler(this.pbtncolor_Click);

        }

        private void pbtncolor_Click(object sender, EventArgs e)
        {
            setlinecolor(sender as PictureButtonEx);
            CloseForm();
        }

        void pbtnline_Click(object sender, EventArgs e)
        {
            PictureButton pbt = sender as PictureButton;
            setlinewidth(pbt);
            CloseForm();
        }

        void Owner_LocationChanged(object sender, EventArgs e)
        {
            adjust();
        }

        void Owner_SizeChanged(object sender, EventArgs e)
        {
            adjust();
        }

        private void setlinename(string linename)
        {
            var ctrl = from c in this.Controls.Cast<Control>() where c.Tag != null && c.Tag.ToString() == linename select c;
            if (ctrl.Count() == 1)
            {
                ((RadioButton)ctrl.First()).Checked = true;
            }
        }

        private void setlinecolor(PictureButtonEx pbt)
        {
            if (_selectedcolor != null)
            {
                _selectedcolor.Selected = false;
                _selectedcolor.Enabled = true;
            }

            _selectedcolor = pbt;
            _selectedcolor.Selected = true;
        }

        private void setlinewidth(PictureButton pbt)
        {
            if (_selectedline != null)
            {
                _selectedline.Selected = false;
                _selectedline.Enabled = true;
            }
            _selectedline = pbt;
            _selectedline.Selected = true;
        }

        public void OnDraw(bool draw)
        {
            if (this.EventDrawClick != null)
            {
                var e = new EventDrawArgs();
                e.Shape = CreateShape();
                e.Draw = draw;
                this.EventDrawClick(this, e);
            }
        }

        private Shape CreateShape()
        {
            if (_selectedcolor == null || _selectedcolor.Tag == null)
            {
                return null;
            }

            Shape shape = null;
            var tag = _selectedcolor.Tag.ToString().Split('&');

            var color = GetColor(tag[0]);

            var width = Convert.ToSingle(tag[1]);

            switch (Convert.ToInt32(tag[2]))
            {
                case 1:
                    shape = new Shape1();
                    break;
                case 2:
                    shape = new Shape2();
                    break;
                case 3:
                    shape = new Shape3();
                    break;
                case 4:
                    shape = new Shape4();
                    break;
                case 5:
                    shape = new Shape5();
                    break;
                case 6:
                    shape = new Shape6();
                    break;
                case 7:
                    shape = new Shape7();
                    break;
                case 8:
                    shape = new Shape8();
                    break;
                case 9:
                    shape = new Shape9();
                    break;
                default:
                    shape = new Shape0();
                    break;
            }
            shape.Color = color;
            shape.Width = width;
            return shape;
        }

        private string GetLine()
        {
            string linename = "";
            var linebtns = this.Controls.Cast<Control>().Where(_ctrl => _ctrl.GetType().Name == "RadioButton");
            foreach (RadioButton btn in linebtns)
            {
                if (btn.Checked)
                {
                    linename = btn.Tag.ToString();
                    break;
                }
            }
            return linename;
        }

        private Color GetColor(string rgb)
        {
            return ColorTranslator.FromHtml(rgb);
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            //失去焦点关闭窗体
            switch (m.Msg)
            {
                case WM_ACTIVATEAPP:
                    if ((int)m.WParam == 0) OnDeactivate(EventArgs.Empty);
                    Invalidate();
                    break;
                case WM_NCACTIVATE:
                    if ((int)m.WParam == 0) OnDeactivate(EventArgs.Empty);
                    Invalidate();
                    break;
            }
            base.WndProc(ref m);
        }

        #region 初始化画笔控件
        private void InitialImage()
        {
            this.pbtncolor1.BackgroundImageLayout = ImageLayout.Center;
            this.pbtncolor2.BackgroundImageLayout = ImageLayout.Center;
            this.pbtncolor3.BackgroundImageLayout = ImageLayout.Center;
            this.pbtncolor4.BackgroundImageLayout = ImageLayout.Center;
            this.pbtncolor5.BackgroundImageLayout = ImageLayout.Center;
            this.pbtncolor6.BackgroundImageLayout = ImageLayout.Center;

            this.pbtncolor1.SetImage(t => t.BackgroundImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor1.SetImage(t => t.DownImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor1.SetImage(t => t.HoverImage, ImageResource.teach_toolbar_yellow_2);
            this.pbtncolor1.SetImage(t => t.NormalImage, ImageResource.teach_toolbar_yellow_2);
            this.pbtncolor1.SetImage(t => t.SelectedImage, ImageResource.teach_toolbar_2_selected);

            this.pbtncolor2.SetImage(t => t.BackgroundImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor2.SetImage(t => t.DownImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor2.SetImage(t => t.HoverImage, ImageResource.teach_toolbar_blue_2);
            this.pbtncolor2.SetImage(t => t.NormalImage, ImageResource.teach_toolbar_blue_2);
            this.pbtncolor2.SetImage(t => t.SelectedImage, ImageResource.teach_toolbar_2_selected);

            this.pbtncolor3.SetImage(t => t.BackgroundImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor3.SetImage(t => t.DownImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor3.SetImage(t => t.HoverImage, ImageResource.teach_toolbar_colours);
            this.pbtncolor3.SetImage(t => t.NormalImage, ImageResource.teach_toolbar_colours);
            this.pbtncolor3.SetImage(t => t.SelectedImage, ImageResource.teach_toolbar_2_selected);

            this.pbtncolor4.SetImage(t => t.BackgroundImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor4.SetImage(t => t.DownImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor4.SetImage(t => t.HoverImage, ImageResource.teach_toolbar_max);
            this.pbtncolor4.SetImage(t => t.NormalImage, ImageResource.teach_toolbar_max);
            this.pbtncolor4.SetImage(t => t.SelectedImage, ImageResource.teach_toolbar_2_selected);

            this.pbtncolor5.SetImage(t => t.BackgroundImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor5.SetImage(t => t.DownImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor5.SetImage(t => t.HoverImage, ImageResource.teach_toolbar_star);
            this.pbtncolor5.SetImage(t => t.NormalImage, ImageResource.teach_toolbar_star);
            this.pbtncolor5.SetImage(t => t.SelectedImage, ImageResource.teach_toolbar_2_selected);

            this.pbtncolor6.SetImage(t => t.BackgroundImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor6.SetImage(t => t.DownImage, ImageResource.teach_toolbar_2_up);
            this.pbtncolor6.SetImage(t => t.HoverImage, ImageResource.teach_toolbar_point);
            this.pbtncolor6.SetImage(t => t.NormalImage, ImageResource.teach_toolbar_point);
            this.pbtncolor6.SetImage(t => t.SelectedImage, ImageResource.teach_toolbar_2_selected);
        }

        private void DisposeImage()
        {
            panel1.SetImage(t => t.BackgroundImage, null);

            this.pbtncolor1.SetImage(t => t.BackgroundImage, null);
            this.pbtncolor1.SetImage(t => t.DownImage, null);
            this.pbtncolor1.SetImage(t => t.HoverImage,null);
            this.pbtncolor1.SetImage(t => t.NormalImage, null);
            this.pbtncolor1.SetImage(t => t.SelectedImage, null);
            this.pbtncolor2.SetImage(t => t.BackgroundImage, null);
            this.pbtncolor2.SetImage(t => t.DownImage, null);
            this.pbtncolor2.SetImage(t => t.HoverImage,null);
            this.pbtncolor2.SetImage(t => t.NormalImage, null);
            this.pbtncolor2.SetImage(t => t.SelectedImage, null);
            this.pbtncolor3.SetImage(t => t.BackgroundImage, null);
            this.pbtncolor3.SetImage(t => t.DownImage, null);
            this.pbtncolor3.SetImage(t => t.HoverImage,null);
            this.pbtncolor3.SetImage(t => t.NormalImage, null);
            this.pbtncolor3.SetImage(t => t.SelectedImage, null);
            this.pbtncolor4.SetImage(t => t.BackgroundImage, null);
            this.pbtncolor4.SetImage(t => t.DownImage, null);
            this.pbtncolor4.SetImage(t => t.HoverImage,null);
            this.pbtncolor4.SetImage(t => t.NormalImage, null);
            this.pbtncolor4.SetImage(t => t.SelectedImage, null);
            this.pbtncolor5.SetImage(t => t.BackgroundImage, null);
            this.pbtncolor5.SetImage(t => t.DownImage, null);
            this.pbtncolor5.SetImage(t => t.HoverImage,null);
            this.pbtncolor5.SetImage(t => t.NormalImage, null);
            this.pbtncolor5.SetImage(t => t.SelectedImage, null);
            this.pbtncolor6.SetImage(t => t.BackgroundImage, null);
            this.pbtncolor6.SetImage(t => t.DownImage, null);
            this.pbtncolor6.SetImage(t => t.HoverImage,null);
            this.pbtncolor6.SetImage(t => t.NormalImage, null);
            this.pbtncolor6.SetImage(t => t.SelectedImage, null);
        }
        #endregion

        private void DisposedReference()
        {
            _selectedline = null;
            _selectedcolor = null;
            _ownerform = null;
            EventDrawClick = null;
            _ctrl = null;
            _ownfrm = null;
        }

        /// <summary>
        /// 调整窗体位置
        /// </summary>
        private void adjust()
        {
            if (_ctrl == null) { return; }
            Point _own = _ctrl.PointToScreen(new Point(0, 0));
            this.Location = new Point(_own.X - 54, _own.Y - this.Height);
        }
        private void button1_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void CloseForm()
        {
            Close();
        }

        private IContainer components = null;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbtncolor1 = new PictureButtonEx();
            this.pbtncolor6 = new PictureButtonEx();
            this.pbtncolor2 = new PictureButtonEx();
            this.pbtncolor5 = new PictureButtonEx();
            this.pbtncolor3 = new PictureButtonEx();
            this.pbtncolor4 = new PictureButtonEx();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panel1.Controls.Add(this.pbtncolor1);
            this.panel1.Controls.Add(this.pbtncolor6);
            this.panel1.Controls.Add(this.pbtncolor2);
            this.panel1.Controls.Add(this.pbtncolor5);
            this.panel1.Controls.Add(this.pbtncolor3);
            this.panel1.Controls.Add(this.pbtncolor4);
            this.panel1.Location = new System.Drawing.Point(14, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 62);
            this.panel1.TabIndex = 19;
            // 
            // pbtncolor1
            // 
            this.pbtncolor1.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor1.DisenabledImage = null;
            this.pbtncolor1.DownImage = null;
            this.pbtncolor1.HoverImage = null;
            this.pbtncolor1.Location = new System.Drawing.Point(3, 6);
            this.pbtncolor1.Mode = false;
            this.pbtncolor1.Name = "pbtncolor1";
            this.pbtncolor1.NormalImage = null;
            this.pbtncolor1.Selected = false;
            this.pbtncolor1.SelectedImage = null;
            this.pbtncolor1.Size = new System.Drawing.Size(50, 32);
            this.pbtncolor1.TabIndex = 13;
            this.pbtncolor1.TabStop = false;
            this.pbtncolor1.Tag = "#ffff00&12&2";
            // 
            // pbtncolor6
            // 
            this.pbtncolor6.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor6.DisenabledImage = null;
            this.pbtncolor6.DownImage = null;
            this.pbtncolor6.HoverImage = null;
            this.pbtncolor6.Location = new System.Drawing.Point(273, 6);
            this.pbtncolor6.Mode = false;
            this.pbtncolor6.Name = "pbtncolor6";
            this.pbtncolor6.NormalImage = null;
            this.pbtncolor6.Selected = false;
            this.pbtncolor6.SelectedImage = null;
            this.pbtncolor6.Size = new System.Drawing.Size(50, 32);
            this.pbtncolor6.TabIndex = 18;
            this.pbtncolor6.TabStop = false;
            this.pbtncolor6.Tag = "#00b4ff&13&7";
            // 
            // pbtncolor2
            // 
            this.pbtncolor2.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor2.DisenabledImage = null;
            this.pbtncolor2.DownImage = null;
            this.pbtncolor2.HoverImage = null;
            this.pbtncolor2.Location = new System.Drawing.Point(57, 6);
            this.pbtncolor2.Mode = false;
            this.pbtncolor2.Name = "pbtncolor2";
            this.pbtncolor2.NormalImage = null;
            this.pbtncolor2.Selected = false;
            this.pbtncolor2.SelectedImage = null;
            this.pbtncolor2.Size = new System.Drawing.Size(50, 32);
            this.pbtncolor2.TabIndex = 14;
            this.pbtncolor2.TabStop = false;
            this.pbtncolor2.Tag = "#0000ff&12&3";
            // 
            // pbtncolor5
            // 
            this.pbtncolor5.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor5.DisenabledImage = null;
            this.pbtncolor5.DownImage = null;
            this.pbtncolor5.HoverImage = null;
            this.pbtncolor5.Location = new System.Drawing.Point(219, 6);
            this.pbtncolor5.Mode = false;
            this.pbtncolor5.Name = "pbtncolor5";
            this.pbtncolor5.NormalImage = null;
            this.pbtncolor5.Selected = false;
            this.pbtncolor5.SelectedImage = null;
            this.pbtncolor5.Size = new System.Drawing.Size(50, 32);
            this.pbtncolor5.TabIndex = 17;
            this.pbtncolor5.TabStop = false;
            this.pbtncolor5.Tag = "#0000FF&20&6";
            // 
            // pbtncolor3
            // 
            this.pbtncolor3.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor3.DisenabledImage = null;
            this.pbtncolor3.DownImage = null;
            this.pbtncolor3.HoverImage = null;
            this.pbtncolor3.Location = new System.Drawing.Point(111, 6);
            this.pbtncolor3.Mode = false;
            this.pbtncolor3.Name = "pbtncolor3";
            this.pbtncolor3.NormalImage = null;
            this.pbtncolor3.Selected = false;
            this.pbtncolor3.SelectedImage = null;
            this.pbtncolor3.Size = new System.Drawing.Size(50, 32);
            this.pbtncolor3.TabIndex = 15;
            this.pbtncolor3.TabStop = false;
            this.pbtncolor3.Tag = "#FF0000&12&4";
            // 
            // pbtncolor4
            // 
            this.pbtncolor4.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor4.DisenabledImage = null;
            this.pbtncolor4.DownImage = null;
            this.pbtncolor4.HoverImage = null;
            this.pbtncolor4.Location = new System.Drawing.Point(165, 6);
            this.pbtncolor4.Mode = false;
            this.pbtncolor4.Name = "pbtncolor4";
            this.pbtncolor4.NormalImage = null;
            this.pbtncolor4.Selected = false;
            this.pbtncolor4.SelectedImage = null;
            this.pbtncolor4.Size = new System.Drawing.Size(50, 32);
            this.pbtncolor4.TabIndex = 16;
            this.pbtncolor4.TabStop = false;
            this.pbtncolor4.Tag = "#00FF00&12&5";
            // 
            // FrmColourDrawSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(358, 62);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmColourDrawSetting";
            this.Text = "Form2";
            this.TransparencyKey = System.Drawing.Color.DarkGray;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor4)).EndInit();
            this.ResumeLayout(false);
        }

        private PictureButtonEx pbtncolor5;
        private PictureButtonEx pbtncolor4;
        private PictureButtonEx pbtncolor3;
        private PictureButtonEx pbtncolor2;
        private PictureButtonEx pbtncolor1;
        private PictureButtonEx pbtncolor6;
        private System.Windows.Forms.Panel panel1;
    }
}
