/*
 * Supplies canvas defaults (size, background fill, canvas and object name prefixes) and creates
 * new ICanvas instances.
 */
using System.Drawing;

namespace DorlaTo.ICore.ITeach
{
    public interface IProject
    {
        Size GetDefaultCanvasSize();
        object GetDefaultCanvasBackgroundFill();
        string GetDefaultCanvasNamePrefix();
        string GetDefaultObjectNamePrefix();
        ICanvas CreateCanvas();
    }
}
