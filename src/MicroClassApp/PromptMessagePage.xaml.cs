/*
 * Shows an empty-list prompt whose picture and message are chosen by the sign passed to the
 * constructor. Sign 0 asks the user to record or import a micro-lesson, and sign 1 asks them to
 * upload local ones to the cloud drive.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace MicroClassApp
{
    /// <summary>
    /// PromptMessagePage.xaml 的交互逻辑
    /// </summary>
    public partial class PromptMessagePage : UserControl
    {
        public PromptMessagePage(int sign)
        {
            InitializeComponent();
            // Any sign other than 0 or 1 leaves the image and label as InitializeComponent set
            // them.
            if (sign == 0)
            {
                ImageName.Source = new BitmapImage(new Uri("/MicroClassApp;component/Images/null_bg.png", UriKind.Relative));
                LableName.Content = "  快去录制微课或导入微课吧！";
            }
            else if (sign == 1)
            {
                ImageName.Source = new BitmapImage(new Uri("/MicroClassApp;component/Images/my_null_bg.png", UriKind.Relative));
                LableName.Content = "快去把本地微课上传至网盘吧！";
            }
        }
    }
}
