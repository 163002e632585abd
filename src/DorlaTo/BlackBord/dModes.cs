/*
 * Numbers nine drawing modes, from None at 0 to Eraser at 8.
 */
namespace DorlaTo.BlackBord
{
    /// <summary>
    /// Drawing modes
    /// </summary>
    public enum dModes
    {
        None = 0,
        Line = 1,
        Rectangle = 2,
        Ellipse = 3,
        Brush = 4,
        BrushEx = 5,
        Path = 6,
        Text = 7,
        Eraser = 8
    }
}
