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
        Eraser,
        // Drawing switched off: the same mode as None.
        Null = None
    }

    public enum dStyles
    {
        Outline,
        OutlineFilled,
        Filled
    }
}
