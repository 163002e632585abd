using System;
using System.IO;
using DorlaTo.ICore.IBookPack;

namespace DorlaTo.BookPack.Utility
{
    public class DirectoryUtility
    {
        #region cfg

        /// <summary>
        /// Paths are built from the application base directory, not the working directory, so they
        /// hold wherever the app is launched from.
        /// </summary>
        public static string CfgEpubOption
        {
            get
            {
                return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config\packing\epubOption.xml");
            }
        }


        /// <summary>
        /// zip pack encrypt方式的签名信息存储文件
        /// </summary>
        public static string CfgCryptSignInfo
        {
            get
            {
                return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config\crypt\cryptSignInfo.xml");
            }
        }



        #endregion cfg

        #region output


        /// <summary>
        /// 章-节-移动板/OPS
        /// </summary>
        public static string GetOpsDirectory(string pathPerfix)
        {
            // Every getter here only joins strings with a backslash; nothing is created on disk,
            // and a prefix ending in a backslash gives a doubled separator.
            string path = pathPerfix + @"\OPS";
            return (path);
        }

        /// <summary>
        /// 章-节-移动板/OPS/Css
        /// </summary>
        public static string GetOpsCssDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\OPS\" + "Css";
            return (path);
        }

        /// <summary>
        /// 章-节-移动板/OPS/Image
        /// </summary>
        public static string GetOpsImageDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\OPS\" + "Image";
            return (path);
        }

        /// <summary>
        /// 章-节-移动板/OPS/note
        /// </summary>
        public static string GetOpsNoteDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\OPS\" + "note";
            return (path);
        }


        /// <summary>
        /// 章-节-移动板/OPS/paint
        /// </summary>
        public static string GetOpsPaintDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\OPS\" + "paint";
            return (path);
        }


        /// <summary>
        /// 章-节-移动板/OPS/resource
        /// </summary>
        public static string GetOpsResourceDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\OPS\" + "resource";
            return (path);
        }

        /// <summary>
        /// Same layout as the other OPS folders, for the database subfolder.
        /// </summary>
        public static string GetOpsDatabaseDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\OPS\" + "database";
            return (path);
        }



        /// <summary>
        /// 章-节-移动板/Css
        /// </summary>
        public static string GetCssDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\Css";
            return (path);
        }

        /// <summary>
        /// 章-节-移动板/Image
        /// </summary>
        public static string GetImageDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\Image";
            return (path);
        }

        /// <summary>
        /// 章-节-移动板/note
        /// </summary>
        public static string GetNoteDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\note";
            return (path);
        }


        /// <summary>
        /// 章-节-移动板/paint
        /// </summary>
        public static string GetPaintDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\paint";
            return (path);
        }


        /// <summary>
        /// 章-节-移动板/resource
        /// </summary>
        public static string GetResourceDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\resource";
            return (path);
        }

        /// <summary>
        /// Same as the OPS variants but directly under the prefix, without the OPS level.
        /// </summary>
        public static string GetDatabaseDirectory(string pathPerfix)
        {
            string path = pathPerfix + @"\database";
            return (path);
        }

        #endregion output

    }

}
