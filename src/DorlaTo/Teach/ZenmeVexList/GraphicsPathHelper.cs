/*
 * Builds a closed GraphicsPath for a rectangle with the chosen corners rounded. Each rounded
 * corner is a 90-degree arc drawn in a radius-by-radius box, so radius acts as the arc's diameter.
 * GDI+ joins consecutive arcs and lines in the same figure with straight segments, and CloseFigure
 * joins the last point back to the first, which completes the remaining edges.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DorlaTo.Teach.ZenmeVexList
{
    public static class GraphicsPathHelper
    {
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            // With correction true, the right and bottom edges move in by 1 pixel. For rect
            // (0,0,100,50) and radius 10, the right arcs start at x = 100-10-1 = 89 and the bottom
            // arcs at y = 50-10-1 = 39, so the bottom edge lies at y = 49, the last pixel row
            // inside the rectangle.
            int correctionValue = correction ? 1 : 0;
            switch (style)
            {
                case RoundStyle.None:
                    // With None, radius and correction are ignored and the plain rectangle is
                    // added.
                    graphicsPath.AddRectangle(rect);
                    break;
                case RoundStyle.All:
                    graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);
                    graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);
                    graphicsPath.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);
                    break;
                case RoundStyle.Left:
                    graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    // For Left, only the left corners are arcs; this line draws the square right
                    // edge from top to bottom, and the next arc starts at the bottom-left corner.
                    graphicsPath.AddLine(rect.Right - correctionValue, rect.Y, rect.Right - correctionValue, rect.Bottom - correctionValue);
                    graphicsPath.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);
                    break;
                case RoundStyle.Right:
                    graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);
                    graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);
                    // This line runs up the left edge from bottom to top, and CloseFigure connects
                    // its end to the first arc.
                    graphicsPath.AddLine(rect.X, rect.Bottom - correctionValue, rect.X, rect.Y);
                    break;
                case RoundStyle.Top:
                    graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);
                    graphicsPath.AddLine(rect.Right - correctionValue, rect.Bottom - correctionValue, rect.X, rect.Bottom - correctionValue);
                    break;
                case RoundStyle.Bottom:
                    graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);
                    graphicsPath.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);
                    graphicsPath.AddLine(rect.X, rect.Y, rect.Right - correctionValue, rect.Y);
                    break;
            }
            graphicsPath.CloseFigure();
            return graphicsPath;
        }
    }
}
