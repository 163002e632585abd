/*
 * Creates an ITeachDesign from a numeric type and the book and chapter ids.
 */
using DorlaTo.TeachDesign;

namespace DorlaTo.Teach.View
{
    public interface ITeachDesignFactory
    {
        ITeachDesign CreateDesignFactory(int type, string bookID, string chapterID);
    }
}
