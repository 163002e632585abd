using System;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Media;

namespace MicroClassApp
{
    /// <summary>
    /// ResultWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ResultWindow : Window
    {
        /// <summary>
        /// Popup that shows the given name over a stretched background image and closes itself
        /// after one second.
        /// </summary>
        public ResultWindow(string name)
        {
            InitializeComponent();
            Name.Content = name;
            ImageBrush imgBrush = new ImageBrush();
            imgBrush.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/result_bg.png"));
            imgBrush.Stretch = Stretch.Fill;
            this.Background = imgBrush;
            // The timer is stopped and the window closed on the first tick, so the
            // interval is the whole display time.
            DispatcherTimer dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
            
            dispatcherTimer.Start();
        }

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            ((DispatcherTimer)sender).Stop();
            Close(); 
        }
    }
}
