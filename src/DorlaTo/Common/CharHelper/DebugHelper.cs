using System;

namespace DorlaTo.Common.CharHelper
{
    /// <summary>
    /// Timing notes written to the "performance" log.
    /// </summary>
    public static class DebugHelper
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger("performance");

        public static void PerformanceCounter(string message)
        {
            _logger.DebugFormat("{0} {1:HH:mm:ss.fff}", message, DateTime.Now);
        }

        /// <summary>
        /// Writes the time passed since begin, in milliseconds.
        /// </summary>
        public static void PerformanceCounter(string message, DateTime begin)
        {
            _logger.DebugFormat("{0} {1}ms", message, (DateTime.Now - begin).TotalMilliseconds);
        }
    }
}
