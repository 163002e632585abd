/*
 * Carries the erase model, a name and a send flag for an erase event.
 */
using System;

namespace DorlaTo.Read.ToolBar.Event
{
    public class EventEraseArgs : EventArgs
    {
        public string EraseModel { get; set; }

        public string Name { get; set; }

        public bool IsSend { get; set; }
    }
}
