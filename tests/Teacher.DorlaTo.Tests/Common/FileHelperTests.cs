/*
 * Builds a small tree under a random temp folder: files are saved, copied over, moved, cleared and
 * deleted through FileHelper. The finally block removes whatever is left if an assert fails
 * partway.
 */
using System.IO;
using DorlaTo.Common.FileHelper;
using Xunit;

namespace DorlaTo.Tests.CommonHelpers
{
    /// <summary>
    /// The file helper makes target folders, replaces files and moves whole folders.
    /// </summary>
    public class FileHelperTests
    {
        [Fact]
        public void CopyMoveAndClearFilesAndFolders()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                string src = Path.Combine(root, "src", "a.txt");
                // Neither src nor dest/sub exists yet, so saving here also shows that missing
                // folders are created.
                FileHelper.SaveString2File("one", src);
                string dest = Path.Combine(root, "dest", "sub", "a.txt");
                FileHelper.SaveString2File("old", dest);

                Assert.True(FileHelper.CopyFile(src, dest));
                Assert.Equal("one", FileHelper.LoadStringFromFile(dest));
                // "one" is three bytes; a file that does not exist reports size 0 instead of
                // throwing.
                Assert.Equal(3, FileHelper.GetFileSize(dest));
                Assert.Equal(0, FileHelper.GetFileSize(Path.Combine(root, "none.txt")));
                Assert.False(FileHelper.CopyFile(Path.Combine(root, "none.txt"), dest));

                string moved = Path.Combine(root, "moved");
                // The whole src folder moves: its content arrives under moved and src itself is
                // gone.
                FileHelper.MovePath_copy_delete(Path.Combine(root, "src"), moved);
                Assert.False(Directory.Exists(Path.Combine(root, "src")));
                Assert.Equal("one", File.ReadAllText(Path.Combine(moved, "a.txt")));

                FileHelper.ClearOrCreatePath(Path.Combine(root, "dest"));
                Assert.True(Directory.Exists(Path.Combine(root, "dest")));
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(root, "dest")));

                // Deleting a file that is not there still reports success.
                Assert.True(FileHelper.DeleteFile(Path.Combine(root, "none.txt")));
                FileHelper.DeletePath(root);
                Assert.False(Directory.Exists(root));
            }
            finally
            {
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }
    }
}
