namespace DorlaTo.Common.Global
{
    /// <summary>
    /// Process-wide flags shared by the modules.
    /// </summary>
    public static class Share
    {
        /// <summary>
        /// True when this assembly was built in the Debug configuration.
        /// </summary>
        public static bool IsDebug
        {
            get
            {
#if DEBUG
                return true;
#else
                return false;
#endif
            }
        }
    }
}
