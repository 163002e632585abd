// Stand-in: the Unity Web Player host control (an ActiveX player of the experiment scenes); a plain
// panel that names the scene it was given, so the experiment windows open without the player.
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.CustomControl.UnityPlayer
{
    public class UnityCtrl : UserControl
    {
        private string _scence;

        public UnityCtrl()
        {
            Dock = DockStyle.Fill;
            BackColor = Color.Black;
        }

        /// <summary>
        /// The scene the player loads (the resource's attributes).
        /// </summary>
        public string Scence
        {
            get { return _scence; }
            set { _scence = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, _scence ?? string.Empty, Font, ClientRectangle, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
