namespace DorlaTo.Read.Book
{
    /// <summary>
    /// What a mouse action on the book page does: zoom/turn (default), draw, erase, mark a word,
    /// cut the screen, edit hot zones.
    /// </summary>
    public enum BookOpreateState
    {
        BOOK_OPRATE_ZOOM,
        BOOK_OPRATE_DRAW,
        BOOK_OPRATE_ERASER,
        BOOK_MARK_WORD,
        BOOK_OPRATE_SHORTCUT,
        BOOK_OPRATE_HOTZONE
    }

    /// <summary>
    /// The eraser: one stroke a click, or every stroke inside a dragged area.
    /// </summary>
    public enum BookEraserState
    {
        BOOK_ERASER_CLICK,
        BOOK_ERASER_AREA
    }

    /// <summary>
    /// The pen: free line or straight line (two names each, as the tool bars use them).
    /// </summary>
    public enum BookDrawState
    {
        DRAW_PEN,
        DRAW_LINE,
        FreeLine = DRAW_PEN,
        StraightLine = DRAW_LINE
    }

    /// <summary>
    /// How the book is shown: normally, or as a reference book beside another.
    /// </summary>
    public enum BookReaderState
    {
        BOOK_NORMAL,
        BOOK_REFERENCE
    }
}
