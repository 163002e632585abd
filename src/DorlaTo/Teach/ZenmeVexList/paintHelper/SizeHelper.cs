/*
 * Formats a nullable byte count as B, KB or MB with one decimal place. A null count is treated as
 * zero.
 */
namespace DorlaTo.Teach.ZenmeVexList.paintHelper
{
    public class SizeHelper
    {
        public static string GetText(long? sizeb)
        {
            var size = sizeb ?? 0;


            if (size < 1024)
            {
                return string.Format("{0} B", size.ToString("0.0"));
            }

            
            else if (sizeb < 1048576)
            {
                // Example: 1536 bytes gives 1536 / 1024 = 1.5, shown as "1.5 KB".
                return string.Format("{0} KB", (size / 1024f).ToString("0.0"));
            }
            else

                return string.Format("{0} MB", (size / 1048576f).ToString("0.0"));
        }
    }
}
