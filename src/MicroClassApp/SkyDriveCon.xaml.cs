using System.Windows.Controls;

namespace MicroClassApp
{
    /// <summary>
    /// SkyDriveCon.xaml 的交互逻辑
    /// 网盘文件展示对象: the entry of a cloud drive file in the list, whose download progress
    /// UIHelpTool reports.
    /// </summary>
    public partial class SkyDriveCon : UserControl
    {
        public SkyDriveCon()
        {
            InitializeComponent();
        }
    }
}
