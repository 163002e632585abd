/*
 * Holds four static images shared across the process, with no logic of its own; each image is null
 * until something assigns it.
 */
using System.Drawing;

namespace DorlaTo.Teach.ZenmeVexList
{
    public class BackgroundImageHelper
    {
        public static Image TotalImage
        {
            get;
            set;
        }

        public static Image LeftImage
        {
            get;
            set;
        }

        public static Image RightTotalImage
        {
            get;
            set;
        }

        public static Image RightRightImage
        {
            get;
            set;
        }

    }
}
