using System;
using System.Collections.Generic;
using MyDownloader.Core.Extensions;

namespace MyDownloader.Core
{
    /// <summary>Where a file is fetched from: its URL, the login for it, and the protocol provider bound to its scheme.</summary>
    public class ResourceLocation
    {
        private static readonly List<IProtocolExtension> _protocols = new List<IProtocolExtension>();

        public string URL { get; set; }
        public bool Authenticate { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        /// <summary>The transfer mode of the server (its bucket field).</summary>
        public string Mode { get; set; }
        public Type ProtocolProviderType { get; set; }

        /// <summary>Makes the protocols of an extension known to every location.</summary>
        public static void RegisterProtocols(IProtocolExtension extension)
        {
            lock (_protocols)
            {
                if (!_protocols.Exists(p => p.GetType() == extension.GetType()))
                {
                    _protocols.Add(extension);
                }
            }
        }

        /// <summary>Binds the protocol provider of the URL's scheme; throws when no extension serves it.</summary>
        public void BindProtocolProviderType()
        {
            Uri uri = new Uri(URL);
            lock (_protocols)
            {
                foreach (IProtocolExtension p in _protocols)
                {
                    Type t = p.GetProtocolProviderType(uri.Scheme);
                    if (t != null)
                    {
                        ProtocolProviderType = t;
                        return;
                    }
                }
            }
            throw new NotSupportedException("No protocol provider for " + uri.Scheme);
        }

        public IProtocolProvider CreateProvider()
        {
            if (ProtocolProviderType == null)
            {
                BindProtocolProviderType();
            }
            return (IProtocolProvider)Activator.CreateInstance(ProtocolProviderType);
        }
    }
}
