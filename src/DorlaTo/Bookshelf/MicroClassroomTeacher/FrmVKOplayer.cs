// Stand-in: the online micro-class video player window (a renderer of the vendor's cloud video);
// it keeps the lesson it was asked to play and shows its title, without playing video.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Bookshelf.MicroClassroomTeacher
{
    public class FrmVKOplayer : Form
    {
        private static FrmVKOplayer _instance;
        private readonly Label lblTitle;

        public static FrmVKOplayer Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                    _instance = new FrmVKOplayer();
                return _instance;
            }
        }

        public string UserKey { get; private set; }
        public string VideoUid { get; private set; }
        public string VideoCid { get; private set; }

        private FrmVKOplayer()
        {
            this.Size = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            lblTitle = new Label();
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblTitle);
        }

        public void Play(string title, string userKey, string uid, string cid)
        {
            UserKey = userKey;
            VideoUid = uid;
            VideoCid = cid;
            this.Text = title;
            lblTitle.Text = title;
        }
    }
}
