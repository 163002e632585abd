namespace DorlaTo.Teach.Paint
{
    /// <summary>
    /// None is 0 and the default. The @ prefix leaves the names unchanged.
    /// </summary>
    public enum dModes
    {
        None,
        @Line,
        @Rectangle,
        @Ellipse,
        @Brush,
        BrushEx,
        @Path,
        Text,
        Eraser
    }

    public enum dStyles
    {
        Outline,
        OutlineFilled,
        Filled
    }
}
