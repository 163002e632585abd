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
			// Throws when bookModel is not a ProjectModel. Create truncates an existing file, so no
			// old trailing bytes remain.
			teach_project project = ((ProjectModel)bookModel).Teach_project;
			XmlSerializer ser = new XmlSerializer(typeof(teach_project));
			FileStream fs = new FileStream(fileName, FileMode.Create);
			ser.Serialize(fs, project);
			fs.Close();
        }
    }
}
