/*
 * Provides a blank surface for showing resources. The constructor turns on double-buffered,
 * WM_PAINT-only painting and applies it with UpdateStyles to cut flicker on redraw.
 */
using System.Windows.Forms;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// 资源展示界面
    /// </summary>
    public partial class ResourcePlayerUc : System.Windows.Forms.UserControl
    {
        public ResourcePlayerUc()
        {
            InitializeComponent();
            this.SetStyle(
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
    }
}
