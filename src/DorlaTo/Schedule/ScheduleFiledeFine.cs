/*
 * Collects the file locations and shared constants used by the schedule feature. Image and config
 * paths are static fields built once from the application base directory. The two per-user XML
 * paths are instance properties recomputed on every read from the global user directory. Alongside
 * these sit the string tags stored as reference types for schedule resources, two count limits,
 * and converters between an int and a binary string of at most four digits. It also has a bitmap
 * loader and a helper that creates a freshly named folder under the system temp directory.
 */
using System;
using System.Drawing;
using DorlaTo.Common.Global;
using System.IO;

namespace DorlaTo.Schedule
{
    public class ScheduleFiledeFine
    {
        private static readonly string _basicpath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Static initializers run in textual order, so _basicpath must stay declared above this
        /// line; moved below, it would still be null here and Path.Combine would throw.
        /// </summary>
        private static readonly string _basicimg = Path.Combine(_basicpath, "img\\schedule");
        private static readonly string _basicconfig = System.IO.Path.Combine(_basicpath, "config\\schedule");

        /**
         *        路径配置
         */
        public static readonly string AppPath = _basicpath;
        public static readonly string LaterReadImg = Path.Combine(_basicimg, "laterread.png");
        public static readonly string MallRecommendImg = Path.Combine(_basicimg, "laterread.png");
        public static readonly string MsgImg = Path.Combine(_basicimg, "MsgImg.png");
        public static readonly string LaterMsgImg =Path.Combine(_basicimg, "LaterMsg.png");
        public static readonly string CourseOprateImg =Path.Combine(_basicimg, "CourseOprate.png");
        public static readonly string DayCourseLogImg = Path.Combine(_basicimg, "DayCourseLog.png");

        public static readonly string BookRefImg = Path.Combine(_basicimg, "BookRef.png");

        public static readonly string EmptyRefImg = Path.Combine(_basicimg, "empty.png");

        public static readonly string MenuItemDeleteImg = Path.Combine(_basicimg, "menudelete.png");

        public static readonly string testImg = Path.Combine(_basicimg, "1.png");

        public static readonly string WeatherImg = System.IO.Path.Combine(_basicpath, "img\\weather");

        /// <summary>
        /// Unlike the static paths, this is evaluated on each get, so it follows whichever user
        /// directory GlobalVariant holds at the time of the call.
        /// </summary>
        public string CurriculaConfig
        {
            get { return Path.Combine(GlobalVariant.Instance.UserDir,  "Curricula.xml"); }
        }

        public string SubjectRefConfig
        {
            get { return Path.Combine(GlobalVariant.Instance.UserDir,  "SubjectBookRef.xml"); }
        }

        public static readonly string SubjectConfig = Path.Combine(_basicconfig, "Subject.xml");

        public static readonly string AreaCodeConfig = Path.Combine(_basicconfig, "AreaCode.xml");

        public static readonly string LasterWeatherConfig = Path.Combine(_basicconfig, "LaterWeather.xml");

        /// <summary>
        /// z is 2^4 = 16, so any value above 16 yields an empty string.
        /// </summary>
        public static string ToBinary(int group)
        {
            double z = Math.Pow(Convert.ToDouble(2), Convert.ToDouble(4));
            if (group > z)
            {
                return "";
            }

            string binary = Convert.ToString(group, 2);
            string tag = "";
            // Shorter results are left-padded with zeros to four digits, e.g. 5 gives "101", one
            // zero is added, and the result is "0101".
            if (binary.Length < 4)
            {
                for (int i = 0; i < 4 - binary.Length; i++)
                {
                    tag += "0";
                }
                binary = tag + binary;
            }
            return binary;
        }

        /// <summary>
        /// Strings longer than four characters return -1 without parsing; otherwise the string is
        /// read as base 2, e.g. "0101" gives 5.
        /// </summary>
        public static int ToInt(string binarystring)
        {
            if (binarystring.Length > 4)
            {
                return -1;
            }
            return Convert.ToInt32(binarystring, 2);
        }

        /// <summary>
        /// The Bitmap keeps the file open until it is disposed, so callers should dispose it before
        /// the file can be replaced or deleted.
        /// </summary>
        public static Bitmap GetBitmap(string filename)
        {
            return new Bitmap(filename);
        }

        public static readonly string BookRef = "bookref";
        public static readonly string TaskRef = "taskref";
        public static readonly string OtherRef = "otherref";
        public static readonly string WareRef = "wareref";
        public static readonly string navigateMyHomework = "MyHomeworkNo";
        public static readonly string navigateMyRecently = "MyRecentBook";
        public static readonly int CurriculaRowCount = 8;

        public static readonly int MaxRecentlyReadCount = 5;

        public static readonly string CurriculaSetting = "curriculasetting.xml";

        /// <summary>
        /// The GUID with its hyphens removed is 32 hex characters, so each call gets a new
        /// directory under the system temp directory, created before the path is returned.
        /// </summary>
        public static String CreateDirName()
        {
            String dirName = Path.Combine(GlobalVariant.Instance.GetSysTempDir,  Guid.NewGuid().ToString().Replace("-", ""));
            Directory.CreateDirectory(dirName);
            return dirName;
        }
    }
}
