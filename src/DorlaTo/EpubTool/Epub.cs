using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Ionic.Zip;

namespace DorlaTo.EpubTool
{
    public enum TocOptions
    {
        None
    }

    /// <summary>
    /// Dublin Core fields written into OPS/content.opf.
    /// </summary>
    public class EpubMetadata
    {
        public string Creator { get; set; }
        public string Publisher { get; set; }
        public string Language { get; set; }
        public string Title { get; set; }
        public string Date { get; set; }
        public string Subject { get; set; }
        public string Source { get; set; }
        public string Rights { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Folders under OPS. Without AllDirectories only these folders are packed besides the top
    /// level files; where none is named, every folder is.
    /// </summary>
    public class EpubDirectories
    {
        public string ImageFolder { get; set; }
        public string CssFolder { get; set; }
        public List<string> other { get; set; }
    }

    public class EpubStructure
    {
        private EpubDirectories directories = new EpubDirectories();
        public EpubDirectories Directories { get { return directories; } }
    }

    /// <summary>
    /// An epub container made with DotNetZip: "mimetype" stored first, META-INF/container.xml,
    /// and the material folder under OPS together with its content.opf and toc.ncx.
    /// </summary>
    public class Epub
    {
        /// <summary>
        /// The same name is used for the entry folders and for full-path in container.xml, so the
        /// two always agree.
        /// </summary>
        private const string OpsFolder = "OPS";
        private readonly string folder;
        private readonly EpubMetadata metadata = new EpubMetadata();
        private readonly EpubStructure structure = new EpubStructure();

        /// <summary>
        /// EventHandler&lt;SaveProgressEventArgs&gt; handed on to the zip writer; anything else is ignored.
        /// </summary>
        public object saveProgress;

        /// <summary>
        /// EventHandler&lt;ExtractProgressEventArgs&gt; handed on to the zip reader; anything else is ignored.
        /// </summary>
        public object extractProgress;

        public SearchOption DirectorySearchOption = SearchOption.TopDirectoryOnly;

        public Epub(string folder) : this(folder, TocOptions.None)
        {
        }

        public Epub(string folder, TocOptions tocOptions)
        {
            this.folder = folder;
        }

        public EpubMetadata Metadata { get { return metadata; } }

        public EpubStructure Structure { get { return structure; } }

        public void BuildToFile(string fileName)
        {
            // Trailing separators are trimmed so that Relative can skip exactly one separator:
            // root C:\book and file C:\book\img\a.png give img/a.png.
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string target = Path.GetFullPath(fileName);
            // A stale container is removed before the folder is scanned.
            if (File.Exists(target))
                File.Delete(target);

            List<string> files = new List<string>();
            List<string> dirs = new List<string>();
            if (Directory.Exists(root))
            {
                files.AddRange(Directory.GetFiles(root, "*", SearchOption.TopDirectoryOnly));
                foreach (string dir in Directory.GetDirectories(root, "*", SearchOption.TopDirectoryOnly))
                {
                    // Top-level files are always packed. The folder filter applies only to the
                    // first level, and a folder that passes is taken at every depth.
                    if (DirectorySearchOption != SearchOption.AllDirectories && !IsNamedFolder(Path.GetFileName(dir)))
                        continue;
                    dirs.Add(dir);
                    // Subfolders are recorded as well, so empty ones still get a directory entry.
                    dirs.AddRange(Directory.GetDirectories(dir, "*", SearchOption.AllDirectories));
                    files.AddRange(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
                }
            }
            // When the target lies inside the material folder, it is left out so the container
            // does not pack itself.
            files.RemoveAll(f => string.Equals(Path.GetFullPath(f), target, StringComparison.OrdinalIgnoreCase));

            using (ZipFile zip = new ZipFile())
            {
                zip.AlternateEncoding = Encoding.UTF8;
                // UTF-8 is used only for entry names that cannot be written in the default
                // encoding.
                zip.AlternateEncodingUsage = ZipOption.AsNecessary;
                zip.UseZip64WhenSaving = Zip64Option.AsNecessary;

                // The EPUB container format requires mimetype to be the first entry and stored
                // uncompressed, so it must stay the first entry added.
                ZipEntry mime = zip.AddEntry("mimetype", Encoding.ASCII.GetBytes("application/epub+zip"));
                mime.CompressionMethod = CompressionMethod.None;
                zip.AddEntry("META-INF/container.xml", Encoding.UTF8.GetBytes(ContainerXml()));

                List<string> hrefs = new List<string>();
                foreach (string dir in dirs)
                    zip.AddDirectoryByName(OpsFolder + "/" + Relative(root, dir));
                foreach (string file in files)
                {
                    // The second argument of AddFile is the folder inside the archive, and the
                    // file keeps its own name: img/a.png goes to OPS/img.
                    string href = Relative(root, file);
                    string dirInArchive = Path.GetDirectoryName(href.Replace('/', Path.DirectorySeparatorChar));
                    zip.AddFile(file, OpsFolder + (string.IsNullOrEmpty(dirInArchive) ? "" : "/" + dirInArchive.Replace(Path.DirectorySeparatorChar, '/')));
                    hrefs.Add(href);
                }
                // A top-level content.opf or toc.ncx in the material folder would produce a second
                // entry of the same name, which the zip writer rejects.
                zip.AddEntry(OpsFolder + "/content.opf", Encoding.UTF8.GetBytes(ContentOpf(hrefs)));
                zip.AddEntry(OpsFolder + "/toc.ncx", Encoding.UTF8.GetBytes(TocNcx(hrefs)));

                // The handler is hooked only if it is exactly EventHandler<SaveProgressEventArgs>.
                EventHandler<SaveProgressEventArgs> progress = saveProgress as EventHandler<SaveProgressEventArgs>;
                if (progress != null)
                    zip.SaveProgress += progress;
                zip.Save(target);
            }
        }

        /// <summary>
        /// Unpacks the whole container into targetDir, so the material lands in targetDir\OPS.
        /// A file that is no zip throws.
        /// </summary>
        public void ExtractFromFile(string fileName, string targetDir)
        {
            // Entry names are read as UTF-8, which matches how BuildToFile writes non-ASCII names.
            ReadOptions options = new ReadOptions { Encoding = Encoding.UTF8 };
            using (ZipFile zip = ZipFile.Read(fileName, options))
            {
                EventHandler<ExtractProgressEventArgs> progress = extractProgress as EventHandler<ExtractProgressEventArgs>;
                if (progress != null)
                    zip.ExtractProgress += progress;
                // Files already in targetDir are overwritten without asking.
                zip.ExtractAll(targetDir, ExtractExistingFileAction.OverwriteSilently);
            }
        }

        private bool IsNamedFolder(string name)
        {
            EpubDirectories d = structure.Directories;
            // When no folder is named at all, every folder passes.
            if (d.ImageFolder == null && d.CssFolder == null && (d.other == null || d.other.Count == 0)) return true;
            return string.Equals(name, d.ImageFolder, StringComparison.OrdinalIgnoreCase)
                || string.Equals(name, d.CssFolder, StringComparison.OrdinalIgnoreCase)
                || (d.other != null && d.other.Any(o => string.Equals(name, o, StringComparison.OrdinalIgnoreCase)));
        }

        private static string Relative(string root, string path)
        {
            // The path must lie under root, or Substring throws or cuts the name wrongly.
            return Path.GetFullPath(path).Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
        }

        private static string ContainerXml()
        {
            XNamespace ns = "urn:oasis:names:tc:opendocument:xmlns:container";
            XElement container = new XElement(ns + "container", new XAttribute("version", "1.0"),
                new XElement(ns + "rootfiles",
                    new XElement(ns + "rootfile",
                        new XAttribute("full-path", OpsFolder + "/content.opf"),
                        new XAttribute("media-type", "application/oebps-package+xml"))));
            return new XDocument(new XDeclaration("1.0", "utf-8", null), container).ToString();
        }

        private string ContentOpf(List<string> hrefs)
        {
            XNamespace opf = "http://www.idpf.org/2007/opf";
            XNamespace dc = "http://purl.org/dc/elements/1.1/";
            XElement meta = new XElement(opf + "metadata", new XAttribute(XNamespace.Xmlns + "dc", dc),
                new XElement(dc + "identifier", new XAttribute("id", "bookid"), Guid.NewGuid().ToString()));
            AddMeta(meta, dc + "title", metadata.Title);
            AddMeta(meta, dc + "creator", metadata.Creator);
            AddMeta(meta, dc + "publisher", metadata.Publisher);
            AddMeta(meta, dc + "language", metadata.Language);
            AddMeta(meta, dc + "date", metadata.Date);
            AddMeta(meta, dc + "subject", metadata.Subject);
            AddMeta(meta, dc + "source", metadata.Source);
            AddMeta(meta, dc + "rights", metadata.Rights);
            AddMeta(meta, dc + "description", metadata.Description);

            XElement manifest = new XElement(opf + "manifest",
                new XElement(opf + "item", new XAttribute("id", "ncx"), new XAttribute("href", "toc.ncx"),
                    new XAttribute("media-type", "application/x-dtbncx+xml")));
            XElement spine = new XElement(opf + "spine", new XAttribute("toc", "ncx"));
            // Item ids follow the position in the file list, so item3 is the fourth file packed.
            // The spine therefore follows that order too: top-level files first, then folder by
            // folder.
            for (int i = 0; i < hrefs.Count; i++)
            {
                string mediaType = MediaType(hrefs[i]);
                manifest.Add(new XElement(opf + "item", new XAttribute("id", "item" + i),
                    new XAttribute("href", hrefs[i]), new XAttribute("media-type", mediaType)));
                if (mediaType == "application/xhtml+xml")
                    spine.Add(new XElement(opf + "itemref", new XAttribute("idref", "item" + i)));
            }
            XElement package = new XElement(opf + "package", new XAttribute("version", "2.0"),
                new XAttribute("unique-identifier", "bookid"), meta, manifest, spine);
            return new XDocument(new XDeclaration("1.0", "utf-8", null), package).ToString();
        }

        private string TocNcx(List<string> hrefs)
        {
            XNamespace ncx = "http://www.daisy.org/z3986/2005/ncx/";
            XElement navMap = new XElement(ncx + "navMap");
            // playOrder counts from 1, in the same order as the spine.
            int order = 0;
            foreach (string href in hrefs.Where(h => MediaType(h) == "application/xhtml+xml"))
            {
                order++;
                navMap.Add(new XElement(ncx + "navPoint", new XAttribute("id", "nav" + order), new XAttribute("playOrder", order),
                    new XElement(ncx + "navLabel", new XElement(ncx + "text", Path.GetFileNameWithoutExtension(href))),
                    new XElement(ncx + "content", new XAttribute("src", href))));
            }
            XElement root = new XElement(ncx + "ncx", new XAttribute("version", "2005-1"),
                new XElement(ncx + "head"),
                new XElement(ncx + "docTitle", new XElement(ncx + "text", metadata.Title ?? "")),
                navMap);
            return new XDocument(new XDeclaration("1.0", "utf-8", null), root).ToString();
        }

        private static void AddMeta(XElement meta, XName name, string value)
        {
            // Null or empty fields are left out of the metadata entirely.
            if (!string.IsNullOrEmpty(value))
                meta.Add(new XElement(name, value));
        }

        private static string MediaType(string href)
        {
            // The extension is compared case-insensitively. .htm and .html count as XHTML and go
            // into the spine, and an unknown extension becomes application/octet-stream.
            switch (Path.GetExtension(href).ToLowerInvariant())
            {
                case ".xhtml":
                case ".html":
                case ".htm": return "application/xhtml+xml";
                case ".css": return "text/css";
                case ".png": return "image/png";
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                case ".gif": return "image/gif";
                case ".xml": return "application/xml";
                default: return "application/octet-stream";
            }
        }
    }
}
