namespace MicroClassApp.Define
{
    /// <summary>
    /// The app's settings: the user comes from the start argument ("...?uid=..."), the keys and
    /// switches from App.config (App.ReadConfig); the rest are the defaults kept when a key is absent.
    /// </summary>
    public static class ALLDefine
    {
        public static string USER_ID = "";
        public static string PLATFORM_KEY = "";
        public static string PLATFORM_KEY_QUERY = "";
        public static string APP_KEY = "";
        public static bool IS_ENABLE_VIDEOPREVIEW = true;
        public static bool IS_ENABLE_VIDEOIMAGE = true;

        /// <summary>Rows on one page of the lesson list.</summary>
        public static int PAGENUM = 10;
    }

    /// <summary>The kind of list UIHelpTool.GetData fills.</summary>
    public enum OPType
    {
        Query
    }
}
