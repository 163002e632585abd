/*
 * Hosts one UcSoundToolWindow that fills a 497×37 preview toolbar and attaches it to the media
 * player of the video or sound control being shown. Show accepts UCVideo or UCSound and reads that
 * control's ucVlcPlayer as an IMediaPlayer. If the toolbar already drives a different player, it
 * stops that player before taking the new file name and player. Any other control type gets only
 * the base Show behaviour. The child tool window is disposed together with this window.
 */
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.CommonCon.AudioVideo
{
    public class LanriViaPreviewToolWindow : TeachPreviewToolWindow
    {
        private UcSoundToolWindow ucSoundToolWindow1;

        public LanriViaPreviewToolWindow()
        {
            AddControlclt();
            // The child is disposed by hand when this window is disposed.
            Disposed += LanriViaPreviewToolWindow_Disposed;
        }

        private void LanriViaPreviewToolWindow_Disposed(object sender, System.EventArgs e)
        {
            if (ucSoundToolWindow1 != null)
            {
                ucSoundToolWindow1.Dispose();
            }
        }

        public override void Show(ITeachControl control)
        {
            base.Show(control);

            TeachControl o = control as TeachControl;
            // UCVideo is checked before UCSound, and the two branches do the same steps on their
            // own control type.
            if ((o as UCVideo) != null)
            {
                var v = ((UCVideo)o).ucVlcPlayer as WeifenLuo.WinFormsUI.AudioVideoCtl.IMediaPlayer;
                // When the same player is already attached, nothing changes, so showing the same
                // control again leaves its playback running.
                if (ucSoundToolWindow1.IMediaPlayer != null)
                {
                    if (v != ucSoundToolWindow1.IMediaPlayer)
                    {
                        // The old player is stopped before the switch, so the previously attached
                        // player does not keep running after the toolbar moves to a new one.
                        ucSoundToolWindow1.IMediaPlayer.Stop();
                        ucSoundToolWindow1.MiediaFullFileName = o.Model.ResourceFileName;
                        ucSoundToolWindow1.IMediaPlayer = ((UCVideo)o).ucVlcPlayer as WeifenLuo.WinFormsUI.AudioVideoCtl.IMediaPlayer;
                    }
                }
                else
                {
                    // With no player attached yet, the file name and player are set without
                    // stopping anything.
                    ucSoundToolWindow1.MiediaFullFileName = o.Model.ResourceFileName;
                    ucSoundToolWindow1.IMediaPlayer = ((UCVideo)o).ucVlcPlayer as WeifenLuo.WinFormsUI.AudioVideoCtl.IMediaPlayer;
                }
            }
            else if ((o as UCSound) != null)
            {
                var v = ((UCSound)o).ucVlcPlayer as WeifenLuo.WinFormsUI.AudioVideoCtl.IMediaPlayer;
                if (ucSoundToolWindow1.IMediaPlayer != null)
                {
                    if (v != ucSoundToolWindow1.IMediaPlayer)
                    {
                        ucSoundToolWindow1.IMediaPlayer.Stop();
                        ucSoundToolWindow1.MiediaFullFileName = o.Model.ResourceFileName;
                        ucSoundToolWindow1.IMediaPlayer = ((UCSound)o).ucVlcPlayer as WeifenLuo.WinFormsUI.AudioVideoCtl.IMediaPlayer;
                    }

                }
                else
                {
                    ucSoundToolWindow1.MiediaFullFileName = o.Model.ResourceFileName;
                    ucSoundToolWindow1.IMediaPlayer = ((UCSound)o).ucVlcPlayer as WeifenLuo.WinFormsUI.AudioVideoCtl.IMediaPlayer;
                }
            }
        }

        private void AddControlclt()
        {
            this.ucSoundToolWindow1 = new UcSoundToolWindow();
            // Layout is suspended during setup, and ResumeLayout(false) resumes it without forcing
            // an immediate layout pass.
            this.SuspendLayout();
            this.ucSoundToolWindow1.Location = new System.Drawing.Point(0, 0);
            this.ucSoundToolWindow1.Name = "ucSoundToolWindow1";
            // This 497×37 size matches the minimum width and the height of the area that
            // UCVideo.GetPreviewToolBound reserves.
            this.ucSoundToolWindow1.Size = new System.Drawing.Size(497, 37);
            this.ucSoundToolWindow1.TabIndex = 0;
            this.ucSoundToolWindow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.ucSoundToolWindow1);
            this.Name = "LanriViaPreviewToolWindow";
            this.Size = new System.Drawing.Size(497, 37);
            this.ResumeLayout(false);
        }
    }
}
