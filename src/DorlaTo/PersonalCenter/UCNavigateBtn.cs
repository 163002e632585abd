using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;

namespace DorlaTo.PersonalCenter
{
    /// <summary>
    /// One entry of the class list: a small picture and the class button (Text = class name,
    /// Tag = class number).
    /// </summary>
    public class UCNavigateBtn : UserControl
    {
        public ButtonEx btnPublished;
        public PictureBox pbxbtnPublished;
        private bool _seleceted;

        public UCNavigateBtn()
        {
            pbxbtnPublished = new PictureBox { Dock = DockStyle.Left, Width = 30, SizeMode = PictureBoxSizeMode.CenterImage };
            btnPublished = new ButtonEx { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(btnPublished);
            Controls.Add(pbxbtnPublished);
        }

        public bool Seleceted
        {
            get { return _seleceted; }
            set
            {
                _seleceted = value;
                btnPublished.Selected = value;
                BackColor = value ? Color.FromArgb(52, 110, 167) : Color.FromArgb(206, 231, 253);
            }
        }
    }
}
