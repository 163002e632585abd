using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DorlaTo.CommonCon.Jhzt
{
    /// <summary>
    /// The interactive component on a page: its thumbnail (the PNG beside the resource file),
    /// or the component's file name while it has none.
    /// </summary>
    public class UcJhzt : TeachControl
    {
        private readonly PictureBox _thumb = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };

        public UcJhzt()
        {
            BackColor = Color.White;
            Controls.Add(_thumb);
        }

        public override void LoadControl()
        {
            string thumb = Model.GetThumbnailFileName();
            _thumb.Visible = File.Exists(thumb);
            if (_thumb.Visible)
            {
                using (var img = Image.FromStream(new MemoryStream(File.ReadAllBytes(thumb)))) _thumb.Image = new Bitmap(img);
            }
            Text = Path.GetFileName(Model.ResourceFileName);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_thumb.Visible) TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Color.Gray);
        }
    }
}
