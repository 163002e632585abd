using System.Collections.Generic;

namespace DorlaTo.BookPack.Do
{
    /// <summary>
    /// Settings of one epub build: the packing options file (config\packing\epubOption.xml) plus
    /// the file names of the build.
    /// </summary>
    public class EpubBaseInfo
    {
        public string epubFileName;
        public string materialFolderName;
        public EpubMetaData metaData = new EpubMetaData();
        public EpubDirectoryUnderOps directory = new EpubDirectoryUnderOps();
        public EpubPackingOption option = new EpubPackingOption();
        public object progress;
    }

    /// <summary>
    /// Default metadata, used where the book has no value of its own.
    /// </summary>
    public class EpubMetaData
    {
        public string creator;
        public string publisher;
        public string language;
        public string title;
        public string date;
        public string subject;
        public string source;
        public string rights;
        public string description;
    }

    public class EpubDirectoryUnderOps
    {
        public string css;
        public string image;
        public List<string> other;
    }

    public class EpubPackingOption
    {
        public string exist_strategy;
        public string progress_save_strategy;
        public string progress_read_strategy;
    }
}
