/*
 * Supplies ITeachDesign instances by constructing a FrmCreateJyDesign form from the given type,
 * book id and chapter id.
 */
using DorlaTo.Common.Extension;
using System.Windows.Forms;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// 授课入口设计
    /// </summary>
    public class TeachJyDesignFactory : ITeachDesignFactory
    {
        public ITeachDesign CreateDesignFactory(int type, string bookID, string chapterID)
        {
            return new FrmCreateJyDesign(type, bookID, chapterID);
        }
    }
}
