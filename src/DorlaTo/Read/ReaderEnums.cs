namespace DorlaTo.Read
{
    /// <summary>
    /// Pen stroke kinds of the reader's drawing tool.
    /// </summary>
    public enum LineType
    {
        FREELINE = 0,
        LINE
    }

    /// <summary>
    /// Pen colours of the reader's drawing tool.
    /// </summary>
    public enum ColorType
    {
        RED = 0,
        YELLOW,
        BLUE,
        GREEN,
        BLACK,
        WHITE
    }

    /// <summary>
    /// What an empty-result panel tells: a plain message, or that a search keyword found nothing.
    /// </summary>
    public enum ErrorType
    {
        NORMAL = 0,
        KEYWORD
    }

}

namespace DorlaTo.Read.ToolBar.Custom
{
    /// <summary>
    /// Which corners of a sizable tool window show a resize grip.
    /// </summary>
    public enum CustomSizeModel
    {
        None = 0,
        Left,
        Right,
        All
    }
}
