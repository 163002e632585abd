using System.Collections;
using System.IO;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.BookPack.Do
{
    /// <summary>
    /// State of the book package being saved, shared by the build steps of ExportService.
    /// The book's resource folder is the material that is packed; its "database" subfolder holds
    /// the records written for the package.
    /// </summary>
    public class PubSVariant
    {
        private static PubSVariant _instance = null;
        private static readonly object _locker = new object();
        private string mbookEpubFileName;

        public static PubSVariant Instance
        {
            get
            {
                lock (_locker)
                {
                    if (_instance == null)
                        _instance = new PubSVariant();
                    return _instance;
                }
            }
        }

        public static void DisposeInstance()
        {
            lock (_locker)
            {
                _instance = null;
            }
        }

        public BookModel BookModel { get; set; }
        public IList Resources { get; set; }
        public string ConverFileName { get; set; }
        public string EntityFileName { get; set; }

        /// <summary>
        /// Progress handler of the caller, handed on to the epub writer.
        /// </summary>
        public object SaveProgress { get; set; }

        /// <summary>
        /// The encrypted package. Setting it also picks a free name beside it for the raw epub.
        /// </summary>
        public string MbookEpubFileName
        {
            get { return mbookEpubFileName; }
            set
            {
                mbookEpubFileName = value;
                string dir = Path.GetDirectoryName(value);
                string name = Path.GetFileNameWithoutExtension(value);
                string extension = Path.GetExtension(value);
                int i = 0;
                do
                {
                    MbookEpubRawFileName = Path.Combine(dir, name + "_raw_" + (i++).ToString() + extension);
                } while (File.Exists(MbookEpubRawFileName));
            }
        }

        public string MbookEpubRawFileName { get; private set; }

        public string MbookResDir
        {
            get { return BookModel.GetResurceCommidityIDDir(); }
        }

        public string MbookResDatabaseDir
        {
            get { return Path.Combine(MbookResDir, "database"); }
        }

        public string MbookResDatabaseResDir
        {
            get { return Path.Combine(MbookResDatabaseDir, "res"); }
        }
    }
}
