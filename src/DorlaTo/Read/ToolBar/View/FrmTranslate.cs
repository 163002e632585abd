// Stand-in: the dictionary window of a marked word (an outside dictionary); it shows the word, with no
// dictionary behind it.
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read.ToolBar.View
{
    public class FrmTranslate : Form
    {
        public string Word { get; private set; }

        public FrmTranslate(string word)
        {
            Word = word;
            Text = "词典";
            Size = new Size(400, 300);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = word, Font = new Font(Font.FontFamily, 16) });
        }
    }
}
