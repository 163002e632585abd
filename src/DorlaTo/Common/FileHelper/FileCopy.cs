using System;
using System.IO;

namespace DorlaTo.Common.FileHelper
{
    /// <summary>
    /// File copy in chunks that reports its progress.
    /// </summary>
    public static class FileCopy
    {
        /// <summary>
        /// Copies src to dest (overwriting it) bufferSize bytes at a time and calls
        /// progress(copiedBytes, totalBytes) after each chunk. When progress returns true (stop) the copy
        /// stops, the partial target is deleted and false is returned.
        /// </summary>
        public static bool CopyFile(string src, string dest, int bufferSize, Func<long, long, bool> progress)
        {
            FileHelper.CreateDirectoyByFileName(dest);
            bool completed = true;
            using (var input = new FileStream(src, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var output = new FileStream(dest, FileMode.Create, FileAccess.Write))
            {
                long total = input.Length;
                long copied = 0;
                var buffer = new byte[bufferSize > 0 ? bufferSize : 81920];
                int count;
                while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, count);
                    copied += count;
                    if (progress != null && progress(copied, total))
                    {
                        completed = false;
                        break;
                    }
                }
            }
            if (!completed)
                FileHelper.DeleteFile(dest);
            return completed;
        }
    }
}
