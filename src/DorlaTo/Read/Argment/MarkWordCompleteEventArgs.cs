using System;
using System.Drawing;

namespace DorlaTo.Read.Argment
{
    /// <summary>
    /// A word marked (or an area cut) on a book page: the marked data, the page, the mouse-down and
    /// mouse-up points, and the window corners of the marked area.
    /// </summary>
    public class MarkWordCompleteEventArgs : EventArgs
    {
        public object MarkData { get; set; }
        public bool MarkModel { get; set; }
        public int Page { get; set; }
        public Point PtDown { get; set; }
        public Point PtUp { get; set; }
        public int WinX { get; set; }
        public int WinY { get; set; }
        public int WinX2 { get; set; }
        public int WinY2 { get; set; }
    }
}
