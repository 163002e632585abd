using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.BlackBord.controls
{
    /// <summary>
    /// One row of the board list: a radio mark, the board name, and rename and delete buttons.
    /// Tag holds the board ID.
    /// </summary>
    public class UcbordListItem : UserControl
    {
        private readonly PictureBox pboxRadio = new PictureBox();
        private readonly Label lblName = new Label();
        private readonly PictureBox pboxEdit = new PictureBox();
        private readonly PictureBox pboxDelete = new PictureBox();
        private bool _isSelect;

        public event EventHandler<EventArgs> selectedevent;
        public event EventHandler<EventArgs> Editevent;
        public event EventHandler<EventArgs> Deleteevent;

        public UcbordListItem(string id, string name)
        {
            Tag = id;
            BackColor = Color.FromArgb(58, 114, 93);
            ForeColor = Color.White;
            Size = new Size(244, 40);
            pboxRadio.Location = new Point(8, 12);
            pboxRadio.Size = new Size(16, 16);
            pboxRadio.SizeMode = PictureBoxSizeMode.StretchImage;
            lblName.Location = new Point(30, 0);
            lblName.Size = new Size(150, 40);
            lblName.TextAlign = ContentAlignment.MiddleLeft;
            lblName.Text = name;
            lblName.Cursor = Cursors.Hand;
            pboxEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pboxEdit.Location = new Point(186, 10);
            pboxEdit.Size = new Size(20, 20);
            pboxEdit.Cursor = Cursors.Hand;
            pboxEdit.SetImage(t => t.Image, ImageResource.blackbord_edit_up);
            pboxDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pboxDelete.Location = new Point(214, 10);
            pboxDelete.Size = new Size(20, 20);
            pboxDelete.Cursor = Cursors.Hand;
            pboxDelete.SetImage(t => t.Image, ImageResource.blackbord_itemdelete_up);
            Controls.Add(pboxRadio);
            Controls.Add(lblName);
            Controls.Add(pboxEdit);
            Controls.Add(pboxDelete);
            IsSelect = false;
            lblName.Click += (s, e) => { if (selectedevent != null) selectedevent(this, e); };
            pboxRadio.Click += (s, e) => { if (selectedevent != null) selectedevent(this, e); };
            pboxEdit.Click += (s, e) => { if (Editevent != null) Editevent(this, e); };
            pboxDelete.Click += (s, e) => { if (Deleteevent != null) Deleteevent(this, e); };
        }

        /// <summary>
        /// The row of the board on screen shows the selected radio mark.
        /// </summary>
        public bool IsSelect
        {
            get { return _isSelect; }
            set
            {
                _isSelect = value;
                pboxRadio.SetImage(t => t.Image, value ? ImageResource.blackbord_radio_selected : ImageResource.blackbord_radio_up);
            }
        }
    }
}
