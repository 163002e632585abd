/*
 * Hosts a VLC-based player control with a position slider, two time labels and a control panel
 * (ucPlayeClt1) that receives the player and timer. Each Initial* method opens a local or network
 * source, sizes the slider to the duration and resets the first-run state; most then ask the panel
 * to start playing. While enabled, the timer ticks every 1000 ms and copies the player position
 * into the slider and label. On the first playing tick it seeks to CurrentTimePlay, and it stops
 * everything once the end is reached. Slider mouse events seek the player and re-enable the timer.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using DorlaTo.Common;

namespace WeifenLuo.WinFormsUI.AudioVideoCtl
{
    /// <summary>
    /// MV放置在窗体上的播放控件
    /// </summary>
    public partial class FrmVlcVideoPlayer : DorlaTo.Common.Controls.FrmResBase
    {
         /// <summary>
         /// Set true by every Initial* method and false by the tick handler when playback ends.
         /// </summary>
         public bool is_playinig_;//是否播放
         // 是否是首次播放,如果是首次播放就要初始化设置进度条和时间的显示
        private bool isFirstRun = false;

        /// <summary>
        /// Holds a position in the same units as the slider and player Duration. The first playing
        /// tick seeks the player to it, and later ticks overwrite it with the player's position.
        /// </summary>
        public int CurrentTimePlay
        {
            get;
            set;
        }
        /// <summary>
        /// Copied to ucVlcPlayer.InitPlaytime. The tick handler compares against that value to tell
        /// a player that has not started yet from one that has finished.
        /// </summary>
        public int Initplaytime = 0;//播放起始位置变量
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmVlcVideoPlayer()
        {
            InitializeComponent();
            // The designer sets no anchor on the slider, so this makes it stretch horizontally
            // with the form.
            this.msPosition.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            this.Load += new EventHandler(FrmVlcVideoPlayer_Load);

            // The selected and normal states share the same "up" image.
            this.btnmIn.SelectedImage = DorlaTo.Common.Res.ImageResource.resshowdlg_mini_up;
            this.btnmIn.NormalImage = DorlaTo.Common.Res.ImageResource.resshowdlg_mini_up;
            this.btnmIn.DownImage = DorlaTo.Common.Res.ImageResource.resshowdlg_mini_down;
            this.btnmIn.HoverImage = DorlaTo.Common.Res.ImageResource.resshowdlg_mini_over;
        }

        /// <summary>
        /// 隐藏最小化按钮
        /// </summary>
        public void SetShowAsControlMin()
        {
            this.btnmIn.Visible = false;

        }

        protected bool IsHoverOverPosition { get; set; }

        /// <summary>
        /// 控件的Load
        /// </summary>
        void FrmVlcVideoPlayer_Load(object sender, EventArgs e)
        {
            // Skipped in design mode, so the timer handler and panel wiring exist only at run
            // time.
            if (!this.DesignMode)
            {
                timerPlay.Tick += timerPlay_Tick;
                this.ucVlcPlayer.Volume = 100;
                this.ucPlayeClt1.IMediaPlayer = this.ucVlcPlayer;
                this.ucPlayeClt1.timerPlaye = this.timerPlay;
                this.ucPlayeClt1.msPosition = this.msPosition;
                this.ucPlayeClt1.lblplayeTime = this.lblplayeTime;
            }
        }

        /// <summary>
        /// The timer is stopped and disposed before the player is closed, so no later tick reads
        /// from a closed player.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            timerPlay.Enabled = false;
            timerPlay.Dispose();
            this.ucVlcPlayer.Close();
        }

        void timerPlay_Tick(object sender, EventArgs e)
        {

            // Paused or stopped playback leaves the slider and label untouched.
            if (ucVlcPlayer.PlayStatus == PlayStatus.Playing)
            {
                // This seeks once after an Initial* call: to 0 for local files, or to the given
                // start for network sources. For example, InitialNetDataEx(url, 300, 120.7) seeks
                // to 120.
                if (isFirstRun)
                {
                    ucVlcPlayer.CurrentPosition = this.CurrentTimePlay;
                    isFirstRun = false;
                }

                int linePosition = (int)ucVlcPlayer.CurrentPosition;
                this.CurrentTimePlay = linePosition;
                // 防止视频的循环播放
                if (linePosition >= msPosition.Maximum ||
                    (!ucVlcPlayer.IsPlaying() && linePosition != ucVlcPlayer.InitPlaytime))
                {
                    ucVlcPlayer.Stop();
                    timerPlay.Enabled = false;
                    is_playinig_ = false;
                    this.lblplayeTime.Text = "00:00:00";
                    msPosition.Value = 0;
                }
                else
                {
                    msPosition.Value = linePosition;
                    lblplayeTime.Text = this.ucVlcPlayer.CurrentPositionString;
                }
            }


        }

        private void msPosition_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is held while the button is down, so MouseMove seeks only during a drag.
            this.IsHoverOverPosition = true;

        }

        private void msPosition_MouseUp(object sender, MouseEventArgs e)
        {
            // Release always seeks to the slider value, whatever the play status, and re-enables
            // the timer so ticks resume.
            this.IsHoverOverPosition = false;
            ucVlcPlayer.CurrentPosition = this.msPosition.Value;
            lblplayeTime.Text = this.ucVlcPlayer.CurrentPositionString;
            this.timerPlay.Enabled = true;
        }

        private void msPosition_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsHoverOverPosition )
            {
                // During a drag, live seeking happens only while playing.
                if (ucVlcPlayer.PlayStatus == PlayStatus.Playing)
                {
                    ucVlcPlayer.CurrentPosition = this.msPosition.Value;
                    lblplayeTime.Text = this.ucVlcPlayer.CurrentPositionString;
                    timerPlay.Enabled = true;

                }
            }
        }

        /// <summary>
        /// 初始化设置数据
        /// </summary>
        /// <param name="filename"></param>
        public void InitialData(string filename)
        {
            try
            {
                // Resetting first-run state with CurrentTimePlay 0 makes the first playing tick
                // seek to the start. Any exception, including FileInfo rejecting an invalid path,
                // sends the file name to RunProcessService.RunProcess instead.
                isFirstRun = true;
                CurrentTimePlay = 0;
                FileInfo fi = new FileInfo(filename);
                is_playinig_ = true;
                this.Text = fi.Name;
                this.Text = "";

                this.Refresh();
                //VLC 播放
                ucVlcPlayer.Open(filename);

                // The duration is truncated to int. If it reads 0, the first playing tick sees a
                // position of at least 0 and stops.
                this.msPosition.Maximum = (int)ucVlcPlayer.Duration;
                this.lblTatolPlayTime.Text = this.ucVlcPlayer.DurationString;

                // The player and timer are handed over again, so the panel has them even if this
                // runs before Load.
                this.ucPlayeClt1.IMediaPlayer = this.ucVlcPlayer;
                this.ucPlayeClt1.timerPlaye = this.timerPlay;

                this.ucPlayeClt1.ShowSoundValue();
                this.ucPlayeClt1.StartPlay();
            }
            catch (Exception e)
            {
                DorlaTo.CustomControl.Controls.RunProcessService.RunProcess("", filename);
            }
        }
        
        /// <summary>
        /// 初始化设置数据
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="title"></param>
        public void InitialData(string filename, string title)
        {
            try
            {
                isFirstRun = true;
                CurrentTimePlay = 0;
                FileInfo fi = new FileInfo(filename);
                is_playinig_ = true;
                this.Text = fi.Name;
                this.Text = "";

                // This overload differs from the single-argument one only by also showing the
                // title in lblTitle.
                this.lblTitle.Text = title;
                this.lblTitle.Visible = true;
                this.Refresh();
                //VLC 播放
                ucVlcPlayer.Open(filename);

                this.msPosition.Maximum = (int)ucVlcPlayer.Duration;
                this.lblTatolPlayTime.Text = this.ucVlcPlayer.DurationString;

                this.ucPlayeClt1.IMediaPlayer = this.ucVlcPlayer;
                this.ucPlayeClt1.timerPlaye = this.timerPlay;

                this.ucPlayeClt1.ShowSoundValue();
                this.ucPlayeClt1.StartPlay();
            }
            catch (Exception e)
            {
                DorlaTo.CustomControl.Controls.RunProcessService.RunProcess("", filename);
            }

        }

        /// <summary>
        /// These are the same steps as InitialData, but the panel is not given the player or told
        /// to start, so the caller must start playback.
        /// </summary>
        public void InitialDataForWeiKeTang(string filename)
        {
            try
            {
                isFirstRun = true;
                CurrentTimePlay = 0;
                FileInfo fi = new FileInfo(filename);
                is_playinig_ = true;
                this.Text = "";
               
                this.Refresh();
                
                //VLC 播放
                ucVlcPlayer.Open(filename);

                this.msPosition.Maximum = (int)ucVlcPlayer.Duration;
                this.lblTatolPlayTime.Text = this.ucVlcPlayer.DurationString;


                this.ucPlayeClt1.ShowSoundValue();
            }
            catch (Exception e)
            {
                DorlaTo.CustomControl.Controls.RunProcessService.RunProcess("", filename);
            }
        
        }


        /// <summary>
        /// 打开网络视频并设置起始播放位置
        /// </summary>
        public void InitialNetData(string filename, int tatoltime, double currenttime)
        {
            // InitPlaytime is set before OpenNet so the end test already knows the start position.
            // There is no try/catch, so failures propagate to the caller.
            Initplaytime = (int)currenttime;
            ucVlcPlayer.InitPlaytime = Initplaytime;
            this.Text = "";
            this.Refresh();
            //VLC 播放
            ucVlcPlayer.OpenNet(filename);

            this.msPosition.Maximum = (int)ucVlcPlayer.Duration;

            isFirstRun = true;
            CurrentTimePlay = (int)currenttime;


            is_playinig_ = true;
            // The total-time label is formatted from the player's Duration.
            lblTatolPlayTime.Text = TimeStringHelper.GetTimeString(ucVlcPlayer.Duration);

            this.ucPlayeClt1.ShowSoundValue();
        }


        public void InitialNetDataEx(string filename, double tatoltime, double currenttime)
        {
            Initplaytime = (int)currenttime;
            ucVlcPlayer.InitPlaytime = Initplaytime;
            this.Text = "";
            this.Refresh();
            //VLC 播放
            ucVlcPlayer.OpenNet(filename);

            // Unlike InitialNetData, the maximum and total label come from the caller-supplied
            // tatoltime, and playback is started through the panel.
            this.msPosition.Maximum = (int)tatoltime;

            isFirstRun = true;
            CurrentTimePlay = (int)currenttime;


            is_playinig_ = true;
            lblTatolPlayTime.Text = TimeStringHelper.GetTimeString(tatoltime);
            this.ucPlayeClt1.IMediaPlayer = this.ucVlcPlayer;
            this.ucPlayeClt1.timerPlaye = this.timerPlay;

            this.ucPlayeClt1.ShowSoundValue();

            this.ucPlayeClt1.StartPlay();
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // The designer hides this button, so this file picker is reachable only if it is made
            // visible.
            OpenFileDialog op = new OpenFileDialog();
            if (op.ShowDialog() == DialogResult.OK)
            {
                InitialData(op.FileName);
            }
        }

        private void FrmVlcVideoPlayer_SizeChanged(object sender, EventArgs e)
        {
        }

        private void buttonEx1_Click(object sender, EventArgs e)
        {
            // The minimise button hides the form to the taskbar without stopping playback.
            this.WindowState = FormWindowState.Minimized;
        }
    }
}
