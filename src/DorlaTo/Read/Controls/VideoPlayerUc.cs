/*
 * A WinForms user control that wraps a media player control with a play/pause button, a seek
 * slider, elapsed and total time labels and a pop-up volume panel. Callers load media through
 * InitialData, InitialDataForWeiKeTang, InitialNetData or InitialNetDataEx. Each loader sets
 * isFirstRun and CurrentTimePlay so that the first timer tick seen while PlayStatus is Playing
 * seeks to the saved offset. A one-second timer then polls the player position, moves the slider
 * and elapsed label, and resets the control to a stopped state at the end. Slider mouse events
 * seek the player. The volume trackbar, mute button and volume button share _HasSound and
 * _OldSoundValue and swap the same sound images. Mouse presses on the player, the bottom bar, its
 * labels, the play button or the slider hide an open volume panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.AudioVideoCtl;
using System.IO;
using DorlaTo.Common;

namespace DorlaTo.Read.Controls
{
    public partial class VideoPlayerUc : UserControl
    {
        /// <summary>
        /// The Load handler is attached only after InitializeComponent and Inital have run, so
        /// timer wiring and slider sizing wait until the control is first loaded instead of
        /// happening at construction.
        /// </summary>
        public VideoPlayerUc()
        {
            try
            {
                // ResizeRedraw makes the whole control repaint on every resize, not just the newly
                // exposed area.
                SetStyle(ControlStyles.ResizeRedraw, true);
                InitializeComponent();            
                Inital();
                Load += VideoPlayerUc_Load;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Inital()
        {
            // The play button starts with the pause images, which matches _IsPlay starting true,
            // so the first user click flips _IsPlay to false and pauses.
            playBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_down;
            playBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_over;
            playBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_up;
            playBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_up;

            // The volume and mute buttons both start with the sound-on images, which matches
            // _HasSound starting true.
            volumeBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
            volumeBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
            volumeBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;
            volumeBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;

            soundOffBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
            soundOffBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
            soundOffBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;
            soundOffBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoPlayerUc_Load(object sender, EventArgs e)
        {
            // Inside the designer the timer subscription, the volume change and the slider resize
            // are all skipped.
            if (!this.DesignMode)
            {
                this.timerPlay.Tick += timerPlay_Tick;
                // The designer leaves the player volume at 0, and this raises it to 100. The
                // trackbar is not touched here; ShowSoundValue and StartPlay copy the volume into
                // it later.
                this.ucVlcPlayer.Volume = 100;
               
                // The slider is stretched to end 10 pixels before the elapsed-time label. With the
                // designer positions, label X 569 and slider X 41 give a width of 569 - 41 - 10 =
                // 518.
                msPosition.Size = new Size(lblplayeTime.Location.X - msPosition.Location.X - 10, msPosition.Size.Height);
            }

        }

        /// <summary>
        /// 播放进度时间控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerPlay_Tick(object sender, EventArgs e)
        {
            try
            {
                // Ticks do nothing unless PlayStatus is Playing. This control sets PlayStatus
                // itself, so after a pause through playBtn the ticks stop acting even while the
                // timer runs.
                if (ucVlcPlayer.PlayStatus == PlayStatus.Playing)
                {
                    //第一次加载启用播放进度
                    if (isFirstRun)
                    {
                        // The one-time seek waits until the player reports Playing. It sends the
                        // player to the offset a loader stored: 0 for local files, or the resume
                        // point for network loads.
                        ucVlcPlayer.CurrentPosition = CurrentTimePlay;
                        isFirstRun = false;
                    }
                    // The position is truncated to an int to match the slider, whose Maximum is
                    // also a truncated duration; for example 12.8 becomes 12.
                    var currPosition = (int)ucVlcPlayer.CurrentPosition;
                    this.CurrentTimePlay = currPosition;
                    // Playback counts as ended once the position reaches the slider Maximum, for
                    // example 300 of 300. It also counts as ended when the player says it is not
                    // playing and the position is not InitPlaytime, so a stream still sitting at
                    // its start offset is not treated as finished.
                    if (currPosition >= msPosition.Maximum || (!ucVlcPlayer.IsPlaying() && currPosition != ucVlcPlayer.InitPlaytime))
                    {
                        // The end reset stops the player and the timer and zeroes the slider and
                        // label. It sets PlayStatus to Stopped and _IsPlay to false, so the next
                        // playBtn click toggles back to true and calls Play.
                        this.ucVlcPlayer.Stop();
                        this.timerPlay.Enabled = false;
                        this.is_playinig_ = false;
                        this.lblplayeTime.Text = "00:00:00";
                        this.msPosition.Value = 0;
                        this.playBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_play_down;
                        this.playBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_play_over;
                        this.playBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_play_up;
                        this.playBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_play_up;
                        this.ucVlcPlayer.PlayStatus = PlayStatus.Stopped;
                        _IsPlay = false;
                    }
                    else
                    {
                        // While playback is running, the slider and elapsed label follow the
                        // player on each tick.
                        msPosition.Value = currPosition;
                        
                        lblplayeTime.Text = this.ucVlcPlayer.CurrentPositionString;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
           
        }

        /// <summary>
        /// 进度条点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void msPosition_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The flag marks a drag in progress so MouseMove knows to seek. Pressing the
                // slider also closes the volume panel.
                this.IsHoverOverPosition = true;
                if (_IsShowVolume)
                {
                    this.volumePnl.Visible = false;
                    _IsShowVolume = false;
                }
               
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// 进度条鼠标弹起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void msPosition_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.IsHoverOverPosition = false;
                // Releasing the mouse always seeks to the slider value and re-enables the timer.
                // If playback is paused, the ticks still do nothing until PlayStatus returns to
                // Playing.
                this.ucVlcPlayer.CurrentPosition = msPosition.Value;
                this.lblplayeTime.Text = this.ucVlcPlayer.CurrentPositionString;
                this.timerPlay.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
          
        }

        /// <summary>
        /// 进度条按下鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void msPosition_MouseMove(object sender, MouseEventArgs e)
        {
            // Seeking during a drag happens only while playing; when paused, the seek waits for
            // MouseUp.
            if (IsHoverOverPosition && (this.ucVlcPlayer.PlayStatus == PlayStatus.Playing))
            {
                this.ucVlcPlayer.CurrentPosition = msPosition.Value;
                this.lblplayeTime.Text = this.ucVlcPlayer.CurrentPositionString;
                this.timerPlay.Enabled = true;
            }
        }

        /// <summary>
        /// True between MouseDown and MouseUp on the slider.
        /// </summary>
        protected bool IsHoverOverPosition { get; set; }

        /// <summary>
        /// Toggled on each user click of playBtn. The end-of-media reset sets it false, and
        /// StartPlay sets it true.
        /// </summary>
        private bool _IsPlay = true;

        /// <summary>
        /// Must stay in step with volumePnl.Visible, because the mouse handlers test this flag
        /// rather than the panel itself.
        /// </summary>
        public bool _IsShowVolume = false;

        /// <summary>
        /// 当前音频视频播放时间
        /// </summary>
        public int CurrentTimePlay { get; set; }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="filename">播放全路径</param>
        /// <param name="title"></param>
        public void InitialData(string filename, string title)
        {
            try
            {
                // Resetting these makes the first playing tick seek to 0. After both assignments
                // Text ends up holding the title. Any exception in this block, including FileInfo
                // rejecting a null, empty or malformed path, passes filename to
                // RunProcessService.RunProcess instead of propagating.
                isFirstRun = true;
                CurrentTimePlay = 0;
                FileInfo file = new FileInfo(filename);
                is_playinig_ = true;
                Text = file.Name;
                Text = title;
                Refresh();
                ucVlcPlayer.Open(filename);
                // The truncated duration becomes the end marker that timerPlay_Tick compares
                // against.
                msPosition.Maximum = (int)ucVlcPlayer.Duration;
                msPosition.Width = msPosition.Width;//强制刷新进度条滑块，否则刷新进度条之后，滑块消失
                lblTatolPlayTime.Text = ucVlcPlayer.DurationString;
                this.ShowSoundValue();
                this.StartPlay();
            }
            catch (Exception)
            {
                CustomControl.Controls.RunProcessService.RunProcess("", filename);
            }
        }

        public void StartPlay()
        {
            // A null sender takes the programmatic branch of playBtn_Click. It enables the timer
            // and shows the pause images, but it neither calls Play nor flips _IsPlay, so _IsPlay
            // is set here to match the pause images.
            this.playBtn_Click(null, null);
            _IsPlay = true;
            // Writing the trackbar raises ValueChanged when the value differs, which pushes the
            // volume back to the player and refreshes lblPer.
            this.volumeControl.Value = ucVlcPlayer.Volume;
            // Setting Playing last lets the next tick pass its status check and perform the
            // first-run seek.
            this.ucVlcPlayer.PlayStatus = PlayStatus.Playing;
        }

        /// <summary>
        /// Set true by InitialDataForWeiKeTang and both InitialNet methods; InitialData leaves it
        /// as it is.
        /// </summary>
        private bool _IsWeiKETang = false;

        /// <summary>
        /// 播放微课堂相关音频视频
        /// </summary>
        /// <param name="filename">播放全路径</param>
        public void InitialDataForWeiKeTang(string filename)
        {
            try
            {
                // Unlike InitialData, this loader clears Text, skips the slider width refresh and
                // does not call StartPlay, so the caller must start playback. Its failure path is
                // the same RunProcess fallback.
                _IsWeiKETang = true;

                isFirstRun = true;
                CurrentTimePlay = 0;
                FileInfo file = new FileInfo(filename);
                is_playinig_ = true;
                Text = "";
                Refresh();
                ucVlcPlayer.Open(filename);
                msPosition.Maximum = (int)ucVlcPlayer.Duration;
                lblTatolPlayTime.Text = ucVlcPlayer.DurationString;
                this.ShowSoundValue();
            }
            catch (Exception)
            {
                CustomControl.Controls.RunProcessService.RunProcess("", filename);
            }
        }

        /// <summary>
        /// 初始化网络视频播放(用于微课堂回放视频加载)
        /// </summary>
        /// <param name="filename">媒体播放文件名</param>
        /// <param name="tatoltime">总时长</param>
        /// <param name="currenttime">当前位置</param>
        public void InitialNetData(string filename, int tatoltime, double currenttime)
        {
            try
            {
                _IsWeiKETang = true;
                
                // The resume offset goes to the player as InitPlaytime, which the tick's end check
                // uses, and also to CurrentTimePlay for the first-run seek; for example 95.7
                // becomes 95. The slider Maximum and total label come from the player's Duration.
                this.Initplaytime = (int)currenttime;
                ucVlcPlayer.InitPlaytime = Initplaytime;
                Text = "";
                Refresh(); 
                ucVlcPlayer.OpenNet(filename);
                msPosition.Maximum = (int)ucVlcPlayer.Duration;
                isFirstRun = true;
                CurrentTimePlay = (int)currenttime;
                is_playinig_ = true;
                lblTatolPlayTime.Text = TimeStringHelper.GetTimeString(ucVlcPlayer.Duration);
                this.ShowSoundValue();
            }
            catch (Exception)
            {
                // Unlike the local-file loaders, failures here propagate to the caller instead of
                // falling back to RunProcess.
                throw;
            }
          
        }

        /// <summary>
        /// Same as InitialNetData, except the slider Maximum and total label come from the caller's
        /// tatoltime (1800.9 gives a Maximum of 1800), and playback starts through StartPlay.
        /// </summary>
        public void InitialNetDataEx(string filename, double tatoltime, double currenttime)
        {
            try
            {
                _IsWeiKETang = true;

                this.Initplaytime = (int)currenttime;
                ucVlcPlayer.InitPlaytime = Initplaytime;
                Text = "";
                Refresh();
                ucVlcPlayer.OpenNet(filename);
                msPosition.Maximum = (int)tatoltime;
                isFirstRun = true;
                CurrentTimePlay = (int)currenttime;
                is_playinig_ = true;
                lblTatolPlayTime.Text = TimeStringHelper.GetTimeString(tatoltime);
                this.ShowSoundValue();

                this.StartPlay();
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// The integer start offset from the last network load, mirrored into
        /// ucVlcPlayer.InitPlaytime.
        /// </summary>
        public int Initplaytime = 0;

        /// <summary>
        /// 显示音量
        /// </summary>
        public void ShowSoundValue()
        {
            // When the value changes, the trackbar's ValueChanged handler updates lblPer and, for
            // a positive volume, restores the sound images.
            this.volumeControl.Value = ucVlcPlayer.Volume;
        }

        #region 图片按钮
        /// <summary>
        /// 播放按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void playBtn_Click(object sender, EventArgs e)
        {
            try
            {
                //判断是否用戶点击播放按钮
                if (sender == null)
                {
                    // This branch returns before the toggle, so _IsPlay and PlayStatus are left
                    // for the caller to set.
                    this.timerPlay.Enabled = true;
                    playBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_down;
                    playBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_over;
                    playBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_up;
                    playBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_up;
                    return;
                }
                // The toggle comes first, so the branch reflects the new state: true resumes with
                // Play and shows pause images, and false pauses, stops the timer and shows play
                // images.
                _IsPlay = !_IsPlay;
                if (_IsPlay)
                {
                    ucVlcPlayer.Play();
                    this.timerPlay.Enabled = true;
                    playBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_down;
                    playBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_over;
                    playBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_up;
                    playBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_pause_up;
                    ucVlcPlayer.PlayStatus = PlayStatus.Playing;
                }
                else
                {
                    ucVlcPlayer.Pause();
                    // With the timer off, the slider freezes; releasing the mouse on the slider
                    // turns the timer back on.
                    this.timerPlay.Enabled = false;
                    playBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_play_down;
                    playBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_play_over;
                    playBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_play_up;
                    playBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_play_up;
                    ucVlcPlayer.PlayStatus = PlayStatus.Paused;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 声音
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void volumeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click flips the panel between shown and hidden.
                _IsShowVolume = !_IsShowVolume;
                if (_IsShowVolume)
                {
                    this.volumePnl.Visible = true;
                }
                else
                {
                    this.volumePnl.Visible = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        /// <summary>
        /// 静音图片按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void soundOffBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Muting saves the current volume and sets it to 0, and unmuting restores the
                // saved value. For example, volume 70 is muted to 0 and later restored to 70. If
                // the volume was already 0 when muting, unmuting restores 0.
                _HasSound = !_HasSound;
                if (_HasSound)
                {
                    this.ucVlcPlayer.Volume = _OldSoundValue;
                    // This write raises ValueChanged, which sets the same sound-on images again
                    // whenever the restored volume is positive.
                    this.volumeControl.Value = ucVlcPlayer.Volume;
                    soundOffBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
                    soundOffBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
                    soundOffBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;
                    soundOffBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;

                    volumeBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
                    volumeBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
                    volumeBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;
                    volumeBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;
                }
                else
                {
                    _OldSoundValue = this.ucVlcPlayer.Volume;
                    this.ucVlcPlayer.Volume = 0;
                    // At volume 0 the ValueChanged handler leaves _HasSound and the images alone,
                    // so the muted images set below remain.
                    this.volumeControl.Value = ucVlcPlayer.Volume;
                    soundOffBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_colse_down;
                    soundOffBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_colse_down;
                    soundOffBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_colse_up;
                    soundOffBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_colse_up;

                    volumeBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_colse_down;
                    volumeBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_colse_down;
                    volumeBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_colse_up;
                    volumeBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_colse_up;
                }
            }
            catch (Exception)
            {
                throw;
            }
           
        }

        #endregion

        #region mouse 事件
        /// <summary>
        /// Wired to the player, the bottom panel, its labels and the play button, so a press on any
        /// of them closes the volume panel.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (this._IsShowVolume)
            {
                this.volumePnl.Visible = false;
                this._IsShowVolume = false;
            }
        }

        /// <summary>
        /// A mouse release over the player also closes the volume panel.
        /// </summary>
        private void ucVlcPlayer_MouseUp(object sender, MouseEventArgs e)
        {
            if (this._IsShowVolume)
            {
                this.volumePnl.Visible = false;
                this._IsShowVolume = false;
            }
        }

        /// <summary>
        /// 声音进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VolumeControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The trackbar's 0 to 100 value goes straight to the player and the label, so 35
                // shows "35%". Any positive value sets _HasSound and the sound images, so raising
                // the slider after a mute unmutes. Moving to 0 leaves the mute state and images as
                // they were.
                ucVlcPlayer.Volume = volumeControl.Value;

                lblPer.Text = string.Format("{0}%", volumeControl.Value);
                if (ucVlcPlayer.Volume > 0)
                {
                    _HasSound = true;
                    soundOffBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
                    soundOffBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
                    soundOffBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;
                    soundOffBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;

                    volumeBtn.DownImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
                    volumeBtn.HoverImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_down;
                    volumeBtn.NormalImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;
                    volumeBtn.SelectedImage = DorlaTo.Common.Res.ImageResource.teachmap_player_sound_up;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// True while not muted. soundOffBtn toggles it, and any positive trackbar value forces it
        /// true.
        /// </summary>
        private bool _HasSound = true;

        /// <summary>
        /// The volume restored on unmute; it stays 50 until the first mute stores a real value.
        /// </summary>
        private int _OldSoundValue = 50;

        #endregion

        #region 成员变量

        /// <summary>
        /// Set true by every loader and false when the timer detects the end of playback.
        /// </summary>
        public bool is_playinig_;

         /// <summary>
         /// True from a load until the first playing tick performs the one-time seek.
         /// </summary>
         private bool isFirstRun = false;

        #endregion

        #region 窗体/控件设计器创建的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns timerPlay, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblplayeTime = new System.Windows.Forms.Label();
            this.timerPlay = new System.Windows.Forms.Timer(this.components);
            this.lblTatolPlayTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.volumeBtn = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.playBtn = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.msPosition = new WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider();
            this.volumePnl = new System.Windows.Forms.Panel();
            this.lblPer = new System.Windows.Forms.Label();
            this.volumeControl = new System.Windows.Forms.TrackBar();
            this.soundOffBtn = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.ucVlcPlayer = new WeifenLuo.WinFormsUI.AudioVideoCtl.UCVlcPlayer();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playBtn)).BeginInit();
            this.volumePnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soundOffBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // lblplayeTime
            // 
            this.lblplayeTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblplayeTime.AutoSize = true;
            this.lblplayeTime.BackColor = System.Drawing.Color.White;
            this.lblplayeTime.ForeColor = System.Drawing.Color.Black;
            this.lblplayeTime.Location = new System.Drawing.Point(569, 12);
            this.lblplayeTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblplayeTime.Name = "lblplayeTime";
            this.lblplayeTime.Size = new System.Drawing.Size(53, 12);
            this.lblplayeTime.TabIndex = 8;
            this.lblplayeTime.Text = "00:00:00";
            this.lblplayeTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // timerPlay
            // 
            this.timerPlay.Interval = 1000;
            // 
            // lblTatolPlayTime
            // 
            this.lblTatolPlayTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTatolPlayTime.AutoSize = true;
            this.lblTatolPlayTime.ForeColor = System.Drawing.Color.Black;
            this.lblTatolPlayTime.Location = new System.Drawing.Point(628, 12);
            this.lblTatolPlayTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTatolPlayTime.Name = "lblTatolPlayTime";
            this.lblTatolPlayTime.Size = new System.Drawing.Size(53, 12);
            this.lblTatolPlayTime.TabIndex = 10;
            this.lblTatolPlayTime.Text = "00:00:00";
            this.lblTatolPlayTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(619, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "/";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.volumeBtn);
            this.panel1.Controls.Add(this.playBtn);
            this.panel1.Controls.Add(this.msPosition);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblTatolPlayTime);
            this.panel1.Controls.Add(this.lblplayeTime);
            this.panel1.Location = new System.Drawing.Point(1, 408);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(710, 37);
            this.panel1.TabIndex = 12;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // volumeBtn
            // 
            this.volumeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.volumeBtn.BackColor = System.Drawing.Color.Transparent;
            this.volumeBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.volumeBtn.DisenabledImage = null;
            this.volumeBtn.DownImage = null;
            this.volumeBtn.HoverImage = null;
            this.volumeBtn.Location = new System.Drawing.Point(686, 11);
            this.volumeBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.volumeBtn.Mode = false;
            this.volumeBtn.Name = "volumeBtn";
            this.volumeBtn.NormalImage = null;
            this.volumeBtn.Selected = false;
            this.volumeBtn.SelectedImage = null;
            this.volumeBtn.Size = new System.Drawing.Size(16, 16);
            this.volumeBtn.TabIndex = 13;
            this.volumeBtn.TabStop = false;
            this.volumeBtn.Click += new System.EventHandler(this.volumeBtn_Click);
            // 
            // playBtn
            // 
            this.playBtn.BackColor = System.Drawing.Color.Transparent;
            this.playBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.playBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.playBtn.DisenabledImage = null;
            this.playBtn.DownImage = null;
            this.playBtn.HoverImage = null;
            this.playBtn.Location = new System.Drawing.Point(10, 4);
            this.playBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.playBtn.Mode = false;
            this.playBtn.Name = "playBtn";
            this.playBtn.NormalImage = null;
            this.playBtn.Selected = false;
            this.playBtn.SelectedImage = null;
            this.playBtn.Size = new System.Drawing.Size(28, 28);
            this.playBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.playBtn.TabIndex = 12;
            this.playBtn.TabStop = false;
            this.playBtn.Click += new System.EventHandler(this.playBtn_Click);
            this.playBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // msPosition
            // 
            this.msPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.msPosition.Animated = false;
            this.msPosition.AnimationSize = 0.2F;
            this.msPosition.AnimationSpeed = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.AnimateSpeed.Fast;
            this.msPosition.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.msPosition.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.msPosition.AutoSize = true;
            this.msPosition.BackColor = System.Drawing.Color.White;
            this.msPosition.BackGroundImage = null;
            this.msPosition.ButtonAccentColor = System.Drawing.Color.DarkSlateGray;
            this.msPosition.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(214)))));
            this.msPosition.ButtonColor = System.Drawing.Color.PaleGreen;
            this.msPosition.ButtonCornerRadius = ((uint)(2u));
            this.msPosition.ButtonSize = new System.Drawing.Size(12, 12);
            this.msPosition.ButtonStyle = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.ButtonType.Circle;
            this.msPosition.ContextMenuStrip = null;
            this.msPosition.LargeChange = 2;
            this.msPosition.Location = new System.Drawing.Point(41, 11);
            this.msPosition.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.msPosition.Maximum = 100;
            this.msPosition.Minimum = 0;
            this.msPosition.Name = "msPosition";
            this.msPosition.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.msPosition.ShowButtonOnHover = false;
            this.msPosition.Size = new System.Drawing.Size(523, 13);
            this.msPosition.SliderFlyOut = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.FlyOutStyle.None;
            this.msPosition.SmallChange = 1;
            this.msPosition.SmoothScrolling = true;
            this.msPosition.TabIndex = 7;
            this.msPosition.TickColor = System.Drawing.Color.DarkGray;
            this.msPosition.TickStyle = System.Windows.Forms.TickStyle.None;
            this.msPosition.TickType = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.TickMode.Ends;
            this.msPosition.TrackBorderColor = System.Drawing.Color.White;
            this.msPosition.TrackDepth = 4;
            this.msPosition.TrackFillColor = System.Drawing.Color.White;
            this.msPosition.TrackProgressColor = System.Drawing.Color.White;
            this.msPosition.TrackShadow = true;
            this.msPosition.TrackShadowColor = System.Drawing.Color.DarkGray;
            this.msPosition.TrackStyle = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.TrackType.Square;
            this.msPosition.Value = 0;
            this.msPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseDown);
            this.msPosition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseMove);
            this.msPosition.MouseUp += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseUp);
            // 
            // volumePnl
            // 
            this.volumePnl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.volumePnl.BackColor = System.Drawing.Color.White;
            this.volumePnl.Controls.Add(this.lblPer);
            this.volumePnl.Controls.Add(this.volumeControl);
            this.volumePnl.Controls.Add(this.soundOffBtn);
            this.volumePnl.Location = new System.Drawing.Point(662, 225);
            this.volumePnl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.volumePnl.Name = "volumePnl";
            this.volumePnl.Size = new System.Drawing.Size(46, 181);
            this.volumePnl.TabIndex = 13;
            this.volumePnl.Visible = false;
            // 
            // lblPer
            // 
            this.lblPer.AutoSize = true;
            this.lblPer.Location = new System.Drawing.Point(14, 8);
            this.lblPer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPer.Name = "lblPer";
            this.lblPer.Size = new System.Drawing.Size(29, 12);
            this.lblPer.TabIndex = 16;
            this.lblPer.Text = "100%";
            // 
            // volumeControl
            // 
            this.volumeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.volumeControl.Location = new System.Drawing.Point(14, 20);
            this.volumeControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.volumeControl.Maximum = 100;
            this.volumeControl.Name = "volumeControl";
            this.volumeControl.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.volumeControl.Size = new System.Drawing.Size(45, 135);
            this.volumeControl.TabIndex = 15;
            this.volumeControl.TickStyle = System.Windows.Forms.TickStyle.None;
            this.volumeControl.Value = 100;
            this.volumeControl.ValueChanged += new System.EventHandler(this.VolumeControl_ValueChanged);
            // 
            // soundOffBtn
            // 
            this.soundOffBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.soundOffBtn.BackColor = System.Drawing.Color.Transparent;
            this.soundOffBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.soundOffBtn.DisenabledImage = null;
            this.soundOffBtn.DownImage = null;
            this.soundOffBtn.HoverImage = null;
            this.soundOffBtn.Location = new System.Drawing.Point(17, 156);
            this.soundOffBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.soundOffBtn.Mode = false;
            this.soundOffBtn.Name = "soundOffBtn";
            this.soundOffBtn.NormalImage = null;
            this.soundOffBtn.Selected = false;
            this.soundOffBtn.SelectedImage = null;
            this.soundOffBtn.Size = new System.Drawing.Size(16, 16);
            this.soundOffBtn.TabIndex = 14;
            this.soundOffBtn.TabStop = false;
            this.soundOffBtn.Click += new System.EventHandler(this.soundOffBtn_Click);
            // 
            // ucVlcPlayer
            // 
            this.ucVlcPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucVlcPlayer.BackColor = System.Drawing.Color.Black;
            this.ucVlcPlayer.CurrentPosition = 0D;
            this.ucVlcPlayer.InitPlaytime = 0;
            this.ucVlcPlayer.Location = new System.Drawing.Point(1, 3);
            this.ucVlcPlayer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucVlcPlayer.Name = "ucVlcPlayer";
            this.ucVlcPlayer.PlayStatus = WeifenLuo.WinFormsUI.AudioVideoCtl.PlayStatus.Stopped;
            this.ucVlcPlayer.Size = new System.Drawing.Size(710, 404);
            this.ucVlcPlayer.TabIndex = 4;
            this.ucVlcPlayer.Volume = 0;
            this.ucVlcPlayer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            this.ucVlcPlayer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucVlcPlayer_MouseUp);
            // 
            // VideoPlayerUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.volumePnl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucVlcPlayer);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "VideoPlayerUc";
            this.Size = new System.Drawing.Size(712, 445);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playBtn)).EndInit();
            this.volumePnl.ResumeLayout(false);
            this.volumePnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.soundOffBtn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private System.Windows.Forms.Label lblplayeTime;


        /// <summary>
        /// Created in the components container with a 1000 ms interval; it drives timerPlay_Tick.
        /// </summary>
        protected System.Windows.Forms.Timer timerPlay;
        /// <summary>
        /// Its Maximum is replaced on every load with a duration in the same whole units as the
        /// player position.
        /// </summary>
        protected UCMediaSlider msPosition;
        protected System.Windows.Forms.Label lblTatolPlayTime;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private DorlaTo.Common.Controls.CustomButton.PictureButton playBtn;
        public System.Windows.Forms.Panel volumePnl;
        private DorlaTo.Common.Controls.CustomButton.PictureButton volumeBtn;
        private DorlaTo.Common.Controls.CustomButton.PictureButton soundOffBtn;
        private System.Windows.Forms.TrackBar volumeControl;
        private System.Windows.Forms.Label lblPer;
        /// <summary>
        /// Public, so outside code can change the player's volume, position or status without this
        /// control's buttons and labels following.
        /// </summary>
        public UCVlcPlayer ucVlcPlayer;

    }
}
