// Stand-in: the Windows Media Player ActiveX control is a device/renderer that is not available
// here. This control keeps the URL and the play state that the controls (play/pause/stop) set,
// counts the position while "playing", and draws a plain placeholder with the file name; it
// decodes and plays nothing.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxWMPLib
{
    /// <summary>Play states, numbered as WMPLib.WMPPlayState.</summary>
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3
    }

    /// <summary>The player's Ctlcontrols object.</summary>
    public class WMPControls
    {
        private readonly AxWindowsMediaPlayer _owner;
        private readonly Stopwatch _clock = new Stopwatch();
        private double _start;

        internal WMPControls(AxWindowsMediaPlayer owner)
        {
            _owner = owner;
        }

        /// <summary>Position in seconds.</summary>
        public double currentPosition
        {
            get { return _start + _clock.Elapsed.TotalSeconds; }
            set
            {
                bool running = _clock.IsRunning;
                _start = Math.Max(0, value);
                _clock.Reset();
                if (running) _clock.Start();
            }
        }

        public void play()
        {
            if (string.IsNullOrEmpty(_owner.URL)) return;
            _clock.Start();
            _owner.SetState(WMPPlayState.wmppsPlaying);
        }

        public void pause()
        {
            _clock.Stop();
            _owner.SetState(WMPPlayState.wmppsPaused);
        }

        public void stop()
        {
            _clock.Reset();
            _start = 0;
            _owner.SetState(WMPPlayState.wmppsStopped);
        }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string _url = string.Empty;
        private WMPPlayState _playState = WMPPlayState.wmppsUndefined;

        public event EventHandler PlayStateChange;

        public AxWindowsMediaPlayer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
            ForeColor = Color.Gainsboro;
            Ctlcontrols = new WMPControls(this);
        }

        /// <summary>ActiveX state from the designer's resources; kept only.</summary>
        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        [Browsable(false)]
        public WMPControls Ctlcontrols { get; private set; }

        public WMPPlayState playState { get { return _playState; } }

        /// <summary>Setting a URL opens it and starts playing, as with autoStart.</summary>
        public string URL
        {
            get { return _url; }
            set
            {
                _url = value ?? string.Empty;
                Ctlcontrols.stop();
                if (_url.Length > 0) Ctlcontrols.play();
                Invalidate();
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        internal void SetState(WMPPlayState state)
        {
            if (_playState == state) return;
            _playState = state;
            if (PlayStateChange != null) PlayStateChange(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            string name = _url.Length == 0 ? string.Empty : Path.GetFileName(_url.Replace('\\', '/'));
            TextRenderer.DrawText(e.Graphics, name, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
