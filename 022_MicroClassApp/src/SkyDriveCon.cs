using System.Windows.Controls;

namespace MicroClassApp
{
    /// <summary>
    /// 网盘文件展示对象: the entry of a cloud drive file in the list, whose download progress
    /// UIHelpTool reports.
    /// </summary>
    public class SkyDriveCon : UserControl
    {
    }
}
