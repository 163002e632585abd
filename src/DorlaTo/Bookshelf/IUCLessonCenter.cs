/*
 * Contract for a disposable view that is navigated by a single string parameter.
 */
using System;

namespace DorlaTo.Bookshelf
{
    public interface IUCLessonCenter : IDisposable
    {
        void Navgat(string param);
    }
}
