/*
 * Drives whatever IMediaPlayer the host assigns. Play, pause and stop call the player and switch
 * the host-supplied timer, while the slider in the left cell sets the player's volume. The host
 * may also supply a position slider and a time label, and only stop resets them. Handlers and
 * button images are set up in OnLoad, and the images only outside design mode. The speaker image
 * follows HasSound, which is recomputed from the player's volume on each slider change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Res;

namespace WeifenLuo.WinFormsUI.AudioVideoCtl
{
    [ToolboxItem(true)]
    public partial class UCPlayeClt : UserControl
    {
        //是否有声音
        bool HasSound = true;

        //flash 或PDF
        public IMediaPlayer IMediaPlayer = null; 

        //播放时间
        public Timer timerPlaye = null;

        //进度条
        public UCMediaSlider msPosition = null; //进度条

        //播放时间
        public Label lblplayeTime = null;

        //音量值

        #region 音量控制
        int OldSoundValue = 50;
        #endregion
        public UCPlayeClt()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Handlers are attached here rather than in the constructor, so nothing responds before
        /// Load. In the designer the placeholder text and default look remain.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.DesignMode)
            {
                IntiaBGImage();
            }
            this.btnPause.Click +=new EventHandler(btnPause_Click);
            this.btnStart.Click +=new EventHandler(btnStart_Click);
            this.btnStop.Click +=new EventHandler(btnStop_Click);
            this.btnSound.Click +=new EventHandler(btnSound_Click);

            this.ucMediaSlider.ValueChanged += new UCMediaSlider.ValueChangedDelegate(ucMediaSlider_ValueChanged);

        }

        /// <summary>
        /// Writes the slider value to the player, then reads it back: HasSound is true only when
        /// the player reports a volume above 0. Without a player the slider changes nothing.
        /// </summary>
        void ucMediaSlider_ValueChanged(object sender, EventArgs e)
        {
            if (this.IMediaPlayer != null)
            {
                this.IMediaPlayer.Volume = ucMediaSlider.Value;
                HasSound = this.IMediaPlayer.Volume > 0;
                SoundImage();
            }
        }

        /// <summary>
        /// Toggles mute. With sound on, the volume is saved in OldSoundValue and set to 0;
        /// otherwise the saved value is restored. Example: at volume 50, one click gives 0 and
        /// another gives 50 again. HasSound is not changed here, only in
        /// ucMediaSlider_ValueChanged.
        /// </summary>
        void btnSound_Click(object sender, EventArgs e)
        {
            if (this.IMediaPlayer != null)
            {
                if (HasSound)
                {
                    OldSoundValue = this.IMediaPlayer.Volume;
                    IMediaPlayer.Volume = 0;
                    ucMediaSlider.Value = this.IMediaPlayer.Volume;
                }
                else
                {
                    IMediaPlayer.Volume = OldSoundValue;
                    ucMediaSlider.Value = this.IMediaPlayer.Volume;

                }
            }

        }
        //停止
        void btnStop_Click(object sender, EventArgs e)
        {
            // Rewinds the player's start time to 0 before stopping it. Then it disables the timer
            // and resets the label and the position slider, each only if assigned.
            ShowOrigion();
            //Flash 停止
            if (IMediaPlayer != null)
            {
                this.IMediaPlayer.InitPlaytime = 0;
                this.IMediaPlayer.Stop();
            }
            if (timerPlaye != null)
            {
                timerPlaye.Enabled = false;
            }
            //清楚0时间
            if (lblplayeTime != null)
            {
                lblplayeTime.Text = "00:00:00";
            }
            //进度条到0位置
            if (msPosition != null)
            {
                msPosition.Value = 0;
            }
        }
        //播放
        void btnStart_Click(object sender, EventArgs e)
        {
            ShowOrigion();
            if (this.IMediaPlayer != null)
            {
                this.IMediaPlayer.Play();
            }
            if (timerPlaye != null)
            {
                timerPlaye.Enabled = true;
            }
            // Re-enables pause, which the pause handler disables after one press.
            btnPause.Enabled = true;
        }
        //暂停
        void btnPause_Click(object sender, EventArgs e)
        {
            ShowOrigion();
            if (IMediaPlayer != null)
            {
                this.IMediaPlayer.Pause();
            }
            // The timer keeps running while paused; only stop disables it.
            btnPause.Enabled = false;
        }
        //初始化按钮图片
        private void IntiaBGImage()
        {
            btnPause.Text = "";
            btnStart.Text = "";
            btnStop.Text = "";
            btnSound.Text = "";
            btnStop.BackColor = btnPause.BackColor = btnSound.BackColor = btnStart.BackColor = Color.Transparent;
            btnPause.NormalImage = ImageResource.resshowdlg_pause_up;
            btnPause.HoverImage = ImageResource.resshowdlg_pause_over;
            btnPause.DownImage = ImageResource.resshowdlg_pause_down;
            btnPause.SelectedImage = ImageResource.resshowdlg_pause_down;

            btnStart.NormalImage = ImageResource.resshowdlg_play_up;
            btnStart.HoverImage = ImageResource.resshowdlg_play_over;
            btnStart.DownImage = ImageResource.resshowdlg_play_down;
            btnStart.SelectedImage = ImageResource.resshowdlg_play_down;

            btnStop.NormalImage = ImageResource.resshowdlg_stop_up;
            btnStop.HoverImage = ImageResource.resshowdlg_stop_over;
            btnStop.DownImage = ImageResource.resshowdlg_stop_down;
            btnStop.SelectedImage = ImageResource.resshowdlg_stop_down;


            SoundImage();
        }

        /// <summary>
        /// Clears Selected on the three transport buttons at the start of each play, pause or stop;
        /// the sound button is left alone.
        /// </summary>
        private void ShowOrigion()
        {
            if (btnPause.Selected) btnPause.Selected = false;
            if (btnStart.Selected) btnStart.Selected = false;
            if (btnStop.Selected) btnStop.Selected = false;
        }

        /// <summary>
        /// All four states get the same image, so the speaker does not change on hover or press.
        /// </summary>
        private void SoundImage()
        {
            if (HasSound)
            {
                btnSound.NormalImage = ImageResource.resshowdlg_speaker_up;
                btnSound.HoverImage = ImageResource.resshowdlg_speaker_up;
                btnSound.DownImage = ImageResource.resshowdlg_speaker_up;
                btnSound.SelectedImage = ImageResource.resshowdlg_speaker_up;
            }
            else
            {
                btnSound.NormalImage = ImageResource.resshowdlg_speakerclose_up;
                btnSound.HoverImage = ImageResource.resshowdlg_speakerclose_up;
                btnSound.DownImage = ImageResource.resshowdlg_speakerclose_up;
                btnSound.SelectedImage = ImageResource.resshowdlg_speakerclose_up;
            }
        }
        //显示声音值
        public void ShowSoundValue()
        {
            if (IMediaPlayer != null)
            {
                ucMediaSlider.Value = this.IMediaPlayer.Volume;
            }
        }
        //开始播放
        public void StartPlay()
        {
            // Calls the play handler with null arguments, which it never reads, then syncs the
            // volume slider from the player.
            btnStart_Click(null, null);
            if (this.IMediaPlayer != null)
            {
                ucMediaSlider.Value = this.IMediaPlayer.Volume;
            }
        }
    }
}
