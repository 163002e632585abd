/*
 * Disposable exporter whose Save and PackResource each write to destFileName, take an untyped
 * progress object and report success as a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DorlaTo.ICore.IBookPack
{
    public interface IBookExport : IDisposable
    {
        bool Save(object _bookModel, IList resources, 
            string converFileName, string entityFileName,string destFileName, object saveProgress);
        bool PackResource(IList resources, string destFileName, object saveProgress);
    }
}
