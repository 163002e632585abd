using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Model.Database;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// The media-type box of the resource windows: shows the chosen media type (a sys_dic entry);
    /// its list is a separate drop-down window opened by the window's list button.
    /// </summary>
    public class ComboxEx : Label
    {
        private sys_dic _mediatype;

        public ComboxEx()
        {
            AutoSize = false;
            TextAlign = ContentAlignment.MiddleLeft;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(100, 24);
        }

        public sys_dic Mediatype
        {
            get { return _mediatype; }
            set
            {
                _mediatype = value;
                Text = value == null ? string.Empty : value.dic_name;
            }
        }
    }
}
