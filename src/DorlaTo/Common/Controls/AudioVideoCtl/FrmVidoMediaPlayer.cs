/*
 * Hosts a Windows Media Player ActiveX control below a 40-pixel top band. Play loads the address,
 * seeks to the start second and records that second in CurrentTimePlay. Closing the form replaces
 * CurrentTimePlay with the position reached and stops playback. A caller can therefore read
 * CurrentTimePlay after the close and pass it to the next Play to resume.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxWMPLib;

namespace DorlaTo.Common.Controls.AudioVideoCtl
{
    /// <summary>
    /// 用媒体播放器控件播放视频的窗口：Play(地址, 标题, 起始秒)；关闭时 CurrentTimePlay 记下播放到的秒数，
    /// 供下次从该处继续。
    /// </summary>
    public class FrmVidoMediaPlayer : FrmResBase
    {
        private readonly AxWindowsMediaPlayer _player;

        public FrmVidoMediaPlayer()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(800, 560);
            _player = new AxWindowsMediaPlayer();
            // BeginInit and EndInit bracket the setup of the ActiveX control's properties.
            _player.BeginInit();
            _player.Name = "mediaPlayer";
            _player.Location = new Point(2, 40);
            // An 800x560 client area gives a 796x518 player at (2, 40), keeping a 2-pixel border.
            // The anchors keep those margins when the form is resized.
            _player.Size = new Size(this.ClientSize.Width - 4, this.ClientSize.Height - 42);
            _player.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(_player);
            _player.EndInit();
        }

        /// <summary>关闭时播放到的秒数</summary>
        public int CurrentTimePlay { get; set; }

        /// <summary>正在播放的地址</summary>
        public string Url { get { return _player.URL; } }

        /// <summary>
        /// 打开地址并从 startSeconds 秒处开始播放，标题显示在 lblTitle 中。
        /// </summary>
        public void Play(string url, string title, int startSeconds)
        {
            this.Text = title;
            this.lblTitle.Text = title;
            _player.URL = url;
            _player.Ctlcontrols.currentPosition = Math.Max(0, startSeconds);
            this.CurrentTimePlay = Math.Max(0, startSeconds);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The position is read before stop() and truncated, so 95.8 seconds is stored as 95.
            this.CurrentTimePlay = (int)_player.Ctlcontrols.currentPosition;
            _player.Ctlcontrols.stop();
            base.OnFormClosing(e);
        }
    }
}
