/*
 * Resolves a root temp folder for downloaded goods from the comidityTempPath app setting and hands
 * out per-goods pages and entity subfolders beneath it, creating each folder as it is returned.
 * Both constructors expand the same two placeholders. They differ only in whether the startup path
 * comes from the running application or from the caller.
 */
using System;
using DorlaTo.Model;
using DorlaTo.Common.FileHelper;
namespace DorlaTo.ModelService.CommidityCrypt
{
    /// <summary>
    /// 商品路径管理服务
    /// </summary>
    public class DirectoryService
    {
        string comidityTempPathRoot;//临时下载文件目录
        public DirectoryService()
        {
            
            comidityTempPathRoot = Common.CharHelper.ConfigAppSettingsHelper.GetInstance().GetStringValue("comidityTempPath", "");

            string sysroot;
            //c:\winodws\
            sysroot = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
            //d:
            string pdr = string.IsNullOrEmpty(sysroot) ? string.Empty : System.IO.Path.GetDirectoryName(sysroot);
            // $(SystemDir) becomes the parent of the system folder: C:\Windows\System32 yields
            // C:\Windows, so $(SystemDir)\Temp resolves to C:\Windows\Temp.
            comidityTempPathRoot = comidityTempPathRoot.Replace("$(SystemDir)", pdr);


            sysroot = System.Windows.Forms.Application.StartupPath; 
            // $(StartupPath) becomes only the drive part before the first backslash: D:\App\bin
            // gives D:, so $(StartupPath)\cache becomes D:\cache. A path with no backslash, or one
            // that starts with a backslash, leaves the placeholder unexpanded.
            int index = sysroot.IndexOf('\\');
            if (index > 0)
            {
                pdr = sysroot.Substring(0, index);
                comidityTempPathRoot = comidityTempPathRoot.Replace("$(StartupPath)", pdr);
            }
           
            // An empty setting falls back to the current directory, and FullName makes a relative
            // setting absolute against that directory.
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(string.IsNullOrEmpty(comidityTempPathRoot) ? "." : comidityTempPathRoot);
         
            comidityTempPathRoot = dir.FullName;

            
           
            FileHelper.CreateDirectoy(comidityTempPathRoot);

        }

        public DirectoryService(string apppath)
        {
           
            comidityTempPathRoot = Common.CharHelper.ConfigAppSettingsHelper.GetInstance().GetStringValue("comidityTempPath", "");

            string sysroot;
            //c:\winodws\
            sysroot = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
            //d:
            string pdr = string.IsNullOrEmpty(sysroot) ? string.Empty : System.IO.Path.GetDirectoryName(sysroot);
            comidityTempPathRoot = comidityTempPathRoot.Replace("$(SystemDir)", pdr);


            sysroot = apppath;
            int index = sysroot.IndexOf('\\');
            if (index > 0)
            {
                pdr = sysroot.Substring(0, index);
                comidityTempPathRoot = comidityTempPathRoot.Replace("$(StartupPath)", pdr);
            }
           
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(string.IsNullOrEmpty(comidityTempPathRoot) ? "." : comidityTempPathRoot);
         
            comidityTempPathRoot = dir.FullName;

          

            FileHelper.CreateDirectoy(comidityTempPathRoot);

        }
        public string GetCommidityPageTempPath(Model.CommidityModel.BookModel model)
        {
            // This gives root\platform_id\pages. Path.Combine throws if platform_id is null.
            String path = System.IO.Path.Combine(comidityTempPathRoot, model.commidity.platform_id, "pages");
            FileHelper.CreateDirectoy(path);
            return path;
        }

        public string GetCommidityEntityTempPath(Model.CommidityModel.BookModel model)
        {
            // The layout matches the pages folder with entity in its place, so a book's pages and
            // entity file share its platform_id folder.
            String path = System.IO.Path.Combine(comidityTempPathRoot, model.commidity.platform_id, "entity");
            FileHelper.CreateDirectoy(path);
            return path;
        }
    }
}
