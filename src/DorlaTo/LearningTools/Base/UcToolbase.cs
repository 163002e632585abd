/*
 * Base panel for the learning tool panels. It can draw the BgData bitmap centred near the bottom
 * edge, and hides it whenever the child controls take up too much height. Outside the designer,
 * the constructor hooks Paint, SizeChanged and Disposed. SizeChanged calls CalcCtrlHeight, which
 * sets the flag that Paint reads. BgData must be assigned before the first paint, because Paint
 * unhooks itself for good when it finds no bitmap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.LearningTools.AppCode;

namespace DorlaTo.LearningTools.Base
{
    /// <summary>
    /// 工具面板交互
    /// </summary>
    public class UcToolbase : UserControl
    {
        /// <summary>
        /// Hidden designer label; it stays in Controls, so its height still counts in
        /// CalcCtrlHeight.
        /// </summary>
        protected Label label1;
        #region 变量
        private EnumLearning _LearningModel;
        private LearningFace _faceModel;
        private Bitmap _bgdata; //控件右下角的图标数据项
        /// <summary>
        /// Whether Paint draws the bitmap; starts true and is recomputed only by CalcCtrlHeight.
        /// </summary>
        private bool _isneed = true;
        private System.ComponentModel.IContainer components = null;

        #endregion

        public UcToolbase()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.ResizeRedraw
              | ControlStyles.AllPaintingInWmPaint
              | ControlStyles.DoubleBuffer
              | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.BackColor = Color.White;
            // In the designer the handlers are not attached, so nothing is drawn or re-laid out
            // there.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;
            
            this.Paint += new PaintEventHandler(UcToolbase_Paint);
            this.SizeChanged += new EventHandler(UcToolbase_SizeChanged);
            
            this.Disposed+=new EventHandler(UcToolbase_Disposed);
        }
        
        private void UcToolbase_Disposed(object sender, EventArgs e)
        {
            DisposeHelpercs.ReleaseErrorHandler(this);
        }
        
        void UcToolbase_SizeChanged(object sender, EventArgs e)
        {
            // Without a handle or a bitmap there is nothing to lay out, and CalcCtrlHeight needs
            // the bitmap's height.
            if (this.IsHandleCreated && _bgdata!=null)
            {
                // 重新布局窗体大小
                CalcCtrlHeight();
            }
        }

        void UcToolbase_Paint(object sender, PaintEventArgs e)
        {
            if (_bgdata == null)
            {
                this.Paint-=new PaintEventHandler(UcToolbase_Paint);
                return;
            }
            if (!_isneed)
                return;
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            r.Height = _bgdata.Size.Height;
            r.Width = _bgdata.Size.Width;
            // Centred horizontally and placed 5 px above the bottom: a 273 px wide client with a
            // 73 px wide bitmap gives X = (273 - 73) / 2 = 100.
            r.X = (ClientRectangle.Width - _bgdata.Size.Width) / 2;
            r.Y = ClientRectangle.Height - r.Height - 5;
            g.DrawImage(_bgdata, r);
        }

        /// <summary>
        /// 计算子控件的总高度，决定是否绘制右下角图标
        /// </summary>
        public virtual void CalcCtrlHeight()
        {
            int ctrlhs = 0;
            // Adds up the heights of all children, visible or not, regardless of where they sit.
            foreach (Control item in Controls)
            {
                ctrlhs += item.Height;
            }
            //子控件总高度小于(控件高度 - 右下角图标高度 - 5)时绘制右下角图标
            if (ctrlhs < this.ClientRectangle.Height - _bgdata.Size.Height - 5)
            {
                _isneed = true;
            }
            else
            {
                _isneed = false;
            }
            // Repaints this panel and its children so the new flag takes effect.
            Invalidate(true);
        }

        
        #region 属性
        [Browsable(true)]
        public EnumLearning LearningModel
        {
            get { return _LearningModel; }
            set { _LearningModel = value; }
        }
        [Browsable(true)]
        public LearningFace FaceModel
        {
            get { return _faceModel; }
            set { _faceModel = value; }
        }
        public Bitmap BgData
        {
            get { return _bgdata; }
            set { _bgdata = value; }
        }
        #endregion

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
		    this.label1 = new System.Windows.Forms.Label();
		    this.SuspendLayout();
		    // 
		    // label1
		    // 
		    this.label1.AutoSize = true;
		    this.label1.Location = new System.Drawing.Point(124, 213);
		    this.label1.Name = "label1";
		    this.label1.Size = new System.Drawing.Size(29, 12);
		    this.label1.TabIndex = 0;
		    this.label1.Text = "基类";
		    this.label1.Visible = false;
		    // 
		    // UcToolbase
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.label1);
		    this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
		    this.Name = "UcToolbase";
		    this.Size = new System.Drawing.Size(273, 512);
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}
    }
}
