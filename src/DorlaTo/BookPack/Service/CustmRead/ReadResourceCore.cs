/*
 * Imports resources from an unpacked package directory into the current book. The ReadResource
 * methods store the unpack root and the book model in fields. They then build a table that maps
 * each old resource id to its record and a newly allocated id. For each entry, the record is
 * cloned under the new id, its parent id is remapped through the table, and its file and companion
 * folder are moved from the package into the book's own location. Two package layouts are read:
 * OPS\database, which holds resources.xml or one XML file per resource, and a 2_1 layout driven by
 * tmp.xml at the unpack root. The CheckTheSameBookModel methods check beforehand that the package
 * belongs to the current book's commodity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

using DorlaTo.BookPack.Dao;
using DorlaTo.BookPack.Utility;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.ICore.BookInter;
using log4net;
using DorlaTo.Platform.Core.App;
using DorlaTo.ICore;
using DorlaTo.BookPack.Interface;

namespace DorlaTo.BookPack.Service.CustmRead
{
	public class ReadResourceCore
	{
		private static ILog _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private string tempUnpackRootDir;
		private BookModel bookModel;

		/// <summary>
		/// Returns an empty list when OPS\database\res is missing. Any exception during processing
		/// is logged and swallowed, and the list then holds whatever was added before the failure,
		/// unsorted.
		/// </summary>
		public IList<ResourceBase> ReadResource(BookModel bookModel, string tempUnpackRootDir)
		{
			this.tempUnpackRootDir = tempUnpackRootDir;
			this.bookModel = bookModel;

			IList<ResourceBase> resource_list = new List<ResourceBase>();
			if (!Directory.Exists(this.DatabaseResDir))
				return resource_list;
			try
			{
			    // Hashtable enumeration order is unspecified, so the result is sorted afterwards.
			    Hashtable ht = MakeResourceTransfTable();
				foreach (DictionaryEntry dicEntry in ht)
				{
					ResourceTransf resTransf = (ResourceTransf)dicEntry.Value;
					DealwithResource(resTransf, ht, resource_list);
				}
                // OrderBy is a stable sort, so resources with the same res_format keep their table
                // order.
                resource_list = resource_list.OrderBy(r => r.res.res_format).ToList();
            }
			catch (Exception ex)
			{
				_logger.Info("ReadResources 失败", ex);
			}
			return resource_list;
		}

        /// <summary>
        /// There is no directory check here. A missing tmp.xml gives an empty table and therefore
        /// an empty list.
        /// </summary>
        public IList<ResourceBase> ReadResource2_1(BookModel bookModel, string tempUnpackRootDir)
        {
            this.tempUnpackRootDir = tempUnpackRootDir;
            this.bookModel = bookModel;
            IList<ResourceBase> resource_list = new List<ResourceBase>();
            try
            {
                Hashtable ht = MakeResourceTransfTable2_1();
                foreach (DictionaryEntry dicEntry in ht)
                {
                    ResourceTransf resTransf = (ResourceTransf)dicEntry.Value;
                    DealwithResource2_1(resTransf, ht, resource_list);
                }
                resource_list = resource_list.OrderBy(r => r.res.res_format).ToList();
            }
            catch (Exception ex)
            {
                _logger.Info("ReadResources 失败", ex);
            }
            return resource_list;
        }

		/// <summary>
		/// Sets tempUnpackRootDir but not bookModel. It compares the first resource's
		/// commidity_platform_id with the book's relation id after the user-id prefix is removed.
		/// </summary>
		public bool CheckTheSameBookModel(BookModel bookModel, string tempUnpackRootDir, out string errmsg)
		{
			try
			{
				this.tempUnpackRootDir = tempUnpackRootDir;
				string resourcesFile = this.DatabaseDir + "\\resources.xml";
				resource res = null;
				errmsg = "";
				// resources.xml takes precedence. Otherwise the first *.xml file in database\res
				// is read, and only that one resource is compared.
				if (File.Exists(resourcesFile))
				{
					XmlSerializer xmlSer = new XmlSerializer(typeof(List<resource>));
					List<resource> resources = new List<resource>();
					FileStream fsOpen = new FileStream(resourcesFile, FileMode.Open);
					resources = xmlSer.Deserialize(fsOpen) as List<resource>;
					fsOpen.Close();
					if (resources == null || resources.Count == 0)
					{
                        _logger.DebugFormat("资源包找不到resources.xml文件！");
						errmsg = "资源包找不到resources.xml文件！";
						return false;
					}
					res = resources[0];
				}
				else
				{
					DirectoryInfo dir = new DirectoryInfo(this.DatabaseResDir);
					var files = dir.GetFiles("*.xml");
					ResourceXml xmlRes = new ResourceXml();
					if (files == null || files.Count() == 0)
					{
                        _logger.DebugFormat("资源包找不到文件！");
						errmsg = "资源包找不到.xml文件！";
						return false;
					}
					FileInfo fi = files[0];
					res = new resource();
					xmlRes.FromXml(fi.FullName, res);
				}
				if (res == null)
				{
                    _logger.DebugFormat("资源对象为null！");
					errmsg = "资源对象为null！";
				}
				// The user id plus one separator character is cut off the front. Example: with
				// user id "U7" and relation_com_id "U7-1234", Substring(3) gives "1234".
				if (res.commidity_platform_id != bookModel.commidity.relation_com_id.Substring(GlobalVariant.Instance.User.id.Length + 1))
				{
                    _logger.DebugFormat("所导出的资源包和当前书籍不匹配，无法导入！");
					errmsg = "所导出的资源包和当前书籍不匹配，无法导入！";
					return false;
				}
			}
			catch (Exception ex)
			{
				// Any exception, including a relation id shorter than the user id plus one
				// character, returns false with the exception message.
				_logger.Warn("判断书籍一致异常", ex);
                errmsg = ex.Message;
				return false;
			}
			return true;
		}

        /// <summary>
        /// Checks only that tmp.xml exists and that the caller's bookid matches the same derived
        /// id. The contents of tmp.xml are not read here.
        /// </summary>
        public bool CheckTheSameBookModel2_1(BookModel bookModel, string tempUnpackRootDir, string bookid,out string errmsg)
        {
            try
            {
                this.tempUnpackRootDir = tempUnpackRootDir;
                string resourcesFile = tempUnpackRootDir + "\\tmp.xml";
                errmsg = "";
              
                if (!File.Exists(resourcesFile))
                {
                    _logger.DebugFormat("资源包找不到文件！");
                    errmsg = "资源包找不到.xml文件！";
                    return false;
                }
                if (bookid!= bookModel.commidity.relation_com_id.Substring(GlobalVariant.Instance.User.id.Length + 1))
                {
                    _logger.DebugFormat("所导出的资源包和当前书籍不匹配，无法导入！");
                    errmsg = "所导出的资源包和当前书籍不匹配，无法导入！";
                    return false;
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("判断书籍一致异常", ex);
                errmsg = ex.Message;
                return false;
            }
            return true;
        }

		/// <summary>
		/// Table keys are the old ids. ht.Add throws on a duplicate id, which ends the read in
		/// ReadResource's catch.
		/// </summary>
		private Hashtable MakeResourceTransfTable()
		{
			Hashtable ht = new Hashtable();
			string resourcesFile = this.DatabaseDir + "\\resources.xml";
			if (File.Exists(resourcesFile))
			{
				XmlSerializer xmlSer = new XmlSerializer(typeof(List<resource>));
				List<resource> resources = new List<resource>();
				FileStream fsOpen = new FileStream(resourcesFile, FileMode.Open);
				resources = xmlSer.Deserialize(fsOpen) as List<resource>;
				fsOpen.Close();
				// GetPids is asked once for exactly as many ids as there are records, and record i
				// receives newIDs[i].
				string[] newIDs = (string[])MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPids(typeof(resource).Name, resources.Count);
				for (int i = 0; i < resources.Count; ++i)
				{
					ResourceTransf transf = new ResourceTransf { newID = newIDs[i], res = resources[i] };
					ht.Add(resources[i].id, transf);
				}
			}
			else
			{
				// In the fallback layout, each resource has its own XML file in database\res. The
				// key is the id read from the file, not the file name.
				DirectoryInfo dir = new DirectoryInfo(this.DatabaseResDir);
				FileInfo[] files = dir.GetFiles("*.xml");
				string[] newIDs = (string[])MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPids(typeof(resource).Name, files.Length);
				ResourceXml xmlRes = new ResourceXml();
				for (int i = 0; i < files.Length; ++i)
				{
					FileInfo fi = files[i];
					resource res = new resource();
					xmlRes.FromXml(fi.FullName, res);
					ResourceTransf resTransf = new ResourceTransf { newID = newIDs[i], res = res };
					ht.Add(res.id, resTransf);
				}
			}
			return ht;
		}
        private Hashtable MakeResourceTransfTable2_1()
        {
            Hashtable ht = new Hashtable();
            string resourcesFile = tempUnpackRootDir + "\\tmp.xml";
            if (File.Exists(resourcesFile))
            {
                // The file must have a Book element holding Item elements. If Book is missing,
                // Element returns null and the Elements call throws NullReferenceException, which
                // ReadResource2_1 catches.
                XElement res = XElement.Load(resourcesFile);
                var list = res.Element("Book").Elements("Item").ToList();
                string[] newIDs = (string[])MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPids(typeof(resource).Name, list.Count());
                for (int i = 0; i < list.Count(); i++)
                {
                    resource resouuce = new resource();
                    ResourceXml xmlresource = new ResourceXml();
                    xmlresource.FromXml2_1(list[i], resouuce, bookModel, tempUnpackRootDir);
                    ResourceTransf resTransf = new ResourceTransf { newID = newIDs[i], res = resouuce };
                    ht.Add(resouuce.id, resTransf);
                }
            }
   
            return ht;
        }
		/// <summary>
		/// The old paths come from the package: OPS\&lt;format_name&gt;\&lt;filename&gt; for the
		/// file and OPS\&lt;format_name&gt;\&lt;id&gt; for its folder. The new paths come from the
		/// new record's model. The new record is added to the list before the moves, so it is
		/// returned even when a move is skipped.
		/// </summary>
		private void DealwithResource(ResourceTransf resTransf, Hashtable ht, IList<ResourceBase> resourceList)
		{
			resource srcRes = resTransf.res;
			resource dstRes = ResourceAdapter(resTransf, ht);

			ResourceBase srcResBase = ResourceModelFactory.CreateResourceModel(srcRes, "mbook");
			ResourceBase dstResBase = ResourceModelFactory.CreateResourceModel(dstRes, "mbook");
			resourceList.Add(dstResBase);

			string srcResFullName = Path.Combine(this.OPSDir, srcRes.format_name, srcRes.filename);
			string dstResFullName = dstResBase.GetFullFileName();
			// A move is skipped with a warning when format_name, filename or id contain ".." or a
			// rooted path that resolves outside OPS.
			if (IsInsideDir(this.OPSDir, srcResFullName))
				FileHelper.MoveFile(srcResFullName, dstResFullName);
			else
				_logger.WarnFormat("资源文件路径不在包目录内: {0}", srcResFullName);

			string srcPathDir = Path.Combine(this.OPSDir, srcRes.format_name, srcRes.id);
			string dstPathDir = dstResBase.GetFullPathName();
			if (IsInsideDir(this.OPSDir, srcPathDir))
				FileHelper.MovePath_copy_delete(srcPathDir, dstPathDir);
			else
				_logger.WarnFormat("资源文件夹路径不在包目录内: {0}", srcPathDir);
		}

		/// <summary>
		/// An empty baseDir means the current directory. Example: base C:\t\OPS gives root
		/// C:\t\OPS\, so C:\t\OPS\img\a.png passes, while C:\t\OPS2\a.png and C:\t\OPS\..\x fail.
		/// The added separator stops sibling folders that share the prefix from passing, and the
		/// comparison ignores case.
		/// </summary>
		private static bool IsInsideDir(string baseDir, string path)
		{
			string root = Path.GetFullPath(String.IsNullOrEmpty(baseDir) ? "." : baseDir)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

        /// <summary>
        /// Works like DealwithResource, except the file comes from srcRes.path relative to the
        /// unpack root and the folder is &lt;root&gt;\&lt;id&gt;. Both paths are checked against
        /// the unpack root.
        /// </summary>
        private void DealwithResource2_1(ResourceTransf resTransf, Hashtable ht, IList<ResourceBase> resourceList)
        {
            resource srcRes = resTransf.res;
            resource dstRes = ResourceAdapter(resTransf, ht);

            ResourceBase srcResBase = ResourceModelFactory.CreateResourceModel(srcRes, "mbook");
            ResourceBase dstResBase = ResourceModelFactory.CreateResourceModel(dstRes, "mbook");
            resourceList.Add(dstResBase);

            string srcResFullName = Path.Combine(tempUnpackRootDir, srcRes.path);// services/折线图.jrxml
            string dstResFullName = dstResBase.GetFullFileName();
            if (IsInsideDir(tempUnpackRootDir, srcResFullName))
                FileHelper.MoveFile(srcResFullName, dstResFullName);
            else
                _logger.WarnFormat("资源文件路径不在包目录内: {0}", srcResFullName);

            string srcPathDir = Path.Combine(tempUnpackRootDir, srcRes.id);//资源文件文件夹路径
            string dstPathDir = dstResBase.GetFullPathName();
            if (IsInsideDir(tempUnpackRootDir, srcPathDir))
                FileHelper.MovePath_copy_delete(srcPathDir, dstPathDir);
            else
                _logger.WarnFormat("资源文件夹路径不在包目录内: {0}", srcPathDir);
        }

		/// <summary>
		/// Builds the imported record: clones the source, remaps the parent, defaults res_type_name
		/// to res_type, then sets the new id and the current book's and user's ids.
		/// SetFileNameFromIdAndFormat and SetPath run after the id and commodity fields are
		/// replaced, so they see the new values.
		/// </summary>
		private resource ResourceAdapter(ResourceTransf resTransf, Hashtable ht)
		{
			resource srcRes = resTransf.res;
			string newId = resTransf.newID;

			resource dstRes = ComUtility.CloneResource(srcRes);

			dstRes.parentid = MapResID(dstRes.parentid, ht);
			if (String.IsNullOrEmpty(dstRes.res_type_name))
				dstRes.res_type_name = dstRes.res_type;

			ResourceBase srcResBase = ResourceModelFactory.CreateResourceModel(srcRes, "mbook");
			ResourceBase dstResBase = ResourceModelFactory.CreateResourceModel(dstRes, "mbook");
			srcResBase.SetFileNameFromPath();

			commidity com = bookModel.commidity;
			dstRes.id = newId;
			dstRes.commidity_id = com.id;
			dstRes.commidity_platform_id = com.platform_id;
			dstRes.user_platform_id = GlobalVariant.Instance.User.id;

			dstResBase.SetFileNameFromIdAndFormat();
			dstResBase.SetPath();
			dstRes.last_chage_time = DateTime.Now.ToString("s");

			return dstRes;
		}
		/// <summary>
		/// Returns the mapped new id, or an empty string when the source id is empty. An id missing
		/// from the table also gives an empty string, because ht[srcID] returns null, the
		/// dereference throws and the catch swallows it. A parent outside the imported set
		/// therefore loses its parent link.
		/// </summary>
		private string MapResID(string srcID, Hashtable ht)
		{
			try
			{
				if (!String.IsNullOrEmpty(srcID))
				{
					ResourceTransf transf = (ResourceTransf)ht[srcID];
					return transf.newID;
				}
			}
			catch { }
			return String.Empty;
		}
		/// <summary>
		/// These paths are relative to the unpack root set by the most recent Read or Check call.
		/// </summary>
		public string OPSDir
		{
			get
			{
				return Path.Combine(this.tempUnpackRootDir, "OPS");
			}
		}
		public string DatabaseDir
		{
			get
			{
				return Path.Combine(this.tempUnpackRootDir, "OPS", "database");
			}
		}
		public string DatabaseResDir
		{
			get
			{
				return Path.Combine(this.DatabaseDir, "res");
			}
		}
	}
}
