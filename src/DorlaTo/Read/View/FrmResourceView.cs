// Stand-in: the reader's viewer of a pdf, exercise or flash resource (a PDF/Flash renderer): a plain
// window that names the resource and its file, so the open command runs without the renderer.
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.ResManager;
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Read.View
{
    public class FrmResourceView : Form
    {
        public FrmResourceView(EnumResType type, ResourceVo vo)
        {
            Text = vo.title;
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = string.Format("{0}\n{1}\n{2}", vo.title, type, vo.path)
            });
        }
    }
}
