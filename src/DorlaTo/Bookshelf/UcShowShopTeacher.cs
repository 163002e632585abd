/*
 * A panel that paints a fixed picture and hosts a link label. Clicking the link asks the main view
 * service to open the shop module, with a type query taken from the panel's ShopViewType. The
 * constructor sets that type and defaults it to BOOK. It can be changed later through ViewType,
 * and the change takes effect on the next click. The control paints itself completely and does not
 * erase its background first.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Unity;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using System.Drawing.Text;
using DorlaTo.Common.Res;

namespace DorlaTo.Bookshelf
{
    public partial class UcShowShop : Panel
    {
        private ShopViewType _type = ShopViewType.BOOK;
        public UcShowShop(ShopViewType type = ShopViewType.BOOK)
        {
            InitializeComponent();
            SetStyle();
            _type = type;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ShopViewType ViewType
        {
            set
            {
                _type = value;
            }
            get
            {
                return _type;
            }
        }

        private void SetStyle()
        {
            this.SetStyle(ControlStyles.UserPaint |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.ResizeRedraw |
                    ControlStyles.CacheText, true);

            this.SetStyle(ControlStyles.ContainerControl, true);
            // Because it is not selectable, the panel itself never takes focus, while the link
            // label keeps its own tab stop.
            this.SetStyle(ControlStyles.Selectable, false);

            // Opaque skips background painting, so only what OnPaint draws covers the control.
            this.SetStyle(ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;

            Image ima = ImageResource.bookshelf_gotoShop_people;
            // The image is drawn from the top-left corner and is not scaled to the control's size.
            g.DrawImage(ima, new Point(0, 0));
            ima.Dispose();
        }

        public void ShowMsg(string msg)
        {
        }

        private void btnGotoShop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string key = "moduleShop";
            IMainViewService mainViewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            string type = string.Empty;
            // Maps the view type to its query value; a value that is not listed leaves type empty,
            // which produces "moduleShop?type=".
            switch (_type)
            {
                case ShopViewType.BOOK:
                    type = "book";
                    break;
                case ShopViewType.TASS:
                    type = "tass";
                    break;
                case ShopViewType.VIDEO:
                    type = "video";
                    break;
                case ShopViewType.MBOOK:
                    type = "mbook";
                    break;
                default:
                    break;
            }

            // For example, VIDEO sends "moduleShop?type=video" to PerformClick.
            mainViewService.PerformClick(string.Format("{0}?type={1}", key, type));
        }
    }
}
