/*
 * Three white blocks for the item detail page: the description text, a chapter tree and the
 * related items. Each block takes its data in the constructor but builds its child controls only
 * when Initialicontrol is called, so the caller sets the size first and then calls it once. Clicks
 * on the description or catalog children are raised as the block's own Click. The related list
 * passes on each item's download and open events with itself as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Model.ServerModel;
using DorlaTo.ModelService.Service;

namespace DorlaTo.Shop.Control
{
    /// <summary>
    /// 商品详情页的“内容简介”：标题和简介文字，高度随文字变化
    /// </summary>
    public class LanriViaShopBookDesc : UserControl
    {
        private string _desc = string.Empty;
        private Label lbltitle = new Label();
        private Label lbldesc = new Label();

        public LanriViaShopBookDesc(string desc)
        {
            // A null description becomes empty, so the label gets empty text.
            _desc = desc ?? string.Empty;
            this.BackColor = Color.White;
        }

        public string Description
        {
            get { return _desc; }
        }

        public void Initialicontrol()
        {
            lbltitle.Text = "内容简介";
            lbltitle.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Bold);
            lbltitle.Location = new Point(0, 0);
            lbltitle.AutoSize = true;
            lbldesc.Text = _desc;
            lbldesc.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            lbldesc.Location = new Point(0, 28);
            // A height of 0 leaves the height free, so the text wraps at the block's width (at
            // least 100) and grows downward. The width is taken at this call.
            lbldesc.MaximumSize = new Size(Math.Max(Width, 100), 0);
            lbldesc.AutoSize = true;
            this.Controls.Add(lbltitle);
            this.Controls.Add(lbldesc);
            lbltitle.Click += (s, e) => OnClick(e);
            lbldesc.Click += (s, e) => OnClick(e);
            // The height follows the wrapped text: 28 for the title row, plus the text height,
            // plus 10. Example: text 60 high gives Bottom 88 and a height of 98.
            this.Height = lbldesc.Bottom + 10;
        }
    }

    /// <summary>
    /// 商品详情页的“目录”：按父章节排成树，同级按 ORDER_NUM 排序
    /// </summary>
    public class LanriViaShopBookCatalog : UserControl
    {
        private List<ShopCommidityChapterModel> _chapters = null;
        private string _contentType = string.Empty;
        private Label lbltitle = new Label();
        private TreeView tvCatalog = new TreeView();

        public LanriViaShopBookCatalog(List<ShopCommidityChapterModel> chapters, string contentType)
        {
            // A null list becomes empty, which leads to the placeholder node.
            _chapters = chapters ?? new List<ShopCommidityChapterModel>();
            _contentType = contentType;
            this.BackColor = Color.White;
        }

        public TreeView Catalog
        {
            get { return tvCatalog; }
        }

        public void Initialicontrol()
        {
            lbltitle.Text = "目录";
            lbltitle.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Bold);
            lbltitle.Location = new Point(0, 0);
            lbltitle.AutoSize = true;
            tvCatalog.Location = new Point(0, 28);
            // The tree fills the space below the 28-pixel title row and is at least 60 high. The
            // anchors let it follow later resizes of the block.
            tvCatalog.Size = new Size(Width, Math.Max(Height - 28, 60));
            tvCatalog.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            tvCatalog.BorderStyle = BorderStyle.None;
            tvCatalog.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            AddNodes(tvCatalog.Nodes, null);
            // A catalog with no chapters gets one placeholder node, so the tree is not blank.
            if (tvCatalog.Nodes.Count == 0)
                tvCatalog.Nodes.Add("暂无目录");
            tvCatalog.ExpandAll();
            this.Controls.Add(lbltitle);
            this.Controls.Add(tvCatalog);
            lbltitle.Click += (s, e) => OnClick(e);
            tvCatalog.Click += (s, e) => OnClick(e);
        }

        /// <summary>
        /// 顶层章节是没有父章节（PARENT_ID 为空、"0" 或不在目录中）的章节
        /// </summary>
        private void AddNodes(TreeNodeCollection nodes, string parentId)
        {
            // At a given parent, only chapters with that PARENT_ID are taken, sorted by ORDER_NUM.
            // A chapter naming itself as parent is skipped there, and because its parent exists it
            // is not top level either, so it is not shown. Example: chapter 1 with parent "0",
            // chapter 2 with parent 1 and chapter 3 with parent 9 (absent) put 1 and 3 at the top
            // and 2 under 1.
            var children = _chapters.Where(c => parentId == null
                    ? (string.IsNullOrEmpty(c.PARENT_ID) || c.PARENT_ID == "0" || !_chapters.Any(p => p.CHAPTER_ID == c.PARENT_ID))
                    : c.PARENT_ID == parentId && c.CHAPTER_ID != parentId)
                .OrderBy(c => c.ORDER_NUM);
            foreach (var chapter in children)
            {
                // The node key is the chapter id and its text is the chapter name. The recursion
                // then fills the children depth first.
                TreeNode node = nodes.Add(chapter.CHAPTER_ID, chapter.CHAPTER_NAME);
                AddNodes(node.Nodes, chapter.CHAPTER_ID);
            }
        }
    }

    /// <summary>
    /// 商品详情页的“相关商品”：每个相关商品一项，下载和打开详情的点击向外转发
    /// </summary>
    public class LanriViaShopBookCorrelation : UserControl
    {
        private List<ShopCommidityDetailModel> _items = null;
        private string _hosthttp = string.Empty;
        private FlowLayoutPanel _panel = new FlowLayoutPanel();

        public event EventHandler<DownloadArg> DownloadClick;
        public event EventHandler<NavBookPageEventArg> NavToBookEvent;

        public LanriViaShopBookCorrelation(List<ShopCommidityDetailModel> items, string hosthttp)
        {
            // A null list becomes empty, which leads to the placeholder label.
            _items = items ?? new List<ShopCommidityDetailModel>();
            _hosthttp = hosthttp;
            this.BackColor = Color.White;
            _panel.Dock = DockStyle.Fill;
            _panel.AutoScroll = true;
            this.Controls.Add(_panel);
        }

        /// <summary>
        /// Each call adds one more view per item, so it is meant to run once. The same button style
        /// and service go to every item view.
        /// </summary>
        public void Initialicontrol(PictureButton btntype, ShopService service)
        {
            foreach (ShopCommidityDetailModel item in _items)
            {
                BookGuanLianItem view = new BookGuanLianItem(item, _hosthttp, btntype, service);
                // Relayed events keep the item's arguments but use this block as sender.
                view.DownloadClick += (s, e) => { if (DownloadClick != null) DownloadClick(this, e); };
                view.NavToBookEvent += (s, e) => { if (NavToBookEvent != null) NavToBookEvent(this, e); };
                _panel.Controls.Add(view);
            }
            // Without related items, a single text label fills the list.
            if (_items.Count == 0)
                _panel.Controls.Add(new Label { Text = "暂无相关商品", AutoSize = true, Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular) });
        }
    }
}
