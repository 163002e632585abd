// Stand-in: the window that plays a cartoon or game page in a browser (a browser renderer): a plain
// window that shows the page address and its query, so the play command runs without the browser.
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read.View
{
    public class CartoonShowForm : Form
    {
        public string Url { get; private set; }
        public string Query { get; private set; }

        public CartoonShowForm(string title, string url, string query)
        {
            Text = title;
            Url = url;
            Query = query;
            Size = new Size(1024, 700);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = url + "\n" + query });
        }
    }
}
