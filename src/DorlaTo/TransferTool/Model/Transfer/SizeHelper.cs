/*
 * Formats a nullable byte count with one decimal: null counts as 0, below 1024 as B, below 1048576
 * as KB, otherwise as MB.
 */
namespace DorlaTo.TransferTool.Model.Transfer
{
    /// <summary>A byte count as text: "512.0 B", "1.5 KB", "3.0 MB".</summary>
    public class SizeHelper
    {
        public static string GetText(long? sizeb)
        {
            long size = sizeb ?? 0;
            // Example: 1536 fails this test and gives 1536 / 1024f = 1.5, which is "1.5 KB".
            if (size < 1024) { return string.Format("{0} B", size.ToString("0.0")); }
            else if (size < 1048576) { return string.Format("{0} KB", (size / 1024f).ToString("0.0")); }
            else { return string.Format("{0} MB", (size / 1048576f).ToString("0.0")); }
        }
    }
}
