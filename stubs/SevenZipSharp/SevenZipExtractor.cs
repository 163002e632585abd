// Stand-in: SevenZipSharp's extractor (not available here). It unpacks the archive it is given into a
// folder, keeping the archive's paths and overwriting what is there, through SharpCompress.
using System;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace SevenZip
{
    public class SevenZipExtractor : IDisposable
    {
        private readonly IArchive _archive;

        public SevenZipExtractor(string archiveFullName)
        {
            _archive = ArchiveFactory.Open(archiveFullName);
        }

        public void ExtractArchive(string directory)
        {
            _archive.WriteToDirectory(directory, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
        }

        public void Dispose()
        {
            _archive.Dispose();
        }
    }
}
