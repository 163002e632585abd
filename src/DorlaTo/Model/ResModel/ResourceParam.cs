/*
 * Placement and type data for a resource: whether it is a hot zone, its page within a chapter, its
 * rectangle on that page, media type, default extension, title and the book it belongs to.
 */
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Model.ResModel
{
    public class ResourceParam
    {
        public int IsHotzone { get; set; }//是否是热区

        public int PageIndex { get; set; }//当前章节中的页码

        public string ChapterId { get; set; }
        public string ChapterName { get; set; }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }


        public string MediaTypeId { get; set; }
        public string MediaTypeName { get; set; }

        public string DefExtName { get; set; }
        public string Title { get; set; }

        public BookModel BookModel { get; set; }
    }
}
