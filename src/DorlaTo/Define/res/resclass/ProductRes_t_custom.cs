/*
 * Builds a branch profile whose identity comes from the application config instead of code. The
 * branch directory is read from the branchType setting, defaulting to common2x, and the keys from
 * appKey and platformKey. The constructor loads five branch images from branch\<branchType>\img
 * under the application base directory into a dictionary. Each image getter returns the cached
 * bitmap, or the inherited one when that entry is null. Two menu coordinates are read through a
 * StringDataHelper, and ProductRes_t_elvira2x inherits all of this unchanged. Dispose nulls the
 * helper and cache, after which the overridden getters cannot be used.
 */
using System.IO;
using System.Collections.Generic;
using DorlaTo.Common.CharHelper;
using System.Drawing;
using DorlaTo.Common.Res;
using DorlaTo.Define.res;
using System;

namespace DorlaTo.Define.res.resclass
{
    /// <summary>
    /// 产品常量自定义
    /// </summary>
    public class ProductRes_t_custom : ProductRes_t_common2x, IDisposable
    {
        /// <summary>
        /// Created last in the constructor and set to null by Dispose; the two coordinate getters
        /// dereference it, so reading them after Dispose throws NullReferenceException.
        /// </summary>
        private StringDataHelper _resHelper;
        /// <summary>
        /// Keyed by the name of the property each bitmap backs. A value is null when its file was
        /// missing or unreadable, so the getters check both the key and the value.
        /// </summary>
        private Dictionary<string, Bitmap> _imageCache = new Dictionary<string, Bitmap>();
        /// <summary>
        /// Application base directory, filled in before any image path is built and reused by
        /// getBranchBookShelf.
        /// </summary>
        private string branchpath = "";
        /// <summary>
        /// Folder under the base directory that holds one subfolder per branch.
        /// </summary>
        string path = "branch";
        public ProductRes_t_custom()
        {
            // Must come first, since every path below starts from it. Example: base C:\app\bin\
            // with branchType foo gives C:\app\bin\branch\foo\img\core\login\bj1.png.
            branchpath = AppDomain.CurrentDomain.BaseDirectory;
            // BranchType reads the config on every access, so the images follow the branch
            // configured at construction time. Add would throw on a repeated key, and the five
            // keys here are distinct.
            _imageCache.Add("core_login_bj1",  FromFile(Path.Combine(branchpath, path, BranchType, @"img\core\login\bj1.png")));
            _imageCache.Add("core_main_logo", FromFile(Path.Combine(branchpath, path, BranchType, @"img\core\main\logo.png")));
            _imageCache.Add("core_main_version", FromFile(Path.Combine(branchpath, path, BranchType, @"img\core\main\version.png")));
            _imageCache.Add("core_main_tool_right", FromFile(Path.Combine(branchpath, path, BranchType, @"img\core\main\tool_right.png")));
            _imageCache.Add("core_setup_logo_about", FromFile(Path.Combine(branchpath, path, BranchType, @"img\core\setup\logo_about.png")));

            // Created after the images, so the loading above does not depend on it.
            _resHelper = new StringDataHelper("ProductRes");
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call finds _resHelper null and throws NullReferenceException.
            _resHelper.Dispose();
            _resHelper = null;

            // With the cache null, every overridden image getter throws if read after Dispose.
            _imageCache.Clear();
            _imageCache = null;
        }

        /// <summary>
        /// Returns an in-memory copy of the image file, or null when loading fails. Every exception
        /// is caught, so callers only ever see null, never an error.
        /// </summary>
        public static Bitmap FromFile(string fileName)
        {
            Bitmap im = null;
            try
            {
                // When the path does not exist, every "bin\" segment is removed and the load is
                // tried there instead, so a build run from bin can find files one level up.
                // Example: C:\app\bin\branch\foo\... becomes C:\app\branch\foo\....
                if (false == File.Exists(fileName))
                {
                    fileName = fileName.Replace(@"bin\","");
                }
                // Image.FromFile keeps the file locked until the image is disposed. The pixels are
                // therefore copied into a new Bitmap and the source is disposed below, leaving the
                // file free.
                Image sourceImage = Image.FromFile(fileName);
                im = new Bitmap(sourceImage.Width, sourceImage.Height);
                Graphics imgGraph = Graphics.FromImage(im);
                Rectangle rectSource = new Rectangle(0, 0, sourceImage.Width, sourceImage.Height);
                // Using the same rectangle as source and destination draws the image 1:1 with no
                // scaling.
                imgGraph.DrawImage(
                    sourceImage,
                    rectSource,//源图哪判一块画
                    rectSource,//画到新图的哪的多大范围
                    GraphicsUnit.Pixel
                );
                imgGraph.Dispose();

                sourceImage.Dispose();

            }
            catch (OutOfMemoryException)
            {
                // Image.FromFile also raises OutOfMemoryException for files GDI+ cannot decode. In
                // that case, or if the Bitmap constructor fails, im is still null when returned.
                DorlaTo.Common.CharHelper.Win32Helper.ClearMemorySafe();
            }
            catch (Exception) { }
            // A null result makes the matching image getter fall back to the base-class bitmap.
            return im;
        }

        /// <summary>
        /// 应用KEY
        /// </summary>
        public override string appKey { get { return ConfigAppSettingsHelper.GetInstance().GetStringValue("appKey", " "); } }

        /// <summary>
        /// 平台KEY,必现与平台分配一致
        /// </summary>
        public override string platformKey { get { return ConfigAppSettingsHelper.GetInstance().GetStringValue("platformKey", " "); } }

        /// <summary>
        /// 教师端
        /// </summary>
        public override string ProductType { get { return "TEACHER"; } }

        /// <summary>
        /// 分支目录
        /// </summary>
        public override string BranchType { get { return ConfigAppSettingsHelper.GetInstance().GetStringValue("branchType", "common2x"); } }

        #region 按钮相关
        /// <summary>
        /// 菜单最小化按钮坐标
        /// </summary>
        public override int btnDown_IndexPointX { get { return _resHelper.GetValue<int>("btnDown_IndexPointX", base.btnDown_IndexPointX); } }

        /// <summary>
        /// 菜单上 JS工具按钮坐标
        /// </summary>
        public override int btntool_IndexPointX { get { return _resHelper.GetValue<int>("btntool_IndexPointX", base.btntool_IndexPointX); } }

        #endregion

        #region 生素化 变量
        /// <summary>
        /// 切换资源路径
        /// 或者HTML写路径部份  assets/webApp/teaching  assets/webTemplate/bookself/bookshelf2.html
        /// </summary>
        public override string getAssetsPath { get { return string.Format(@"branch/{0}/", BranchType); } }

        /// <summary>
        /// 获取分支端本地书城资源  资源放在 getAssetsPath 节点下
        /// 
        /// 或者使用UC自已附带的本地html模板：assets://assets/webTemplate/bookself/bookshelf.html
        /// </summary>
        public override string getBranchBookShelf { 
            get {
                return Directory.Exists(Path.Combine(branchpath, path, BranchType, "assets")) ?string.Format("assets://branch/{0}/assets/bookself/bookshelf.html", BranchType):base.getBranchBookShelf;
            } 
        }
        #endregion

        #region 资源图片
        public override Bitmap core_login_bj1
        {
            get
            {
                // Uses the cached login background when it loaded, otherwise the inherited bitmap.
                return _imageCache.ContainsKey("core_login_bj1") && _imageCache["core_login_bj1"] != null ? _imageCache["core_login_bj1"] : base.core_login_bj1;
            }
        }
        public override Bitmap core_main_logo
        {
            get
            {
                // Same fallback rule for the logo.
                return _imageCache.ContainsKey("core_main_logo") && _imageCache["core_main_logo"] != null ? _imageCache["core_main_logo"] : base.core_main_logo;
            }
        }
        public override Bitmap core_main_version
        {
            get
            {
                // Same fallback rule for the version image.
                return _imageCache.ContainsKey("core_main_version") && _imageCache["core_main_version"] != null ? _imageCache["core_main_version"] : base.core_main_version;
            }
        }
        public override Bitmap core_main_tool_right
        {
            get
            {
                // Same fallback rule for the right-hand tool image.
                return _imageCache.ContainsKey("core_main_tool_right") && _imageCache["core_main_tool_right"] != null ? _imageCache["core_main_tool_right"] : base.core_main_tool_right;
            }
        }
        public override Bitmap core_setup_logo_about
        {
            get
            {
                // Same fallback rule for the about-dialog logo.
                return _imageCache.ContainsKey("core_setup_logo_about") && _imageCache["core_setup_logo_about"] != null ? _imageCache["core_setup_logo_about"] : base.core_setup_logo_about;
            }
        }
        #endregion


    }
}
