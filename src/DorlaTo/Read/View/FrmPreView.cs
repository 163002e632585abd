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

        /// <summary>
        /// Downloads the previewed resource onto the page of the reader that opened the preview
        /// (the third-party, library and new-library sources all end in the reader's download).
        /// </summary>
        public void DownloadResFile()
        {
            Preview();
            FrmReadeView reader = DorlaTo.Read.Module.BookReaderManager.Instance.GetInterface<DorlaTo.ICore.IReader.IReaderData>(
                _reader, DorlaTo.Read.ToolBar.Services.FileDefineService.ReaderDataSvr) as FrmReadeView;
            if (reader != null && Resource != null && Resource.vo != null) reader.DownloadNetResource(Resource);
        }

        public void DownloadResFile_Wx()
        {
            DownloadResFile();
        }

        public void DownloadResFileNew()
        {
            DownloadResFile();
        }

        public void Preview()
        {
            if (Resource == null || Resource.vo == null) return;
            _info.Text = string.Format("{0}\n{1}", Resource.vo.title, Resource.type);
        }
    }
}
