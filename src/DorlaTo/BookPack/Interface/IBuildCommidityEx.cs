/*
 * Declares how a BookModel is built into a commidity file at fileName.
 */
using System;

using DorlaTo.Model.Database;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.BookPack.Interface
{
    /// <summary>
    /// 发布所有书的接口
    /// </summary>
    public interface IBuildCommidityEx
    {
        void BuildCommidityEx(BookModel bookModel, String fileName);
    }
}
