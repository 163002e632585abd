/*
 * Paired previous/next page buttons in a transparent strip; clicks on either button go through one
 * handler, which turns the clicked button into a NavigationChangedEventArgs carrying Next or
 * Previous and raises OnNavigationChanged.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common.Res;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// 翻页控制条
    /// </summary>
    public partial class NavigationBar : UserControl
    {
        /// <summary>
        /// Raised once per button click; nothing fires while no handler is subscribed.
        /// </summary>
        public event EventHandler<NavigationChangedEventArgs> OnNavigationChanged;

        public NavigationBar()
        {
            //设置透明
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true); //支持透明背景色 
            
            // Must follow SetStyle: InitializeComponent assigns a transparent BackColor, which
            // WinForms rejects on a control without SupportsTransparentBackColor.
            InitializeComponent();
            
            //图片资源
            this.picNavPrevious.UpImage = ImageResource.read_navigation_turnleft_up;
            this.picNavPrevious.DownImage = ImageResource.read_navigation_turnleft_down;
            // The previous button reuses its up image for hover, while the next button has a
            // separate hover image.
            this.picNavPrevious.OverImage = ImageResource.read_navigation_turnleft_up;
            this.picNavNext.UpImage = ImageResource.read_navigation_turnright_up;
            this.picNavNext.DownImage = ImageResource.read_navigation_turnright_down;
            this.picNavNext.OverImage = ImageResource.read_navigation_turnright_over;

            //绑定事件
            this.picNavPrevious.Click +=new EventHandler(picButtonClick);
            this.picNavNext.Click +=new EventHandler(picButtonClick);
        }


        private void picButtonClick(object sender, EventArgs e)
        {
            if (this.OnNavigationChanged == null)
                return;

            CustomButton.PictureButton picBtn = sender as CustomButton.PictureButton;
            // Comparing the sender with the two button fields picks the direction; a sender
            // matching neither raises nothing.
            if (picBtn.Equals(this.picNavNext))
            {
                this.OnNavigationChanged(this, new NavigationChangedEventArgs
                {
                    Mode = NavigationMode.Next
                });
            }
            else if (picBtn.Equals(this.picNavPrevious))
            {
                this.OnNavigationChanged(this, new NavigationChangedEventArgs
                {
                    Mode = NavigationMode.Previous
                });
            }
        }
    }
}
