/*
 * Disposable importer. ImportFile returns only a bool, while the parameterless GetCommidity and
 * GetResources hand back an object and a ResourceBase list; ImportFromFile and
 * ImportResourcePackFile return their results directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ResModel;

namespace DorlaTo.ICore.IBookPack
{
    public interface IBookImport : IDisposable
    {
        bool ImportFile(string epubFileName, object readProgress);
        object GetCommidity();
        IList<ResourceBase> GetResources();
        IList<ResourceBase> ImportResourcePackFile(BookModel bookModel, string packFileName, object readProgress);
        object ImportFromFile(string epubFileName, object readProgress, bool cryptoed);
    }
}
