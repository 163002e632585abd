/*
 * Plays one audio file through a hidden VLC-based player control and mirrors its state in a custom
 * slider, two time labels, a play/pause picture button and a pop-up volume panel. InitialData
 * opens the file, sets the slider range from the duration, copies the volume into the volume bar
 * and calls StartPlay. From then on a 1000 ms timer polls the position and, at the end, resets
 * everything to a stopped state. The play, seek, mute and volume handlers each set the player, the
 * button images and the flags _IsPlay, _HasSound and _IsShowVolume together, so any change to one
 * path has to keep the others consistent. Mouse presses on the background, the bottom bar and the
 * slider all close the volume pop-up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.AudioVideoCtl;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Res;
using System.IO;
using DorlaTo.CustomControl.Controls;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;
using System.Xml.Serialization;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// Playback panel that drives a hidden UCVlcPlayer. The slider, the time labels, the play
    /// button images, _IsPlay and PlayStatus are kept in step by hand in each handler.
    /// </summary>
    public class AudioPlayerUc : UserControl
    {
        /// <summary>
        /// The player is hidden and 20x25 px, so it is never seen and only plays sound. Because it
        /// is public, it can be changed from outside without the slider, labels or flags here
        /// following.
        /// </summary>
        public UCVlcPlayer ucVlcPlayer;
        /// <summary>
        /// Starts true to match the pause image set in Inital, so the first user click on the play
        /// button pauses.
        /// </summary>
        private bool _IsPlay = true;
        /// <summary>
        /// Set to a 1000 ms interval in the designer, so the slider and elapsed label move at most
        /// once a second. Its Tick is attached only at run time, in AudioPlayerUc_Load.
        /// </summary>
        protected Timer timerPlay;
        /// <summary>
        /// True only between MouseDown and MouseUp on msPosition. MouseMove reads it to tell a drag
        /// from a plain hover.
        /// </summary>
        protected bool IsHoverOverPosition { get; set; }
        private PictureBox pictureBox;
        /// <summary>
        /// The volume pop-up. It starts hidden, and every open or close also sets _IsShowVolume.
        /// </summary>
        public Panel volumePnl;
        private Label lblPer;
        private TrackBar volumeControl;
        private PictureButton soundOffBtn;
        private Panel panel1;
        private PictureButton volumeBtn;
        /// <summary>
        /// Always set together with volumePnl.Visible, so that the toggle in volumeBtn_Click flips
        /// the pop-up rather than repeating its current state.
        /// </summary>
        public bool _IsShowVolume = false;
        /// <summary>
        /// Turns false only in the mute branch of soundOffBtn_Click. Unmute sets it true again, and
        /// so does any volume bar change above zero.
        /// </summary>
        private bool _HasSound = true;
        /// <summary>
        /// The designer gives it a Maximum of 10. InitialData replaces this with the media
        /// duration.
        /// </summary>
        protected UCMediaSlider msPosition;
        private PictureButton playBtn;
        /// <summary>
        /// The starting 50 is overwritten before it can be read. _HasSound only turns false in the
        /// mute branch, which saves the current volume here before any unmute reads it.
        /// </summary>
        private int _OldSoundValue = 50;
        protected Label lblplayeTime;
        protected Label label1;
        protected Label lblTatolPlayTime;

        public AudioPlayerUc()
        {
            // Must run first, because Inital and CreatePath both use the controls it creates.
            InitializeComponent();
            Inital();
            CreatePath(this.volumePnl.Width, this.volumePnl.Height);
            // Subscribed here rather than in the designer, so the Load work lives next to the
            // DesignMode check.
            this.Load += new System.EventHandler(AudioPlayerUc_Load);
        }

        private void Inital()
        {
            // The designer leaves every button image null, so all images are assigned in code. The
            // play button starts on the pause image.
            this.pictureBox.BackgroundImage = ImageResource.teachmap_player_audio_background;

            this.playBtn.DownImage = ImageResource.teachmap_player_audio_puase;
            this.playBtn.HoverImage = ImageResource.teachmap_player_audio_puase;
            this.playBtn.NormalImage = ImageResource.teachmap_player_audio_puase;
            this.playBtn.SelectedImage = ImageResource.teachmap_player_audio_puase;

            this.volumeBtn.DownImage = ImageResource.teachmap_player_audio_volume;
            this.volumeBtn.HoverImage = ImageResource.teachmap_player_audio_volume;
            this.volumeBtn.NormalImage = ImageResource.teachmap_player_audio_volume;
            this.volumeBtn.SelectedImage = ImageResource.teachmap_player_audio_volume;

            this.soundOffBtn.DownImage = ImageResource.teachmap_player_sound_down;
            this.soundOffBtn.HoverImage = ImageResource.teachmap_player_sound_down;
            this.soundOffBtn.NormalImage = ImageResource.teachmap_player_sound_up;
            this.soundOffBtn.SelectedImage = ImageResource.teachmap_player_sound_up;
        }

        private void AudioPlayerUc_Load(object sender, EventArgs e)
        {
            try
            {
                if (!this.DesignMode)
                {
                    // Hooked here instead of in the designer, so the timer never drives the player
                    // at design time.
                    timerPlay.Tick += new EventHandler(timerPlay_Tick);
                    //设置媒体播放器的音量
                    ucVlcPlayer.Volume = 100;
                    // Stretches the slider to stop 10 px short of the elapsed-time label. With the
                    // designer layout this gives 462 - 13 - 10 = 439 px.
                    msPosition.Size = new Size(lblplayeTime.Location.X - msPosition.Location.X - 10, msPosition.Size.Height);
                }
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace, so this try behaves
                // as if it were absent. The same applies to the other catch blocks that only
                // rethrow.
                throw;
            }
        }

        /// <summary>
        /// Runs every 1000 ms. It does nothing unless PlayStatus is MEDIA_PLAYING, so an enabled
        /// timer while paused is harmless.
        /// </summary>
        private void timerPlay_Tick(object sender, EventArgs e)
        {
            try
            {
                if (ucVlcPlayer.PlayStatus == PlayStatus.MEDIA_PLAYING)
                {
                    // The cast truncates, so the slider and label move in whole units.
                    int pos = (int)ucVlcPlayer.CurrentPosition;
                    // Playback ends either when the position reaches the slider maximum or when
                    // the player reports it is no longer playing. Both cases reset to the stopped
                    // state.
                    if (pos >= msPosition.Maximum || !ucVlcPlayer.IsPlaying())
                    {
                        // Stops the player first, so the end state does not depend on how the
                        // player itself ends playback.
                        ucVlcPlayer.Stop();
                        // Polling stops here until play or a seek turns the timer back on.
                        timerPlay.Enabled = false;
                        lblplayeTime.Text = "00:00:00";
                        msPosition.Value = 0;
                        // Switches to the play image, so the button again shows what the next
                        // click will do.
                        playBtn.DownImage = ImageResource.teachmap_player_audio_play;
                        playBtn.HoverImage = ImageResource.teachmap_player_audio_play;
                        playBtn.NormalImage = ImageResource.teachmap_player_audio_play;
                        playBtn.SelectedImage = ImageResource.teachmap_player_audio_play;
                        // Setting the status away from playing keeps later ticks idle, even if the
                        // timer is turned back on by a seek.
                        ucVlcPlayer.PlayStatus = PlayStatus.MEDIA_STOPPED;
                        // With _IsPlay false, the next click on the play button calls Play.
                        _IsPlay = false;
                    }
                    else
                    {
                        // Here pos is below msPosition.Maximum, because the branch above catches
                        // every value at or past it.
                        msPosition.Value = pos;
                        lblplayeTime.Text = ucVlcPlayer.CurrentPositionString;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pressing on the slider also closes the volume pop-up, like the other MouseDown handlers.
        /// </summary>
        private void msPosition_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Marks a drag in progress, which MouseMove checks. MouseUp clears it.
                IsHoverOverPosition = true;
                if (_IsShowVolume)
                {
                    volumePnl.Visible = false;
                    _IsShowVolume = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void msPosition_MouseUp(object sender, MouseEventArgs e)
        {
            //判断当前是否拖动进度条         
            IsHoverOverPosition = false;
            // Seeks even while paused. The timer is re-enabled, but its tick stays idle until
            // PlayStatus is playing again.
            ucVlcPlayer.CurrentPosition = msPosition.Value;
            // The label is read back from the player after the seek instead of being formatted
            // from the slider value.
            lblplayeTime.Text = ucVlcPlayer.CurrentPositionString;
            timerPlay.Enabled = true;
        }

        private void msPosition_MouseMove(object sender, MouseEventArgs e)
        {
            // Live seeking happens only during a drag that began on the slider, and only while
            // playing.
            if (IsHoverOverPosition && (ucVlcPlayer.PlayStatus == PlayStatus.MEDIA_PLAYING))
            {
                // Each mouse move during a drag seeks again. The player therefore follows the
                // thumb while the drag is still in progress.
                ucVlcPlayer.CurrentPosition = msPosition.Value;
                lblplayeTime.Text = ucVlcPlayer.CurrentPositionString;
                timerPlay.Enabled = true;
            }
        }

        public void ShowSoundValue()
        {
            // TrackBar accepts only 0..100 here. A value outside that throws. A changed value
            // fires trackBar1_ValueChanged, which writes it back to the player and updates lblPer.
            this.volumeControl.Value = ucVlcPlayer.Volume;
        }

        public void StartPlay()
        {
            try
            {
                // A null sender takes the programmatic branch of playBtn_Click. It only starts the
                // timer and shows the pause image. It neither toggles _IsPlay nor calls Play, so
                // _IsPlay is set here to match the pause image.
                playBtn_Click(null, null);
                _IsPlay = true;
                // This fires volumeControl's ValueChanged only if the value actually changes. In
                // that case the value is written back to the player and lblPer.
                this.volumeControl.Value = ucVlcPlayer.Volume;
                // StartPlay never calls Play itself. It only sets this status and, through
                // playBtn_Click, enables the timer. Without this line timerPlay_Tick would stay
                // idle, because it acts only while the status is MEDIA_PLAYING.
                ucVlcPlayer.PlayStatus = PlayStatus.MEDIA_PLAYING;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void InitialData(string filename, string title)
        {
            try
            {
                // Raises the slider above its siblings in panel1, so it is drawn on top and
                // receives the mouse first.
                this.msPosition.BringToFront();
                FileInfo _ChooseFile = new FileInfo(filename);
                // Sets this control's own Text to the title. Nothing in this class displays Text.
                Text = title;
                // Repaints synchronously before Open runs, so the control is drawn before any
                // delay from opening the file.
                this.Refresh();
                ucVlcPlayer.Open(filename);
                // The slider counts in whole duration units, and the tick compares CurrentPosition
                // against this Maximum. Open must run before Duration is read, and Maximum must be
                // set before StartPlay starts the timer.
                msPosition.Maximum = (int)ucVlcPlayer.Duration;
                // The total label is set once per file. Only the elapsed label is updated
                // afterwards.
                lblTatolPlayTime.Text = ucVlcPlayer.DurationString;
                ShowSoundValue();
                StartPlay();
            }
            catch (Exception)
            {
                // Any exception from this method lands here, including a path that FileInfo
                // rejects or a failed Open. The file is then passed to RunProcessService with an
                // empty first argument.
                DorlaTo.CustomControl.Controls.RunProcessService.RunProcess("", filename);
            }
        }



        /// <summary>  
        /// 将矩形变成圆角矩形  
        /// </summary>  
        /// <param name="width">矩形宽度</param>  
        /// <param name="height">矩形高度</param>  
        /// <returns>圆角矩形路径</returns>  
        /// <remarks>  
        /// 画圆角使用从两个点开始，因为角的大小为6，因此要往矩形项点往下走6，往右走6，开始画点，  
        /// 到下一个ding点，再往反方向走6  
        /// </remarks>  
        private static GraphicsPath CreatePath1(int width, int height)
        {
            try
            {
                List<Point> pList = new List<Point>();
                pList.Add(new Point(0, 6));
                pList.Add(new Point(6, 0));
                pList.Add(new Point(width - 6, 0));
                pList.Add(new Point(width, 6));
                pList.Add(new Point(width, height - 6));
                pList.Add(new Point(width - 6, height));
                pList.Add(new Point(6, height));
                pList.Add(new Point(0, height - 6));
                Point[] pArray = pList.ToArray();
                GraphicsPath path = new GraphicsPath();
                path.AddPolygon(pArray);
                return path;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Called once from the constructor with volumePnl's size, 39x151 from the designer. It
        /// draws through a Graphics object from CreateGraphics, onto which a new blank bitmap is
        /// drawn under a 90-degree rotation.
        /// </summary>
        private void CreatePath(int width, int height)
        {
            try
            {
                //获取控件绘图面
                Graphics g = this.volumePnl.CreateGraphics();
                //创建1个位图    
                Image b = new Bitmap(width, height, g);
                // The integer halves are taken height first. For 39x151 this gives 151/2 = 75 and
                // 39/2 = 19, so the rotation centre is (75, 19). The bitmap is drawn at that same
                // point.
                PointF point = new PointF(height / 2, width / 2);
                //创建1个转换矩阵给指定旋转      
                Matrix m = new Matrix();
                //旋转变换矩阵      
                m.RotateAt(90, point, MatrixOrder.Append);
                //给指定画图变换矩阵     
                g.Transform = m;
                g.DrawImage(b, new Point(height / 2, width / 2));
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void RotateVolumePanel(int width, int height)
        {
            try
            {
                Graphics g = this.volumePnl.CreateGraphics();
                float i = 90F;
                while (i < 360)
                {
                    Image img = new Bitmap(width, height);
                    TextureBrush texBrush = new TextureBrush(img);
                    this.volumePnl.Refresh();
                    texBrush.RotateTransform(i);//设置旋转角度  
                    g.FillRectangle(texBrush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
                    i += 0.5f;
                    System.Threading.Thread.Sleep(50);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void playBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // A null sender comes only from StartPlay. Real clicks always pass the button, so
                // they take the toggle below.
                if (sender == null)
                {
                    timerPlay.Enabled = true;
                    playBtn.DownImage = ImageResource.teachmap_player_audio_puase;
                    playBtn.HoverImage = ImageResource.teachmap_player_audio_puase;
                    playBtn.NormalImage = ImageResource.teachmap_player_audio_puase;
                    playBtn.SelectedImage = ImageResource.teachmap_player_audio_puase;
                    return;
                }

                // Toggled before the branch. Since StartPlay leaves _IsPlay true, the first real
                // click sets it false and pauses.
                _IsPlay = !_IsPlay;
                if (_IsPlay)
                {
                    // Resumes from the player's current position, including any seek made while
                    // paused.
                    ucVlcPlayer.Play();
                    timerPlay.Enabled = true;
                    playBtn.DownImage = ImageResource.teachmap_player_audio_puase;
                    playBtn.HoverImage = ImageResource.teachmap_player_audio_puase;
                    playBtn.NormalImage = ImageResource.teachmap_player_audio_puase;
                    playBtn.SelectedImage = ImageResource.teachmap_player_audio_puase;
                    ucVlcPlayer.PlayStatus = PlayStatus.MEDIA_PLAYING;
                }
                else
                {
                    // The timer is switched off with the pause, so the slider and elapsed label
                    // freeze at the paused position.
                    ucVlcPlayer.Pause();
                    timerPlay.Enabled = false;
                    playBtn.DownImage = ImageResource.teachmap_player_audio_play;
                    playBtn.HoverImage = ImageResource.teachmap_player_audio_play;
                    playBtn.NormalImage = ImageResource.teachmap_player_audio_play;
                    playBtn.SelectedImage = ImageResource.teachmap_player_audio_play;
                    // Recording MEDIA_PAUSED makes MouseMove stop live seeking until play resumes.
                    // A MouseUp seek still applies.
                    ucVlcPlayer.PlayStatus = PlayStatus.MEDIA_PAUSED;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void volumeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // _IsShowVolume must mirror volumePnl.Visible, because every close path clears
                // both together.
                _IsShowVolume = !_IsShowVolume;
                if (_IsShowVolume)
                {
                    // Only the visibility changes. The pop-up keeps the same position and volume
                    // value each time it opens.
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

        private void soundOffBtn_Click(object sender, EventArgs e)
        {
            try
            {
                _HasSound = !_HasSound;
                if (_HasSound)
                {
                    // Restores the level saved by the last mute.
                    ucVlcPlayer.Volume = _OldSoundValue;
                    // Setting the volume bar fires ValueChanged, which writes the same value back
                    // to the player. If the level is above zero, it also sets the same sound-on
                    // images a second time. For example, muting at 70 saves 70, and unmuting
                    // restores 70. If the bar was already at 0 when muting, 0 is saved and unmute
                    // restores 0.
                    this.volumeControl.Value = ucVlcPlayer.Volume;
                    this.soundOffBtn.DownImage = ImageResource.teachmap_player_sound_down;
                    this.soundOffBtn.HoverImage = ImageResource.teachmap_player_sound_down;
                    this.soundOffBtn.NormalImage = ImageResource.teachmap_player_sound_up;
                    this.soundOffBtn.SelectedImage = ImageResource.teachmap_player_sound_up;
                    this.volumeBtn.DownImage = ImageResource.teachmap_player_audio_volume;
                    this.volumeBtn.HoverImage = ImageResource.teachmap_player_audio_volume;
                    this.volumeBtn.NormalImage = ImageResource.teachmap_player_audio_volume;
                    this.volumeBtn.SelectedImage = ImageResource.teachmap_player_audio_volume;
                }
                else
                {
                    // The level is saved before zeroing so that unmute can restore it.
                    _OldSoundValue = ucVlcPlayer.Volume;
                    ucVlcPlayer.Volume = 0;
                    // Setting 0 fires ValueChanged, which leaves the muted icons in place because
                    // the volume is not above zero.
                    this.volumeControl.Value = ucVlcPlayer.Volume;
                    this.soundOffBtn.DownImage = ImageResource.teachmap_player_sound_colse_down;
                    this.soundOffBtn.HoverImage = ImageResource.teachmap_player_sound_colse_down;
                    this.soundOffBtn.NormalImage = ImageResource.teachmap_player_sound_colse_up;
                    this.soundOffBtn.SelectedImage = ImageResource.teachmap_player_sound_colse_up;
                    this.volumeBtn.DownImage = ImageResource.teachmap_player_audio_mute;
                    this.volumeBtn.HoverImage = ImageResource.teachmap_player_audio_mute;
                    this.volumeBtn.NormalImage = ImageResource.teachmap_player_audio_mute;
                    this.volumeBtn.SelectedImage = ImageResource.teachmap_player_audio_mute;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Clicking anywhere outside the pop-up hides it. _IsShowVolume is cleared with it so that
        /// volumeBtn_Click's toggle stays correct.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (_IsShowVolume)
            {
                this.volumePnl.Visible = false;
                _IsShowVolume = false;
            }
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The bar's range is 0 to 100 from the designer, so the player volume set here
                // always stays within that range.
                this.ucVlcPlayer.Volume = this.volumeControl.Value;
                // For example, a bar value of 35 shows "35%".
                lblPer.Text = string.Format("{0}%", this.volumeControl.Value);

                // Only a value above zero changes _HasSound and the icons here. Reaching zero from
                // the slider leaves them as they are.
                if (this.ucVlcPlayer.Volume > 0)
                {
                    // Dragging the bar above zero ends a mute. The next click on soundOffBtn then
                    // mutes again instead of restoring _OldSoundValue.
                    _HasSound = true;
                    this.soundOffBtn.DownImage = ImageResource.teachmap_player_sound_down;
                    this.soundOffBtn.HoverImage = ImageResource.teachmap_player_sound_down;
                    this.soundOffBtn.NormalImage = ImageResource.teachmap_player_sound_up;
                    this.soundOffBtn.SelectedImage = ImageResource.teachmap_player_sound_up;
                    this.volumeBtn.DownImage = ImageResource.teachmap_player_audio_volume;
                    this.volumeBtn.HoverImage = ImageResource.teachmap_player_audio_volume;
                    this.volumeBtn.NormalImage = ImageResource.teachmap_player_audio_volume;
                    this.volumeBtn.SelectedImage = ImageResource.teachmap_player_audio_volume;
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        private void pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // pictureBox covers the whole control (849x464, the same as the control's own size).
            // Clicks on the background therefore reach this handler rather than Control_MouseDown.
            if (_IsShowVolume)
            {
                volumePnl.Visible = false;
                _IsShowVolume = false;
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Catches presses on the empty parts of the bottom bar. Presses on its child buttons
            // raise their own events instead of this one.
            if (_IsShowVolume)
            {
                this.volumePnl.Visible = false;
                _IsShowVolume = false;
            }
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds timerPlay, so disposing it here also disposes the timer. The child
            // controls are disposed by the base class through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerPlay = new System.Windows.Forms.Timer(this.components);
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.volumePnl = new System.Windows.Forms.Panel();
            this.lblPer = new System.Windows.Forms.Label();
            this.volumeControl = new System.Windows.Forms.TrackBar();
            this.soundOffBtn = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.msPosition = new WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider();
            this.volumeBtn = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.lblplayeTime = new System.Windows.Forms.Label();
            this.lblTatolPlayTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.playBtn = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.ucVlcPlayer = new WeifenLuo.WinFormsUI.AudioVideoCtl.UCVlcPlayer();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.volumePnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soundOffBtn)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // timerPlay
            // 
            this.timerPlay.Interval = 1000;
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(849, 464);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 16;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            // 
            // volumePnl
            // 
            this.volumePnl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.volumePnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(146)))), ((int)(((byte)(40)))));
            this.volumePnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.volumePnl.Controls.Add(this.lblPer);
            this.volumePnl.Controls.Add(this.volumeControl);
            this.volumePnl.Controls.Add(this.soundOffBtn);
            this.volumePnl.Location = new System.Drawing.Point(660, 236);
            this.volumePnl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.volumePnl.Name = "volumePnl";
            this.volumePnl.Size = new System.Drawing.Size(39, 151);
            this.volumePnl.TabIndex = 18;
            this.volumePnl.Visible = false;
            // 
            // lblPer
            // 
            this.lblPer.AutoSize = true;
            this.lblPer.Location = new System.Drawing.Point(7, 9);
            this.lblPer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPer.Name = "lblPer";
            this.lblPer.Size = new System.Drawing.Size(29, 12);
            this.lblPer.TabIndex = 17;
            this.lblPer.Text = "100%";
            // 
            // volumeControl
            // 
            this.volumeControl.Location = new System.Drawing.Point(8, 22);
            this.volumeControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.volumeControl.Maximum = 100;
            this.volumeControl.Name = "volumeControl";
            this.volumeControl.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.volumeControl.Size = new System.Drawing.Size(45, 104);
            this.volumeControl.TabIndex = 15;
            this.volumeControl.TickStyle = System.Windows.Forms.TickStyle.None;
            this.volumeControl.Value = 100;
            this.volumeControl.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // soundOffBtn
            // 
            this.soundOffBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.soundOffBtn.BackColor = System.Drawing.Color.Transparent;
            this.soundOffBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.soundOffBtn.DisenabledImage = null;
            this.soundOffBtn.DownImage = null;
            this.soundOffBtn.HoverImage = null;
            this.soundOffBtn.Location = new System.Drawing.Point(11, 128);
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
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(146)))), ((int)(((byte)(40)))));
            this.panel1.Controls.Add(this.msPosition);
            this.panel1.Controls.Add(this.volumeBtn);
            this.panel1.Controls.Add(this.lblplayeTime);
            this.panel1.Controls.Add(this.lblTatolPlayTime);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.playBtn);
            this.panel1.Location = new System.Drawing.Point(67, 362);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(736, 92);
            this.panel1.TabIndex = 17;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // msPosition
            // 
            this.msPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.msPosition.Animated = false;
            this.msPosition.AnimationSize = 0.2F;
            this.msPosition.AnimationSpeed = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.AnimateSpeed.Running;
            this.msPosition.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.msPosition.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.msPosition.AutoSize = true;
            this.msPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(146)))), ((int)(((byte)(40)))));
            this.msPosition.BackGroundImage = null;
            this.msPosition.ButtonAccentColor = System.Drawing.Color.DarkSlateGray;
            this.msPosition.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(214)))));
            this.msPosition.ButtonColor = System.Drawing.Color.PaleGreen;
            this.msPosition.ButtonCornerRadius = ((uint)(4u));
            this.msPosition.ButtonSize = new System.Drawing.Size(12, 12);
            this.msPosition.ButtonStyle = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.ButtonType.PointerWithShadow;
            this.msPosition.ContextMenuStrip = null;
            this.msPosition.LargeChange = 2;
            this.msPosition.Location = new System.Drawing.Point(13, 37);
            this.msPosition.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.msPosition.Maximum = 10;
            this.msPosition.Minimum = 0;
            this.msPosition.Name = "msPosition";
            this.msPosition.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.msPosition.ShowButtonOnHover = false;
            this.msPosition.Size = new System.Drawing.Size(445, 13);
            this.msPosition.SliderFlyOut = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.FlyOutStyle.None;
            this.msPosition.SmallChange = 1;
            this.msPosition.SmoothScrolling = true;
            this.msPosition.TabIndex = 7;
            this.msPosition.TickColor = System.Drawing.Color.DarkGray;
            this.msPosition.TickStyle = System.Windows.Forms.TickStyle.None;
            this.msPosition.TickType = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.TickMode.None;
            this.msPosition.TrackBorderColor = System.Drawing.Color.White;
            this.msPosition.TrackDepth = 4;
            this.msPosition.TrackFillColor = System.Drawing.Color.White;
            this.msPosition.TrackProgressColor = System.Drawing.Color.White;
            this.msPosition.TrackShadow = true;
            this.msPosition.TrackShadowColor = System.Drawing.Color.DarkGray;
            this.msPosition.TrackStyle = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.TrackType.Waveform;
            this.msPosition.Value = 0;
            this.msPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseDown);
            this.msPosition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseMove);
            this.msPosition.MouseUp += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseUp);
            // 
            // volumeBtn
            // 
            this.volumeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.volumeBtn.BackColor = System.Drawing.Color.Transparent;
            this.volumeBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.volumeBtn.DisenabledImage = null;
            this.volumeBtn.DownImage = null;
            this.volumeBtn.HoverImage = null;
            this.volumeBtn.Location = new System.Drawing.Point(597, 29);
            this.volumeBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.volumeBtn.Mode = false;
            this.volumeBtn.Name = "volumeBtn";
            this.volumeBtn.NormalImage = null;
            this.volumeBtn.Selected = false;
            this.volumeBtn.SelectedImage = null;
            this.volumeBtn.Size = new System.Drawing.Size(30, 29);
            this.volumeBtn.TabIndex = 13;
            this.volumeBtn.TabStop = false;
            this.volumeBtn.Click += new System.EventHandler(this.volumeBtn_Click);
            // 
            // lblplayeTime
            // 
            this.lblplayeTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblplayeTime.AutoSize = true;
            this.lblplayeTime.BackColor = System.Drawing.Color.Transparent;
            this.lblplayeTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblplayeTime.ForeColor = System.Drawing.Color.White;
            this.lblplayeTime.Location = new System.Drawing.Point(462, 36);
            this.lblplayeTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblplayeTime.Name = "lblplayeTime";
            this.lblplayeTime.Size = new System.Drawing.Size(63, 14);
            this.lblplayeTime.TabIndex = 8;
            this.lblplayeTime.Text = "00:00:00";
            // 
            // lblTatolPlayTime
            // 
            this.lblTatolPlayTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTatolPlayTime.AutoSize = true;
            this.lblTatolPlayTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTatolPlayTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTatolPlayTime.ForeColor = System.Drawing.Color.White;
            this.lblTatolPlayTime.Location = new System.Drawing.Point(529, 36);
            this.lblTatolPlayTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTatolPlayTime.Name = "lblTatolPlayTime";
            this.lblTatolPlayTime.Size = new System.Drawing.Size(63, 14);
            this.lblTatolPlayTime.TabIndex = 10;
            this.lblTatolPlayTime.Text = "00:00:00";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(520, 36);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = "/";
            // 
            // playBtn
            // 
            this.playBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.playBtn.BackColor = System.Drawing.Color.Transparent;
            this.playBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.playBtn.DisenabledImage = null;
            this.playBtn.DownImage = null;
            this.playBtn.HoverImage = null;
            this.playBtn.Location = new System.Drawing.Point(648, 8);
            this.playBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.playBtn.Mode = false;
            this.playBtn.Name = "playBtn";
            this.playBtn.NormalImage = null;
            this.playBtn.Selected = false;
            this.playBtn.SelectedImage = null;
            this.playBtn.Size = new System.Drawing.Size(70, 69);
            this.playBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.playBtn.TabIndex = 12;
            this.playBtn.TabStop = false;
            this.playBtn.Click += new System.EventHandler(this.playBtn_Click);
            // 
            // ucVlcPlayer
            // 
            this.ucVlcPlayer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ucVlcPlayer.BackColor = System.Drawing.Color.Black;
            this.ucVlcPlayer.CurrentPosition = 0;
            this.ucVlcPlayer.InitPlaytime = 0;
            this.ucVlcPlayer.Location = new System.Drawing.Point(125, 255);
            this.ucVlcPlayer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucVlcPlayer.Name = "ucVlcPlayer";
            this.ucVlcPlayer.PlayStatus = WeifenLuo.WinFormsUI.AudioVideoCtl.PlayStatus.MEDIA_STOPPED;
            this.ucVlcPlayer.Size = new System.Drawing.Size(20, 25);
            this.ucVlcPlayer.TabIndex = 12;
            this.ucVlcPlayer.Visible = false;
            this.ucVlcPlayer.Volume = 0;
            // 
            // AudioPlayerUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.volumePnl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.ucVlcPlayer);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "AudioPlayerUc";
            this.Size = new System.Drawing.Size(849, 464);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.volumePnl.ResumeLayout(false);
            this.volumePnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.soundOffBtn)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playBtn)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        #endregion
    }
}
