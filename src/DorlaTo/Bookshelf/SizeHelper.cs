/*
 * Formats a nullable byte count with one decimal in B, KB or MB, and treats null as 0; for
 * example, 1536 gives "1.5 KB".
 */
using System.Windows.Forms;


namespace DorlaTo.Bookshelf
{
    public class SizeHelper
    {
        public static string GetText(long? sizeb)
        {
            long size = sizeb ?? 0;
            if (size < 1024) { return string.Format("{0} B", size.ToString("0.0")); }
            else if (sizeb < 1048576) { return string.Format("{0} KB", (size / 1024f).ToString("0.0")); }
            else { return string.Format("{0} MB", (size / 1048576f).ToString("0.0")); }
        }
    }
}
