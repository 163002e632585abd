/*
 * Holds shared static settings and flags that other classes read and change at run time.
 */
namespace DrawTool.BaseClass
{
    public class AllDefine
    {

        public static readonly string AppName = "DrawTool";//应用的名称
        /// <summary>
        /// Used as the last folder name in GlobalInfos.ClassroomRecordPath; while it is empty, that
        /// path is the ClassroomRecord folder itself.
        /// </summary>
        public static string UserId = string.Empty;
        public static string FullFileName = string.Empty;
        public static string FileExt = ".xml";

        public static bool isShowClassroom = false;//是否显示课堂
        public static bool isPad = false;//是否当前为平板  
        public static bool isShowMobileTeaching = false;
        public static int mainHandler = 0;
    }
}
