/*
 * Wraps a tick-less TrackBar fixed to 0 .. 100 and relays each change of its value as
 * TranslateChanged with the new value; Transparent reads and writes that same value.
 */
using System;
using System.Windows.Forms;

namespace DorlaTo.Read.Controls.CustomTrackBar
{
    /// <summary>
    /// The new transparency in percent (0 .. 100).
    /// </summary>
    public class TranslateChangedArgs : EventArgs
    {
        public int Percent { get; private set; }
        public TranslateChangedArgs(int transparent)
        {
            Percent = transparent;
        }
    }

    /// <summary>
    /// The pen setting's transparency slider (0 .. 100 %); moving it raises TranslateChanged.
    /// </summary>
    public class TranslateTrackBar : UserControl
    {
        private readonly TrackBar _bar = new TrackBar();

        public event EventHandler<TranslateChangedArgs> TranslateChanged;

        public TranslateTrackBar()
        {
            _bar.Minimum = 0;
            _bar.Maximum = 100;
            _bar.TickStyle = TickStyle.None;
            _bar.Dock = DockStyle.Fill;
            // ValueChanged fires for user drags and for values set through Transparent alike, so
            // setting it from code also raises TranslateChanged when the value differs.
            _bar.ValueChanged += (s, e) => { if (TranslateChanged != null) TranslateChanged(this, new TranslateChangedArgs(_bar.Value)); };
            Controls.Add(_bar);
        }

        public int Transparent
        {
            get { return _bar.Value; }
            // Clamping turns, say, 150 into 100 and -5 into 0 instead of letting TrackBar throw
            // ArgumentOutOfRangeException.
            set { _bar.Value = Math.Max(0, Math.Min(100, value)); }
        }
    }
}
