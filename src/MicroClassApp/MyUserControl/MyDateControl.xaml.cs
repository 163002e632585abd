/*
 * Code-behind for a user control whose only behavior is opening the MyPopSdate popup when the left
 * mouse button is released.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MicroClassApp.MyUserControl
{
    /// <summary>
    /// MyDateControl.xaml 的交互逻辑
    /// </summary>
    public partial class MyDateControl : UserControl
    {
        public MyDateControl()
        {
            InitializeComponent();         

        }

        private void myDateSimage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only ever sets IsOpen to true, so a repeated release leaves an already open popup
            // open.
            MyPopSdate.IsOpen = true;
        }
    }
}
