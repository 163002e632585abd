/*
 * A keyword search box made of a borderless text box, a search icon and a clear icon, painted over
 * a tiled background image. Clicking either icon raises KeywordSearch with the current text; the
 * clear icon first empties the text. The constructor runs the designer setup, fonts, images and
 * event wiring in that order. The clear icon is shown only while the text is non-empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Res;

namespace DorlaTo.Shop.Control
{
    public partial class KeyWrodSearchControl : UserControl
    {
        public KeyWrodSearchControl()
        {
            InitializeComponent();
            SetFontForControl();
            Inital();
            LoadImage();
            Registor();
        }

        #region 初始化
        private void SetFontForControl()
        {
            this.keywordTxt.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            this.Font = FontHelper.Instance.SongTiFont(12, FontStyle.Regular);
        }

        private void Inital()
        {
        }

        private void Registor()
        {
            this.Paint += new PaintEventHandler(KeyWrodSearchControl_Paint);
            this.searchBtn.Click += new EventHandler(searchBtn_Click);
            this.clearBtn.Click += new EventHandler(clearBtn_Click);
            this.keywordTxt.TextChanged += new EventHandler(keywordTxt_TextChanged);

        }

        private void LoadImage()
        {
            // The icon images are not loaded while DesignMode is true.
            if(!this.DesignMode)
            {
                this.searchBtn.Image = ImageResource.shop_keyword_button;
                this.clearBtn.Image = ImageResource.shop_clear_button;
            }
        }
        #endregion

        public event EventHandler<KeywordSearchArgs> KeywordSearch;

        /// <summary>
        /// Setting this writes keywordTxt, so it fires TextChanged and updates the clear icon's
        /// visibility.
        /// </summary>
        public string Text
        {
            get { return keywordTxt.Text; }
            set { keywordTxt.Text = value; }
        }
        /// <summary>
        /// This field initializer loads the image before the constructor body runs.
        /// </summary>
        private Image _background = ImageResource.shop_keyword_background;
        
        #region 页面事件
        private void OnKeywordSearch()
        {
            if (KeywordSearch != null)
                KeywordSearch(this, new KeywordSearchArgs(this.keywordTxt.Text));
        }

        private void KeyWrodSearchControl_Paint(object sender, PaintEventArgs e)
        {
            if (!this.DesignMode)
            {
                // The brush tiles the image over the whole client area and is disposed after each
                // paint.
                TextureBrush brush = new TextureBrush(_background);
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.Width, this.Height));
                brush.Dispose();
            }
        }

        private void searchBtn_Click(object sender, EventArgs e)
        {
            OnKeywordSearch();
        }

        private void clearBtn_Click(object sender, EventArgs e)
        {
            // Emptying the text triggers TextChanged, which hides clearBtn; the search then runs
            // with an empty string.
            this.keywordTxt.Text = string.Empty;
            OnKeywordSearch();
        }

        private void keywordTxt_TextChanged(object sender, EventArgs e)
        {
            if (this.keywordTxt.Text.Length > 0)
                this.clearBtn.Visible = true;
            else
                this.clearBtn.Visible = false;
        }
        #endregion
    }
}
