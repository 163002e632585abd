/*
 * Shows a borderless popup near a marked piece of text with three painted text buttons (copy,
 * dictionary and cancel) over a tiled background image. A caller must set MarkWordArgs and
 * FrmWinParent before the form loads, because OnLoad reads both to place the popup over the
 * selection on the parent. Clicks are dispatched by their horizontal position alone, using the
 * same column widths that OnPaint uses to lay out the labels. The string helper is created before
 * the controls and released when the form is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Res;
using DorlaTo.Read.Argment;
using DorlaTo.Common.CharHelper;

namespace DorlaTo.Read.ToolBar.View
{
    /// <summary>
    /// 标记
    /// </summary>
   public  class FrmMark : Form
    {
        public FrmMark()
        {
            // Created first because OnPaint and OnMouseDown read every label through this helper.
            ResHelper_Init();
            InitializeComponent();
            this.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(12);
            this.Disposed += new EventHandler(FrmMark_Disposed);
        }

        private void FrmMark_Disposed(object sender, EventArgs e)
        {
            ResHelper_Dispose();
        }
        private MarkWordCompleteEventArgs _MarkWordArgs;
        public MarkWordCompleteEventArgs MarkWordArgs
        {
            get { return _MarkWordArgs; }
            set
            {
                // Caches the marked data as text for the copy action, so the value and its
                // MarkData must not be null.
                _MarkWordArgs = value;
                _markword = _MarkWordArgs.MarkData.ToString();
            }
        }

        private Form _FrmWinParent;
        public Form FrmWinParent
        {
            get { return _FrmWinParent; }
            set { _FrmWinParent = value; }
        }

        string _markword=string.Empty;

        protected override void OnPaint(PaintEventArgs e)
        {
           TextureBrush brush= new TextureBrush(ImageResource.read_readtoolbar_screencut_background);
           e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.Width, this.Height));
           brush.Dispose();

           SolidBrush strBrush = new
           SolidBrush(Color.FromArgb(65, 70, 63));
           string CopyStr = _resHelper.GetStringValue("FrmMark.copystr", "复制");
           string DicStr = _resHelper.GetStringValue("FrmMark.dicstr","词典");
           string CancelStr = _resHelper.GetStringValue("FrmMark.cancelstr", "取消");

           Font font = DorlaTo.Common.FontHelper.Instance.SongTiFont(28);
           float x = 0;
           float y = 0;
           SizeF sizeF = e.Graphics.MeasureString(CopyStr, font);
           // Centres each label in a 101-pixel column, for example a 57-pixel-wide label starts at
           // x = 22; the next two columns reuse that offset after steps of 103 and 99.
           x = (101 - sizeF.Width) / 2;
           y = (this.Height - sizeF.Height) / 2;
           e.Graphics.DrawString(CopyStr, font, strBrush, new PointF(x, y));
           x += 103;
           e.Graphics.DrawString(DicStr, font, strBrush, new PointF(x, y));
           x += 99;
           e.Graphics.DrawString(CancelStr, font, strBrush, new PointF(x, y));
           
           font.Dispose();
           strBrush.Dispose();
           base.OnPaint(e);
        }

        DorlaTo.Common.CharHelper.StringDataHelper _resHelper;
        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("FrmMark");
        }
        private void ResHelper_Dispose()
        {
            if (_resHelper != null) _resHelper.Dispose();
            _resHelper = null;
        }

        protected override void OnLoad(EventArgs e)
        {
            // p is relative to the parent's client area; adding the parent's client origin on
            // screen, for example (100,50) plus (20,30), gives the screen position (120,80).
            Point p = ComputeWinLocationHelper.GetInstance.GetLocation(_FrmWinParent.ClientRectangle, _MarkWordArgs.PtDown, _MarkWordArgs.PtUp, this.Size, FrmWinParent);
            Point ppo = _FrmWinParent.PointToScreen(new Point(0, 0));
            this.Location = new Point(ppo.X+p.X, ppo.Y+p.Y);
            base.OnLoad(e);
        }
        /// <summary>
        /// 	copy / dictionary / cancel
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Up to 101 copies, 103 to 202 opens the dictionary, and anything else, including x =
            // 102, closes the popup.
            if(e.X<=101)
            {
                Clipboard.SetText(_markword);
                string message = _resHelper.GetStringValue("FrmMark.copy.MessageBox.Show","已经复制到系统剪贴板！");
                MessageBox.Show(message);
            }
            else if(e.X>=103 &&e.X<=202)
            {
                // Opens modally, so this popup waits until the dictionary window is closed.
                FrmTranslate frmTranslate = new FrmTranslate(_MarkWordArgs.MarkData.ToString());
                frmTranslate.ShowDialog();
            }
            else
            {
                this.Close();
            }
            base.OnMouseDown(e);
        }

        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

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
            this.SuspendLayout();
            // 
            // FrmMark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 37);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmMark";
            this.Text = "FrmMark";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
