using System.IO;

namespace MyDownloader.Core
{
    /// <summary>Reads a remote file: its length, and a stream of it from a position.</summary>
    public interface IProtocolProvider
    {
        /// <summary>The file's length (-1 when unknown) and whether it can be read from a position.</summary>
        long GetFileSize(ResourceLocation rl, int timeout, out bool resumable);

        /// <summary>A stream of the file from position start up to end (exclusive; -1 = to its end).</summary>
        Stream OpenStream(ResourceLocation rl, long start, long end, int timeout);
    }
}
