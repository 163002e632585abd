/*
 * Plays one audio file through the hidden VLC player control and keeps a position slider and a
 * time label in step with it. The constructor clips the slider panel to an octagon, and the Load
 * handler hands the player, timer, slider and elapsed-time label to the playback control bar
 * before starting playback. InitialData opens the file, sets the slider range from the duration,
 * and passes the file to RunProcessService if anything throws. A one-second timer copies the
 * player position onto the slider. Slider mouse events seek the player, and OnClosed stops the
 * timer and closes the player.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.CustomControl.Controls;

namespace WeifenLuo.WinFormsUI.AudioVideoCtl
{
    public partial class FrmVlcAudioPlayer : FrmResBase
    {
        /// <summary>
        /// True only while the mouse button is held on the slider, so plain hovering never seeks.
        /// </summary>
        protected bool IsHoverOverPosition { get; set; }

        public FrmVlcAudioPlayer()
        {
            InitializeComponent();
            panel1.Region = new System.Drawing.Region(CreatePath(panel1.Width, panel1.Height));
            Load += FrmVlcVideoPlayer_Load;
            SetbtnMaxMinVisible(false);
        }

        void FrmVlcVideoPlayer_Load(object sender, EventArgs e)
        {
            // Skips the wiring and playback start when the form is hosted in the designer.
            if (this.DesignMode)
            {
                return;
            }
            timerPlay.Tick += timerPlay_Tick;
            ucPlayeClt1.IMediaPlayer = ucVlcPlayer;
            ucPlayeClt1.timerPlaye = timerPlay;
            ucPlayeClt1.msPosition = msPosition;
            ucPlayeClt1.lblplayeTime = lblplayeTime;
            ucVlcPlayer.Volume = 100;
            // Volume is set to 100 before playback starts.
            ucPlayeClt1.StartPlay();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // The timer is stopped and disposed before the player closes, so a late tick cannot
            // read a closed player.
            timerPlay.Enabled = false;
            timerPlay.Dispose();
            ucVlcPlayer.Close();
        }

        private void timerPlay_Tick(object sender, EventArgs e)
        {
            if (ucVlcPlayer.PlayStatus == PlayStatus.Playing)
            {
                // The position is truncated to match the slider's integer scale. With a duration
                // of 125.8 the Maximum is 125, so a position of 125.2 becomes 125 and takes the
                // stop branch.
                int iPosition = (int)ucVlcPlayer.CurrentPosition;
                if (iPosition >= msPosition.Maximum || ucVlcPlayer.IsPlaying() == false)
                {
                    // Playback ended or stopped elsewhere: stop the timer and rewind the slider
                    // and label to zero.
                    ucVlcPlayer.Stop();
                    timerPlay.Enabled = false;
                    lblplayeTime.Text = "00:00:00";
                    msPosition.Value = 0;
                }
                else
                {
                    msPosition.Value = iPosition;
                    lblplayeTime.Text = ucVlcPlayer.CurrentPositionString;
                }
            }
        }

        private void msPosition_MouseDown(object sender, MouseEventArgs e)
        {
            IsHoverOverPosition = true;
        }

        private void msPosition_MouseUp(object sender, MouseEventArgs e)
        {
            IsHoverOverPosition = false;
            // Releasing the button always seeks, even when paused, and restarts the timer.
            ucVlcPlayer.CurrentPosition = msPosition.Value;
            lblplayeTime.Text = ucVlcPlayer.CurrentPositionString;
            timerPlay.Enabled = true;
        }

        private void msPosition_MouseMove(object sender, MouseEventArgs e)
        {
            // Seeks while dragging only during playback.
            if (IsHoverOverPosition && ucVlcPlayer.PlayStatus == PlayStatus.Playing)
            {
                ucVlcPlayer.CurrentPosition = msPosition.Value;
                lblplayeTime.Text = ucVlcPlayer.CurrentPositionString;
                timerPlay.Enabled = true;
            }
        }

        public void InitialData(string filename)
        {
            try
            {
                FileInfo tagfile = new FileInfo(filename);
                this.Text = tagfile.Name;
                this.Refresh();
                ucVlcPlayer.Open(filename);
                // The slider range is the whole-number part of the duration.
                msPosition.Maximum = (int)ucVlcPlayer.Duration;
                lblTatolPlayTime.Text = ucVlcPlayer.DurationString;
                ucPlayeClt1.ShowSoundValue();
            }
            catch (System.Exception)
            {
                // Any failure to open or read the file hands it to RunProcessService instead.
                RunProcessService.RunProcess("", filename);
            }
        }
        public void InitialData(string filename, string title)
        {
            try
            {
                FileInfo tagfile = new FileInfo(filename);
                this.Text = title;
                this.Refresh();
                ucVlcPlayer.Open(filename);
                msPosition.Maximum = (int)ucVlcPlayer.Duration;
                lblTatolPlayTime.Text = ucVlcPlayer.DurationString;
                ucPlayeClt1.ShowSoundValue();
            }
            catch (System.Exception)
            {
                RunProcessService.RunProcess("", filename);
            }
        }
        /// <summary>
        /// Builds an octagon whose corners are cut 6 pixels along each edge. For the 500×59 panel
        /// the points run (0,6), (6,0), (494,0), (500,6), (500,53), (494,59), (6,59), (0,53).
        /// </summary>
        static System.Drawing.Drawing2D.GraphicsPath CreatePath(int width, int height)
        {
            var polys = new List<System.Drawing.Point>();
            polys.Add(new System.Drawing.Point(0, 6));
            polys.Add(new System.Drawing.Point(6, 0));
            polys.Add(new System.Drawing.Point(width - 6, 0));
            polys.Add(new System.Drawing.Point(width, 6));
            polys.Add(new System.Drawing.Point(width, height - 6));
            polys.Add(new System.Drawing.Point(width - 6, height));
            polys.Add(new System.Drawing.Point(6, height));
            polys.Add(new System.Drawing.Point(0, height - 6));
            var Points = polys.ToArray();
            System.Drawing.Drawing2D.GraphicsPath sharpPath = new System.Drawing.Drawing2D.GraphicsPath();
            sharpPath.AddPolygon(Points);
            return sharpPath;
        }
    }
}
