/*
 * Event-argument type holding drawing settings: a color, a size, an alpha value, line color and
 * width as strings, a line string and a draw flag, with no logic beyond storage.
 */
using System;
using System.Drawing;

namespace DorlaTo.Common.Controls
{
    public class EventDrawArgs : EventArgs
    {
        public EventDrawArgs()
        { }

        public Color DrawColor { get; set; }

        public int DrawSize { get; set; }

        public string DrawLine { get; set; }

        public int DrawAalpa { get; set; }

        public string LineColor { get; set; }

        public string LineWidth { get; set; }

        public bool Draw { get; set; }
    }
}
