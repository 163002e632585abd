using System.Drawing;

namespace Curtain.Properties
{
    /// <summary>
    /// The curtain's pictures. The image files are not in the source, so each is a blank
    /// placeholder of the size the form lays it out at.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap leftup { get { return new Bitmap(311, 457); } }
        internal static Bitmap leftdown { get { return new Bitmap(655, 391); } }
        internal static Bitmap rightup { get { return new Bitmap(232, 454); } }
        internal static Bitmap rightdown { get { return new Bitmap(457, 289); } }
        internal static Bitmap drop { get { return new Bitmap(50, 305); } }
    }
}
