using System;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// Page direction asked for by the navigation bar.
    /// </summary>
    public enum NavigationMode
    {
        Previous = 0,
        Next
    }

    public class NavigationChangedEventArgs : EventArgs
    {
        public NavigationMode Mode { get; set; }
    }
}
