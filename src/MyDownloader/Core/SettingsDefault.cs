namespace MyDownloader.Core
{
    /// <summary>Download settings: the number of parallel segments and the retries of a failing segment.</summary>
    public static class SettingsDefault
    {
        private static int _maxSegments = 4;

        public static int MaxSegments
        {
            get { return _maxSegments; }
            set { _maxSegments = value < 1 ? 1 : value; }
        }

        public static int MaxRetries { get; set; }
    }
}
