// Stand-in: the Shockwave Flash ActiveX control is a renderer that is not available here. This
// control keeps the movie that was loaded and its play state, and draws a plain placeholder with
// the movie's file name; it runs no movie, so the movie never sends FSCommand calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class _IShockwaveFlashEvents_FSCommandEvent
    {
        public string command;
        public string args;

        public _IShockwaveFlashEvents_FSCommandEvent(string command, string args)
        {
            this.command = command;
            this.args = args;
        }
    }

    public delegate void _IShockwaveFlashEvents_FSCommandEventHandler(object sender, _IShockwaveFlashEvents_FSCommandEvent e);

    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        private string _movie = string.Empty;
        private bool _playing;
        private int _initCount;

        public event _IShockwaveFlashEvents_FSCommandEventHandler FSCommand;

        public AxShockwaveFlash()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
            ForeColor = Color.Gainsboro;
        }

        /// <summary>ActiveX state from the designer's resources; kept only.</summary>
        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        /// <summary>Path or URL of the current movie (layer 0).</summary>
        public string Movie
        {
            get { return _movie; }
            set { LoadMovie(0, value); }
        }

        public bool Playing
        {
            get { return _playing; }
            set { _playing = value; Invalidate(); }
        }

        public void BeginInit() { _initCount++; }

        public void EndInit() { if (_initCount > 0) _initCount--; }

        /// <summary>Loads a movie into a layer; layer 0 replaces the main movie and starts it.</summary>
        public void LoadMovie(int layer, string url)
        {
            if (layer == 0)
            {
                _movie = url ?? string.Empty;
                _playing = _movie.Length > 0;
            }
            Invalidate();
        }

        public void Play() { Playing = _movie.Length > 0; }

        public void StopPlay() { Playing = false; }

        public void Stop() { Playing = false; }

        public void Rewind() { Invalidate(); }

        /// <summary>Raises FSCommand as a movie's fscommand(command, args) call would.</summary>
        protected virtual void OnFSCommand(_IShockwaveFlashEvents_FSCommandEvent e)
        {
            if (FSCommand != null) FSCommand(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            string name = _movie.Length == 0 ? string.Empty : Path.GetFileName(_movie.Replace('\\', '/'));
            TextRenderer.DrawText(e.Graphics, name, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
