/*
 * Holds seven process-wide image slots as static settable properties; nothing here loads, copies
 * or disposes them, so whoever assigns an image keeps ownership of it.
 */
namespace DorlaTo.Bookshelf
{
    public class BackgroundImageHelper
    {
        public static System.Drawing.Image TotalImage { get; set; }

        public static System.Drawing.Image LeftImage { get; set; }

        public static System.Drawing.Image RightTotalImage { get; set; }

        public static System.Drawing.Image RightRightImage { get; set; }

        public static System.Drawing.Image TopImage { get; set; }

        public static System.Drawing.Image MiddleImage { get; set; }

        public static System.Drawing.Image ButtomImage { get; set; }
    }
}
