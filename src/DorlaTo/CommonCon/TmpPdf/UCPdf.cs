using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using log4net;

namespace DorlaTo.CommonCon.TmpPdf
{
    /// <summary>
    /// Preview of a PDF file, and the pdf element of a page (PdfControlType). No PDF renderer is
    /// hosted here: the control shows the file's name and a click opens the file in the system's
    /// PDF viewer.
    /// </summary>
    public class UCPdf : TeachControl
    {
        private readonly ILog _logger = LogManager.GetLogger("moduleTeach");
        private readonly Label _lblFile;

        public UCPdf()
        {
            BackColor = Color.White;
            _lblFile = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            _lblFile.Click += (s, e) => OpenInViewer();
            Controls.Add(_lblFile);
        }

        /// <summary>The file shown, null until OpenFile found it.</summary>
        public string FileName { get; private set; }

        public override void LoadControl()
        {
            OpenFile(Model.ResourceFileName);
        }

        public void OpenFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                _logger.Debug("文件不存在");
                return;
            }
            FileName = fileName;
            _lblFile.Text = Path.GetFileName(fileName);
        }

        private void OpenInViewer()
        {
            if (FileName == null) return;
            try
            {
                Process.Start(FileName);
            }
            catch (System.Exception ex)
            {
                _logger.Debug("没有可打开pdf的程序", ex);
            }
        }
    }
}
