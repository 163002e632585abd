/*
 * Clickable, draggable tile that shows an image in a panel with a title underneath. It paints its
 * border according to a hover, press or normal state kept in _eopr. Mouse handlers on pimage
 * change that state and invalidate pnlback, whose Paint handler draws the matching image or
 * border. Pressing starts a drag carrying Dataobj when DragEnable is set. A click reads Dataobj as
 * an EmulateModel and invokes an editor command chosen by its type. Disposal releases the Data
 * bitmap.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Model.ServerModel;
using System.Drawing;
using DorlaTo.LearningTools.ToolModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common;
using DorlaTo.LearningTools.AppCode;

namespace DorlaTo.LearningTools.Custom
{
    public class UcImageItem : UserControl
    {
        #region 变量或属性
        /// <summary>
        /// Gates the start of a drag in pimage_MouseDown; the pressed look is painted either way.
        /// </summary>
        private bool _dgenable = false;

        private Color _normalColor;
        public bool DragEnable
        {
            get { return _dgenable; }
            set { _dgenable = value; }
        }
        public Color NormalColor
        {
            get { return _normalColor; }
            set { _normalColor = value; }
        }

        private Color _FocusColor;
        public Color FocusColor
        {
            get { return _FocusColor; }
            set { _FocusColor = value; }
        }

        private Color _FillColor;
        public Color FillColor
        {
            get { return _FillColor; }
            set { _FillColor = value; }
        }

        private Bitmap _data;
        /// <summary>
        /// Shown in pimage at once and disposed when the control is disposed, so a bitmap given
        /// here becomes owned by this item.
        /// </summary>
        public Bitmap Data
        {
            get { return _data; }
            set { _data = value; pimage.Image = value; }
        }

        private Point _padding = new Point(2, 2);
        /// <summary>
        /// Moves pimage directly; a later Imagefile recentres it horizontally but keeps this Y.
        /// </summary>
        public Point ImagePadding
        {
            get { return _padding; }
            set { _padding = value; pimage.Location = value; }
        }

        /// <summary>
        /// Declared without override, so it hides Control.Text: code holding the item as a Control
        /// reads the base property, not the label. The getter trims the label text.
        /// </summary>
        public string Text
        {
            get { return lbtitle.Text.Trim(); }
            set { lbtitle.Text = value; }
        }
        public bool ShowTitle
        {
            get { return lbtitle.Visible; }
            set { lbtitle.Visible = value; }
        }

        private string _imagefile;
        public string Imagefile
        {
            get { return _imagefile; }
            set
            {
                _imagefile = value;
                // A non-null path loads a new bitmap from disk into pimage, sizes the box to it,
                // centres it, and sets the tooltip to the bare file name. Null only clears the
                // field and leaves the current image in place.
                if(value!=null)
                {
                    pimage.Image = new Bitmap(value);
                    pimage.Size = pimage.Image.Size;
                    setcenter();
                    value = System.IO.Path.GetFileName(value);
                    toolTip1.SetToolTip(pimage,value);
                }
            }
        }



        ToolModel.DragAct _toolstype = ToolModel.DragAct.Default;
        public ToolModel.DragAct Toolstype
        {
            get { return _toolstype; }
            set { _toolstype = value; }
        }

        private Object _Dataobj;
        /// <summary>
        /// Used as the drag payload inside StructDrag and cast to EmulateModel on click, so it must
        /// hold one for clicks to work.
        /// </summary>
        public Object Dataobj
        {
            get { return _Dataobj; }
            set{_Dataobj=value;}
        }

        public int CmdID { get; set; }

        private Bitmap _NormalImage;
        public Bitmap NormalImage
        {
            get { return _NormalImage; }
            set
            {
                _NormalImage = value;
                if (value != null)
                    pnlback.Invalidate(true);
            }
        }

        private Bitmap _DownImage;
        /// <summary>
        /// Painted over the whole panel while the tile is pressed and Model is false, so it must be
        /// set before the first press in that mode. Assigning null skips the repaint.
        /// </summary>
        public Bitmap DownImage
        {
            get { return _DownImage; }
            set
            {
                _DownImage = value;
                if (value != null)
                    pnlback.Invalidate(true);
            }
        }

        private Bitmap _HoverImage;
        /// <summary>
        /// Painted under the yellow border while hovered and Model is false; in that mode it must
        /// be set before the first hover.
        /// </summary>
        public Bitmap HoverImage
        {
            get { return _HoverImage; }
            set
            {
                _HoverImage = value;
                if (value != null)
                    pnlback.Invalidate(true);
            }
        }

        private Bitmap _SelectImage;
        public Bitmap SelectImage
        {
            get { return _SelectImage; }
            set
            {
                _SelectImage = value;
                if (value != null)
                    pnlback.Invalidate(true);
            }
        }

        private bool _isselected=false;

        /// <summary>
        /// Switches the paint state to Select or Normal. MouseLeave later resets the state to
        /// Normal while Selected keeps returning true.
        /// </summary>
        public bool Selected
        {
            get { return _isselected; }
            set { 
                _isselected = value;
                if (_isselected)
                    _eopr = DorlaTo.LearningTools.Custom.EnumOpr.Select;
                else
                    _eopr = DorlaTo.LearningTools.Custom.EnumOpr.Normal;
                pnlback.Invalidate(true);
            }
        }

        /// <summary>
        /// When true, pressing and hovering draw only a 2 px #ffcc00 border, without DownImage or
        /// HoverImage.
        /// </summary>
        private bool _model=false;
        /// <summary>
        /// 设置全网站下模式
        /// </summary>
        public bool Model
        {
            get { return _model; }
            set { _model = value; }
        }
        private Size _defaultObjSize;
        /// <summary>
        /// 设置全网站下模式,拖放获取数据的默认对象尺寸大小
        /// </summary>
        public Size DefaultObjSize{
            get{return _defaultObjSize;}
            set{_defaultObjSize=value;}
        }
        #endregion

        public UcImageItem()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw
              | ControlStyles.AllPaintingInWmPaint
              | ControlStyles.DoubleBuffer
              | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Mouse interaction is hooked on pimage, which sits inside pnlback, while painting is
            // hooked on pnlback itself.
            pimage.Click += new EventHandler(pimage_Click);
            pimage.MouseDown += new MouseEventHandler(pimage_MouseDown);
            pimage.MouseEnter += new EventHandler(pimage_MouseEnter);
            pimage.MouseLeave += new EventHandler(pimage_MouseLeave);
            pnlback.Paint += new PaintEventHandler(UcImageItem_Paint);
            this.Load += new EventHandler(UcImageItem_Load);
            this.Disposed += new EventHandler(UcImageItem_Disposed);
        }

        private void UcImageItem_Disposed(object sender, EventArgs e)
        {
            // Releases the bitmap passed in through Data and clears pimage so it no longer shows a
            // disposed image.
            pimage.Click -= new EventHandler(pimage_Click);
            pnlback.Paint -= new PaintEventHandler(UcImageItem_Paint);
            this.Load -= new EventHandler(UcImageItem_Load);
            this.Disposed -= new EventHandler(UcImageItem_Disposed);
            if (_data != null)
                _data.Dispose();
            pimage.Image = null;
        }
        
        void UcImageItem_Load(object sender, EventArgs e)
        {
            // Tag, when set, is read as an AppCode.LearningToolModel, and its Tooltip is shown
            // over the whole panel.
            if(this.Tag!=null)
                toolTip1.SetToolTip(pnlback, (this.Tag as AppCode.LearningToolModel).Tooltip);
        }

        private void setcenter()
        {
            // Centres horizontally only: a 120 px panel with a 64 px image gives X = (120 - 64) /
            // 2 = 28, and the current Y is kept.
            pimage.Location = new Point((pnlback.Width - pimage.Width) / 2, pimage.Location.Y);
        }

        //拖放完毕或没有拖放只点击需处理的端口的应对事件，比如加入素材全屏幕等。
        void pimage_Click(object sender, EventArgs e)
        {
            int cmdid=45052;
            if (CmdID > 0)
                cmdid = CmdID;
            String tag = "";
            // Maps Toolstype to a prefix string; Sharp shares the Chemicalmapping prefix, and any
            // other type leaves it empty.
            switch (_toolstype)
            {
                case DorlaTo.LearningTools.ToolModel.DragAct.Chemicalmapping:
                    tag = "learn_Chemicalmapping_";
                    break;
                case DorlaTo.LearningTools.ToolModel.DragAct.Chemicallaboratory:
                    tag = "learn_Chemicallaboratory_";
                    break;
                case DorlaTo.LearningTools.ToolModel.DragAct.ChineseSubject:
                    tag = "learn_ChineseSubject_";
                    break;
                case DorlaTo.LearningTools.ToolModel.DragAct.Mathformula:
                    tag = "learn_Mathformula_";
                    break;
                case DorlaTo.LearningTools.ToolModel.DragAct.Mathgeometrical:
                    tag = "learn_Mathgeometrical_";
                    break;
                case DorlaTo.LearningTools.ToolModel.DragAct.MathSymoblic:
                    tag = "learn_Mathsymbol_";
                    break;
                case DorlaTo.LearningTools.ToolModel.DragAct.Physicslaboratory:
                    tag = "learn_Physicslaboratory_";
                    break;
                case DorlaTo.LearningTools.ToolModel.DragAct.Physicsmapping:
                    tag = "learn_Physicsmapping_";
                    break;
                case DorlaTo.LearningTools.ToolModel.DragAct.Sharp:
                    tag = "learn_Chemicalmapping_";
                    break;
                default:
                    break;
            }
            // Chooses by emmodel.type. LearnOpra.图片 sends filename; LearnOpra.数学符号 and
            // LearnOpra.汉字部件 send tag. Each sends the model's width and height as a Size, plus
            // true. Other types invoke nothing.
            EmulateModel emmodel = _Dataobj as EmulateModel;
            if (emmodel.type == LearnOpra.图片)
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorFile.LPicture,
                                                  new object[]{emmodel.filename,new Size(emmodel.width,emmodel.height),true});
            else if(emmodel.type==LearnOpra.数学符号)
            {
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorFile.SubjectTool,
                                                  new object[]{emmodel.tag,new Size(emmodel.width,emmodel.height),true});
            }
            else if (emmodel.type == LearnOpra.汉字部件)
            {
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorFile.ChineseTool,
                                                  new object[] { emmodel.tag, new Size(emmodel.width, emmodel.height), true });
            }
        }
        /// <summary>
        /// Current paint state of pnlback, written by the mouse handlers and Selected and read by
        /// UcImageItem_Paint.
        /// </summary>
        private EnumOpr _eopr;
        void pimage_MouseDown(object sender, MouseEventArgs e)
        {
            try{
            #region
            // The pressed look is set before the DragEnable check, so it appears even when
            // dragging is off.
            _eopr = EnumOpr.Down;
	        pnlback.Invalidate(true);
            #endregion
            if (!_dgenable)
                return;
            StructDrag dragItem = new StructDrag();
            dragItem.Data = _Dataobj;
            // DoDragDrop returns only when the drag ends; a drop target receives the StructDrag
            // wrapper with the Link effect. Any exception raised here is caught and dropped.
            pimage.DoDragDrop(dragItem, DragDropEffects.Link);
            }
            catch (Exception)
            {
            }
        }

        void pimage_MouseLeave(object sender, EventArgs e)
        {
            // Leaving resets the state to Normal and restores the default cursor, whatever
            // Selected holds.
            _eopr = EnumOpr.Normal;
            this.Cursor = Cursors.Default;
            pnlback.Invalidate(true);
        }

        void pimage_MouseEnter(object sender, EventArgs e)
        {
            _eopr = EnumOpr.Over;
            this.Cursor = Cursors.Hand;
            pnlback.Invalidate(true);
        }

        void UcImageItem_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rc = pnlback.ClientRectangle;
            // Skips painting while the panel has no area.
            if (rc.Width > 0 && rc.Height > 0)
            {
                Graphics g = e.Graphics;
                g.PageUnit = GraphicsUnit.Pixel;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // Any state without a case here, Select included, draws no border and shows only
                // the white panel background.
                switch (_eopr)
                {
                    case DorlaTo.LearningTools.Custom.EnumOpr.Down:
                        if (!_model)
                            g.DrawImage(_DownImage, rc.Location.X, rc.Location.Y, rc.Width, rc.Height);
                        else
                            g.DrawRectangle(new Pen(new SolidBrush(ColorTranslator.FromHtml("#ffcc00")), 2), rc.Location.X, rc.Location.Y, rc.Width-1, rc.Height-1);
                        break;
                    case DorlaTo.LearningTools.Custom.EnumOpr.Over:
                        if (!_model)
                            g.DrawImage(_HoverImage, rc.Location.X, rc.Location.Y, rc.Width, rc.Height);
                        // Over always gets a 2 px #ffcc00 border, drawn on top of the hover image
                        // when one is painted.
                        g.DrawRectangle(new Pen(new SolidBrush(ColorTranslator.FromHtml("#ffcc00")), 2), rc.Location.X, rc.Location.Y, rc.Width - 1, rc.Height - 1);
                        break;
                    case DorlaTo.LearningTools.Custom.EnumOpr.Normal:
                        // Normal gets a 1 px #d7d7d7 outline; subtracting 1 from width and height
                        // keeps the right and bottom edges inside, so a 120 x 120 panel gives a
                        // 119 x 119 rectangle from (0, 0).
                        g.DrawRectangle(new Pen(new SolidBrush(ColorTranslator.FromHtml("#d7d7d7")), 1), rc.Location.X, rc.Location.Y, rc.Width-1, rc.Height-1);
                        break;
                }
                // Reset so later drawing on the same Graphics is not antialiased.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            }
        }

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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbtitle = new System.Windows.Forms.Label();
            this.pnlback = new System.Windows.Forms.Panel();
            this.pimage = new System.Windows.Forms.PictureBox();
            this.pnlback.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pimage)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // lbtitle
            // 
            this.lbtitle.AutoEllipsis = true;
            this.lbtitle.BackColor = System.Drawing.Color.Transparent;
            this.lbtitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbtitle.Location = new System.Drawing.Point(0, 120);
            this.lbtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(120, 27);
            this.lbtitle.TabIndex = 5;
            this.lbtitle.Text = "语文笔顺";
            this.lbtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlback
            // 
            this.pnlback.BackColor = System.Drawing.Color.White;
            this.pnlback.Controls.Add(this.pimage);
            this.pnlback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlback.Location = new System.Drawing.Point(0, 0);
            this.pnlback.Margin = new System.Windows.Forms.Padding(0);
            this.pnlback.Name = "pnlback";
            this.pnlback.Size = new System.Drawing.Size(120, 120);
            this.pnlback.TabIndex = 6;
            // 
            // pimage
            // 
            this.pimage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pimage.BackColor = System.Drawing.Color.White;
            this.pimage.ErrorImage = null;
            this.pimage.Location = new System.Drawing.Point(10, 10);
            this.pimage.Margin = new System.Windows.Forms.Padding(0);
            this.pimage.Name = "pimage";
            this.pimage.Size = new System.Drawing.Size(100, 100);
            this.pimage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pimage.TabIndex = 5;
            this.pimage.TabStop = false;
            // 
            // UcImageItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlback);
            this.Controls.Add(this.lbtitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.Name = "UcImageItem";
            this.Size = new System.Drawing.Size(120, 147);
            this.pnlback.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pimage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbtitle;
        /// <summary>
        /// Fills the tile above lbtitle and hosts pimage; its Paint handler draws the state image
        /// or border.
        /// </summary>
        private System.Windows.Forms.Panel pnlback;
        private System.Windows.Forms.PictureBox pimage;
        private System.ComponentModel.IContainer components = null;
    }
}
