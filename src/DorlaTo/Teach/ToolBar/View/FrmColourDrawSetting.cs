using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Teach.Paint;
using DorlaTo.Teach.ToolBar.Event;
using System.Windows.Forms;

namespace DorlaTo.Teach.ToolBar.View
{
    /// <summary>
    /// 线条设置
    /// </summary>
    public partial class FrmColourDrawSetting : Form
    {
    }
}
