/*
 * Mirrors a panel's vertical scroll position onto a ScrollBarEx. Setting _MainPanel moves the
 * Scroll and MouseWheel handlers from the old panel to the new one, and each of those events
 * copies VerticalScroll.Value into scrollBarEx1.Value.
 */
using System.Windows.Forms;
using DorlaTo.BlackBord.controls;

namespace DorlaTo.BlackBord.Services
{
    /// <summary>
    /// Keeps the thumbnail list's own scroll bar on the list panel's scroll position when the
    /// panel scrolls by itself (wheel or keyboard).
    /// </summary>
    public class Win32API
    {
        private Panel _mainPanel;

        public ScrollBarEx scrollBarEx1;

        public Panel _MainPanel
        {
            get { return _mainPanel; }
            set
            {
                // Detaching from the old panel first keeps a replaced panel from still driving the
                // bar.
                if (_mainPanel != null)
                {
                    _mainPanel.Scroll -= Panel_Scroll;
                    _mainPanel.MouseWheel -= Panel_MouseWheel;
                }
                _mainPanel = value;
                if (_mainPanel != null)
                {
                    _mainPanel.Scroll += Panel_Scroll;
                    _mainPanel.MouseWheel += Panel_MouseWheel;
                }
            }
        }

        private void Panel_MouseWheel(object sender, MouseEventArgs e)
        {
            if (scrollBarEx1 != null)
            {
                // ISDown takes the wheel direction: a negative Delta, a downward turn, sets it
                // true.
                scrollBarEx1.ISDown = e.Delta < 0;
            }
            Sync();
        }

        private void Panel_Scroll(object sender, ScrollEventArgs e)
        {
            Sync();
        }

        private void Sync()
        {
            // When either side is unset, nothing is copied.
            if (scrollBarEx1 != null && _mainPanel != null)
            {
                scrollBarEx1.Value = _mainPanel.VerticalScroll.Value;
            }
        }
    }
}
