/*
 * Provides the file paths used by packing. The config properties join a fixed relative path to the
 * application base directory with Path.Combine. The output helpers build folder paths by plain
 * string concatenation onto the given prefix, one family under an OPS subfolder and one directly
 * under the prefix.
 */
using System;
using System.IO;
using DorlaTo.ICore.IBookPack;

namespace DorlaTo.BookPack.Utility
{
    public class DirectoryUtility
    {
        #region cfg

        public static string CfgEpubOption
        {
            get
            {
                // The result depends on where the application runs, not on the current working
                // directory.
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
            // Plain concatenation adds a backslash whatever the prefix ends with, so "C:\book\"
            // gives "C:\book\\OPS"; names keep the casing shown, "Css" and "Image" capitalised and
            // the rest lowercase.
            return pathPerfix + @"\OPS";
        }

        /// <summary>
        /// 章-节-移动板/OPS/Css
        /// </summary>
        public static string GetOpsCssDirectory(string pathPerfix)
        {
            return pathPerfix + @"\OPS\" + "Css";
        }

        /// <summary>
        /// 章-节-移动板/OPS/Image
        /// </summary>
        public static string GetOpsImageDirectory(string pathPerfix)
        {
            return pathPerfix + @"\OPS\" + "Image";
        }

        /// <summary>
        /// 章-节-移动板/OPS/note
        /// </summary>
        public static string GetOpsNoteDirectory(string pathPerfix)
        {
            return pathPerfix + @"\OPS\" + "note";
        }


        /// <summary>
        /// 章-节-移动板/OPS/paint
        /// </summary>
        public static string GetOpsPaintDirectory(string pathPerfix)
        {
            return pathPerfix + @"\OPS\" + "paint";
        }


        /// <summary>
        /// 章-节-移动板/OPS/resource
        /// </summary>
        public static string GetOpsResourceDirectory(string pathPerfix)
        {
            return pathPerfix + @"\OPS\" + "resource";
        }

        /// <summary>
        /// Same pattern as the other OPS helpers, giving prefix\OPS\database.
        /// </summary>
        public static string GetOpsDatabaseDirectory(string pathPerfix)
        {
            return pathPerfix + @"\OPS\" + "database";
        }



        /// <summary>
        /// 章-节-移动板/Css
        /// </summary>
        public static string GetCssDirectory(string pathPerfix)
        {
            // This family mirrors the OPS helpers but places each folder directly under the
            // prefix, e.g. prefix\Css.
            return pathPerfix + @"\Css";
        }

        /// <summary>
        /// 章-节-移动板/Image
        /// </summary>
        public static string GetImageDirectory(string pathPerfix)
        {
            return pathPerfix + @"\Image";
        }

        /// <summary>
        /// 章-节-移动板/note
        /// </summary>
        public static string GetNoteDirectory(string pathPerfix)
        {
            return pathPerfix + @"\note";
        }


        /// <summary>
        /// 章-节-移动板/paint
        /// </summary>
        public static string GetPaintDirectory(string pathPerfix)
        {
            return pathPerfix + @"\paint";
        }


        /// <summary>
        /// 章-节-移动板/resource
        /// </summary>
        public static string GetResourceDirectory(string pathPerfix)
        {
            return pathPerfix + @"\resource";
        }

        /// <summary>
        /// Gives prefix\database, the flat counterpart of GetOpsDatabaseDirectory.
        /// </summary>
        public static string GetDatabaseDirectory(string pathPerfix)
        {
            return pathPerfix + @"\database";
        }

        #endregion output

    }

}
