/*
 * Provides a transport toolbar (play, pause, stop, mute, volume, seek) that drives whichever
 * IMediaPlayer belongs to the UCSound or UCVideo control last passed to Show. Show swaps players
 * only when the incoming one differs, first stopping the old one and resetting the labels and
 * position slider through SetPreStop. The Start button opens the stored file when the player is
 * stopped, then ShowSoundValue copies volume and duration into the sliders and labels before
 * playback. From then on the one-second timerPlay moves the position slider until the end is
 * reached or playback stops. ShowPosition recomputes panel layout on every resize, and the
 * Disposed handler clears button images and drops all control references.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using AxWMPLib;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Json;
using DorlaTo.Common.Res;
using DorlaTo.ICore.ITeach;
using WeifenLuo.WinFormsUI.AudioVideoCtl;
using IMediaPlayer = WeifenLuo.WinFormsUI.AudioVideoCtl.IMediaPlayer;

namespace DorlaTo.CommonCon.AudioVideo
{
    public  partial class UcSoundToolWindow : TeachToolWindow
    {
        /// <summary>
        /// Player currently driven by the buttons and sliders; it stays null until Show receives a
        /// UCSound or UCVideo, and handlers that check for null do nothing before then.
        /// </summary>
        public IMediaPlayer IMediaPlayer;
        /// <summary>
        /// Mute state flipped by btnSound_Click; true means audible and selects the normal speaker
        /// icon in SoundImage.
        /// </summary>
        private bool HasSound = true;
        /// <summary>
        /// File handed to Open when Start is pressed while the player is stopped; updated by Show
        /// together with IMediaPlayer.
        /// </summary>
        public string MiediaFullFileName = "";
        /// <summary>
        /// Volume saved when muting and restored on unmute. If the first mute click happens with no
        /// player, HasSound still flips without saving, so a later unmute with a player restores
        /// this initial 50.
        /// </summary>
        private int OldSoundValue = 50;
        /// <summary>
        /// Top-left margin of the first panel; its Y is reused for all three panels.
        /// </summary>
        private Point DefultConPoint = new Point(3,3);
        public UcSoundToolWindow()
        {
            InitializeComponent();
            Disposed += new EventHandler(UcSoundToolWindow_Disposed);
            SizeChanged += new EventHandler(UcSoundToolWindow_SizeChanged);
            // Run layout once so the panels fit the designer size before any resize.
            ShowPosition();
        }

        /// <summary>
        /// With the designer width 497: panel12.X = 3+110+5 = 118, panel12.Width = 497-6-220-10 =
        /// 261, panel13.X = 118+261+5 = 384, msPosition.Width = 261-10-114-6 = 131, and the
        /// total-time label sits at 62+131+3 = 196. The 220 matches the two 110-wide side panels.
        /// </summary>
        private void ShowPosition()
        {
            panel11.Location = DefultConPoint;
            panel12.Location = new Point(panel11.Location.X + panel11.Width + 5,DefultConPoint.Y);
            panel12.Width = Width - 6 - 220 - 10;
            panel13.Location = new Point(panel12.Location.X + panel12.Width + 5, DefultConPoint.Y);
            msPosition.Location = new Point(62,6);
            msPosition.Width = panel12.Width - 10 - 114 - 6;
            lblTatolPlayTime.Location = new Point(msPosition.Location.X+msPosition.Width+3, 9);
        }

        void UcSoundToolWindow_SizeChanged(object sender, EventArgs e)
        {
            ShowPosition();
        }

        /// <summary>
        /// Images are cleared while the buttons are still referenced, and the timer is stopped
        /// before its fields are nulled, so no Tick runs against null controls. Only the player
        /// reference is dropped here; the player is not stopped.
        /// </summary>
        void UcSoundToolWindow_Disposed(object sender, EventArgs e)
        {
            DisposeImage();
            if (timerPlay != null)
            {
                timerPlay.Enabled = false;
                timerPlay.Dispose();
            }
            if (toolTip1 != null)
            {
                toolTip1.Dispose();
            }
            
            panel13= null ;
            btnSound=null;
            panel11=null;
            btnPause=null;
            btnStart=null;
            btnStop=null;
            panel12=null;
            ucMediaSlider=null;
            lblTatolPlayTime=null;
            lblplayeTime=null;
            msPosition=null;
            timerPlay=null;
            toolTip1=null;
            this.IMediaPlayer =null;
        }

        /// <summary>
        /// Button images come from resources and are skipped in design mode; the click and volume
        /// handlers are attached only here, so the buttons do nothing before the control loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                IntiaBGImage();
            }
            btnPause.Click += new EventHandler(btnPause_Click);
            btnStart.Click += new EventHandler(btnStart_Click);
            btnStop.Click += new EventHandler(btnStop_Click);
            btnSound.Click += new EventHandler(btnSound_Click);
            ucMediaSlider.ValueChanged += new UCMediaSlider.ValueChangedDelegate(ucMediaSlider_ValueChanged);
            this.BackColor = Color.FromArgb(245, 243, 244 );
        }

        public override void Show(  ICore.ITeach.ITeachControl control)
        {
            // The base window is shown for every extension except .mpg/.mpeg; the comparison is
            // case-sensitive, so ".MPG" still shows it.
            if (System.IO.Path.GetExtension(control.Model.ResourceFileName) !=".mpg" && System.IO.Path.GetExtension(control.Model.ResourceFileName) !=".mpeg")
            {
                base.Show(control);    
            }
                     
            // A control that is not a TeachControl yields null and matches neither branch, leaving
            // the current player untouched.
            var  c = control as TeachControl;
            if (c is UCSound)
            {
                //判断是否要销毁    原来的播放对象（类似弹出式控件切换）
                var newPlay = (c as UCSound).ucVlcPlayer;
                // Re-showing the same sound control keeps its playback state; only a different
                // player triggers the stop-and-reset.
                if (newPlay != IMediaPlayer)
                {
                    SetPreStop();
                    this.IMediaPlayer = newPlay;
                    MiediaFullFileName = c.Model.ResourceFileName ;
                }
            }
            else if (c is UCVideo)
            {
                // For .mpg/.mpeg the Windows Media Player host is made visible and loaded, yet the
                // vlc player below is still the one assigned to IMediaPlayer and driven by these
                // buttons.
                if (System.IO.Path.GetExtension(c.Model.ResourceFileName) == ".mpg" || System.IO.Path.GetExtension(c.Model.ResourceFileName) == ".mpeg")
                {
                    //mpg 和 mpeg 采用windows media player播放
                    (c as UCVideo).ucVlcPlayer.Visible = false;
                    (c as UCVideo).axWindowsMediaPlayer1.Visible =true ;
                    (c as UCVideo).SetMediaPlayer(c.Model.ResourceFileName);

                }
                else
                {
                    //其他格式采用vlc播放
                    (c as UCVideo).ucVlcPlayer.Visible =true ;
                    (c as UCVideo).axWindowsMediaPlayer1.Visible = false;
               
                }
                // Same swap rule as the sound branch: stop the old player, reset the UI, then
                // remember the new player and file.
                var newPlay = (c as UCVideo).ucVlcPlayer;
                if (newPlay != IMediaPlayer)
                {
                    SetPreStop();
                    this.IMediaPlayer = newPlay;
                    MiediaFullFileName = c.Model.ResourceFileName;
                }
             
            }
        }

        /// <summary>
        /// Unlike StopPlay, this also disables rather than stops the timer and resets the
        /// total-time label, since the next player's duration is not known yet.
        /// </summary>
        private void SetPreStop()
        {
            if (IMediaPlayer != null)
            {
                IMediaPlayer.Stop();
            }
            if (timerPlay != null)
            {
                timerPlay.Enabled = false;
            }
            lblplayeTime.Text = "00:00:00";
            lblTatolPlayTime.Text = "00:00:00";
            msPosition.Value = 0;
        }

        /// <summary>
        /// The volume slider's 0–100 range is passed straight through as the player volume.
        /// </summary>
        void ucMediaSlider_ValueChanged(object sender,EventArgs e)
        {
            if (IMediaPlayer != null)
            {
                IMediaPlayer.Volume = ucMediaSlider.Value;
            }
        }

        /// <summary>
        /// Example: at volume 70, the first click stores 70, sets 0 and moves the slider to 0; the
        /// next click restores 70. The flag and icon toggle even when there is no player.
        /// </summary>
        private void btnSound_Click(object sender,EventArgs e)
        {
            if (IMediaPlayer != null)
            {
                if (HasSound)
                {
                    OldSoundValue = IMediaPlayer.Volume;
                    IMediaPlayer.Volume = 0;

                    ucMediaSlider.Value = IMediaPlayer.Volume;
                }
                else
                {
                    IMediaPlayer.Volume = OldSoundValue;
                    ucMediaSlider.Value = IMediaPlayer.Volume;
                }
            }
            HasSound =!HasSound;
            SoundImage();
        }
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Clears the highlighted state of all transport buttons before stopping.
            ShowOrigion(sender);
            StopPlay();
        }

        /// <summary>
        /// 外部停止
        /// </summary>
        public void StopPlay()
        {
            if (IMediaPlayer != null)
            {
                IMediaPlayer.Stop();
            }
            if (timerPlay != null)
            {
                timerPlay.Stop();
            }
            // The total-time label is kept, so after a stop the length of the loaded file stays
            // visible.
            lblplayeTime.Text = "00:00:00";
            msPosition.Value = 0;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            ShowOrigion(sender);
            if (IMediaPlayer != null)
            {
                // Only a stopped player is reopened, so pressing Start after Pause resumes from
                // the paused position instead of restarting.
                if (IMediaPlayer.PlayStatus == PlayStatus.Stop)
                {
                    IMediaPlayer.Open(MiediaFullFileName);
                }
                // Called after Open so Duration is available to set the position slider maximum
                // that the timer compares against.
                ShowSoundValue();
                IMediaPlayer.Play();
                if (timerPlay != null)
                {
                    timerPlay.Start();
                }
            }
            // Re-enables Pause, which disables itself when clicked; this happens even with no
            // player.
            btnPause.Enabled = true;
        }

        /// <summary>
        /// 暂停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPause_Click(object sender, EventArgs e)
        {
            ShowOrigion(sender);
            if (timerPlay != null)
            {
                timerPlay.Stop();
            }
            if (IMediaPlayer != null)
            {
                IMediaPlayer.Pause();
            }
            // Pause stays disabled until Start is pressed again.
            btnPause.Enabled = false;
        }

        private void IntiaBGImage()
        {
            btnPause.Text = "";
            btnStart.Text = "";
            btnStop.Text = "";
            btnSound.Text = "";
            InitialImage();
            SoundImage();
        }


        /// <summary>
        /// Clears Selected on the three transport buttons so none keeps its selected image after
        /// another action.
        /// </summary>
        private void ShowOrigion(object sender)
        {
            if (btnPause.Selected)
            {
                btnPause.Selected = false;
            }
            if (btnStart.Selected)
            {
                btnStart.Selected = false;
            }
            if (btnStop.Selected)
            {
                btnStop.Selected = false;
            }
        }

        /// <summary>
        /// The same image is set for all four button states, so the speaker icon does not change on
        /// hover or press; only the mute state picks the image.
        /// </summary>
        private void SoundImage()
        {
            if (HasSound)
            {
                Expression<Func<ButtonEx, Image>> expNormalImage = t => t.NormalImage;
                btnSound.SetImage(expNormalImage, ImageResource.teach_playercmd_V_up);
                Expression<Func<ButtonEx, Image>> expHoverImage = t => t.HoverImage;
                btnSound.SetImage(expHoverImage, ImageResource.teach_playercmd_V_up);
                Expression<Func<ButtonEx, Image>> expDownImage = t => t.DownImage;
                btnSound.SetImage(expDownImage, ImageResource.teach_playercmd_V_up);
                Expression<Func<ButtonEx, Image>> expSelectedImage = t => t.SelectedImage;
                btnSound.SetImage(expSelectedImage, ImageResource.teach_playercmd_V_up);
                return;
            }

            Expression<Func<ButtonEx, Image>> expNormalImage1 = t => t.NormalImage;
            btnSound.SetImage(expNormalImage1, ImageResource.teach_playercmd_Vclose_up);
            Expression<Func<ButtonEx, Image>> expHoverImage1 = t => t.HoverImage;
            btnSound.SetImage(expHoverImage1, ImageResource.teach_playercmd_Vclose_up);
            Expression<Func<ButtonEx, Image>> expDownImage1 = t => t.DownImage;
            btnSound.SetImage(expDownImage1, ImageResource.teach_playercmd_Vclose_up);
            Expression<Func<ButtonEx, Image>> expSelectedImage1 = t => t.SelectedImage;
            btnSound.SetImage(expSelectedImage1, ImageResource.teach_playercmd_Vclose_up);
        }

        /// <summary>
        /// 会组件对象附带设置进度条最大值和音量大小
        /// </summary>
        public void ShowSoundValue()
        {
            if (IMediaPlayer != null)
            {
                ucMediaSlider.Value =IMediaPlayer.Volume;
                // The duration is truncated to int, e.g. 125.7 gives a maximum of 125.
                msPosition.Maximum = (int) IMediaPlayer.Duration;
                lblTatolPlayTime.Text = IMediaPlayer.DurationString;
            }
        }
        /// <summary>
        /// 外部播放
        /// </summary>
        public void StartPlay()
        {
            // Passes a null sender, which ShowOrigion never reads.
            btnStart_Click(null, null);
        }

        /// <summary>
        /// True while the mouse button is held on the position slider; lets MouseMove seek only
        /// during a drag.
        /// </summary>
        protected bool IsHoverOverPosition{ get; set; }

        private void FrmVlcVideoPlayer_Load(object sender, EventArgs e)
        {
            timerPlay.Tick += timerPlay_Tick;
        }

        /// <summary>
        /// Runs every 1000 ms. Example: with Maximum 125 and CurrentPosition 125.4, tem is 125 ≥
        /// 125, so playback stops and the slider and elapsed label reset. Any exception while
        /// reading the position just stops the timer. A status other than Playing, such as after
        /// Pause, also resets the elapsed label and slider to zero.
        /// </summary>
        private void timerPlay_Tick(object Sender, EventArgs e)
        {
            if (IMediaPlayer.PlayStatus == PlayStatus.Playing)
            {
                try
                {
                    int tem = (int)IMediaPlayer.CurrentPosition;
                    if (tem >= msPosition.Maximum || IMediaPlayer.IsPlaying()==false )
                    {
                        IMediaPlayer.Stop();
                        timerPlay.Enabled = false;
                        lblplayeTime.Text = "00:00:00";
                        msPosition.Value = 0;
                    }
                    else
                    {
                        msPosition.Value = tem;
                        lblplayeTime.Text = IMediaPlayer.CurrentPositionString;
                    }
                }
                catch
                {
                    timerPlay.Enabled = false;
                }
            }
            else
            {
                timerPlay.Enabled = false;
                lblplayeTime.Text = "00:00:00";
                msPosition.Value = 0;
            }
        }

        /// <summary>
        /// Begins a drag so MouseMove starts seeking.
        /// </summary>
        private void msPosition_MouseDown(object sender, MouseEventArgs e)
        {
            IsHoverOverPosition = true;
        }

        /// <summary>
        /// Seeks to the released slider value and restarts the timer whatever the play status; if
        /// the player is not playing, the next Tick turns the timer off and resets the display.
        /// </summary>
        private void msPosition_MouseUp(object sender, MouseEventArgs e)
        {
            IsHoverOverPosition = false;
            IMediaPlayer.CurrentPosition = msPosition.Value;
            lblplayeTime.Text = IMediaPlayer.CurrentPositionString;
            timerPlay.Enabled = true;
        }

        /// <summary>
        /// Seeks continuously during a drag, but only while playing, so dragging while paused moves
        /// just the slider until MouseUp.
        /// </summary>
        private void msPosition_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsHoverOverPosition)
            {
                if (IMediaPlayer.PlayStatus == PlayStatus.Playing)
                {
                    IMediaPlayer.CurrentPosition = msPosition.Value;
                    lblplayeTime.Text = IMediaPlayer.CurrentPositionString;
                    timerPlay.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Fixed to the designer size, not the current Size, so the host gets 497×37 even after
        /// resizing.
        /// </summary>
        public override Size WindowSize
        {
            get { return new Size(497, 37) ; }
        }

        /// <summary>
        /// Sets the up, over, down and selected images for each of the three transport buttons via
        /// property expressions.
        /// </summary>
        private void InitialImage()
        {
            Expression<Func<ButtonEx, Image>> expNormalImagepause = t => t.NormalImage;
            btnPause.SetImage(expNormalImagepause, ImageResource.teach_playercmd_pause_up);
            Expression<Func<ButtonEx, Image>> expHoverImagepause = t => t.HoverImage;
            btnPause.SetImage(expHoverImagepause, ImageResource.teach_playercmd_pause_over);
            Expression<Func<ButtonEx, Image>> expDownImagepause = t => t.DownImage;
            btnPause.SetImage(expDownImagepause, ImageResource.teach_playercmd_pause_down);
            Expression<Func<ButtonEx, Image>> expSelectedImagepause = t => t.SelectedImage;
            btnPause.SetImage(expSelectedImagepause, ImageResource.teach_playercmd_pause_selected);


            Expression<Func<ButtonEx, Image>> expNormalImagestart = t => t.NormalImage;
            btnStart.SetImage(expNormalImagestart, ImageResource.teach_playercmd_play_up);
            Expression<Func<ButtonEx, Image>> expHoverImagestart = t => t.HoverImage;
            btnStart.SetImage(expHoverImagestart, ImageResource.teach_playercmd_play_over);
            Expression<Func<ButtonEx, Image>> expDownImagestart = t => t.DownImage;
            btnStart.SetImage(expDownImagestart, ImageResource.teach_playercmd_play_down);
            Expression<Func<ButtonEx, Image>> expSelectedImagestart = t => t.SelectedImage;
            btnStart.SetImage(expSelectedImagestart, ImageResource.teach_playercmd_play_selected);


            Expression<Func<ButtonEx, Image>> expNormalImagestop = t => t.NormalImage;
            btnStop.SetImage(expNormalImagestop, ImageResource.teach_playercmd_stop_up);
            Expression<Func<ButtonEx, Image>> expHoverImagestop = t => t.HoverImage;
            btnStop.SetImage(expHoverImagestop, ImageResource.teach_playercmd_stop_over);
            Expression<Func<ButtonEx, Image>> expDownImagestop = t => t.DownImage;
            btnStop.SetImage(expDownImagestop, ImageResource.teach_playercmd_stop_down);
            Expression<Func<ButtonEx, Image>> expSelectedImagestop = t => t.SelectedImage;
            btnStop.SetImage(expSelectedImagestop, ImageResource.teach_playercmd_stop_selected);
        }

        /// <summary>
        /// Sets all sixteen image slots of the four buttons to null, including the sound button
        /// whose images SoundImage set.
        /// </summary>
        private void DisposeImage()
        {
            Expression<Func<ButtonEx, Image>> expNormalImagepause = t => t.NormalImage;
            btnPause.SetImage(expNormalImagepause, null);
            Expression<Func<ButtonEx, Image>> expHoverImagepause = t => t.HoverImage;
            btnPause.SetImage(expHoverImagepause, null);
            Expression<Func<ButtonEx, Image>> expDownImagepause = t => t.DownImage;
            btnPause.SetImage(expDownImagepause, null);
            Expression<Func<ButtonEx, Image>> expSelectedImagepause = t => t.SelectedImage;
            btnPause.SetImage(expSelectedImagepause, null);
            Expression<Func<ButtonEx, Image>> expNormalImagestart = t => t.NormalImage;
            btnStart.SetImage(expNormalImagestart, null);
            Expression<Func<ButtonEx, Image>> expHoverImagestart = t => t.HoverImage;
            btnStart.SetImage(expHoverImagestart, null);
            Expression<Func<ButtonEx, Image>> expDownImagestart = t => t.DownImage;
            btnStart.SetImage(expDownImagestart, null);
            Expression<Func<ButtonEx, Image>> expSelectedImagestart = t => t.SelectedImage;
            btnStart.SetImage(expSelectedImagestart, null);
            Expression<Func<ButtonEx, Image>> expNormalImagestop = t => t.NormalImage;
            btnStop.SetImage(expNormalImagestop, null);
            Expression<Func<ButtonEx, Image>> expHoverImagestop = t => t.HoverImage;
            btnStop.SetImage(expHoverImagestop, null);
            Expression<Func<ButtonEx, Image>> expDownImagestop = t => t.DownImage;
            btnStop.SetImage(expDownImagestop, null);
            Expression<Func<ButtonEx, Image>> expSelectedImagestop = t => t.SelectedImage;
            btnStop.SetImage(expSelectedImagestop, null );
            Expression<Func<ButtonEx, Image>> expNormalImagesound = t => t.NormalImage;
            btnSound.SetImage(expNormalImagesound, null);
            Expression<Func<ButtonEx, Image>> expHoverImagesound= t => t.HoverImage;
            btnSound.SetImage(expHoverImagesound, null);
            Expression<Func<ButtonEx, Image>> expDownImagesound = t => t.DownImage;
            btnSound.SetImage(expDownImagesound, null);
            Expression<Func<ButtonEx, Image>> expSelectedImagesound= t => t.SelectedImage;
            btnSound.SetImage(expSelectedImagesound, null );
        }
    }
}
