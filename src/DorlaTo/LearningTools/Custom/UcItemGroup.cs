/*
 * Shows a titled, collapsible group of image tiles. A header strip holds the title and a fold
 * icon, and a flow panel below holds one UcImageItem per bitmap. Tiles are built in one of two
 * ways: LoadData also attaches a data object and caption to each tile, while assigning DataSource
 * calls AddBitmaps, which gives each tile a CmdID. The control sets its own height from the last
 * tile's size, the padding and the bitmap count when the parent resizes or the group is unfolded.
 * Clicking the fold icon collapses the group to its header, raises EventFolderChanged with the new
 * state and swaps the icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.LearningTools.ToolModel;
using DorlaTo.Common.Res;
using DorlaTo.Common;
using DorlaTo.Platform.Core.App;
using Microsoft.Win32;
using DorlaTo.LearningTools.Base;
using DorlaTo.Platform.Core;

namespace DorlaTo.LearningTools.Custom
{
    /// <summary>
    /// 添加数据组
    /// </summary>
    public class UcItemGroup : UserControl
    {
        /// <summary>
        /// Size of the last tile built; Parent_Resize uses it as the size of every cell when it
        /// computes the group's height.
        /// </summary>
        private Size _cursize;
        /// <summary>
        /// Passed to each tile as its DefaultObjSize.
        /// </summary>
        private Size _defaultsize = new Size(200, 200);
        private bool _order = true;
        /// <summary>
        /// When a tile's index is found in FilterIndexs, AddBitmaps sets that tile's Visible to
        /// this value; it is false by default, so such tiles are hidden.
        /// </summary>
        private bool _cmdvisible = false;
        private Size _size = new Size(20, 20);
        /// <summary>
        /// Margin given to each tile by AddBitmaps; LoadData overwrites it with its padd argument,
        /// and Parent_Resize reads it for the height.
        /// </summary>
        private Padding _itemPadding = new Padding(2, 2, 2, 2);
        private string _type;
        /// <summary>
        /// Indexes that AddBitmaps treats as filtered; each match is removed when it is used, so
        /// the list can empty during one DataSource assignment.
        /// </summary>
        private List<int> _filterIndexs = new List<int>();
        private List<Bitmap> _datas;
        private Panel panel1;
        private FlowLayoutPanel fp;
        private Label labtitle;
        private PictureBox pfolder;
        private IContainer components = null;
        /// <summary>
        /// True while the group is unfolded; only the fold icon toggles it.
        /// </summary>
        public bool State
        {
            get { return state; }
        }
        bool state = true;
        /// <summary>
        /// Raised after each fold or unfold with the new State; the returned bool is not read.
        /// </summary>
        public event Func<bool,bool> EventFolderChanged;
        public UcItemGroup()
        {
            InitializeComponent();
            Load += new EventHandler(UcItemGroup_Load);
            // Unsubscribes from the parent's SizeChanged so the parent stops calling into this
            // control after disposal.
            this.Disposed += new EventHandler(UcItemGroup_Disposed);
        }
        /// <summary>
        /// Base number for sequential CmdIDs; when BOrder is true, AddBitmaps advances it by one
        /// per tile, so a second assignment continues numbering where the first ended.
        /// </summary>
        public int CmdBasicID { get; set; }
        /// <summary>
        /// 默认大小
        /// </summary>
        public Size DefaultSize
        {
            get { return this._defaultsize; }
            set { this._defaultsize = value; }
        }
        /// <summary>
        /// Per-index command IDs used when BOrder is false; it must be non-null and at least as
        /// long as the bitmap list, or AddBitmaps throws, the catch swallows it and tile creation
        /// stops.
        /// </summary>
        public int[] CmdArray { get; set; }
        /// <summary>
        /// 是否按顺序
        /// </summary>
        public bool BOrder
        {
            get { return this._order; }
            set { this._order = value; }
        }
        /// <summary>
        /// 是否控制显示
        /// </summary>
        public bool CmdVisible
        {
            get { return this._cmdvisible; }
            set { this._cmdvisible = value; }
        }
        /// <summary>
        /// 是否有边框
        /// </summary>
        public bool ItemBoder { get; set; }

        /// <summary>
        /// 单元大小
        /// </summary>
        public Size ItemSize
        {
            get { return this._size; }
            set { this._size = value; }
        }

        /// <summary>
        /// 单元边距
        /// </summary>
        [Browsable(true)]
        public Padding ItemPadding
        {
            get { return this._itemPadding; }
            set { this._itemPadding = value; }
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

        public List<Bitmap> DataSource
        {
            get { return _datas; }
            set
            {
                // Rebuilds all tiles through AddBitmaps but does not recompute the height; that
                // waits for the next parent resize or unfold.
                _datas = value;
                AddBitmaps();
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="bmps"></param>
        /// <param name="gSize"></param>
        public void LoadData(List<Bitmap> bmps, List<EmulateModel> datas, Size gSize, Padding padd, bool showtitle = false)
        {
            try
            {
                _datas = bmps;
                //刷新
                fp.VerticalScroll.Value = 0;

                UcImageItem item = null;
                fp.Controls.Clear();

                int i = 0;
                foreach (Bitmap bmp in bmps)
                {
                    item = new UcImageItem();
                    item.Toolstype = this.PType;
                    // With a title, each tile is 27 px taller: gSize 100x80 gives 100x107.
                    item.Size = showtitle ? new Size(gSize.Width, gSize.Height + 27) : gSize;
                    item.Data = bmp;
                    // datas is indexed in step with bmps, so it needs at least as many entries; a
                    // shorter list throws and the catch keeps only the tiles added so far.
                    item.Dataobj = datas[i];
                    item.DefaultObjSize = _defaultsize;
                    item.ShowTitle = showtitle;
                    item.Text = datas[i].display;
                    item.Model = true;
                    item.NormalImage = DorlaTo.Common.Res.ImageResource.learningTools_chineseModel_aup;
                    item.DownImage = DorlaTo.Common.Res.ImageResource.learningTools_chineseModel_bg_down;
                    item.HoverImage = DorlaTo.Common.Res.ImageResource.learningTools_chineseModel_bg_over;
                    item.Margin = padd;
                    // Stored so Parent_Resize uses the same padding; if bmps is empty, the old
                    // value stays.
                    _itemPadding = padd;
                    fp.Controls.Add(item);
                    i++;
                }
                //记录最后控件的大小
                if(item!=null)
                _cursize = item.Size;
                pfolder.Image = ImageResource.learningTools_toolbar_extend;
                // Recomputes the height at once, which AddBitmaps does not do.
                Parent_Resize(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
            }
        }
        public DragAct PType { get; set; }

        /// <summary>
        /// The returned predicate is true when no filters are set; otherwise it is true only if the
        /// index is listed, and then it removes one occurrence of that index, so each listed index
        /// matches once.
        /// </summary>
        private Func<int,bool> FilterIndex()
        {
            return new Func<int, bool>(l =>
            {
                if (_filterIndexs.Count == 0) return true;
                var matches = _filterIndexs.Where(p => p == l);
                var found = false;
                if (matches.Count() > 0)
                {
                    _filterIndexs.Remove(l);
                    found = true;
                }
                return found;
            });
        }
        /// <summary>
        /// 增加数据
        /// </summary>
        private void AddBitmaps()
        {
            try
            {
                //刷新
                fp.VerticalScroll.Value = 0;

                UcImageItem item = null;
                fp.Controls.Clear();

                int i = 0;
                foreach (Bitmap bmp in _datas)
                {
                    item = new UcImageItem();
                    item.Toolstype = this.PType;
                    // Tiles built here are always 120x120 with no caption or data object, whatever
                    // ItemSize holds.
                    item.Size = new Size(120, 120);
                    item.Data = bmp;
                    item.DefaultObjSize = _defaultsize;
                    item.ShowTitle = false;
                    item.Model = true;
                    item.NormalImage = DorlaTo.Common.Res.ImageResource.learningTools_chineseModel_aup;
                    item.DownImage = DorlaTo.Common.Res.ImageResource.learningTools_chineseModel_bg_down;
                    item.HoverImage = DorlaTo.Common.Res.ImageResource.learningTools_chineseModel_bg_over;
                    item.Margin = _itemPadding;
                    // CmdArray is read even when BOrder is true, so it has to be set before
                    // DataSource.
                    if (CmdArray.Count() > 0)
                    {
                        // Example: CmdBasicID 100 with three bitmaps gives CmdIDs 101, 102 and 103
                        // and leaves CmdBasicID at 103.
                        if (BOrder)
                        {
                            ///是否过滤某些序列
                            if (_filterIndexs.Count == 0)
                            {
                                item.CmdID = CmdBasicID + 1;
                                CmdBasicID = item.CmdID;
                            }
                            else
                            {
                                item.CmdID = CmdBasicID + 1;
                                CmdBasicID = item.CmdID;

                                // Example with FilterIndexs {1} and CmdVisible false: index 0 is
                                // not found and stays visible; index 1 is found, removed and
                                // hidden; index 2 then takes the empty-filter branch and keeps its
                                // default visibility.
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
                //记录最后控件的大小
                if (item != null)
                _cursize = item.Size;
                pfolder.Image = ImageResource.learningTools_toolbar_extend;
            }
            catch (Exception ex)
            {
            }
        }


        private void pnl_Click(object sender, EventArgs e)
        {
            int cmdId = 45069;
            // sender must be a UcImageItem. Its CmdID is the argument for the subject tool
            // command.
            cmdId = (sender as UcImageItem).CmdID;
            MyApp.CommandService.GlobalInvoke(StandardCommands.EditorFile.SubjectTool, cmdId);
        }

        /// <summary>
        /// 父控件大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UcItemGroup_Load(object sender, EventArgs e)
        {
            // Parent must already be set when Load fires; from then on, every parent resize
            // recomputes this group's height.
            this.Parent.SizeChanged += new EventHandler(Parent_Resize);
        }

        private Size m_oldSize = new System.Drawing.Size(1, 1);
        private void Parent_Resize(object sender, EventArgs e)
        {
            fp.SuspendLayout();//暂停绘制

            // Skipped while folded so the header-only height set by pfolder_Click is kept; _datas
            // must be non-null here, which LoadData or DataSource ensures.
            if (state && this.Width > 0 && this.Height > 0)
            {
                // SetTableLayout's result is taken as the height of the tile area for _datas.Count
                // cells of _cursize plus padding, and the header height is added on top.
                this.Height = CommonFileDefine.SetTableLayout(fp.Width, _datas.Count, _cursize.Height, _cursize.Width,
                    _itemPadding.Left, _itemPadding.Right, _itemPadding.Top, _itemPadding.Bottom) + panel1.Height;
            }
            m_oldSize = this.Size;
            fp.ResumeLayout();//恢复绘制
            // Returns the tile panel to its top after each relayout.
            fp.AutoScrollPosition = new System.Drawing.Point(0, 0);
        }

        void UcItemGroup_Disposed(object sender, EventArgs e)
        {
            // A new delegate for the same method and instance compares equal, so this removes the
            // handler added at Load.
            if (this.Parent != null) this.Parent.SizeChanged -= new EventHandler(Parent_Resize);
        }

        private void pfolder_Click(object sender, EventArgs e)
        {
            // Folding hides the tiles and shrinks the control to the header plus 5 px; unfolding
            // shows them and recomputes the full height.
            if (state)
            {
                state = false;
                fp.Visible = false;
                this.Height = panel1.Height+5;
            }
            else
            {
                state = true;
                fp.Visible = true;
                Parent_Resize(sender,EventArgs.Empty);
            }
            // Listeners get the new state before the icon is swapped and focus is taken.
            if(EventFolderChanged!=null) EventFolderChanged(state);
            changefolder();
            this.Focus();
        }

        void changefolder()
        {
            if (state) pfolder.Image = ImageResource.learningTools_toolbar_extend;
            else pfolder.Image = ImageResource.learningTools_toolbar_close;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 24 px header docked at the top, holding the fold icon and title, with the
        /// tile panel below it anchored on all sides.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labtitle = new System.Windows.Forms.Label();
            this.fp = new System.Windows.Forms.FlowLayoutPanel();
            this.pfolder = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pfolder)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.panel1.Controls.Add(this.pfolder);
            this.panel1.Controls.Add(this.labtitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(738, 24);
            this.panel1.TabIndex = 0;
            // 
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.ForeColor = System.Drawing.Color.Black;
            this.labtitle.Location = new System.Drawing.Point(29, 7);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(29, 12);
            this.labtitle.TabIndex = 2;
            this.labtitle.Text = "标题";
            // 
            // fp
            // 
            this.fp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fp.AutoSize = true;
            this.fp.Location = new System.Drawing.Point(19, 24);
            this.fp.Name = "fp";
            this.fp.Size = new System.Drawing.Size(705, 166);
            this.fp.TabIndex = 1;
            // 
            // pfolder
            // 
            this.pfolder.Location = new System.Drawing.Point(8, 6);
            this.pfolder.Name = "pfolder";
            this.pfolder.Size = new System.Drawing.Size(13, 13);
            this.pfolder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pfolder.TabIndex = 3;
            this.pfolder.TabStop = false;
            this.pfolder.Click += new System.EventHandler(this.pfolder_Click);
            // 
            // UcItemGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.fp);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "UcItemGroup";
            this.Size = new System.Drawing.Size(738, 190);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pfolder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
