// Stand-in: the micro-class video player window (a renderer of the vendor's online video); one shared
// window that keeps the video it was asked to play and shows its title, without playing video.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read
{
    public class FrmBDWXNewPlayer : Form
    {
        private static FrmBDWXNewPlayer _instance;
        private readonly Label _title = new Label();

        /// <summary>
        /// The network state the player was last told (MyApp.NetworkContext state as int).
        /// </summary>
        public int _netstatus;

        public event EventHandler RefreshEvent;

        public static FrmBDWXNewPlayer Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                    _instance = new FrmBDWXNewPlayer();
                return _instance;
            }
        }

        public string VideoId { get; private set; }
        public string UserName { get; private set; }
        public string UserId { get; private set; }
        public string OrgName { get; private set; }

        private FrmBDWXNewPlayer()
        {
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            _title.Dock = DockStyle.Fill;
            _title.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(_title);
        }

        public void LoadUrl(string videoId, string title, string userName, string userId, string orgName, int netstatus)
        {
            VideoId = videoId;
            UserName = userName;
            UserId = userId;
            OrgName = orgName;
            _netstatus = netstatus;
            Text = title;
            _title.Text = title;
            if (RefreshEvent != null) RefreshEvent(this, EventArgs.Empty);
        }
    }
}
