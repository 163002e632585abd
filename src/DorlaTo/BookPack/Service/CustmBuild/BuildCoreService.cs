/*
 * Writes the current book's package data into the resource database directory held by PubSVariant.
 * It writes a book.sys file, the logged-in user, the commodity record, a type-specific extension
 * record and the resource list as XML, then copies the entity file and the cover image into place.
 * Excute runs these steps in a fixed order, and all input comes from the PubSVariant and
 * GlobalVariant singletons. The steps wrapped in try blocks log a failure and rethrow, so one
 * failing step ends Excute and the later steps never run.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using DorlaTo.BookPack.Interface;

using DorlaTo.BookPack.Dao;
using DorlaTo.BookPack.Do;
using DorlaTo.BookPack.Utility;
using DorlaTo.Common.Global;
using DorlaTo.Model;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.ICore;
using DorlaTo.Platform.Core.App;
using log4net;
using DorlaTo.ICore.BookInter;
using DorlaTo.Common.FileHelper;


namespace DorlaTo.BookPack.Service.CustmBuild
{
	public class BuildCoreService
	{
		private static ILog _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// A step that throws stops the sequence, so no file from a later step is written. The
		/// cover copy runs last and has no logging of its own.
		/// </summary>
		public void Excute()
		{
            
			SaveBooksys();
			SaveCurrentAppUser();
			SaveCommidity();
			SaveCommidityEx();
			SaveEntity();
			SaveResource();

			SaveBookMark();
		  SaveBookCover();
		}
		private void SaveBooksys()
		{
			try
			{
				// Its content comes from a newly constructed BooksysDo, so it holds that type's
				// initial values and nothing from the current book.
				string file = Path.Combine(PubSVariant.Instance.MbookResDatabaseDir, "book.sys");
				BooksysDo booksysDo = new BooksysDo();
				BooksysXml bookSysDao = new BooksysXml();
				bookSysDao.ToXml(booksysDo, file);
			}
			catch (Exception ex)
			{
				_logger.Info("SaveBooksys失败", ex);
				throw ex;
			}
		}
		private void SaveCurrentAppUser()
		{
			try
			{
				string file = Path.Combine(PubSVariant.Instance.MbookResDatabaseDir, "app_user.xml");
				AppUserXml userDao = new AppUserXml();
				userDao.ToXml(GlobalVariant.Instance.User, file);
			}
			catch (Exception ex)
			{
				_logger.Info("SaveCurrentAppUser失败", ex);
				throw ex;
			}
		}
		private void SaveCommidity()
		{
			try
			{
				string file = Path.Combine(PubSVariant.Instance.MbookResDatabaseDir, "commidity.xml");
				// The changes below are made on this new object that Copy fills, not on the
				// commidity instance the book model holds.
				commidity com = new commidity();
				com.Copy(PubSVariant.Instance.BookModel.commidity);
				com.RelationComId_Local2Platform();
				// The "s" format is sortable local time with no zone, in the form
				// yyyy-MM-ddTHH:mm:ss.
				com.modified_time = DateTime.Now.ToString("s");
				com.SetDataSave2ShelfStatus(0);
				CommidityXml dao = new CommidityXml();
				dao.ToXml(com, file);
			}
			catch (Exception ex)
			{
				_logger.Info("SaveCommidity失败", ex);
				throw ex;
			}

		}
		private void SaveCommidityEx()
		{
			try
			{
				string file = Path.Combine(PubSVariant.Instance.MbookResDatabaseDir, "commidity_book.xml");
				// The factory picks an IBuildCommidityEx implementation from com_type, such as the
				// book, treasure or project builder. Whichever one it picks, the output file is
				// named commidity_book.xml.
				IBuildCommidityEx build = Factory.Factory.Instance.CreateBuildCommidityEx(PubSVariant.Instance.BookModel.commidity.com_type);
				build.BuildCommidityEx(PubSVariant.Instance.BookModel, file);
			}
			catch (Exception ex)
			{
				_logger.Info("SaveCommidityEx失败", ex);
				throw ex;
			}
		}

		private void SaveEntity()
		{
			try
			{
				string src = PubSVariant.Instance.EntityFileName;
				// If no entity file was chosen or the file no longer exists, the step is skipped
				// quietly and the build does not fail.
				if (string.IsNullOrEmpty(src)||!File.Exists(src))
					return;

				// The target is <commodity resource dir>\entity\<original file name>.
				string dst = Path.Combine(PubSVariant.Instance.BookModel.GetResurceCommidityIDDir(),
										  "entity", Path.GetFileName(src));

				FileHelper.CopyFile(src, dst);
			}
			catch (Exception ex)
			{
				_logger.Info("SaveEntity失败", ex);
				throw ex;
			}
		}

		private void SaveResource()
		{
			try
			{
				string databaseDir = PubSVariant.Instance.MbookResDatabaseDir;
				// This cast throws InvalidCastException if Resources holds any other IList type,
				// and the catch below then logs and rethrows.
				List<resource> resources = (List<resource>)PubSVariant.Instance.Resources;

				if (!Directory.Exists(databaseDir))
				{
					Directory.CreateDirectory(databaseDir);
				}

				string resourcesFile = databaseDir + "\\resources.xml";
				// The old file is deleted because FileMode.OpenOrCreate does not truncate. Without
				// the delete, a shorter new list would leave old bytes after the new XML.
				if (File.Exists(resourcesFile))
				{
					File.Delete(resourcesFile);
				}

				XmlSerializer serializer = new XmlSerializer(typeof(List<resource>));
				FileStream fs = new FileStream(resourcesFile, FileMode.OpenOrCreate);
				serializer.Serialize(fs, resources);
				fs.Close();
			}
			catch (Exception ex)
			{
				_logger.Info("SaveResource失败", ex);
				throw ex;
			}
		}
		private void ProcessRresource(resource res)
        {
            string filename = Path.Combine(PubSVariant.Instance.MbookResDatabaseResDir, res.id+".xml");
            ResourceXml dao = new ResourceXml();
			dao.ToXml(res, filename);
        }
		private void SaveBookMark()
        {
        }


		private void SaveBookCover()
		{
			string src = PubSVariant.Instance.ConverFileName;
			// This follows the same skip-if-missing rule as SaveEntity. The destination path is
			// the book model's ConverFullFileName.
			if (string.IsNullOrEmpty(src) || !File.Exists(src))
				return;
			FileHelper.CopyFile(src, PubSVariant.Instance.BookModel.ConverFullFileName);
		}
		
    }
}
