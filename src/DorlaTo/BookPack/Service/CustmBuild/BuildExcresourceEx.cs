/*
 * Writes a treasure-type commodity's extension record to an XML file. The model's CommidityEx is
 * cast to commidity_res_treasure, which gives null for any other type, and the result goes to
 * ExcresourceExXml.ToXml with the target path.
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

namespace DorlaTo.BookPack.Service.CustmBuild
{
    public class BuildExcresourceEx : IBuildCommidityEx
    {
		public void BuildCommidityEx(BookModel bookModel, String fileName)
        {
			commidity_res_treasure commodity_e = bookModel.CommidityEx as commidity_res_treasure;
			ExcresourceExXml exXml = new ExcresourceExXml();
			exXml.ToXml(commodity_e, fileName);
        }
    }
}
