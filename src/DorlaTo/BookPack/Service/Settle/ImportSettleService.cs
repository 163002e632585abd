/*
 * Finishes an import by moving the unpacked package from the temporary directory into the book's
 * shelf directory and fixing resource file names. Excute copies the package file and moves the
 * entity, pages and thumbs folders plus the cover and chapter files. It then deletes the temporary
 * directory and runs RepairFileName over the resources held in the shared state. CryptDir
 * separately re-encrypts each file of a directory in place.
 */
using System;
using System.IO;
using log4net;
using System.Reflection;

using DorlaTo.BookPack.Do;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.Database;

namespace DorlaTo.BookPack.Service.Settle
{
    public class ImportSettleService
    {
            // <summary>
            /// 日志
            /// </summary>
            private static ILog _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);          
            private PubRVariant rVariant;
            public ImportSettleService(PubRVariant rVariant) 
            {
                this.rVariant = rVariant;            
            }
            public void Excute()
        {
            //复制到书架目录下epub文件
            string destFileName = rVariant.BookModel.GetCommidityDestFileName();
            // Compared case-insensitively so that a file already at its shelf path isn't copied
            // onto itself.
            if (rVariant.EpubFileName.ToLower() != destFileName.ToLower()) 
            {
                FileHelper.CopyFile(rVariant.EpubFileName, destFileName);
            }

            string DatabaseDir = rVariant.BookModel.GetResurceCommidityIDDir();
            string[] directorys = new string[]{"entity","pages","thumbs"};

            foreach (string directory in directorys)
            {
                FileHelper.MovePath_copy_delete(rVariant.TempUserPackingOpsDirs + @"\" + directory, DatabaseDir + @"\" + directory);
            }

            FileHelper.MoveFile(rVariant.TempUserPackingCover, @DatabaseDir + @"\cover.png");
            FileHelper.MoveFile(rVariant.TempUserPackingChapter, @DatabaseDir + @"\chapter.xml");

            // Deleted only after all moves, since their sources live inside it.
            FileHelper.DeletePath(rVariant.TempUserPackingDir);

            string packageId = rVariant.BookModel.commidity.id;
            string path = rVariant.BookModel.GetResurceCommidityIDDir()+"\\resource";

            RepairFileName(packageId,path);
        }

        public void CryptDir(String dir)
        {
            if (!Directory.Exists(dir)) return;
            string[] files = Directory.GetFiles(dir);
            foreach (string s in files)
            {
                // Each file is renamed with a _tmp suffix and encrypted back under its original
                // name. The sign info comes from the logged-in user, with a fresh GUID as resource
                // ID. The _tmp file is then deleted.
                File.Move(s, s + "_tmp");
                DorlaTo.Common.Crypto.CryptoService service = new DorlaTo.Common.Crypto.CryptoService();
                DorlaTo.Common.Crypto.SignInfo info = new DorlaTo.Common.Crypto.SignInfo();
                info.OrgPlatformID = DorlaTo.Common.Global.GlobalVariant.Instance.User.org_id;
                info.OrgName = DorlaTo.Common.Global.GlobalVariant.Instance.User.org_name;
                info.ResName = s;
                info.ResPlatformID = Guid.NewGuid().ToString();
                info.ResVersion = "0";
                info.CryptoVersion = DorlaTo.Common.ICore.CryptoVersion.v20110727;
                info.UserAccount = DorlaTo.Common.Global.GlobalVariant.Instance.User.account;
                info.UserPlatformID = DorlaTo.Common.Global.GlobalVariant.Instance.User.id;
                info.Tag = "http://www.vendor.example/";
                info.ResMainTyp = "tmpSwf";
                service.Encrypt(s + "_tmp", s, info);
                File.Delete(s + "_tmp");
            }
        }
       
        //修正 文件名称导出时自动加上mybook图片文件后缀  导入时  name.type
        public void RepairFileName(string packageId,string path)
        {
            foreach (ResourceBase res in rVariant.Resources)
            {
                DorlaTo.Model.Database.resource resO = res.res;
             
                string resOldFilename = resO.filename;
                
                string strail = Path.GetExtension(resO.filename);//文件扩展名
                // Renames when the extension differs from "." + res_type or the type name is
                // empty. The extension is lowercased but res_type isn't, so an upper-case res_type
                // always triggers a rename. Example: "a.dat" with res_type png becomes "a.png",
                // and path keeps its directory with the new name.
                if (strail.ToLower() != ("." + resO.res_type) || string.IsNullOrEmpty(resO.res_type_name))
                {
                    resO.filename = Path.GetFileNameWithoutExtension(resO.filename) + "." + resO.res_type;
                    if (string.IsNullOrEmpty(resO.res_type_name)) resO.res_type_name = resO.res_type;
                    resO.path = Path.Combine(Path.GetDirectoryName(resO.path),resO.filename);
                }

                //根据二进制文件修正文件名称
                string currFile = Path.Combine(path, resO.filename);

                // GetFileNameWithoutExtension strips only the last extension: "a.png" gives "a"
                // and "a.b.png" gives "a.b".
                string currRealFile = Path.Combine(path, Path.GetFileNameWithoutExtension(resO.filename));

                //如果不存在带扩展名的文件  实际存在无扩展名文件
                if (!File.Exists(currFile) && File.Exists(currRealFile))
                {
                    // A file stored without an extension is renamed to carry the expected one.
                    File.Move(currRealFile, currFile);
                }
                // If neither name exists, the resource is only logged and stays in the list.
                if(!File.Exists(currFile))
                {
                    string resInfo = string.Format("id:{0} commidity_id:{1} title:{2} filename:{3} path:{4} index_id:{5} chapter_name{6}"
                                           ,resO.id,resO.commidity_id,resO.title,resO.filename,resO.path,resO.index_id,resO.chapter_name);
                    _logger.Info("资源文件不存在: " + resInfo);
                }
            }      
        }
    }
}
