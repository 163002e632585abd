using System;

namespace DorlaTo.Platform.Core.Skin
{
    /// <summary>
    /// The current theme of the application (MyApp.ThemeContext).
    /// </summary>
    public class ThemeManager
    {
        private string _themeName;

        /// <summary>
        /// Raised when another theme is chosen.
        /// </summary>
        public event EventHandler ThemeChanged;

        public string ThemeName
        {
            get { return _themeName; }
            set
            {
                if (_themeName == value) return;
                _themeName = value;
                if (ThemeChanged != null) ThemeChanged(this, EventArgs.Empty);
            }
        }
    }
}
