/*
 * Preview tool window shared by sound and video elements. It fills itself with one
 * UcSoundToolWindow, created in AddControlclt rather than in the designer method. On each Show it
 * hands that panel the shown control's player and resource file name. When the player changes, the
 * old one is stopped before the panel is rebound. Showing the same player again leaves the panel
 * untouched, so playback carries on. The panel is disposed together with this window.
 */
using System;
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;

namespace DorlaTo.CommonCon.AudioVideo
{
    public partial class UcSoundPreviewToolWindow : TeachPreviewToolWindow
    {
        public UcSoundPreviewToolWindow()
        {
            AddControlclt();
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
            // The base Show runs before the player is bound.
            base.Show(control);
            TeachControl _teachControl = control as TeachControl;
            // Controls that are neither UCVideo nor UCSound leave the panel bound to its previous
            // player.
            if (_teachControl is UCVideo)
            {
                var player = (_teachControl as UCVideo).ucVlcPlayer;
                if (ucSoundToolWindow1.IMediaPlayer != null)
                {
                    if (player != ucSoundToolWindow1.IMediaPlayer)
                    {
                        // The previous player is stopped before the switch, so two elements never
                        // keep playing through one panel.
                        ucSoundToolWindow1.IMediaPlayer.Stop();
                        ucSoundToolWindow1.MiediaFullFileName = _teachControl.Model.ResourceFileName;
                        ucSoundToolWindow1.IMediaPlayer = (_teachControl as UCVideo).ucVlcPlayer;
                    }
                }
                else
                {
                    ucSoundToolWindow1.MiediaFullFileName = _teachControl.Model.ResourceFileName;
                    ucSoundToolWindow1.IMediaPlayer = (_teachControl as UCVideo).ucVlcPlayer;
                }
            }
            else if (_teachControl is UCSound)
            {
                // The catch rethrows the exception unchanged, so failures reach the caller exactly
                // as they would without it.
                try
                {
                    var player = (_teachControl as UCSound).ucVlcPlayer;
                    if (ucSoundToolWindow1.IMediaPlayer != null)
                    {
                        if (player != ucSoundToolWindow1.IMediaPlayer)
                        {
                            ucSoundToolWindow1.IMediaPlayer.Stop();
                            ucSoundToolWindow1.MiediaFullFileName = _teachControl.Model.ResourceFileName;
                            ucSoundToolWindow1.IMediaPlayer = (_teachControl as UCSound).ucVlcPlayer;
                        }
                    }
                    else
                    {
                        // First binding, when the panel has no player yet: the file name is set
                        // before the player, as in the switch branch.
                        ucSoundToolWindow1.MiediaFullFileName = _teachControl.Model.ResourceFileName;
                        ucSoundToolWindow1.IMediaPlayer = (_teachControl as UCSound).ucVlcPlayer;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        private void AddControlclt()
        {
            this.ucSoundToolWindow1 = new UcSoundToolWindow();
            this.SuspendLayout();
            // 
            // ucSoundToolWindow1
            // 
            this.ucSoundToolWindow1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(159)))), ((int)(((byte)(219)))));
            this.ucSoundToolWindow1.Location = new System.Drawing.Point(0, 0);
            this.ucSoundToolWindow1.Name = "ucSoundToolWindow1";
            // 497 by 37 matches the bound that UCSound.GetPreviewToolBound reports for this strip.
            this.ucSoundToolWindow1.Size = new System.Drawing.Size(497, 37);
            this.ucSoundToolWindow1.TabIndex = 0;
            // Fill docking makes the panel follow this window's size rather than the fixed size
            // above.
            this.ucSoundToolWindow1.Dock = DockStyle.Fill;
            // 
            // LanriViaPreviewToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.ucSoundToolWindow1);
            this.Name = "LanriViaPreviewToolWindow";
            this.Size = new System.Drawing.Size(497, 37);
            this.ResumeLayout(false);

        }
    }
}
