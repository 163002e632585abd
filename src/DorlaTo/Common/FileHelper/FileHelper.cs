using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DorlaTo.Common.FileHelper
{
    /// <summary>
    /// File and folder operations used by the book, resource and courseware jobs. Missing
    /// sources are skipped rather than thrown, and target folders are made as needed.
    /// </summary>
    public static class FileHelper
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger("file");

        /// <summary>
        /// Kind of disk the data lies on ("MoveDisk" for a removable disk).
        /// </summary>
        public static string DiskTypeInfo { get; set; }

        public static bool IsFileExist(string fileName)
        {
            return !string.IsNullOrEmpty(fileName) && File.Exists(fileName);
        }

        public static bool IsDirExist(string path)
        {
            return !string.IsNullOrEmpty(path) && Directory.Exists(path);
        }

        /// <summary>
        /// Creates the folder (and its parents) when it does not exist.
        /// </summary>
        public static void CreateDirectoy(string path)
        {
            if (string.IsNullOrEmpty(path)) return;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Creates the folder that the file is to go in.
        /// </summary>
        public static void CreateDirectoyByFileName(string fileName)
        {
            CreateDirectoy(Path.GetDirectoryName(fileName));
        }

        /// <summary>
        /// Deletes the file if it is there, read-only or not. Returns false when it could not be deleted.
        /// </summary>
        public static bool DeleteFile(string fileName)
        {
            try
            {
                if (IsFileExist(fileName))
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }
                return true;
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("DeleteFile {0}: {1}", fileName, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies a file over any file at dest, making dest's folder first.
        /// </summary>
        public static bool CopyFile(string src, string dest)
        {
            if (!IsFileExist(src)) return false;
            if (string.Equals(Path.GetFullPath(src), Path.GetFullPath(dest), StringComparison.OrdinalIgnoreCase)) return true;
            CreateDirectoyByFileName(dest);
            if (File.Exists(dest)) File.SetAttributes(dest, FileAttributes.Normal);
            File.Copy(src, dest, true);
            return true;
        }

        /// <summary>
        /// Moves a file, replacing any file at dest.
        /// </summary>
        public static bool MoveFile(string src, string dest)
        {
            if (!IsFileExist(src)) return false;
            if (string.Equals(Path.GetFullPath(src), Path.GetFullPath(dest), StringComparison.OrdinalIgnoreCase)) return true;
            CreateDirectoyByFileName(dest);
            DeleteFile(dest);
            File.Move(src, dest);
            return true;
        }

        /// <summary>
        /// Deletes a folder with all it holds.
        /// </summary>
        public static void DeletePath(string path)
        {
            if (!IsDirExist(path)) return;
            ClearPath(path);
            Directory.Delete(path, true);
        }

        /// <summary>
        /// Deletes everything inside a folder and keeps the folder.
        /// </summary>
        public static void ClearPath(string path)
        {
            if (!IsDirExist(path)) return;
            foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                DeleteFile(file);
            foreach (string dir in Directory.GetDirectories(path))
                Directory.Delete(dir, true);
        }

        /// <summary>
        /// Leaves an empty folder at path: its content is deleted, or the folder is made.
        /// </summary>
        public static void ClearOrCreatePath(string path)
        {
            if (IsDirExist(path)) ClearPath(path);
            else CreateDirectoy(path);
        }

        /// <summary>
        /// Copies a folder's files and sub folders into dest, replacing files that are there.
        /// </summary>
        public static void CopyDirectory(string src, string dest)
        {
            if (!IsDirExist(src)) return;
            CreateDirectoy(dest);
            foreach (string file in Directory.GetFiles(src))
                CopyFile(file, Path.Combine(dest, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(src))
                CopyDirectory(dir, Path.Combine(dest, Path.GetFileName(dir)));
        }

        /// <summary>
        /// Moves a file or a folder by copying it to dest and deleting the source, so that it
        /// also works across disks.
        /// </summary>
        public static void MovePath_copy_delete(string src, string dest)
        {
            if (IsFileExist(src))
            {
                CopyFile(src, dest);
                DeleteFile(src);
            }
            else if (IsDirExist(src))
            {
                CopyDirectory(src, dest);
                DeletePath(src);
            }
        }

        /// <summary>
        /// The file's length in bytes; 0 for a missing file.
        /// </summary>
        public static long GetFileSize(string fileName)
        {
            return IsFileExist(fileName) ? new FileInfo(fileName).Length : 0;
        }

        public static long GetFilesSize(string[] fileNames)
        {
            return fileNames == null ? 0 : fileNames.Sum(f => GetFileSize(f));
        }

        public static void SaveString2File(string text, string fileName)
        {
            CreateDirectoyByFileName(fileName);
            File.WriteAllText(fileName, text ?? string.Empty, new UTF8Encoding(false));
        }

        /// <summary>
        /// The file's text; empty for a missing file.
        /// </summary>
        public static string LoadStringFromFile(string fileName)
        {
            return IsFileExist(fileName) ? File.ReadAllText(fileName, Encoding.UTF8) : string.Empty;
        }

        /// <summary>
        /// A new file name in the temp folder with the extension of the given name
        /// ("1.bmp" gives "%TEMP%\&lt;guid&gt;.bmp").
        /// </summary>
        public static string GetTempFileName(string fileName)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(fileName));
        }

        /// <summary>
        /// The local file to use: fileName when it exists, else the file the user picks among
        /// files of the given extensions; empty when the user cancels.
        /// </summary>
        public static string GetLocalFileName(string fileName, string displayName, string[] extNames)
        {
            if (IsFileExist(fileName)) return fileName;
            string patterns = (extNames == null || extNames.All(string.IsNullOrEmpty))
                ? "*.*"
                : string.Join(";", extNames.Where(e => !string.IsNullOrEmpty(e)).Select(e => "*." + e.TrimStart('.')));
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = string.Format("{0}({1})|{1}", displayName, patterns);
                dialog.Multiselect = false;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }
    }
}
