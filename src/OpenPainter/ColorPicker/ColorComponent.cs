using System;

namespace OpenPainter.ColorPicker
{
    /// <summary>
    /// Hue, Saturation and Brightness sit beside Red, Green and Blue, and each member has its own
    /// range, so values don't carry across members.
    /// </summary>
    public enum ColorComponent
    {
        Hue,
        /// <summary>
        /// Range: 0 to 100
        /// </summary>
        Saturation,
        /// <summary>
        /// Range: 0 to 100
        /// </summary>
        Brightness,
        /// <summary>
        /// Range: 0 to 255
        /// </summary>
        Red,
        /// <summary>
        /// Range: 0 to 255
        /// </summary>
        Green,
        /// <summary>
        /// Range: 0 to 255
        /// </summary>
        Blue
    }
}
