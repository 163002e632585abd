using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.CommonCon.Annimal
{
    /// <summary>
    /// Toolbar of a Flash animation element: play, pause, stop and a frame slider acting on
    /// Iucplayer.
    /// </summary>
    public class UcAnnimalPlayerCltToolWindow : TeachToolWindow
    {
        private readonly TrackBar _frames;

        public UcAnnimalPlayerCltToolWindow()
        {
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            // Every handler checks Iucplayer, so clicks before a player is assigned do nothing.
            bar.Controls.Add(NewButton("播放", (s, e) => { if (Iucplayer != null) Iucplayer.Play(); }));
            bar.Controls.Add(NewButton("暂停", (s, e) => { if (Iucplayer != null) Iucplayer.Pause(); }));
            // Stop also moves the slider back to 0. Play and Pause leave it where it is.
            bar.Controls.Add(NewButton("停止", (s, e) => { if (Iucplayer != null) { Iucplayer.Stop(); _frames.Value = 0; } }));
            _frames = new TrackBar { Minimum = 0, Maximum = 100, TickStyle = TickStyle.None, Width = 300 };
            // Scroll fires only for user moves, so setting Value in code, as Stop does, does not
            // call ScrollFrame. The player receives 0..100 exactly as the slider gives it.
            _frames.Scroll += (s, e) => { if (Iucplayer != null) Iucplayer.ScrollFrame(_frames.Value); };
            bar.Controls.Add(_frames);
            Controls.Add(bar);
            // Keep this in step with WindowSize.
            Size = new Size(531, 45);
        }

        private static Button NewButton(string text, EventHandler click)
        {
            Button b = new Button { Text = text, Width = 60, Height = 30 };
            b.Click += click;
            return b;
        }

        /// <summary>
        /// The player the buttons act on.
        /// </summary>
        public IUcSWFPlayer Iucplayer { get; set; }

        public override Size WindowSize
        {
            get { return new Size(531, 45); }
        }

        protected override void DisposedReference()
        {
            // The player reference is dropped before the base class runs its own cleanup.
            Iucplayer = null;
            base.DisposedReference();
        }
    }
}
