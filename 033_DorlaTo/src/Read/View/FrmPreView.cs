// Stand-in: the preview window of a network resource (a player/browser renderer); it names the
// resource and where it was found, without playing it.
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Read.View
{
    public class FrmPreView : Form
    {
        private readonly string _reader;
        private readonly Label _info = new Label();

        public ResourceDownloadInfo Resource { get; set; }

        public FrmPreView(string reader)
        {
            _reader = reader;
            Size = new Size(800, 600);
            _info.Dock = DockStyle.Fill;
            _info.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(_info);
        }

        public void Preview()
        {
            if (Resource == null || Resource.vo == null) return;
            _info.Text = string.Format("{0}\n{1}", Resource.vo.title, Resource.type);
        }
    }
}
