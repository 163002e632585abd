/*
 * Packs a list of resource records and their files into an encrypted EPUB package. Pack runs the
 * steps in this order: it creates a _temp_pack folder next to the destination, writes each record
 * as XML and copies its file in, builds an unencrypted EPUB under a raw file name, encrypts that
 * raw file into the destination, then deletes the temp folder and the raw file. The path fields
 * set by PrepareDir are used by every later step, so PrepareDir must run first.
 */
using System;
using System.Collections.Generic;
using System.IO;

using DorlaTo.BookPack.Dao;
using DorlaTo.BookPack.Do;
using DorlaTo.BookPack.Utility;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Crypto;
using DorlaTo.Common.Global;
using DorlaTo.Common.ICore;
using DorlaTo.ICore;
using DorlaTo.Model.Database;
using DorlaTo.EpubTool;
using DorlaTo.Platform.Core.App;
using Unity;
using DorlaTo.Model.ResModel;

namespace DorlaTo.BookPack.Service.CustmBuild
{
	public class BuildResource
	{
		private string dstRawFileName;
		private string packRootDir;

        #region .. Public
		/// <summary>
		/// saveProgress is handed unchanged to the EPUB writer's saveProgress.
		/// </summary>
		public void Pack(System.Collections.IList resources, string destFileName, object saveProgress)
		{
			PrepareDir(destFileName);
			DealwithResourceFile(resources);
			BuildEpub(saveProgress);
			Encrypt();
			Clear();
		}

        /// <summary>
        /// This method is public, but it depends on packRootDir set by PrepareDir. Before
        /// PrepareDir runs, Path.Combine throws on the null root.
        /// </summary>
        public void DealwithResourceFile(System.Collections.IList resources)
        {
			foreach (resource r in resources)
			{
				string resxmlfile = Path.Combine(this.ResDir, r.id + ".xml");
				ResourceXml dao = new ResourceXml();
				dao.ToXml(r, resxmlfile);

				// The model built with "mbook" supplies the source path. The copy keeps only
				// res.filename, so records that share a file name target the same file under
				// resource.
				ResourceBase res = ResourceModelFactory.CreateResourceModel(r,"mbook");
				string dstresfile = Path.Combine(this.ResourceDir, res.res.filename);
				FileHelper.CopyFile(res.GetFullFileName(), dstresfile);
			}
        }

        #endregion

        #region .. 1 Prepare
		private void PrepareDir(string destFileName)
		{
			// DestFileName must be set first, because the DestRawFileName setter builds its name
			// from DestFileName.
			this.DestFileName = destFileName;
			this.DestRawFileName = destFileName;
			this.packRootDir = Path.Combine(Path.GetDirectoryName(destFileName), "_temp_pack");
			FileHelper.ClearOrCreatePath(this.packRootDir);
			FileHelper.CreateDirectoy(this.ResourceDir);
			FileHelper.CreateDirectoy(this.DatabaseDir);
			FileHelper.CreateDirectoy(this.ResDir);
		}
		#endregion

		#region 4 BuildEpub
		private void BuildEpub(object saveProgress)
		{
			// Options are loaded from the EPUB config file first. The output path and material
			// folder are then replaced with this pack's raw file and temp folder.
			EpubBaseInfo info = GetEpubBaseInfo();
			CreateProgressBar(info, saveProgress);

			Epub epubwriter = EpubWritterParameterAdapte(info);
			epubwriter.BuildToFile(info.epubFileName);
		}
		private EpubBaseInfo GetEpubBaseInfo()
		{
			EpubBaseInfo info = new EpubBaseInfo();
			EpubOptionDao dao = new EpubOptionDao();
			dao.FromXml(DirectoryUtility.CfgEpubOption, info);
			info.epubFileName = this.DestRawFileName;
			info.materialFolderName = this.packRootDir;
			return info;
		}
		private void CreateProgressBar(EpubBaseInfo info, object saveProgressInput)
		{
			info.progress = saveProgressInput;
		}

		private Epub EpubWritterParameterAdapte(DorlaTo.BookPack.Do.EpubBaseInfo info)
		{
			Epub epubwriter = new Epub(info.materialFolderName, TocOptions.None);
			epubwriter.Metadata.Creator = DorlaTo.Common.Global.GlobalVariant.Instance.User.account;
			epubwriter.Metadata.Language = info.metaData.language;
			// The date is the local time in the sortable "s" format.
			epubwriter.Metadata.Date = DateTime.Now.ToString("s");
			epubwriter.Structure.Directories.ImageFolder = info.directory.image;
			epubwriter.Structure.Directories.CssFolder = info.directory.css;
			epubwriter.Structure.Directories.other = info.directory.other;
			epubwriter.saveProgress = info.progress;
			// AllDirectories includes subfolders such as resource and database\res in the search.
			epubwriter.DirectorySearchOption = System.IO.SearchOption.AllDirectories;
			return epubwriter;
		}
		#endregion

		#region 5 Encrypt
		/// <summary>
		/// Reads DestRawFileName and writes DestFileName, so it must run after BuildEpub. The
		/// crypto service is resolved from the Unity container under the name "crypto".
		/// </summary>
		public void Encrypt()
		{
			ICryptoService crypto = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ICryptoService>("crypto");
			SignInfo sign = this.GetSignInfo();
			crypto.Encrypt(this.DestRawFileName, this.DestFileName, sign);
		}

		private SignInfo GetSignInfo()
		{
			SignInfo sign = new SignInfo();
			// A missing or unreadable sign config is ignored. The fields set below are filled
			// either way, and any other field keeps its default.
			try
			{
				SignInfoXml dao = new SignInfoXml();
				dao.FromXml(DirectoryUtility.CfgCryptSignInfo, sign);
			}
			catch { }

			sign.CryptoVersion = CryptoVersion.Version2_0;
			sign.OrgPlatformID = GlobalVariant.Instance.User.org_id;
			sign.OrgName = GlobalVariant.Instance.User.org_name;
			// A new GUID with the hyphens removed is 32 hex characters, so each packing gets a
			// distinct resource id.
			sign.ResPlatformID = Guid.NewGuid().ToString().Replace("-", "");
			sign.ResName = Path.GetFileName(this.DestFileName);
			sign.UserAccount = GlobalVariant.Instance.User.account;
			sign.UserPlatformID = GlobalVariant.Instance.User.id;
			sign.Tag = "http://publisher.example/";
			// The begin and end times are set to the same current moment.
			sign.EndDateTime = DateTime.Now;
			sign.BeginDateTime = DateTime.Now;
			return sign;
		}
		#endregion

		#region 6 Clear
		private void Clear()
		{
			// Removing the raw file leaves only the encrypted DestFileName in the output folder.
			FileHelper.ClearPath(this.packRootDir);
			FileHelper.DeleteFile(this.DestRawFileName);
		}
		#endregion

		#region .. Path prop
		private string DestRawFileName
		{
			get { return this.dstRawFileName; }
			// The name is built from DestFileName, not from the assigned value. Example:
			// D:\out\pack.mbook gives D:\out\pack_raw_0.mbook, or pack_raw_1.mbook if that file
			// exists, and so on until a free name is found.
			set
			{
				string filename = System.IO.Path.GetFileNameWithoutExtension(this.DestFileName);
				string dir = System.IO.Path.GetDirectoryName(this.DestFileName);
				string extension = System.IO.Path.GetExtension(this.DestFileName);

				//避免生成重名raw文件
				int i=0;
				do{
                this.dstRawFileName = System.IO.Path.Combine(dir, filename + "_raw_"+(i++).ToString() + extension);
				} while (File.Exists(this.dstRawFileName));
			}
		}
		private string DestFileName { get; set; }
		/// <summary>
		/// The layout is &lt;dest dir&gt;\_temp_pack\resource for files and _temp_pack\database\res
		/// for record XML.
		/// </summary>
		private string ResourceDir { get { return Path.Combine(this.packRootDir, "resource"); } }
		private string DatabaseDir { get { return Path.Combine(this.packRootDir, "database"); } }
		private string ResDir { get { return Path.Combine(this.DatabaseDir, "res"); } }
		#endregion
	}
}
