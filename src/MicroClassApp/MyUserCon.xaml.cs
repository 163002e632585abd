/*
 * Code-behind for one recording item in the right-hand list, switching between a plain look and a
 * selected look and letting the user rename the item inline. A left-button press handled by
 * className_MouseDown calls SetStyle, while RestStyle restores the plain look and is public so an
 * owner can reset items; nothing here resets other items. On load the control stores itself and
 * its grid's data context in child Tags. Renaming swaps the TxtName label for the Txtcont box and
 * copies the text back when the box loses focus.
 */
using MicroClassApp.DBTool;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MicroClassApp
{
    /// <summary>
    /// MyUserCon.xaml 的交互逻辑
    /// 右侧录播记录展示对象
    /// </summary>
    public partial class MyUserCon : UserControl
    {
        public MyUserCon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 左键点击事件,切换为选中样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void className_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // MouseDown fires for every button; only a pressed left button selects, so right or
            // middle clicks leave the style unchanged.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                SetStyle();
            }
        }

        public void  RestStyle()
        {
            this.Idel.Visibility = Visibility.Hidden;
            this.IEdit.Visibility = Visibility.Hidden;
            this.IPlay.Visibility = Visibility.Hidden;
            this.IShare.Visibility = Visibility.Hidden;
            this.IOutput.Visibility = Visibility.Hidden;
            TxtName.Visibility = Visibility.Visible;
            Txtcont.Visibility = Visibility.Collapsed;
            Txtdate.Visibility = Visibility.Visible;
            TxtTime.Visibility = Visibility.Collapsed;
            // Alpha 0 makes the background and border fully transparent, so the RGB part has no
            // visible effect.
            ImageCList.Background = new SolidColorBrush(Color.FromArgb(0, 255, 81, 69));
            Bwide.BorderBrush = new SolidColorBrush(Color.FromArgb(0, 255, 81, 69));
        }

        /// <summary>
        /// 选中录播记录的时候切换显示样式
        /// </summary>
        public void SetStyle()
        {
            Idel.Visibility = Visibility.Visible;
            IEdit.Visibility = Visibility.Visible;
            IPlay.Visibility = Visibility.Visible;
            IOutput.Visibility = Visibility.Visible;
            IShare.Visibility = Visibility.Visible;
            this.Txtdate.Visibility = Visibility.Collapsed;
            this.TxtTime.Visibility = Visibility.Visible;
            // Alpha 255 gives an opaque highlight, and the border below uses the same color so
            // both change together.
            ImageCList.Background = new SolidColorBrush(Color.FromArgb(255, 246, 185, 000));
            this.Idel.Visibility = Visibility.Visible;
            Bwide.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 246, 185, 000));
        }

        /// <summary>
        /// 控件加载完成，把控件本身和数据上下文挂到各个子控件的Tag上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            
            // The item itself goes on the clickable image and name so a handler receiving either
            // as sender can reach this control, while the action icons and edit box carry the
            // bound record; Tags are captured once, so a later change of MyGrid.DataContext is not
            // reflected.
            ImageCList.Tag = this;
            ClassName.Tag = this;
            Idel.Tag = MyGrid.DataContext;
            IEdit.Tag = MyGrid.DataContext;
            IPlay.Tag = MyGrid.DataContext;
            IOutput.Tag = MyGrid.DataContext;
            IShare.Tag = MyGrid.DataContext;
            Txtcont.Tag = MyGrid.DataContext;
        }

        private void IEdit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Txtcont.Focus();
            Txtcont.Visibility = Visibility.Visible;
            // The box starts with the current name so editing amends it rather than starting
            // blank.
            Txtcont.Text = this.TxtName.Text;
            Txtcont.FontSize = 20;
            this.TxtName.Visibility = Visibility.Collapsed;
        }

        private void txtcont_LostFocus(object sender, RoutedEventArgs e)
        {
            // Whatever the box holds is committed on focus loss, including an empty string, and
            // the label is shown again in place of the box.
            this.TxtName.Text = Txtcont.Text;
            Txtcont.Visibility = Visibility.Collapsed;
            TxtName.Visibility = Visibility.Visible;
        }
    }
}
