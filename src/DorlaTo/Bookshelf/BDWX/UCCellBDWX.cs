using System.Windows.Forms;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Bookshelf.MicroClassroomTeacher;

namespace DorlaTo.Bookshelf.BDWX
{
    /// <summary>
    /// The micro-class tile of the content_type 198 books: a UCCell that the cell lists lay out at
    /// the smaller 161x155 size.
    /// </summary>
    public class UCCellBDWX : UCCell
    {
        public UCCellBDWX(Common.Catelog.Charpter cp, CurrentCommidity bookid, VideoPlayConfig videplayconfig, ToolTip titleTip)
            : base(cp, bookid, videplayconfig, titleTip)
        {
        }
    }
}
