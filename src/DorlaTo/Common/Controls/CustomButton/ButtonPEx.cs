/*
 * Draws a user control entirely from bitmaps chosen by a pointer state. Mouse enter, leave and
 * down set that state to Over, Normal or Down, and each change calls Invalidate so OnPaint redraws
 * with the matching image. Setting Selected puts the state into Select or Normal. In Model mode,
 * mouse events leave a Select state alone, so a selected button stays drawn as selected until
 * Selected is set to false. Nothing is painted while NormalImage is null.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DorlaTo.Common;


namespace DorlaTo.Common.Controls.CustomButton
{
    [Serializable]
    public class ButtonPEx : System.Windows.Forms.UserControl
    {
        //按钮操作状态
        EnumOpr _eopr;
        // 是否已经点击
        private bool _ismclick = false;
        //通常的按钮图片
        private Bitmap _NormalImage;
        //鼠标按下时的图片
        private Bitmap _DownImage;
        //鼠标移动到按钮的图片
        private Bitmap _HoverImage;
        //选中时的图片
        private Bitmap _SelectImage;
        
        /// <summary>
        /// Holds the last value given to Selected; mouse events change only the drawn state, never
        /// this flag.
        /// </summary>
        private bool _isselected = false;
        //模式:true-选中一个一直选中
        private bool _model = false;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ButtonPEx()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the paint styles are in place before the control
            // is first shown.
            SetDoubleBuffer();

        }
        /// <summary>
        /// 启用双缓冲 
        /// 解决闪烁问题
        /// </summary>
        private void SetDoubleBuffer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // AllPaintingInWmPaint, UserPaint and DoubleBuffer together make the background and
            // the images paint in one buffered pass, which keeps the button from flickering on
            // every Invalidate.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // The images are stretched to the client area, so a resize must repaint the whole
            // control.
            SetStyle(ControlStyles.ResizeRedraw, true);
            // Applies the styles set above to the existing window.
            UpdateStyles(); //启用双缓冲
        }

        /// <summary>
        /// 是否已经点击
        /// </summary>
        public bool Ismclick
        {
            set { _ismclick = value; }
            get { return _ismclick; }
        }
        /// <summary>
        /// 普通状态的背景图
        /// </summary>
        public Bitmap NormalImage
        {
            get { return this._NormalImage; }
            set
            {
                _NormalImage = value;
                // A null image is stored but triggers no repaint; the old picture stays on screen
                // until something else invalidates the control.
                if (value != null)
                    Invalidate();
            }
        }
        /// <summary>
        /// 按下状态的背景图
        /// </summary>
        public Bitmap DownImage
        {
            get { return this._DownImage; }
            set
            {
                this._DownImage = value;
                if (value != null)
                    Invalidate();
            }
        }
        /// <summary>
        /// 悬停状态的背景图
        /// </summary>
        public Bitmap HoverImage
        {
            get { return this._HoverImage; }
            set
            {
                this._HoverImage = value;
                if (value != null)
                    Invalidate();
            }
        }
        /// <summary>
        /// 选中状态的背景图
        /// </summary>
        public Bitmap SelectImage
        {
            get { return this._SelectImage; }
            set
            {
                this._SelectImage = value;
                if (value != null)
                    this.Invalidate();
            }
        }
        public bool Selected
        {
            set
            {
                this._isselected = value;
                // Writes the drawn state directly, so setting false while the pointer is over the
                // button shows Normal until the next mouse event.
                if (_isselected)
                    _eopr = EnumOpr.Select;
                else
                    _eopr = EnumOpr.Normal;
                Invalidate();
                return;
            }
            get { return this._isselected; }
        }
        /// <summary>
        /// 被选中模式
        /// true-选中一个一直选中
        /// </summary>
        public bool Model
        {
            get { return _model; }
            set { _model = value; }
        }
        protected override void OnClick(EventArgs e)
        {
            _ismclick = true;
            Invalidate();
            // A right click still marks the button clicked and repaints, but returns before
            // base.OnClick, so Click handlers are not raised for it.
            if ((e as System.Windows.Forms.MouseEventArgs).Button == MouseButtons.Right)
                return;
            base.OnClick(e);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // In Model mode a Select state is kept, so hovering a selected button does not swap
            // its image.
            if (_model)
            {
                if (_eopr != EnumOpr.Select)
                    _eopr = EnumOpr.Over;
            }
            else
            {
                _eopr = EnumOpr.Over;
            }
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving restores Normal unless Model mode is holding Select.
            if (_model)
            {
                if (_eopr != EnumOpr.Select)
                {
                    _eopr = EnumOpr.Normal;
                }
            }
            else
            {
                _eopr = EnumOpr.Normal;
            }
            Invalidate();
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (_model)
            {
                // Same rule as enter and leave: pressing a selected button in Model mode keeps it
                // drawn as selected.
                if (_eopr != EnumOpr.Select)
                    _eopr = EnumOpr.Down;
            }
            else
            {
                _eopr = EnumOpr.Down;
            }
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Without the normal image nothing is drawn, whatever the state.
            if (_NormalImage == null)
                return;
            Graphics g = e.Graphics;
            Rectangle recrect = this.ClientRectangle;
            // Images are drawn one pixel narrower than the client area: for the default 129 by 40
            // size the target rectangle is 128 by 40.
            recrect.Width -= 1;
            
            switch (_eopr)
            {
                case EnumOpr.Normal:
                    g.DrawImage(_NormalImage, recrect);
                    break;
                case EnumOpr.Down:
                    // The state image is drawn first and NormalImage over it in the same
                    // rectangle, so the state image shows only where NormalImage is transparent.
                    g.DrawImage(_DownImage, recrect);
                    g.DrawImage(_NormalImage, recrect);
                    break;
                case EnumOpr.Select:
                    g.DrawImage(_SelectImage, recrect);
                    g.DrawImage(_NormalImage, recrect);
                    break;
                case EnumOpr.Over:
                    g.DrawImage(_HoverImage, recrect);
                    g.DrawImage(_NormalImage, recrect);
                    break;
                // Any other state leaves only the base background.
                default:
                    break;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer container; the four bitmaps are not disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ButtonEx
            // 
            this.Name = "ButtonEx";
            this.Size = new System.Drawing.Size(129, 40);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
