/*
 * Holds shared paths and helpers for the sketchpad app, all built under Application.StartupPath.
 * The fixed paths are computed once, when the class is first used. The per-user paths are rebuilt
 * on each call from the current UserId, so UserId must be set before they are used.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ExquisiteSketchpad.Common
{
    /// <summary>
    /// 路径与公共资源
    /// </summary>
    public static class CommonDefine
    {
        /// <summary>当前用户 id</summary>
        public static string UserId = string.Empty;

        /// <summary>程序目录</summary>
        public static string App = Application.StartupPath;

        /// <summary>推荐样例数据：小学 / 初中</summary>
        public static string PrimaryFile = Path.Combine(App, "data", "primary.xml");
        public static string JuniorFile = Path.Combine(App, "data", "junior.xml");

        /// <summary>推荐样例画板文件目录：小学 / 初中</summary>
        public static string PrimaryFunction = Path.Combine(App, "function", "primary");
        public static string JuniorFunction = Path.Combine(App, "function", "junior");

        /// <summary>画板程序的打开方式：预览 / 编辑</summary>
        public static string LlhbModelPriview = "preview";
        public static string LlhbModelEdit = "edit";

        /// <summary>任务栏高度(屏幕高度减工作区高度)</summary>
        public static int TaskbarHeight
        {
            // Example: a bounds height of 1080 and a working area of 1040 give 40. A taskbar
            // docked at the side leaves both heights equal and gives 0.
            get { return Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height; }
        }

        /// <summary>当前用户的画板目录</summary>
        public static string GetMyFolderByUserId()
        {
            return Path.Combine(App, "user", UserId, "sketchpad");
        }

        /// <summary>当前用户的画板列表文件</summary>
        public static string GetMyFileByUserId()
        {
            return Path.Combine(App, "user", UserId, "mysketchpad.xml");
        }

        /// <summary>
        /// 读取程序目录下的图片；图片不存在时返回空白占位图
        /// </summary>
        public static Image FromFile(string dir, string name)
        {
            string path = Path.Combine(App, dir, name);
            if (File.Exists(path))
            {
                // The whole file is read into memory first, so the file itself is not held open
                // afterwards.
                using (var stream = new MemoryStream(File.ReadAllBytes(path)))
                {
                    return new Bitmap(stream);
                }
            }
            // A missing file yields a 1×1 bitmap instead of null, so callers get an Image either
            // way.
            return new Bitmap(1, 1);
        }
    }
}
