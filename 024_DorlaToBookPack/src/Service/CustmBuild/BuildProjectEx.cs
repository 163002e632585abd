using System;
using System.Xml.Serialization;
using System.IO;


using DorlaTo.BookPack.Dao;
using DorlaTo.BookPack.Do;
using DorlaTo.BookPack.Utility;
using DorlaTo.BookPack.Interface;
using DorlaTo.Common.Global;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.TeachModel;
using DorlaTo.ICore;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.BookPack.Service.CustmBuild
{
    public class BuildProjectEx : IBuildCommidityEx
    {
		public void BuildCommidityEx(BookModel bookModel, String fileName)
        {
			// Throws when bookModel is not a ProjectModel. OpenOrCreate does not truncate, so an
			// existing longer file keeps trailing bytes.
			teach_project project = ((ProjectModel)bookModel).Teach_project;
			XmlSerializer ser = new XmlSerializer(typeof(teach_project));
			FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate);
			ser.Serialize(fs, project);
			fs.Close();
        }
    }
}
