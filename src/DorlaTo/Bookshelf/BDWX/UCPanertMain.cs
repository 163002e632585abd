using System.Windows.Forms;

namespace DorlaTo.Bookshelf.BDWX
{
    /// <summary>
    /// Base of the micro-class pages that WeiKeTangFrm hosts (UCWeiKeTangMain, UCBDWXMain): the page
    /// builds its content in InitanlControl, keeps the title tooltip for its cells, and owns the
    /// focus target txt that cell lists focus when their blank area is clicked.
    /// </summary>
    public class UCPanertMain : UserControl
    {
        public ToolTip _TitleTip;

        public TextBox txt;

        public virtual void InitanlControl(FormWindowState _FrmWindowState, ToolTip tiptitle)
        {
            _TitleTip = tiptitle;
        }
    }
}
