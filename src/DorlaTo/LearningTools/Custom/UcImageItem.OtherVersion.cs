/*
 * Displays one toolbox item as a picture in a white panel, with a title label docked below it. The
 * private field _eopr holds the visual state (Normal, Over, Down or Select). Selected and the
 * pimage mouse handlers write _eopr and invalidate the panel, and the panel's Paint handler draws
 * a state image and/or border from it. Clicking the picture logs a user action code built from
 * Toolstype and CmdID, then reads Dataobj as an EmulateModel to pick an editor command to run.
 * Pressing the mouse on the picture can start a drag that carries Dataobj, and disposal unhooks
 * the handlers and releases the Data bitmap.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common;
using DorlaTo.LearningTools.ToolModel;
using DorlaTo.Platform.Core.Service;

#endregion

namespace DorlaTo.LearningTools.Custom
{
    /// <summary>
    /// 工具箱-单一项控件
    /// </summary>
    public partial class UcImageItem : UserControl
    {
        #region 声明变量

        private bool _dgenable = false;
       
        private Color _normalColor;
        private Color _FocusColor;
        private Color _FillColor;
        /// <summary>
        /// This starts at (2,2), but the picture keeps its designer location of (10,10) until
        /// ImagePadding is set.
        /// </summary>
        private Point _padding = new Point(2, 2);  //内填充
        /// <summary>
        /// 图片数据
        /// </summary>
        private Bitmap _data;
        /// <summary>
        /// 图片文件路径
        /// </summary>
        private string _imagefile;

        /// <summary>
        /// Selects the log prefix that pimage_Click puts in front of the action code.
        /// </summary>
        private ToolModel.DragAct _toolstype = ToolModel.DragAct.Default;
        /// <summary>
        /// Wrapped in a StructDrag when a drag starts, and cast to EmulateModel on click.
        /// </summary>
        private object _Dataobj;
        //小工具
        private Bitmap _NormalImage;//正常图片
        private Bitmap _DownImage;//按下图片
        private Bitmap _HoverImage;//划过图片
        private Bitmap _SelectImage;//选择图片
        private bool _isselected;
        /// <summary>
        /// When true, painting draws only borders and skips the Hover and Down state images.
        /// </summary>
        private bool _model = false;
        private Size _defaultObjSize;
        /// <summary>
        /// Current visual state read by UcImageItem_Paint; written by Selected and the pimage mouse
        /// handlers.
        /// </summary>
        private EnumOpr _eopr;
        #endregion

        #region 属性

        /// <summary>
        /// 是否允许拖拽
        /// </summary>
        public bool DragEnable
        {
            get
            {
                return this._dgenable;
            }
            set
            {
                this._dgenable = value;

            }
        }
        /// <summary>
        /// 正常颜色
        /// </summary>
        public Color NormalColor
        {
            get
            {
                return this._normalColor;
            }
            set
            {
                this._normalColor = value;

            }
        }

        /// <summary>
        /// 焦点颜色
        /// </summary>
        public Color FocusColor
        {
            get
            {
                return this._FocusColor;
            }
            set
            {
                this._FocusColor = value;

            }
        }
        /// <summary>
        /// 填充颜色
        /// </summary>
        public Color FillColor
        {
            get
            {
                return this._FillColor;
            }
            set
            {
                this._FillColor = value;

            }
        }

        /// <summary>
        /// 图片资源
        /// </summary>
        public Bitmap Data
        {
            get
            {
                return this._data;
            }
            set
            {
                // The bitmap kept here is the one disposed when the control is disposed.
                this._data = value;
                this.pimage.Image = value;
            }
        }

        /// <summary>
        /// 图片资源的内填充
        /// </summary>
        public Point ImagePadding
        {
            get
            {
                return this._padding;
            }
            set
            {
                this._padding = value;
                // The value becomes the picture's top-left offset inside the panel, so it shifts
                // the image rather than adding space on every side.
                this.pimage.Location = value;
            }
        }

        /// <summary>
        /// 文本内容
        /// </summary>
        public string Text
        {
            get
            {
                // Only reads are trimmed; the setter stores the text as given.
                return this.lbtitle.Text.Trim();
            }
            set
            {
                this.lbtitle.Text = value;
            }
        }
        /// <summary>
        /// 是否显示标题
        /// </summary>
        public bool ShowTitle
        {
            get
            {
                return this.lbtitle.Visible;
            }
            set
            {
                this.lbtitle.Visible = value;
            }
        }

        /// <summary>
        /// 图片文件路径
        /// </summary>
        public string Imagefile
        {
            get
            {
                return this._imagefile;
            }
            set
            {
                this._imagefile = value;
                // A null path only clears the stored field, and the image already shown stays.
                if (value != null)
                {
                    this.pimage.Image = new Bitmap(value);
                    // The box is sized to the image before centering, so setcenter works from the
                    // image's real width.
                    this.pimage.Size = this.pimage.Image.Size;
                    setcenter();

                    // The tooltip shows only the file name, so a path ending in pen.png shows as
                    // pen.png.
                    value= System.IO.Path.GetFileName(value);
                    this.toolTip1.SetToolTip(this.pimage,value);
                }
            }
        }

        public ToolModel.DragAct Toolstype
        {
            get { return _toolstype; }
            set
            {
                this._toolstype = value;
            }
        }
        /// <summary>
        /// 承载的数据对象
        /// </summary>
        public object Dataobj
        {
            get { return _Dataobj; }
            set { _Dataobj = value; }
        }

        /// <summary>
        /// A positive value replaces the default action code logged on click.
        /// </summary>
        public int CmdID { get; set; }

        /// <summary>
        /// 正常状态图片
        /// </summary>
        public Bitmap NormalImage
        {
            get { return _NormalImage; }
            set
            {
                _NormalImage = value;
                if (value!=null)
                {
                    this.pnlback.Invalidate(true);
                }
            }
        }
        /// <summary>
        /// 按下状态图片
        /// </summary>
        public Bitmap DownImage
        {
            get { return _DownImage; }
            set
            {
                _DownImage = value;
                if (value != null)
                {
                    this.pnlback.Invalidate(true);
                }
            }
        }
        /// <summary>
        /// 划过状态图片
        /// </summary>
        public Bitmap HoverImage
        {
            get { return _HoverImage; }
            set
            {
                _HoverImage = value;
                if (value != null)
                {
                    this.pnlback.Invalidate(true);
                }
            }
        }
        /// <summary>
        /// 选中状态图片
        /// </summary>
        public Bitmap SelectImage
        {
            get { return _SelectImage; }
            set
            {
                _SelectImage = value;
                if (value != null)
                {
                    this.pnlback.Invalidate(true);
                }
            }
        }
        /// <summary>
        /// 是否选择状态
        /// </summary>
        public bool Selected
        {
            get
            {
                return _isselected;
            }
            set
            {
                _isselected = value;
                // Setting Selected also replaces any hover or pressed state, because both branches
                // write _eopr.
                if (_isselected)
                    _eopr = EnumOpr.Select;
                else
                {
                    _eopr = EnumOpr.Normal;
                }
                // Repaints on every set, even when the value has not changed.
                this.pnlback.Invalidate(true);
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public bool Model
        {
            get
            {
                return _model;
            }
            set
            {
                // Only read by the Paint handler.
                _model = value;
            }
        }

        /// <summary>
        /// 默认增加到编辑区的大小
        /// </summary>
        public Size DefaultObjSize
        {
            get { return _defaultObjSize; }
            set { _defaultObjSize = value; }
        }
        #endregion


        #region 构造函数

        public UcImageItem()
        {
            InitializeComponent();
            // These styles apply to the user control itself, while the drawing is done in the
            // panel's Paint handler hooked up below.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            this.pimage.Click += new EventHandler(pimage_Click);
            this.pnlback.Paint += new PaintEventHandler(UcImageItem_Paint);
            Load += new EventHandler(UcImageItem_Load);
            Disposed += new EventHandler(UcImageItem_Disposed);
        }

        void UcImageItem_Disposed(object sender, EventArgs e)
        {
            // Removing handlers through new delegate instances works because delegates compare
            // equal by target and method.
            this.pimage.Click -= new EventHandler(pimage_Click);
           
            this.pnlback.Paint -= new PaintEventHandler(UcImageItem_Paint);
            Load -= new EventHandler(UcImageItem_Load);
            Disposed -= new EventHandler(UcImageItem_Disposed);
            // Only the Data bitmap is released; a bitmap loaded through Imagefile is not held in
            // _data.
            if (this._data != null)
                this._data.Dispose();
           
            this.pimage.Image = null;
        }

        void UcImageItem_Load(object sender, EventArgs e)
        {
            // The panel tooltip comes from Tag only as it stands at load time, so later Tag
            // changes do not update it.
            if (this.Tag != null)
                this.toolTip1.SetToolTip(this.pnlback, (Tag as LearningToolModel).Tooltip);
        }

        #endregion
          /// <summary>
        /// 图片设置中
        /// </summary>
        private void setcenter()
        {
           // Centers horizontally only: with a 120-pixel panel and a 64-pixel image, x =
           // (120-64)/2 = 28, and Y keeps its current value.
           this.pimage.Location=new Point((pnlback.Width-pimage.Width)/2,pimage.Location.Y);
        }



        /// <summary>
        /// First records the user action, then runs the editor command for the item's data.
        /// </summary>
        private void pimage_Click(object sender, EventArgs e)
        {
            int _logType = 45052;
            // CmdID 0 or below keeps the default code 45052.
            if (CmdID>0)
            {
                _logType = CmdID;
            }
            string pretype="";
            switch (_toolstype)
            {
                case ToolModel.DragAct.Chemicalmapping:
                    pretype = "learn_Chemicalmapping_";
                    break;
                case ToolModel.DragAct.Chemicallaboratory:
                    pretype = "learn_Chemicallaboratory_";
                    break;
                case ToolModel.DragAct.ChineseSubject:
                    pretype = "learn_ChineseSubject_";
                    break;
                case ToolModel.DragAct.Mathformula:
                    pretype = "learn_Mathformula_";
                    break;
                case ToolModel.DragAct.Mathgeometrical:
                    pretype = "learn_Mathgeometrical_";
                    break;
                case ToolModel.DragAct.MathSymoblic:
                    pretype = "learn_Mathsymbol_";
                    break;
                case ToolModel.DragAct.Physicslaboratory:
                    pretype = "learn_Physicslaboratory_";
                    break;
                case ToolModel.DragAct.Physicsmapping:
                    pretype = "learn_Physicsmapping_";
                    break;
                // Sharp logs under the same prefix as Chemicalmapping, and any type with no case
                // leaves the prefix empty so only the code is logged.
                case ToolModel.DragAct.Sharp:
                    pretype = "learn_Chemicalmapping_";
                    break;
            }
           // For example, ChineseSubject with no CmdID logs "learn_ChineseSubject_45052".
           MyApp.Facade.BusLayer().UserAction.AddUserActionTime(string.Format("{0}{1}",pretype,_logType));
            
            // Data types other than Image, Subject and Chinese are only logged, with no command
            // run.
            EmulateModel data = Dataobj as EmulateModel;
            if (data.type == LearnOpra.Image)
            {
                // Image items send their file name, while Subject and Chinese items send their
                // tag; all three pass the model's width and height as a Size, followed by true.
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorFile.LPicture, new object[] { data.filename, new Size(data.width,data.height),true });
              
            }
            else if (data.type == LearnOpra.Subject)
            {
                //随笔工具
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorFile.SubjectTool, new object[] { data.tag,new Size(data.width,data.height), true });
            }
            else if (data.type == LearnOpra.Chinese)
            {
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorFile.ChineseTool, new object[] { data.tag, new Size(data.width, data.height), true });
            }

        }
        private void pimage_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The pressed look is set and repainted before the DragEnable check, so it shows
                // even when dragging is off.
                _eopr = EnumOpr.Down;
                pnlback.Invalidate(true);
                if (this.DragEnable == false)
                    return;
                StructDrag datas = new StructDrag();
                datas.Data = this._Dataobj;
               
                // DoDragDrop does not return until the drag ends, and drop targets must accept
                // Link and read the object from StructDrag.Data.
                this.pimage.DoDragDrop(datas, DragDropEffects.Link);
            }
            catch (Exception)
            {
            }
        }
        private void pimage_MouseLeave(object sender, EventArgs e)
        {
            _eopr = EnumOpr.Normal;
            this.Cursor = Cursors.Default;
            pnlback.Invalidate(true);
        }

        private void pimage_MouseEnter(object sender, EventArgs e)
        {
            _eopr = EnumOpr.Over;
            this.Cursor = Cursors.Hand;
            pnlback.Invalidate(true);
        }

        /// <summary>
        /// Paints on pnlback rather than on the user control.
        /// </summary>
        private void UcImageItem_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rectc = this.pnlback.ClientRectangle;
            // A panel with no area, such as one collapsed to zero width, is skipped entirely.
            if (rectc.Width <= 0 || rectc.Height <= 0)
            {
                return;
            }

            Graphics g = e.Graphics;
            g.PageUnit = GraphicsUnit.Pixel;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Any state with no case paints nothing on the panel.
            switch (_eopr)
            {
                case EnumOpr.Normal:
                    // Width and height are reduced by 1 so that on a 120x120 panel the border's
                    // right and bottom edges fall on pixel 119, inside the client area.
                    g.DrawRectangle(new Pen(new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#d7d7d7")), 1), rectc.Location.X, rectc.Location.Y, rectc.Width - 1, rectc.Height - 1);
                    break;
                case EnumOpr.Over:
                    // Outside Model mode, the hover image is stretched over the whole panel and
                    // the border is drawn on top of it.
                    if (_model==false)
                    {
                        g.DrawImage(_HoverImage, rectc.Location.X, rectc.Location.Y, rectc.Width, rectc.Height);//绘制图片，需要资源
                    }
                    g.DrawRectangle(new Pen(new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#ffcc00")), 2), rectc.Location.X, rectc.Location.Y, rectc.Width - 1, rectc.Height - 1);
                    break;
                case EnumOpr.Down:
                    if (_model==false)
                    {
                        g.DrawImage(_DownImage, rectc.Location.X, rectc.Location.Y, rectc.Width, rectc.Height);
                    }
                    else
                    {
                        // In Model mode, the pressed state shows only the 2-pixel border.
                        g.DrawRectangle(new Pen(new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#ffcc00")), 2), rectc.Location.X, rectc.Location.Y, rectc.Width - 1, rectc.Height - 1);
                    }
                    break;
                case EnumOpr.Select:
                    // Only this state checks its image for null, so a Select state with no
                    // SelectImage still gets its border.
                    if (_model == false && _SelectImage != null)
                    {
                        g.DrawImage(_SelectImage, rectc.Location.X, rectc.Location.Y, rectc.Width, rectc.Height);
                    }
                    g.DrawRectangle(new Pen(new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#ffcc00")), 2), rectc.Location.X, rectc.Location.Y, rectc.Width - 1, rectc.Height - 1);
                    break;
            }
            // Restores the default smoothing so later drawing on the same Graphics is not
            // antialiased.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                
        }

       
    }
}
