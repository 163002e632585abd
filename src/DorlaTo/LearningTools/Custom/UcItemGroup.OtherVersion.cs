/*
 * A collapsible group of image tiles: a grey header with a title and a fold toggle sits above a
 * flow panel of UcImageItem tiles. LoadData builds tiles that pair each bitmap with an
 * EmulateModel and its caption. Setting DataSource builds fixed 120x120 tiles and assigns command
 * ids. Height is recomputed from the tile count and size when the parent resizes, after LoadData,
 * and on re-expanding. Folding shrinks it to the header. The parent's SizeChanged hook added on
 * Load is removed on Disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.LearningTools.ToolModel;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.Common.Res;
using DorlaTo.LearningTools.Common;
using DorlaTo.LearningTools.Base;
using DorlaTo.Platform.Core.Config;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.LearningTools.Custom
{
    public class UcItemGroup : UserControl
    {
        /// <summary>
        /// Size of the last tile built. Parent_Resize uses it as the cell size when computing the
        /// group height.
        /// </summary>
        private Size _cursize;
        /// <summary>
        /// Visibility given in AddBitmaps to tiles whose position is found in the filter list.
        /// </summary>
        private bool _cmdvisible = false;
        private string _type;
        private List<Bitmap> _datas;
        private IContainer components = null;
        private Panel panel1;
        private FlowLayoutPanel fp;
        private Label labtitle;
        private PictureBox pfolder;
        /// <summary>
        /// True while the group is expanded. Folding sets it to false.
        /// </summary>
        private bool state = true;
        
        public bool State
        {
            get { return state; }
        }
        private Size _defaultsize = new Size(200, 200);
        private bool _order = true;
        private Size _size = new Size(20, 20);
        private Padding _itemPadding = new Padding(2, 2, 2, 2);
        /// <summary>
        /// Tile positions checked in ordered mode by AddBitmaps. Each match is removed as it is
        /// found, so the list shrinks while tiles are built.
        /// </summary>
        private List<int> _filterIndexs = new List<int>();
        private Size m_oldSize = new Size(1, 1);
        /// <summary>
        /// The parent hooked on Load, kept so Disposed unhooks that same control even if Parent has
        /// changed since.
        /// </summary>
        private Control _hookedParent;
        public UcItemGroup()
        {
            InitializeComponent();
            this.Load += new EventHandler(UcItemGroup_Load);
            this.Disposed += new EventHandler(UcItemGroup_Disposed);
        }
        /// <summary>
        /// Last command id handed out in ordered mode. Each tile takes the next id and stores it
        /// back. Example: a start of 100 with three tiles gives 101, 102 and 103, and leaves 103
        /// here.
        /// </summary>
        public int CmdBasicID { get; set; }
        /// <summary>
        /// 默认的项目属性大小s;
        /// </summary>
        public Size DefaultSize
        {
            get { return _defaultsize; }
            set { _defaultsize = value; }
        }
        public event Func<bool, bool> EventFolderChanged;
        /// <summary>
        /// AddBitmaps reads this array's count for every tile, so it must be set before DataSource.
        /// If it is null, the build stops in the empty catch before any tile is added.
        /// </summary>
        public int[] CmdArray { get; set; }
        /// <summary>
        /// When true, tiles get sequential ids from CmdBasicID. When false, each tile takes
        /// CmdArray at its own position, so the array needs at least as many entries as there are
        /// bitmaps.
        /// </summary>
        public bool BOrder
        {
            get { return _order; }
            set { _order = value; }
        }
        public bool CmdVisible
        {
            get { return _cmdvisible; }
            set { _cmdvisible = value; }
        }
        public bool ItemBoder { get; set; }
        public Size ItemSize
        {
            get { return _size; }
            set { _size = value; }
        }
        [Browsable(true)]
        public Padding ItemPadding
        {
            get { return _itemPadding; }
            set { _itemPadding = value; }
        }
        public List<int> FilterIndexs
        {
            get { return _filterIndexs; }
            set { _filterIndexs = value; }
        }
        public string Title
        {
            get { return labtitle.Text; }
            set { labtitle.Text = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The setter rebuilds the tiles at once, so PType, CmdArray, CmdBasicID, ItemPadding and
        /// DefaultSize should already hold their final values.
        /// </summary>
        public List<Bitmap> DataSource
        {
            get { return _datas; }
            set
            {
                _datas = value;
                AddBitmaps();
            }
        }
        /// <summary>
        /// 放大实验的符号
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="gSize"></param>
        /// <param name="padd"></param>
        public void LoadData(List<Bitmap> bmps, List<EmulateModel> datas, Size gSize, Padding padd, bool showtitle = false)
        {
            // datas is indexed in step with bmps, so it needs at least as many entries. With
            // showtitle, each tile gets 27 extra pixels for its caption: an 80x80 gSize becomes
            // 80x107. padd also replaces _itemPadding, so later height calculations use it. Any
            // exception ends the loop quietly, keeping the tiles added so far.
            try
            {
                _datas = bmps;
                fp.VerticalScroll.Value = 0;//设置滚动到 0 位置
                UcImageItem item = null;
                fp.Controls.Clear();
                int i = 0;
                foreach (var bmp in bmps)
                {
                    item = new UcImageItem();
                    item.Toolstype = PType;
                    item.Size = showtitle ? new Size(gSize.Width, gSize.Height + 27) : gSize;
                    item.Data = bmp;
                    item.Dataobj = datas[i];
                    item.DefaultObjSize = _defaultsize;
                    item.ShowTitle = showtitle;
                    item.Text = datas[i].display;
                    item.Model = true;
                    item.NormalImage = ImageResource.learningTools_chineseModel_aup;
                    item.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                    item.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                    item.Margin = padd;
                    _itemPadding = padd;
                    fp.Controls.Add(item);
                    i++;
                }
                // An empty bitmap list leaves _cursize as it was.
                if (item != null)
                {
                    _cursize = item.Size;
                }
                pfolder.Image = ImageResource.learningTools_toolbar_extend;
                // The height is fitted right away instead of waiting for the next parent resize.
                Parent_Resize(this, EventArgs.Empty);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 绘制图层
        /// </summary>
        public DragAct PType
        {
            get;
            set;
        }

        /// <summary>
        /// 过滤第几项
        /// </summary>
        /// <returns></returns>
        private Func<int, bool> FilterIndex()
        {
            // With no filter, every position passes. Otherwise a position passes only if it is in
            // the list, and one matching entry is removed. Example: a filter of [1] with tiles 0
            // to 2 in AddBitmaps. Tile 0 fails and is made visible. Tile 1 passes, is removed, and
            // gets _cmdvisible. Tile 2 finds the list empty, takes the first branch, and its
            // visibility is left untouched.
            return l =>
            {
                if (_filterIndexs.Count == 0)
                {
                    return true;
                }
                else
                {
                    var curindexs = _filterIndexs.Where(p => p == l);
                    var state = false;
                    if (curindexs.Count() > 0)
                    {
                        _filterIndexs.Remove(l);
                        state = true;
                    }
                    return state;
                }
            };
        }
        private void AddBitmaps()
        {
            try
            {
                fp.VerticalScroll.Value = 0;//设置滚动到 0 位置
                UcImageItem item = null;
                fp.Controls.Clear();
                int i = 0;
                foreach (var bmp in _datas)
                {
                    item = new UcImageItem();
                    item.Toolstype = PType;
                    item.Size = new Size(120, 120);
                    item.Data = bmp;
                    item.DefaultObjSize = _defaultsize;
                    item.ShowTitle = false;
                    item.Model = true;
                    item.NormalImage = ImageResource.learningTools_chineseModel_aup;
                    item.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                    item.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                    item.Margin = _itemPadding;
                    // In ordered mode both branches give the same sequential id; only the filtered
                    // branch also sets visibility.
                    if (CmdArray.Count() > 0)
                    {
                        if (BOrder)
                        {
                            if (_filterIndexs.Count == 0)
                            {
                                item.CmdID = CmdBasicID + 1;
                                CmdBasicID = item.CmdID;
                            }
                            else
                            {
                                item.CmdID = CmdBasicID + 1;
                                CmdBasicID = item.CmdID;
                                if (!FilterIndex()(i))
                                {
                                    item.Visible = true;
                                }
                                else
                                {
                                    item.Visible = _cmdvisible;
                                }
                            }
                        }
                        else
                        {
                            item.CmdID = CmdArray[i];
                        }
                    }

                    fp.Controls.Add(item);
                    i++;
                }
                // This needs at least one bitmap. With an empty list, item is null here and the
                // empty catch skips the toggle image.
                _cursize = item.Size;
                pfolder.Image = ImageResource.learningTools_toolbar_extend;
            }
            catch (Exception)
            { }
        }
        void pnl_Click(object sender, EventArgs e)
        {
            int cmdId = (sender as UcItemObject).CmdID;
            MyApp.CommandService.GlobalInvoke(DorlaTo.Common.StandardCommands.EditorFile.SubjectTool, cmdId);
        }

        void UcItemGroup_Load(object sender, EventArgs e)
        {
            // Parent must already be set when Load fires, because the group sizes itself from its
            // parent's SizeChanged.
            this.Parent.SizeChanged += new EventHandler(Parent_Resize);
            _hookedParent = this.Parent;
        }
        private void Parent_Resize(object sender, EventArgs e)
        {
            fp.SuspendLayout();
            // Height is recomputed only while expanded and with a non-zero size. It is the value
            // CommonFileDefine.SetTableLayout returns for the panel width, tile count, last tile
            // size and padding, plus the header height.
            if (state && this.Width > 0 && this.Height > 0)
                this.Height = CommonFileDefine.SetTableLayout(fp.Width, _datas.Count, _cursize.Height, _cursize.Width, _itemPadding.Left, _itemPadding.Right, _itemPadding.Top, _itemPadding.Bottom) + panel1.Height;
            m_oldSize = this.Size;
            fp.ResumeLayout();
            // After each relayout, the tile panel is scrolled back to the top.
            fp.AutoScrollPosition = new Point(0, 0);
        }
        void UcItemGroup_Disposed(object sender, EventArgs e)
        {
            if (_hookedParent != null)
            {
                _hookedParent.SizeChanged -= new EventHandler(Parent_Resize);
                _hookedParent = null;
            }
        }
        private void pfolder_Click(object sender, EventArgs e)
        {
            if (state)
            {
                state = false;
                fp.Visible = false;
                // When folded, only the header plus a 5-pixel strip stays visible.
                this.Height = panel1.Height + 5;

            }
            else
            {
                state = true;
                fp.Visible = true;
                // Re-expanding recomputes the height from the current tiles instead of restoring
                // an earlier value.
                Parent_Resize(sender, System.EventArgs.Empty);
            }
            // Subscribers receive the new state, true meaning expanded. The returned bool is not
            // used.
            if (EventFolderChanged != null)
            {
                EventFolderChanged(state);
            }
            changefolder();
            this.Focus();//whenclick this control may set up the main focus.
        }

        private void changefolder()
        {
            if (state)
            {
                pfolder.Image = ImageResource.learningTools_toolbar_extend;
            }
            else
            {
                pfolder.Image = ImageResource.learningTools_toolbar_close;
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
            this.panel1 = new Panel();
            this.labtitle = new Label();
            this.fp = new FlowLayoutPanel();
            this.pfolder = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pfolder)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(228, 228, 228);
            this.panel1.Controls.Add(this.pfolder);
            this.panel1.Controls.Add(this.labtitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(738, 24);
            this.panel1.TabIndex = 0;
            // 
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.ForeColor = Color.Black;
            this.labtitle.Location = new Point(29, 7);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new Size(29, 12);
            this.labtitle.TabIndex = 2;
            this.labtitle.Text = "标题";
            // 
            // fp
            // 
            this.fp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fp.AutoSize = true;
            this.fp.Location = new Point(19, 24);
            this.fp.Name = "fp";
            this.fp.Size = new Size(705, 166);
            this.fp.TabIndex = 1;
            // 
            // pfolder
            // 
            this.pfolder.Location = new Point(8, 6);
            this.pfolder.Name = "pfolder";
            this.pfolder.Size = new Size(13, 13);
            this.pfolder.SizeMode = PictureBoxSizeMode.Zoom;
            this.pfolder.TabIndex = 3;
            this.pfolder.TabStop = false;
            this.pfolder.Click += new EventHandler(this.pfolder_Click);
            // 
            // UcItemGroup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.fp);
            this.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "UcItemGroup";
            this.Size = new Size(738, 190);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pfolder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
