/*
 * Exports a small book with ExportService and reads it back with ImportService, checks that a
 * damaged package and a file that is no package are both refused, round-trips bytes through
 * EncryptService and DecryptService, and checks how ComUtility.StringFormat shortens text. Before
 * each test, the constructor sets the global user to a fresh id, registers Pids under "DBTools" as
 * the source of database ids and creates an output folder. MakeBook writes page files, a chapter
 * file and one resource file under the book's folders, so the export has real content to pack.
 * Dispose deletes the output folder, and the user's folder when one was made.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DorlaTo.BookPack.Crypt;
using DorlaTo.BookPack.Service;
using DorlaTo.BookPack.Service.Crypt;
using DorlaTo.BookPack.Utility;
using DorlaTo.Common.Global;
using DorlaTo.Common.ICore;
using DorlaTo.ICore;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Platform.Core.App;
using Ionic.Zip;
using Xunit;

namespace DorlaTo.Tests.BookPack
{
    /// <summary>
    /// Book packages: a book exported with ExportService, read back with ImportService.
    /// Paths use backslashes, so the tests run with MONO_IOMAP=all like the program.
    /// </summary>
    public class BookPackTests : IDisposable
    {
        /// <summary>
        /// Every id and key comes from a new GUID in "N" form, 32 hex digits. NewKeyByGuid uses the
        /// hyphenated form, and GetPid is the first of a batch of one.
        /// </summary>
        private class Pids : IDataBaseTools
        {
            public string GetPid(string tableName) { return GetPids(tableName, 1)[0]; }
            public string[] GetPids(string tableName, int count) { return Enumerable.Range(0, count).Select(i => Guid.NewGuid().ToString("N")).ToArray(); }
            public string GenerateEncKey() { return Guid.NewGuid().ToString("N"); }
            public string NewKeyByGuid() { return Guid.NewGuid().ToString(); }
        }

        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets its own user id
        /// and its own folders.
        /// </summary>
        private readonly string userId = "bp" + Guid.NewGuid().ToString("N");
        private readonly string outDir;

        public BookPackTests()
        {
            GlobalVariant.Instance.User = new app_user { id = userId, account = "teacher", org_id = "org1", org_name = "school" };
            MyApp.ServiceLocator.GetInstance<IObjectBuilder>().AddBuilder<IDataBaseTools>(() => new Pids(), "DBTools");
            outDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bp_out_" + userId);
            Directory.CreateDirectory(outDir);
        }

        public void Dispose()
        {
            Directory.Delete(outDir, true);
            // A test that makes no book leaves no user folder.
            string userDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user", userId);
            if (Directory.Exists(userDir))
                Directory.Delete(userDir, true);
        }

        private MultimediaBookModel MakeBook(out resource res)
        {
            MultimediaBookModel book = new MultimediaBookModel();
            // The book is tied to the test user with platform id "book1", the value the import
            // must return as platform_id.
            book.commidity.SettleCommidity_ServerRelId(userId, "book1", "");
            book.commidity.com_name = "Small book";
            book.CommidityEx = new commidity_book { pagecount = 2, title = "Small book", printed_time = 1234567890123 };
            string dir = book.GetResurceCommidityIDDir();
            Directory.CreateDirectory(Path.Combine(dir, "pages"));
            File.WriteAllText(Path.Combine(dir, "pages", "1.png"), "page one");
            File.WriteAllText(Path.Combine(dir, "pages", "2.png"), "page two");
            File.WriteAllText(Path.Combine(dir, "chapter.xml"), "<chapters/>");

            // The size 123456789 is checked again after import, to the digit.
            res = new resource { id = "res1", commidity_id = book.commidity.id, commidity_platform_id = "book1", title = "Worksheet",
                res_format = "resource", format_name = "resource", res_type = "txt", user_platform_id = userId, size = 123456789 };
            // The resource model derives its file name and path from the resource; its folder is
            // created before the file is written.
            ResourceBase model = ResourceModelFactory.CreateResourceModel(res, "mbook");
            model.SetFileNameFromIdAndFormat();
            model.SetPath();
            Directory.CreateDirectory(Path.GetDirectoryName(model.GetFullFileName()));
            File.WriteAllText(model.GetFullFileName(), "worksheet text");
            return book;
        }

        [Fact]
        public void ExportedBookImportsWithSamePagesAndResources()
        {
            resource res;
            MultimediaBookModel book = MakeBook(out res);
            string package = Path.Combine(outDir, "book1.epub");
            int progress = 0;
            // The handler counts progress events; the export must raise at least one.
            EventHandler<SaveProgressEventArgs> handler = (s, e) => progress++;

            Assert.True(new ExportService().Save(book, new List<resource> { res }, "", "", package, handler));
            Assert.True(progress > 0);
            // The book's folder is deleted before import, so the page checks can only pass on
            // files the import unpacked.
            Directory.Delete(book.GetResurceCommidityIDDir(), true);

            ImportService import = new ImportService();
            Assert.True(import.ImportFile(package, null));

            BookModel imported = (BookModel)import.GetCommidity();
            Assert.Equal("book1", imported.commidity.platform_id);
            Assert.Equal("Small book", imported.commidity.com_name);
            Assert.Equal(2, ((commidity_book)imported.CommidityEx).pagecount);
            // long numbers are written whole, not rounded through float
            Assert.Equal(1234567890123, ((commidity_book)imported.CommidityEx).printed_time);
            string pages = Path.Combine(imported.GetResurceCommidityIDDir(), "pages");
            Assert.Equal("page one", File.ReadAllText(Path.Combine(pages, "1.png")));
            Assert.Equal("page two", File.ReadAllText(Path.Combine(pages, "2.png")));
            Assert.True(File.Exists(imported.UserCurrentChapter));

            ResourceBase importedRes = Assert.Single(import.GetResources());
            Assert.Equal("Worksheet", importedRes.res.title);
            Assert.Equal(123456789, importedRes.res.size);
            // The imported resource must be linked to the imported book's id.
            Assert.Equal(imported.commidity.id, importedRes.res.commidity_id);
            Assert.Equal("worksheet text", File.ReadAllText(importedRes.GetFullFileName()));
        }

        [Fact]
        public void DamagedOrPlainPackageIsRefused()
        {
            resource res;
            MultimediaBookModel book = MakeBook(out res);
            string package = Path.Combine(outDir, "book1.epub");
            Assert.True(new ExportService().Save(book, new List<resource> { res }, "", "", package, null));

            byte[] bytes = File.ReadAllBytes(package);
            // 64 bytes in the middle are XORed with 0x5A, which damages the package without
            // changing its length. The import must then return false.
            for (int i = bytes.Length / 2; i < bytes.Length / 2 + 64; i++)
                bytes[i] ^= 0x5A;
            string damaged = Path.Combine(outDir, "damaged.epub");
            File.WriteAllBytes(damaged, bytes);
            Assert.False(new ImportService().ImportFile(damaged, null));

            string plain = Path.Combine(outDir, "plain.epub");
            // A short text file that is no package at all must be refused in the same way.
            File.WriteAllText(plain, "not a book package");
            Assert.False(new ImportService().ImportFile(plain, null));
        }

        [Fact]
        public void CryptRoundTripKeepsBytesAndBookType()
        {
            resource res;
            MultimediaBookModel book = MakeBook(out res);
            string raw = Path.Combine(outDir, "raw.epub");
            // 5000 bytes of a repeating pattern; byte 40, for instance, is 280 mod 256 = 24.
            byte[] data = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(raw, data);
            string package = Path.Combine(outDir, "package.epub");
            string back = Path.Combine(outDir, "back.epub");

            Assert.True(new EncryptService().Excute(raw, package, book));
            // The encrypted package must differ from its input. The sign read back by decryption
            // must report main type "2" for this book and crypto version 2.0.
            Assert.NotEqual(data, File.ReadAllBytes(package));
            var sign = new DecryptService().Excute(package, back);

            Assert.Equal(data, File.ReadAllBytes(back));
            Assert.Equal("2", sign.ResMainTyp);
            Assert.Equal(CryptoVersion.Version2_0, sign.CryptoVersion);
        }

        [Fact]
        public void TextShortenedAtTheEndKeepsEveryCharacterThatFits()
        {
            // A 10×10 bitmap is enough, because the graphics object is used only to measure
            // strings.
            using (var bmp = new Bitmap(10, 10))
            using (var g = Graphics.FromImage(bmp))
            using (var ft = new Font(FontFamily.GenericSansSerif, 12f))
            {
                string text = "abcdefghijklmnopqrst";
                // The width of "..." in this font is added to each width limit. The extra 0.5 in
                // the first case leaves room for rounding, so "e" still fits.
                float dots = g.MeasureString("...", ft).Width;
                // Room for "abcde" beside the ellipsis.
                Assert.Equal("abcde...", ComUtility.StringFormat(g, ft, text, g.MeasureString("abcde", ft).Width + dots + 0.5f, text.Length));
                // Not even the first character fits beside the ellipsis.
                Assert.Equal("...", ComUtility.StringFormat(g, ft, text, dots + 1, text.Length));
            }
        }
    }
}
