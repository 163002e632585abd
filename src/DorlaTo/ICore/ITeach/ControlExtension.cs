using System;

namespace DorlaTo.ICore.ITeach
{
    /// <summary>
    /// Helpers for the teaching controls.
    /// </summary>
    public static class ControlExtension
    {
        /// <summary>
        /// Frees the teaching controls that a closed view released, so that their memory is
        /// returned at once (called after the shell has loaded and when the teach view closes).
        /// </summary>
        public static void ClearCache()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
