/*
 * Encrypts every file directly inside a folder in place, leaving subfolders alone. It uses
 * CryptoService.Encrypt with a SignInfo that carries the current user, the organisation and
 * CryptoVersion.v3. Each file is first renamed to name_tmp, then encrypted from that copy back to
 * its original name, and the temporary file is deleted. A missing folder makes the call return at
 * once. If Encrypt throws, the loop stops and that file remains only as its _tmp copy.
 */
using System;
using DorlaTo.Common.Global;
using DorlaTo.Common.FileHelper;
using System.IO;
using DorlaTo.Common.Crypto;
using DorlaTo.Common.ICore;
namespace DorlaTo.ModelService.CommidityCrypt
{
    public class CommidityEncrypt
    {
        /// <summary>
        /// 加密某个路径下面的文件
        /// </summary>
        /// <param name="dir"></param>
        public void CryptDir(string  dir)
        {
            int start = Environment.TickCount;
            if (!System.IO.Directory.Exists(dir)) return;
            DirectoryService dirService = new DirectoryService();
            string[] srcfilearr=System.IO.Directory.GetFiles(dir);

            CryptoService service = new CryptoService();
            SignInfo signInfo = new SignInfo();
            signInfo.OrgPlatformID = GlobalVariant.Instance.User.org_id;
            signInfo.OrgName = GlobalVariant.Instance.User.org_name;
            signInfo.ResVersion = "0";
            signInfo.CryptoVersion = CryptoVersion.v3;
            signInfo.UserAccount = GlobalVariant.Instance.User.account;
            signInfo.UserPlatformID = GlobalVariant.Instance.User.id;
            signInfo.Tag = "http://vendor.example/";
            signInfo.ResMainTyp = "page";
            foreach (string srcfile in srcfilearr)
            {
                //防止发生错丢
                string tmpfile =srcfile+"_tmp"; 
                // File.Move throws if a name_tmp file is left over from an earlier interrupted
                // run.
                System.IO.File.Move(srcfile, tmpfile);
                signInfo.ResName = srcfile;
                signInfo.ResPlatformID = System.Guid.NewGuid().ToString();
                service.Encrypt(tmpfile, srcfile, signInfo);
                System.IO.File.Delete(tmpfile);
            }
            Platform.Util.TimeStatistic.DumpTimeSpan(start, 1, "加密书页", null);
        }
    }
}
