/*
 * Shop list tiles. BookItem shows one item's cover, name, price and download button, and reports
 * clicks as events that carry the item id. BookListPanel holds the tiles in a scrolling flow, and
 * EmptyItemPanel shows the no-result hint. A tile builds its fixed layout in the constructor,
 * picks the cover frame from its style, and starts loading the cover from the server once its
 * window handle exists. The cover URL is built from the "host" setting and the item id. The image
 * is set on the UI thread only if the tile still has a valid handle.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Res;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Model.ServerModel;
using DorlaTo.Shop.Control;

namespace DorlaTo.Shop.Controls
{
    /// <summary>
    /// 书城列表中的商品类型：决定封面边框
    /// </summary>
    public enum BookItemStyle
    {
        /// <summary>
        /// Only TASS and VIDEO get their own cover frame. BOOK, MBOOK and OUTREAD all use the book
        /// frame.
        /// </summary>
        BOOK,
        TASS,
        VIDEO,
        MBOOK,
        OUTREAD
    }

    /// <summary>
    /// 书城列表中的一个商品：封面、书名、价格和下载按钮。点击封面或书名打开详情，点击下载按钮下载。
    /// </summary>
    public class BookItem : UserControl
    {
        private ShopCommidityItemModel _model = null;
        private Panel pnlBoxBG = new Panel();
        private PictureBox pboxbookTitle = new PictureBox();
        private Label lblbookname = new Label();
        private Label lblprice = new Label();
        private PictureButton pboxbtnDown = new PictureButton();

        public event EventHandler<DownloadArg> DownloadClick;
        public event EventHandler<NavBookPageEventArg> NavToBookEvent;

        public BookItem(ShopCommidityItemModel model, BookItemStyle style)
        {
            _model = model;
            this.BackColor = Color.White;
            this.Margin = new Padding(8);

            // The frame panel is 3 pixels larger than the cover each way, and the cover sits at
            // its top-left corner. The frame's background therefore shows along the right and
            // bottom edges.
            pnlBoxBG.Location = new Point(36, 10);
            pnlBoxBG.Size = new Size(103, 145);
            pnlBoxBG.BackgroundImageLayout = ImageLayout.Stretch;
            pboxbookTitle.Location = new Point(0, 0);
            pboxbookTitle.Size = new Size(100, 142);
            pboxbookTitle.SizeMode = PictureBoxSizeMode.StretchImage;
            pboxbookTitle.Cursor = Cursors.Hand;
            pnlBoxBG.Controls.Add(pboxbookTitle);

            lblbookname.Location = new Point(4, 160);
            lblbookname.Size = new Size(171, 40);
            lblbookname.TextAlign = ContentAlignment.MiddleCenter;
            lblbookname.Cursor = Cursors.Hand;
            lblbookname.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            lblbookname.Text = model.COM_NAME;

            lblprice.Location = new Point(4, 200);
            lblprice.Size = new Size(171, 20);
            lblprice.TextAlign = ContentAlignment.MiddleCenter;
            lblprice.ForeColor = Color.FromArgb(255, 102, 0);
            // A price of exactly 0 shows the free label. Any other price shows two decimals; for
            // example, 12.5 becomes ￥12.50.
            lblprice.Text = model.PRICE == 0 ? "免费" : string.Format("￥{0:0.00}", model.PRICE);

            pboxbtnDown.Location = new Point(52, 224);
            pboxbtnDown.Size = new Size(75, 28);
            pboxbtnDown.Text = "下载";
            pboxbtnDown.SetImage(t => t.NormalImage, ImageResource.shop_download_up);
            pboxbtnDown.SetImage(t => t.DownImage, ImageResource.shop_download_down);

            switch (style)
            {
                case BookItemStyle.TASS:
                    pnlBoxBG.SetImage(t => t.BackgroundImage, ImageResource.shop_cover_shadow_tass);
                    break;
                case BookItemStyle.VIDEO:
                    pnlBoxBG.SetImage(t => t.BackgroundImage, ImageResource.shop_cover_shadow_video);
                    break;
                default:
                    pnlBoxBG.SetImage(t => t.BackgroundImage, ImageResource.shop_cover_shadow_book);
                    break;
            }
            // 封面由服务器按商品ID提供，"host" 设置以 / 结尾
            _coverUrl = ConfigAppSettingsHelper.GetInstance().GetStringValue("host", "") + "shop/picget.anys?id=" + model.COM_ID;

            this.Controls.Add(pnlBoxBG);
            this.Controls.Add(lblbookname);
            this.Controls.Add(lblprice);
            this.Controls.Add(pboxbtnDown);

            // The cover and the name both open the detail view; only the button downloads.
            pboxbookTitle.Click += new EventHandler(Nav_Click);
            lblbookname.Click += new EventHandler(Nav_Click);
            pboxbtnDown.Click += new EventHandler(pboxbtnDown_Click);
        }

        public ShopCommidityItemModel Model
        {
            get { return _model; }
        }

        /// <summary>
        /// The initializer runs before the constructor body, which then sets the real address. By
        /// the time the handle exists and the background load starts, the field holds the full URL.
        /// </summary>
        private string _coverUrl = string.Empty;

        /// <summary>
        /// The cover is fetched in the background once the item is on screen. It is copied into
        /// memory, so the answer is closed at once; a cover that can't be had leaves the frame blank.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The download runs on a pool thread so it does not hold the UI thread. Each new
            // handle for the tile starts another load.
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    MemoryStream data = new MemoryStream();
                    using (WebResponse response = WebRequest.Create(_coverUrl).GetResponse())
                        response.GetResponseStream().CopyTo(data);
                    // The copied data is rewound so the image is decoded from its start.
                    data.Position = 0;
                    Image cover = Image.FromStream(data);
                    // BeginInvoke needs a window handle, so the tile's handle is checked first
                    // with GetValidlHandle. The image is assigned on the UI thread.
                    if (this.GetValidlHandle())
                        BeginInvoke(new Action(() => pboxbookTitle.Image = cover));
                }
                catch (WebException ex)
                {
                    // An error answer can still carry a response, which is closed here.
                    if (ex.Response != null) ex.Response.Close();
                }
                catch (Exception)
                {
                }
            });
        }

        private void Nav_Click(object sender, EventArgs e)
        {
            // Without a subscriber the click is ignored. The argument carries this tile's item id.
            if (NavToBookEvent != null)
                NavToBookEvent(this, new NavBookPageEventArg(_model.COM_ID));
        }

        private void pboxbtnDown_Click(object sender, EventArgs e)
        {
            if (DownloadClick != null)
                DownloadClick(this, new DownloadArg(_model.COM_ID));
        }
    }

    /// <summary>
    /// 书城的商品列表：按行排列商品，超出时滚动
    /// </summary>
    public class BookListPanel : UserControl
    {
        private FlowLayoutPanel _panel = new FlowLayoutPanel();

        public BookListPanel()
        {
            _panel.Dock = DockStyle.Fill;
            _panel.AutoScroll = true;
            _panel.BackColor = Color.White;
            this.Controls.Add(_panel);
        }

        public void Clear()
        {
            // Children are disposed from the back, which also takes each one out of the collection
            // and keeps the remaining indices valid. Clear then empties whatever remains.
            for (int i = _panel.Controls.Count - 1; i >= 0; i--)
                _panel.Controls[i].Dispose();
            _panel.Controls.Clear();
        }

        public void AddItem(params BookItem[] items)
        {
            // Adds the tiles in the given order after the ones already there.
            _panel.Controls.AddRange(items);
        }

        public BookItem[] Items
        {
            get
            {
                // CopyTo fills a typed array, which works because the private panel only receives
                // tiles through AddItem.
                BookItem[] items = new BookItem[_panel.Controls.Count];
                _panel.Controls.CopyTo(items, 0);
                return items;
            }
        }
    }

    /// <summary>
    /// 查询无结果时显示的提示
    /// </summary>
    public class EmptyItemPanel : UserControl
    {
        private PictureBox _icon = new PictureBox();
        private Label _text = new Label();

        public EmptyItemPanel()
        {
            _icon.SizeMode = PictureBoxSizeMode.AutoSize;
            _icon.Image = ImageResource.shop_empty_item;
            _text.AutoSize = true;
            _text.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            _text.Text = "没有找到符合条件的商品";
            this.Controls.Add(_icon);
            this.Controls.Add(_text);
        }

        /// <summary>
        /// 图标在左，文字在右，垂直居中
        /// </summary>
        public void AdjustControl()
        {
            // Each part is centered on its own height. A block shorter than a part keeps that part
            // at 0 rather than a negative offset. Example: a height of 100 and an icon 60 high
            // give y = 20. This reads the current Height, so it has to be called after sizing.
            _icon.Location = new Point(0, Math.Max(0, (Height - _icon.Height) / 2));
            _text.Location = new Point(_icon.Width + 10, Math.Max(0, (Height - _text.Height) / 2));
        }
    }
}
