/*
 * Builds a vertical tab from one label drawn over a background image. IsSelected switches the
 * tab's font, colour and background between two looks. Clicks on the tab or its label are raised
 * as OnResourceTabClick with the tab as sender, and ResourceTabType tells listeners which resource
 * kind the tab stands for.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Read.View;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// 资源 Tab
    /// </summary>
    public partial class ResourceTab : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Hides Control.Text so the designer and callers edit the label's text, while the
        /// UserControl's own Text is left alone. Putting \r\n between characters stacks them
        /// vertically.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("显示在该 Tab 上的文本")]
        public new String Text
        {
            set
            {
                this.label1.Text = value;
            }
            get
            {
                return this.label1.Text;
            }
        }

        /// <summary>
        /// The IsSelected setter reads these images at the moment it runs. Assign both before
        /// setting IsSelected, or the background ends up null.
        /// </summary>
        public Image NormalImage { set; get; }
        public Image SelectedImage { set; get; }

        private Boolean isSelected;

        /// <summary>
        /// 选中状态
        /// </summary>
        public Boolean IsSelected
        {
            set
            {
                isSelected = value;
                if (isSelected)
                {
                    // new Font(existing, style) builds a fresh Font on every set. Selected uses
                    // regular weight, unselected uses bold.
                    this.label1.Font = new Font(this.label1.Font, FontStyle.Regular);
                    this.label1.ForeColor = Color.White;
                    this.BackgroundImage = this.SelectedImage;
                }
                else
                {
                    this.label1.Font = new Font(this.label1.Font, FontStyle.Bold);
                    // Hex 55 parses to 85, giving the gray RGB(85, 85, 85) for unselected text.
                    Int32 grayLevel = Convert.ToInt32("55", 16);
                    this.label1.ForeColor = Color.FromArgb(grayLevel, grayLevel, grayLevel);
                    this.BackgroundImage = this.NormalImage;
                }
            }
            get
            {
                return isSelected;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("该 Tab 所代表的 Tab 类型")]
        public ResType ResourceTabType { set; get; }

        public event EventHandler<EventArgs> OnResourceTabClick;

        public ResourceTab()
        {
            InitializeComponent();
            this.Click += new EventHandler(ResourceTab_Click);
            this.DoubleBuffered = true;
            this.label1.Click += new EventHandler(ResourceTab_Click);
            this.BackColor = Color.Transparent;
        }

        private void ResourceTab_Click(object sender, EventArgs e)
        {
            if (this.OnResourceTabClick != null)
            {
                // Passes the click args through unchanged, but the sender is always this tab,
                // which ResourceTabBar casts to read ResourceTabType.
                this.OnResourceTabClick(this, e);
            }
        }
    }
}
