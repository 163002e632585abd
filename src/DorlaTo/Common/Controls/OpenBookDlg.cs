/*
 * A borderless waiting dialog that pairs an animated picture with a prompt label, loading the
 * animation from gif files under the application's img folder. The parameterless constructor shows
 * the open-book animation and sets the prompt to a 16-point Song font. The titled constructor
 * instead appends "......" to the given text, sets a panel background and shows the loading
 * animation through the SetImage extension, keeping the designer font. Both constructors end by
 * giving the form its icon.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.Common.Controls
{
    public partial class OpenBookDlg : Form
    {
        #region Ctor
        /// <summary>
        /// 加载图片
        /// </summary>
        public OpenBookDlg()
        {
            InitializeComponent();
            this.labelPrompt.Font = FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);

            // The path is resolved against the application base directory, so it does not depend
            // on the current working directory.
            string imageFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img", @"read\openbook.gif");
            // Image.FromFile keeps the gif animated and the file open while the image lives; a
            // missing gif gives ImageResource's blank placeholder.
            picProcess.Image = File.Exists(imageFile) ? Image.FromFile(imageFile) : ImageResource.FromFile(imageFile);
            showTaskIcon();
        }
        /// <summary>
        /// 加载图片，带提示文字
        /// </summary>
        /// <param name="title"></param>
        public OpenBookDlg(string title)
        {
            InitializeComponent();
            this.panel2.SetImage(t => t.BackgroundImage, ImageResource.classspace_share_pnbg);
            labelPrompt.Text = title + "......";

            string imageFile = Path.Combine(new string[] { AppDomain.CurrentDomain.BaseDirectory, "img", "core", "main", "loading.gif" });
            // If the gif is missing, the ImageResource fallback is used here too, same as in the
            // parameterless constructor.
            picProcess.SetImage(t => t.Image, File.Exists(imageFile) ? Image.FromFile(imageFile) : ImageResource.FromFile(imageFile));
            showTaskIcon();
        }

        #endregion

        #region Methods

        private void showTaskIcon()
        {
            // Form.Icon takes an Icon rather than a bitmap, so the bitmap resource is turned into
            // an icon handle and wrapped.
            Icon = Icon.FromHandle(ImageResource.core_setup_logo.GetHicon());
        }
        #endregion
    }
}
