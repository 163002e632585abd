namespace DorlaTo.BlackBord
{
    using System.Collections.Generic;

    /// <summary>
    /// One board ("板书"): its name and order, and its pages of strokes keyed by page index 0..n-1.
    /// BlackDataService saves and reads it.
    /// </summary>
    public class BlackBordModel
    {
        public string ID;
        public string name;
        /// <summary>
        /// Running number of the board; a new board takes the last board's Index + 1.
        /// </summary>
        public int Index;
        /// <summary>
        /// Save date as yyyy-MM-dd.
        /// </summary>
        public string _SaveDate;
        public bool IsSelect;
        public bool IsChange;
        public bool IsSave;
        public Dictionary<int, List<Shape>> Dicpagelist = new Dictionary<int, List<Shape>>();
        /// <summary>
        /// The pages as last saved or read, restored when the user discards changes.
        /// </summary>
        public Dictionary<int, List<Shape>> DicpagelistOld = new Dictionary<int, List<Shape>>();
        public Dictionary<int, string> DicpageIDlist = new Dictionary<int, string>();
        /// <summary>
        /// Page thumbnails as image bytes, keyed like Dicpagelist.
        /// </summary>
        public Dictionary<int, byte[]> DicthumImage = new Dictionary<int, byte[]>();
    }
}
