using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.BlackBord.views
{
    /// <summary>
    /// The eraser size picker that opens above the toolbar: small, middle or big. The chosen size
    /// comes back in Tag with SelectBrushEvent.
    /// </summary>
    public class FrmBrush : Form
    {
        private Control _ctrl;
        private Control _btnclick;

        public event EventHandler<EventArgs> SelectBrushEvent;

        public Control OwnerControl
        {
            get { return _ctrl; }
            set { _ctrl = value; }
        }

        public Control OwnerBtnclick
        {
            get { return _btnclick; }
            set { _btnclick = value; }
        }

        public FrmBrush(string typebrush)
        {
            Tag = typebrush;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(180, 70);
            BackColor = Color.FromArgb(40, 80, 65);
            this.SetImage(t => t.BackgroundImage, ImageResource.blackbord_brush_clearareatoolbg);
            AddSize("small", ImageResource.blackbord_brush_brushsmall, 10, typebrush);
            AddSize("middle", ImageResource.blackbord_brush_brushMiddle, 65, typebrush);
            AddSize("big", ImageResource.blackbord_brush_brushbig, 120, typebrush);
            Load += (s, e) => adjust();
        }

        private void AddSize(string size, Image image, int x, string current)
        {
            PictureBox pbox = new PictureBox();
            pbox.Tag = size;
            pbox.Location = new Point(x, 10);
            pbox.Size = new Size(50, 50);
            pbox.SizeMode = PictureBoxSizeMode.CenterImage;
            pbox.Cursor = Cursors.Hand;
            pbox.BorderStyle = size == current ? BorderStyle.FixedSingle : BorderStyle.None;
            pbox.SetImage(t => t.Image, image);
            pbox.Click += pbox_Click;
            Controls.Add(pbox);
        }

        private void pbox_Click(object sender, EventArgs e)
        {
            Tag = ((Control)sender).Tag;
            if (SelectBrushEvent != null)
            {
                SelectBrushEvent(this, e);
            }
        }

        /// <summary>
        /// Places the picker just above the owner's toolbar.
        /// </summary>
        public void adjust()
        {
            if (_ctrl == null || _btnclick == null)
            {
                return;
            }
            Point pt = _btnclick.PointToScreen(new Point(0, 0));
            Location = new Point(pt.X + 60, pt.Y - Height);
        }
    }
}
