using System;

namespace MyDownloader.Core.Extensions
{
    /// <summary>A downloader extension; a protocol extension names the URL schemes it serves.</summary>
    public interface IExtension
    {
        string Name { get; }
    }

    public interface IProtocolExtension : IExtension
    {
        /// <summary>The provider for a URL scheme ("http", "ftp", ...), or null.</summary>
        Type GetProtocolProviderType(string scheme);
    }
}
