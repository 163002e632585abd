/*
 * Event data pairing the Shape to use with a flag saying whether to draw.
 */
using System;
using DorlaTo.Teach.Paint;

namespace DorlaTo.Teach.ToolBar.Event
{
    public class EventDrawArgs : EventArgs
    {
        public EventDrawArgs() { }
        public Shape Shape { get; set; }
        public bool Draw { get; set; }
    }
}
