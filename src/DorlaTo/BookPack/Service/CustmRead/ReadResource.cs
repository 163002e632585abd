/*
 * Imports a separately packed resource bundle into an existing book model. Read first tries to
 * decrypt the pack into a temporary file. On success, the result goes through Epub extraction and
 * the standard book check and read. If decryption fails, the pack is taken as the 2.1 zip format:
 * it is copied as is, extracted, and checked against the book ID in index.xml. The temporary file
 * and directory under the user directory are removed by Clear on each normal return and on a book
 * mismatch.
 */
using System;
using System.Collections.Generic;
using System.IO;

using DorlaTo.EpubTool;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common.Global;
using DorlaTo.Common.Crypto;
using DorlaTo.BookPack.Crypt;
using DorlaTo.BookPack.Crypt.Weikey;
using DorlaTo.BookPack.Service.Resource2_1;

namespace DorlaTo.BookPack.Service.CustmRead
{
    /// <summary>
    /// 读取资源ZIP/RAR包，执行导入操作
    /// </summary>
    public class ReadResource
    {
        /// <summary>
        /// Filled in only through the property setters below.
        /// </summary>
        private string tempUnpackFileName;
        private string tempUnpackRootDir;
        private string packFileName;

        public IList<ResourceBase> Read(BookModel bookModel, string packFileName, object readProgress) 
        {
            

            // Must run first: the file-name setter reads packFileName and TempUnpackRootDir.
            PrepareDir(packFileName);

            try
            {
                //获取解Package
                SignInfoOne signInfoOne = new DecryptService().Excute(packFileName, TempUnpackFileName);
            }
            catch (System.Exception)
            {
                // Any exception from decryption, not only a format mismatch, sends the pack down
                // the 2.1 path.
                File.Copy(packFileName, TempUnpackFileName); 
                //解压缩
                ExtractV2_1(readProgress);

                ResourceInfoService resourceInfoService = new ResourceInfoService();
                System.Xml.Linq.XElement node = resourceInfoService.GetInfomation(Path.Combine(TempUnpackRootDir, "index.xml"));
                // The filtered index is written into the extraction directory as tmp.xml before
                // the book check.
                node.Save(Path.Combine(TempUnpackRootDir, "tmp.xml"));

                // ppid is read from the Book element's attribute, which GetInfomation keeps while
                // replacing that element's children.
                string bookID = node.Element("Book").Attribute("ppid").Value;
                string message = "";
                bool isSameBook = new ReadResourceCore().CheckTheSameBookModel2_1(bookModel, tempUnpackRootDir , bookID, out message);
                if (!isSameBook)
                {
                    Clear();
                    // The checker's message becomes the exception text after the temporary files
                    // are removed.
                    throw new ApplicationException(message);
                }

                //读取
                IList<ResourceBase> list = new ReadResourceCore().ReadResource2_1(bookModel, tempUnpackRootDir);
                Clear();
                return list;
            }

            //解压缩
            Extract(readProgress);

            //检查
            string errMsg = "";
            bool isTheSameBookModel = new ReadResourceCore().CheckTheSameBookModel(bookModel, tempUnpackRootDir, out errMsg);
            if (!isTheSameBookModel)
            {
                Clear();
                throw new System.ApplicationException(errMsg);
            }

            //读取
            IList<ResourceBase> resourceList = new ReadResourceCore().ReadResource(bookModel, tempUnpackRootDir);
            Clear();
            return resourceList; 
        }

        private void PrepareDir(string packFileName) 
        {
            this.packFileName = packFileName;
            // Both setters ignore the assigned value; assigning null just triggers the path
            // computation.
            TempUnpackRootDir = null;
            TempUnpackFileName = null;

            FileHelper.ClearOrCreatePath(TempUnpackRootDir);    
        }

        private void Extract(object extractProgress) 
        {
            //解压缩
            Epub epub = new Epub(TempUnpackRootDir);
            epub.extractProgress = extractProgress;

            epub.ExtractFromFile(TempUnpackFileName, TempUnpackRootDir);
        }

        private void ExtractV2_1(object extractProgress) 
        {
            using (Ionic.Zip.ZipFile zipFile = new Ionic.Zip.ZipFile(TempUnpackFileName))
            {
            string root = Path.GetFullPath(TempUnpackRootDir);
            // The separator is appended so that a sibling such as tmp_resPack2 cannot pass the
            // prefix test for tmp_resPack.
            string rootPrefix = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
            // Every entry is checked before ExtractAll, so one bad entry aborts the extraction
            // with nothing written. For example, "../x.xml" resolves into the user directory and
            // throws IOException.
            foreach (Ionic.Zip.ZipEntry entry in zipFile)
            {
                string target = Path.GetFullPath(Path.Combine(root, entry.FileName));
                if (!target.StartsWith(rootPrefix, StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(target, root, StringComparison.OrdinalIgnoreCase))
                {
                    throw new IOException("资源包条目路径无效: " + entry.FileName);
                }
            }
            zipFile.ExtractAll(TempUnpackRootDir);
            }
        }

        private void Clear() 
        {
            FileHelper.DeleteFile(TempUnpackFileName);
            FileHelper.DeletePath(TempUnpackRootDir);
        }

        public string TempUnpackRootDir
        {
            set 
            {
                // Always UserDir\tmp_resPack, whatever value is assigned.
                tempUnpackRootDir = System.IO.Path.Combine(GlobalVariant.Instance.UserDir, "tmp_resPack");         
            }
            get 
            {
                return tempUnpackRootDir;
            }
        }

        public string TempUnpackFileName
        {
            set 
            {
                string file = Path.GetFileNameWithoutExtension(packFileName);
                string dir = TempUnpackRootDir;
                string exten = Path.GetExtension(packFileName); 
                int i = 0;
                do
                {
                    // Tries suffixes from 0 upward until a name is free. For "res.zip" that is
                    // res_raw_0.zip, then res_raw_1.zip if the first exists. The check runs before
                    // PrepareDir clears the directory.
                    tempUnpackFileName =  Path.Combine(dir, file + "_raw_" + (i++) + exten);
                } while (File.Exists(tempUnpackFileName));
            } 
            get 
            {
                return tempUnpackFileName;
            }
        }
    }
}
