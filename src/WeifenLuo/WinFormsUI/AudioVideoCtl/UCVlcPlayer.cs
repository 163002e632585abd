/*
 * Implements IMediaPlayer on top of a VlcPlayer that renders into this control's window. Open or
 * OpenNet disposes any previous player, creates a new one and starts the file, and Close stops and
 * disposes it; the control's Disposed event calls Close too. While no player exists, every query
 * returns 0 or false and every command does nothing. PlayStatus is bookkeeping set by these calls,
 * not read from the player.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.AudioVideoCtl
{
    [ToolboxItem(true)]
    public partial class UCVlcPlayer : UserControl, IMediaPlayer
    {
        /// <summary>
        /// Only stored; nothing in this class reads it, and UCPlayeClt sets it to 0 on stop.
        /// </summary>
        public int InitPlaytime { get; set; }

        VlcPlayer vlc_player_ = null;
        string CurrentPlayFileName = null;

        /// <summary>
        /// Starts as NotOpen, and Close returns it there. Open sets Stoping, and Play, Stop and
        /// Pause set their own states when a player exists.
        /// </summary>
        private PlayStatus _playStatus = PlayStatus.NotOpen;
        public PlayStatus PlayStatus
        {
            get { return _playStatus; }
            set { _playStatus = value; }
        }

        public UCVlcPlayer()
        {
            InitializeComponent();
            this.Disposed += new EventHandler(UCVlcPlayer_Disposed);
        }

        /// <summary>
        /// When the control is disposed, a player that is still open is stopped and disposed.
        /// </summary>
        void UCVlcPlayer_Disposed(object sender, EventArgs e)
        {
            if (vlc_player_ != null)
            {
                Close();
            }
        }

        /// <summary>
        /// 当前播放秒
        /// </summary>
        public double CurrentPosition
        {
            get
            {
                double playTime = 0;
                if (vlc_player_ != null)
                {
                    playTime = vlc_player_.GetPlayTime();
                }
                return playTime;
            }
            set
            {
                if (vlc_player_ != null)
                {
                    vlc_player_.SetPlayTime(value);
                }
            }
        }

        public string CurrentPositionString
        {
            get
            {
                // TimeStringHelper formats the seconds; with no player this formats 0.
                return TimeStringHelper.GetTimeString(this.CurrentPosition);
            }
        }

        public double Duration
        {
            get 
            {
                double playLength = 0;
                if (vlc_player_ != null)
                {
                    playLength = vlc_player_.Duration();
                }
                return playLength;
            }
        }

        public string DurationString
        {
            get
            {
                return TimeStringHelper.GetTimeString(this.Duration);
            }
        }
        public int Volume
        {
            get
            {
                int sound = 0;
                if (vlc_player_ != null)
                {
                    sound = vlc_player_.GetVolume();
                }
                return sound;
            }
            set
            {
                if (vlc_player_ != null)
                {
                    vlc_player_.SetVolume(value);
                }
            }
        }
        public void Open(string fileName)
        {
            // Close runs first so each Open replaces the previous player. The plugin folder comes
            // from the application base directory. Reading Handle creates the window if needed,
            // and the player is told to draw into it.
            Close();
            string plugins = AppDomain.CurrentDomain.BaseDirectory + @"\bin\plugins\";
            vlc_player_ = new VlcPlayer(plugins);

            IntPtr vlc_ctrl = this.Handle;
            vlc_player_.SetRenderWindow((int)vlc_ctrl);

            CurrentPlayFileName = fileName;
            vlc_player_.PlayFile(CurrentPlayFileName);

            // Status is Stoping after opening, whatever PlayFile did; it becomes Playing only
            // through Play.
            _playStatus = PlayStatus.Stoping;


        }

        /// <summary>
        /// 播放网络视频
        /// </summary>
        /// <param name="fileName"></param>
        public void OpenNet(string fileName)
        {
            // Same steps as Open, except the source is handed to PlayNetFile.
            Close();
            string plugins = AppDomain.CurrentDomain.BaseDirectory + @"\bin\plugins\";
            vlc_player_ = new VlcPlayer(plugins);

            IntPtr vlc_ctrl = this.Handle;
            vlc_player_.SetRenderWindow((int)vlc_ctrl);

            CurrentPlayFileName = fileName;
            vlc_player_.PlayNetFile(CurrentPlayFileName);

            _playStatus = PlayStatus.Stoping;
        }
        public void Play()
        {
            if (vlc_player_ != null)
            {
                vlc_player_.Play();
                this.PlayStatus = PlayStatus.Playing;
            }
        }

        public void Stop()
        {
            if (vlc_player_ != null)
            {
                vlc_player_.Stop();
                this.PlayStatus = PlayStatus.Stoping;
            }
        }

        public void Pause()
        {
            if (vlc_player_ != null)
            {
                vlc_player_.Pause();
                this.PlayStatus = PlayStatus.Pausing;
            }
        }

        /// <summary>
        /// Asks the player itself, so the result can differ from PlayStatus, which changes only
        /// through calls on this control.
        /// </summary>
        public bool IsPlaying()
        {
            if (vlc_player_ == null)
                return false;
            else
                return vlc_player_.IsPlaying();
        }

        /// <summary>
        /// Repeated calls do nothing once the player is null, and status goes back to NotOpen only
        /// when a player was actually closed.
        /// </summary>
        public void Close()
        {
            if (vlc_player_ != null)
            {
                vlc_player_.Stop();
                vlc_player_.Dispose();
                vlc_player_ = null;
                _playStatus = PlayStatus.NotOpen;
            }
        }
    }
}
