namespace TrueTypeText.Outline.Data
{
    /// <summary>
    /// Position and size of a glyph outline.
    /// </summary>
    public class DOutline
    {
        public int X { get; set; }
        public int Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
