namespace DorlaTo.BlackBord.controls
{
    /// <summary>
    /// The thumbnail list's scroll bar: the common ScrollBarEx, which also keeps the direction of
    /// the last wheel turn.
    /// </summary>
    public class ScrollBarEx : DorlaTo.Common.Controls.ScrollBarEx
    {
        /// <summary>
        /// True when the list was last scrolled down.
        /// </summary>
        public bool ISDown { get; set; }
    }
}
