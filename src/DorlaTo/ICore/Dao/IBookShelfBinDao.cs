using DorlaTo.Model.UIModel;

namespace DorlaTo.ICore.Dao
{
    /// <summary>
    /// Keeps the book shelf in a binary file.
    /// </summary>
    public interface IBookShelfBinDao
    {
        void SaveBooks(BookBin[] data);
        BookBin[] GetBooks();
    }
}
