// Stand-in: the Unity 3D simulation player, the question-card preview page and the web page
// player of the resource viewer (their renderers, a Unity web player and a browser engine, are not
// here): each shows what it was given as plain text.
using System.IO;
using System.Windows.Forms;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// Stand-in for the Unity 3D simulation player: names the scene file and its start attributes.
    /// </summary>
    public class SimulatePlater : UserControl
    {
        private readonly Label _label = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public SimulatePlater()
        {
            Controls.Add(_label);
        }

        public void InitialData(string file, string attributes)
        {
            _label.Text = Path.GetFileName(file) + (File.Exists(file) ? string.Empty : " (文件不存在)") + "\r\n" + attributes;
        }
    }

    /// <summary>
    /// Stand-in for the question-card preview page: shows the card's text read-only.
    /// </summary>
    public class UCPreQuesCard : UserControl
    {
        private readonly TextBox _text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };

        public UCPreQuesCard()
        {
            Controls.Add(_text);
        }

        public void InitialData(string card)
        {
            _text.Text = card;
        }
    }

    /// <summary>
    /// Stand-in for the browser control of the resource viewer (cartoon games): shows the address.
    /// </summary>
    public class WebBrowserUc : UserControl
    {
        private readonly Label _label = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public WebBrowserUc()
        {
            Controls.Add(_label);
        }

        public void OpenFile(string url)
        {
            _label.Text = url;
        }
    }
}
