/*
 * Loads icon bitmaps from subfolders of img\resourcesimg under the application base directory and
 * maps file formats to resource categories. On the first GetInstance call, AddCache walks one
 * subfolder per category. For each image file, the name without its extension is taken as a
 * format, its Bitmap goes into a shared cache, and a format-to-category row is added to a list.
 * GetImageByFormat looks the format up in the cache, while GetResTypeByFormat finds the format's
 * folder name in the list and turns it into an EnumResType. Both lookups rely on GetInstance
 * having filled the static state first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;

namespace DorlaTo.Common.ResManager
{
    public class ResImageHelper
    {
        /// <summary>
        /// Created once by GetInstance; the class holds no instance state, so this object only
        /// marks that the static caches have been filled.
        /// </summary>
        static ResImageHelper m_instance;
        /// <summary>
        /// Keyed by lower-cased file name without extension, e.g. "mp4" for mp4.png; holds one
        /// Bitmap per format, taken from whichever folder was loaded first.
        /// </summary>
        private static Dictionary<string, Bitmap> _datas = new Dictionary<string, Bitmap>();
        /// <summary>
        /// Format and folder-name pairs in load order; a format found in several folders gets one
        /// row per folder.
        /// </summary>
        private static List<ResourceType> _tabs = new List<ResourceType>();
        /// <summary>
        /// Each of these names is both a subfolder under img\resourcesimg and the ResType stored
        /// for the files found there.
        /// </summary>
        private static string pic = "pic";
        private static string icongroup = "icongroup";
        private static string video = "video";
        private static string  audio ="audio";
        private static string linglong="linglong";
        private static string other="other";
        private static string doc="doc";
        private static string animation="animation";
        private static string note = "note";
        private static string blackbd = "blackboard"; 
        private static string kejian = "kejian";
        private static string pdf = "pdf";
        private static string txt = "txt";
        private static string tpc = "tpc";
        private static string cmt = "cmt";
        private static string scn = "scn";

        /// <summary>
        /// Fills the caches on the first call only; an exception from AddCache, such as a file that
        /// Bitmap cannot read, escapes to this caller.
        /// </summary>
        public static ResImageHelper GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new ResImageHelper();
                AddCache();
            }
            return m_instance;
        }


        /// <summary>
        /// Lower-cases the format, finds its folder name and maps it to the matching enum member; a
        /// format with no row yields "default" and so EnumResType.Default. A null format throws
        /// inside the try and also returns Default.
        /// </summary>
        public EnumResType GetResTypeByFormat(string format)
        {
            EnumResType result = EnumResType.Default;
            try
            {
                format = format.ToLower();
                switch (GetFormatResType(format))
                {
                    case "kejian":
                        result = EnumResType.CourseWare;
                        break;
                    case "doc":
                        result = EnumResType.Doc;
                        break;
                    case "animation":
                        result = EnumResType.Animation;
                        break;
                    case "audio":
                        result = EnumResType.Audio;
                        break;
                    case "other":
                        result = EnumResType.Other;
                        break;
                    case "pic":
                        result = EnumResType.Pic;
                        break;
                    case "video":
                        result = EnumResType.Video;
                        break;
                    case "note":
                        result = EnumResType.Note;
                        break;
                    case "icongroup":
                        result = EnumResType.Icongroup;
                        break;
                    case "blackboard":
                        result = EnumResType.BlackBoard;
                        break;
                    case "pdf":
                        result = EnumResType.Pdf;
                        break;
                    case "txt":
                        result = EnumResType.Txt;
                        break;
                    case "swf":
                        result = EnumResType.Swf;
                        break;
                    case "tpc":
                        result = EnumResType.TopicCard;
                        break;
                    case "cmt":
                        result = EnumResType.Cmt;
                        break;
                    case "cartoon":
                        result = EnumResType.Cartoon;
                        break;
                    case "scn":
                        result = EnumResType.Simulate;
                        break;
                    default:
                        result = EnumResType.Default;
                        break;

                }
            }
            catch (Exception)
            {

            }
            return result;
        }
        /// <summary>
        /// Returns the cached Bitmap itself, so every caller shares one object; an unknown format
        /// gives null, and a null format throws NullReferenceException here.
        /// </summary>
        public Bitmap GetImageByFormat(string format)
        {
            format = format.ToLower();
            if (_datas.ContainsKey(format))
                return _datas[format];
            return null;
        }

        /// <summary>
        /// Scans _tabs for an exact match against the already lower-cased format and returns the
        /// first row's folder name; rows follow AddCache order, so a format present in both doc and
        /// video resolves to "doc".
        /// </summary>
        private  string GetFormatResType(string format)
        {
            var query = from s in _tabs.AsEnumerable() where s.Format == format select s.ResType;
            if (query != null && query.Count() > 0)
                return query.First();
            return "default";
        }

        /// <summary>
        /// The call order sets precedence for formats found in several folders: the earliest folder
        /// keeps the bitmap and wins the category lookup. Missing folders are skipped.
        /// </summary>
        private static void AddCache()
        {
            //default relative addr.
            string resDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"img\resourcesimg");

            //doc
            AddCache(Path.Combine(resDirectory, doc), doc);

            //other
            AddCache(Path.Combine(resDirectory, other), other);

            //animation
            AddCache(Path.Combine(resDirectory, animation), animation);

                //video
            AddCache(Path.Combine(resDirectory, video), video);

            //audio
            AddCache(Path.Combine(resDirectory, audio), audio);

            //pic
            AddCache(Path.Combine(resDirectory, pic), pic);

            //note
            AddCache(Path.Combine(resDirectory, note), note);

            //icongroup
            AddCache(Path.Combine(resDirectory, icongroup), icongroup);

            //blackbd
            AddCache(Path.Combine(resDirectory, blackbd), blackbd);

            AddCache(Path.Combine(resDirectory, kejian), kejian);

            AddCache(Path.Combine(resDirectory, pdf), pdf);

            AddCache(Path.Combine(resDirectory, txt), txt);


            AddCache(Path.Combine(resDirectory, tpc), tpc);
            AddCache(Path.Combine(resDirectory, cmt), cmt);

            AddCache(Path.Combine(resDirectory, scn), scn);
        }

        /// <summary>
        /// Each file contributes one format; e.g. img\resourcesimg\video\MP4.png adds key "mp4"
        /// with type "video". Thumbs.db (name "thumbs") is skipped, and a missing or empty folder
        /// adds nothing.
        /// </summary>
        private static void AddCache(string resourcepath, string type = "")
        {
            if (!System.IO.Directory.Exists(resourcepath))
            { 
            }
            else
            { 
            string[] files = Directory.GetFiles(resourcepath);
            if (files == null || files.Count() == 0) return;
            string format = "";
            ResourceType modle = null;
            foreach (var item in files)
            {
                format = Path.GetFileNameWithoutExtension(item).ToLower();
                if (format == "thumbs") { continue; }
                // A duplicate name, whether from another folder or from a second extension in the
                // same folder, keeps the first Bitmap but still adds a _tabs row below.
                if (!_datas.ContainsKey(format))
                {
                    // Bitmap throws if the file is not a readable image, which stops the rest of
                    // the load.
                    _datas.Add(format, new Bitmap(item.Replace('\\', Path.DirectorySeparatorChar)));
                }
                modle = new ResourceType();
                modle.Format = format;
                modle.ResType = type;
                _tabs.Add(modle);
            }

        }
    }
    }

    /// <summary>
    /// Row pairing a format with its folder name; the internal constructor limits creation to this
    /// assembly.
    /// </summary>
    class ResourceType
    { 
        internal ResourceType()
        {
           
        }
        public string Format { get; set; }
        public string ResType { get; set; }
    }
}
