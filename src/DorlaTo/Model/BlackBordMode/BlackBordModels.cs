using System.Collections.Generic;
using System.Drawing;

namespace DorlaTo.Model.BlackBordMode
{
    /// <summary>
    /// A saved blackboard (table blackbord_object) with its pages.
    /// </summary>
    public class BlackBordObjectModel
    {
        public string id { get; set; }
        public int index { get; set; }
        public string name { get; set; }
        public List<BlackBordPageModel> ListPage { get; set; }
    }

    /// <summary>
    /// A blackboard page (table blackbord_page) with the strokes drawn on it.
    /// </summary>
    public class BlackBordPageModel
    {
        public string id { get; set; }
        public int index { get; set; }
        public List<BlackBordShapeModel> ListShape { get; set; }
    }

    /// <summary>
    /// One stroke (table blackbord_shape): pen width, colour (R, G, B) and its points.
    /// </summary>
    public class BlackBordShapeModel
    {
        public string id { get; set; }
        public int index { get; set; }
        public int Width { get; set; }
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public List<BlackBordPointModel> ListPoint { get; set; }
    }

    /// <summary>
    /// One point of a stroke (table blackbord_point).
    /// </summary>
    public class BlackBordPointModel
    {
        public string id { get; set; }
        public int index { get; set; }
        public Point point { get; set; }
    }
}
