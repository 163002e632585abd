/*
 * Writes a book commodity's extension record to an XML file. The model's CommidityEx is cast to
 * commidity_book, which gives null for any other type, and the result goes to CommidityExXml.ToXml
 * with the target path.
 */
using System;

using DorlaTo.BookPack.Dao;
using DorlaTo.BookPack.Do;
using DorlaTo.BookPack.Utility;
using DorlaTo.BookPack.Interface;
using DorlaTo.Common.Global;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common;

namespace DorlaTo.BookPack.Service.CustmBuild
{
    public class BuildBookEx : IBuildCommidityEx
    {
		public void BuildCommidityEx(BookModel bookModel, String fileName)
        {
			commidity_book commodity_e = bookModel.CommidityEx as commidity_book;
			CommidityExXml exXml = new CommidityExXml();
			exXml.ToXml(commodity_e, fileName);
        }
    }
}
