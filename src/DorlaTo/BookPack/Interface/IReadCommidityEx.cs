/*
 * Declares reading a commidity file into an untyped object.
 */
namespace DorlaTo.BookPack.Interface
{
    /// <summary>
    /// 读取书的接口
    /// </summary>
    public interface IReadCommidityEx
    {
        object ReadCommidityEx(string fileName, DorlaTo.Model.Database.commidity com);
    }
}
