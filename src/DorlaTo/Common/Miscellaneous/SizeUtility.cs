/*
 * Clamps sizes coming from UI code into a range and logs each correction through log4net with the
 * caller's name, or the word caller when none is given. When max is left at -1, the upper bound is
 * the width or height of the screen showing the control. NormalizeRectangle caps width and height
 * by absolute value and then flips any negative size, so the rectangle covers the same area with a
 * non-negative width and height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using log4net;

namespace DorlaTo.Common.Miscellaneous
{
    public class SizeUtility
    {
        private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Leaving max at -1 makes the screen width the upper bound; min defaults to 1, so zero or
        /// negative input is raised to 1.
        /// </summary>
        public static int NormalizeIntW(Control control, int input, string caller = null, int min = 1, int max = -1)
        {
            if (max == -1)
                max = Screen.FromControl(control).Bounds.Width;
            return NormalizeInt(input, caller, min, max);
        }
        public static int NormalizeIntH(Control control, int input, string caller = null, int min = 1, int max = -1)
        {
            if (max == -1)
                max = Screen.FromControl(control).Bounds.Height;
            return NormalizeInt(input, caller, min, max);
        }
        /// <summary>
        /// Checks the lower bound first, then the upper one, e.g. input 0 with min 1 and max 1920
        /// logs and returns 1; if min exceeds max, the result is max.
        /// </summary>
        public static int NormalizeInt(int input, string caller, int min, int max)
        {
            if (input < min)
            {
                _logger.ErrorFormat("{0} size error < : {1}", caller == null ? "caller" : caller, input);
                input = min;
            }
            if (input > max)
            {
                _logger.ErrorFormat("{0} size error > : {1}", caller == null ? "caller" : caller, input);
                input = max;
            }
            return input;
        }
        public static Rectangle NormalizeRectangle(Control control, Rectangle input, string caller = null, int min = 1, int max = -1)
        {
            // A max passed in applies to both axes; only -1 makes each axis use its own screen
            // dimension.
            int maxX = max;
            int maxY = max;
            if (maxX == -1)
                maxX = Screen.FromControl(control).Bounds.Width;
            if (maxY == -1)
                maxY = Screen.FromControl(control).Bounds.Height;

            // Keeps the sign while capping: a width of -3000 on a 1920-wide screen becomes -1920.
            if (Math.Abs(input.Width) > maxX)
            {
                _logger.ErrorFormat("{0} size error < : {1}", caller == null ? "caller" : caller, input.Width);
                input.Width = Math.Sign(input.Width) * maxX;
            }
            if (Math.Abs(input.Height) > maxY)
            {
                _logger.ErrorFormat("{0} size error < : {1}", caller == null ? "caller" : caller, input.Height);
                input.Height = Math.Sign(input.Height) * maxY;
            }

            // A negative width means the rectangle extends left of X: X 100 with width -40 becomes
            // X 60 with width 40, the same span.
            if (input.Width < 0)
            {
                input.X += input.Width;
                input.Width = -input.Width;
            }
            if (input.Height < 0)
            {
                input.Y += input.Height;
                input.Height = -input.Height;
            }
            return input;
        }
    }
}
