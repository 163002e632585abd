/*
 * Decrypts a book's encrypted files into per-book temp folders chosen by DirectoryService and
 * returns the folder or file path it wrote to. Page decryption walks a source folder and decrypts
 * each file with CryptoService.Decrypt2, using a SignInfo built from the current user and
 * organisation in GlobalVariant. It can stop early when a BackgroundWorker asks to cancel. The Ex
 * variant decrypts into a scratch folder under the global decrypt temp path, copies the results to
 * the page folder and then deletes the scratch folder. Overloads without an overwrite flag use the
 * configured default.
 */
using System;
using DorlaTo.Common.Global;

namespace DorlaTo.ModelService.CommidityCrypt
{
  public   class CommidityDecrypt
    {
        /// <summary>
        /// This is read once per instance from the comidityDecryptOverwirte app setting, defaulting
        /// to false, so already decrypted files are normally reused.
        /// </summary>
        bool comidityDecryptOverwirte = false;
        public CommidityDecrypt()
        {
            comidityDecryptOverwirte =Common.CharHelper.ConfigAppSettingsHelper.GetInstance().GetBooleanValue("comidityDecryptOverwirte",false);
        }

        /// <summary>\
        /// 解密一个商品
        /// </summary>
        public  string DecryptBookPages(Model.CommidityModel.BookModel model,System.ComponentModel.BackgroundWorker bgworder, System.ComponentModel.DoWorkEventArgs e)
        {
            return DecryptBookPages(model, comidityDecryptOverwirte, bgworder, e);
        }
        public string DecryptBookPages(Model.CommidityModel.BookModel model,bool overwirte, System.ComponentModel.BackgroundWorker bgworder, System.ComponentModel.DoWorkEventArgs e)
        {
            int start = Environment.TickCount;
            DirectoryService dirService = new DirectoryService();
            // Directory.GetFiles below throws if the book's page directory does not exist.
            string encryptVisitDir = model.GetBookPageDir();
            string decVisitDir = dirService.GetCommidityPageTempPath(model);

            //判断是否解密，只通过文件的数量来判断是否解密过
            string[] srcFiles = System.IO.Directory.GetFiles(encryptVisitDir);
            string[] decfiles = System.IO.Directory.GetFiles(decVisitDir);

            // Only the counts are compared. With 10 encrypted and 7 decrypted files decryption
            // runs and, without overwrite, decrypts just the 3 missing names. With 10 and 10
            // nothing runs, even if some names differ.
            if ((srcFiles != null && (decfiles == null || srcFiles.Length != decfiles.Length )) || overwirte)
            {
          

                Common.Crypto.CryptoService service = new Common.Crypto.CryptoService();
                Common.Crypto.SignInfo signInfo = new Common.Crypto.SignInfo();
                signInfo.OrgPlatformID = GlobalVariant.Instance.User.org_id;
                signInfo.OrgName = GlobalVariant.Instance.User.org_name;
                signInfo.Tag = "http://vendor.example/";
                signInfo.ResMainTyp = "bookPage";
                signInfo.ResVersion = "0";
                signInfo.UserAccount = GlobalVariant.Instance.User.account;
                signInfo.UserPlatformID = GlobalVariant.Instance.User.id;

                foreach (string srcfile in srcFiles)
                {
                    string desfile= System.IO.Path.Combine(decVisitDir, System.IO.Path.GetFileName(srcfile));
                    if (!overwirte && System.IO.File.Exists(desfile)) continue;

                    // ResName gets the full source path here, while the entity method passes only
                    // the file name.
                    signInfo.ResName = srcfile;
                    // Each file gets a fresh GUID as its resource platform id.
                    signInfo.ResPlatformID = System.Guid.NewGuid().ToString();
                    service.Decrypt2(srcfile, desfile, signInfo);

                    // Cancellation is checked only after a file is decrypted, so the file in
                    // progress always finishes. Setting e.Cancel lets the worker report the run as
                    // cancelled.
                    if (bgworder != null)
                    {
                        if (bgworder.CancellationPending)
                        {//取消子线程
                            if (e != null)
                                e.Cancel = true;
                            break;
                        }
                    }
                }

            }
            Platform.Util.TimeStatistic.DumpTimeSpan(start, 9, "解密", null);
            return decVisitDir;
        }

        /// <summary>
        /// 解密书页，通过临时解压的方法，提高执行效率
        /// </summary>
        /// <param name="model"></param>
        /// <param name="overwirte"></param>
        /// <param name="bgworder"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public string DecryptBookPagesEx(Model.CommidityModel.BookModel model, bool overwirte, System.ComponentModel.BackgroundWorker bgworder, System.ComponentModel.DoWorkEventArgs e)
        {
            int start = Environment.TickCount;
            DirectoryService dirService = new DirectoryService();
            string decVisitDir = dirService.GetCommidityPageTempPath(model);

            // Scratch output goes to DecryptTempPath\pages, and input is read from
            // DecryptTempPath\tmp_pack\OPS\pages, written with Windows separators.
            string tmpenc = System.IO.Path.Combine(GlobalVariant.Instance.DecryptTempPath, "pages");
            string tmpencpackdir = System.IO.Path.Combine(GlobalVariant.Instance.DecryptTempPath, "tmp_pack\\OPS\\pages");

            // Directory.GetFiles throws if the pack folder is missing.
            string[] tmpencfiles = System.IO.Directory.GetFiles(tmpencpackdir);

            // ClearOrCreatePath runs before the scratch folder is counted. If it leaves that
            // folder empty, the count check below passes whenever the pack folder holds any file.
            Common.FileHelper.FileHelper.ClearOrCreatePath(tmpenc);
            string[] tmpenfiles = System.IO.Directory.GetFiles(tmpenc);
            //判断是否解密，只通过文件的数量来判断是否解密过
            if ((tmpencfiles != null && (tmpenfiles == null || tmpencfiles.Length != tmpenfiles.Length)) || overwirte)
            {


                Common.Crypto.CryptoService service = new Common.Crypto.CryptoService();
                Common.Crypto.SignInfo signInfo = new Common.Crypto.SignInfo();
                signInfo.OrgPlatformID = GlobalVariant.Instance.User.org_id;
                signInfo.OrgName = GlobalVariant.Instance.User.org_name;
                signInfo.Tag = "http://vendor.example/";
                signInfo.ResMainTyp = "bookPage";
                signInfo.ResVersion = "0";
                signInfo.UserAccount = GlobalVariant.Instance.User.account;
                signInfo.UserPlatformID = GlobalVariant.Instance.User.id;

                foreach (string srcfile in tmpencfiles)
                {
                    string desfile = System.IO.Path.Combine(tmpenc, System.IO.Path.GetFileName(srcfile));
                    if (!overwirte && System.IO.File.Exists(desfile)) continue;

                    signInfo.ResName = srcfile;
                    signInfo.ResPlatformID = System.Guid.NewGuid().ToString();
                    service.Decrypt2(srcfile, desfile, signInfo);
                  

                    if (bgworder != null)
                    {
                        if (bgworder.CancellationPending)
                        {//取消子线程
                            if (e != null)
                                e.Cancel = true;
                            break;
                        }
                    }
                }
               //复制文件
                string[] destfilecopy = System.IO.Directory.GetFiles(tmpenc);
                foreach (string destfile in destfilecopy)
                {
                    string desfile = System.IO.Path.Combine(decVisitDir, System.IO.Path.GetFileName(destfile));
                    if (System.IO.File.Exists(destfile))
                    {
                        Common.FileHelper.FileHelper.CopyFile(destfile, desfile);
                    }
                }

                //清除解密文件
                Common.FileHelper.FileHelper.DeletePath(tmpenc);
            }
            Platform.Util.TimeStatistic.DumpTimeSpan(start, 9, "解密", null);
            // The returned path is the page temp folder from GetCommidityPageTempPath, which the
            // copy above fills whenever decryption ran.
            return decVisitDir;
        }

        /// <summary>
        /// 解密一个练习质料
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string DecryptExcresourceEntity(Model.CommidityModel.BookModel model)
        {
            return DecryptExcresourceEntity(model, comidityDecryptOverwirte);
        }
        public string DecryptExcresourceEntity(Model.CommidityModel.BookModel model,bool overwirte)
        {
            DirectoryService dirService = new DirectoryService();
            string src = model.GetEntityFileName(); 
            string srcFileName = System.IO.Path.GetFileName(src);
            // The decrypted copy keeps the source file name inside the book's entity temp folder.
            // If it already exists and overwrite is false, it is returned without decrypting
            // again, even if the source has changed since.
            string des = System.IO.Path.Combine(dirService.GetCommidityEntityTempPath(model), srcFileName);
            if (!overwirte && System.IO.File.Exists(des)) return des;
            Common.Crypto.CryptoService service = new Common.Crypto.CryptoService();
            Common.Crypto.SignInfo signInfo = new Common.Crypto.SignInfo();
            signInfo.OrgPlatformID = GlobalVariant.Instance.User.org_id;
            signInfo.OrgName = GlobalVariant.Instance.User.org_name;
            signInfo.ResName = System.IO.Path.GetFileName(srcFileName);
            signInfo.ResPlatformID = System.Guid.NewGuid().ToString();
            // Entity files use their own version and type values and pass a name without its
            // directory, unlike the page methods.
            signInfo.ResVersion = "3.0.0.0";
            signInfo.UserAccount = GlobalVariant.Instance.User.account;
            signInfo.UserPlatformID = GlobalVariant.Instance.User.id;
            signInfo.Tag = "http://vendor.example/";
            signInfo.ResMainTyp = "entity";
            service.Decrypt2(src, des, signInfo);
            return des;
        }


    }
}
