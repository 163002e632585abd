// Stand-in: the balloon tooltip of the Ai.Control library, built on the Windows Forms tooltip.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ai.Control
{
    /// <summary>
    /// A tooltip with a title and a text per control.
    /// </summary>
    public class ToolTip : Component
    {
        private readonly System.Windows.Forms.ToolTip _tip = new System.Windows.Forms.ToolTip();
        private readonly Dictionary<System.Windows.Forms.Control, string> _titles = new Dictionary<System.Windows.Forms.Control, string>();

        public ToolTip()
        {
            _tip.IsBalloon = true;
            _tip.Popup += (s, e) =>
            {
                string title;
                _tip.ToolTipTitle = e.AssociatedControl != null && _titles.TryGetValue(e.AssociatedControl, out title) ? title : "";
            };
        }

        /// <summary>Milliseconds before the tip shows.</summary>
        public int DelayTime
        {
            get { return _tip.InitialDelay; }
            set { _tip.InitialDelay = value; }
        }

        /// <summary>Milliseconds the tip stays open.</summary>
        public int AutoClose
        {
            get { return _tip.AutoPopDelay; }
            set { _tip.AutoPopDelay = value; }
        }

        public void SetToolTip(System.Windows.Forms.Control control, string text)
        {
            _tip.SetToolTip(control, text);
        }

        public void SetToolTipTitle(System.Windows.Forms.Control control, string title)
        {
            _titles[control] = title;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _tip.Dispose();
                _titles.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
