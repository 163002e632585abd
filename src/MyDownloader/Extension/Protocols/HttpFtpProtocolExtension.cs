using System;
using System.IO;
using System.Net;
using MyDownloader.Core;
using MyDownloader.Core.Extensions;

namespace MyDownloader.Extension.Protocols
{
    /// <summary>The http, https and ftp protocols of the downloader.</summary>
    public class HttpFtpProtocolExtension : IProtocolExtension
    {
        public HttpFtpProtocolExtension()
        {
            // Creating an instance is what registers http, https and ftp with ResourceLocation, so
            // an instance must exist before a location binds its provider.
            ResourceLocation.RegisterProtocols(this);
        }

        public string Name
        {
            get { return "HTTP/FTP"; }
        }

        public Type GetProtocolProviderType(string scheme)
        {
            // Matching ignores case, so "HTTP" works too; any other scheme gives null. A null
            // scheme throws here.
            switch (scheme.ToLower())
            {
                case "http":
                case "https":
                    return typeof(HttpProtocolProvider);
                case "ftp":
                    return typeof(FtpProtocolProvider);
            }
            return null;
        }
    }

    public class HttpProtocolProvider : IProtocolProvider
    {
        private static HttpWebRequest Create(ResourceLocation rl, int timeout)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(rl.URL);
            request.Timeout = timeout;
            request.ReadWriteTimeout = timeout;
            if (rl.Authenticate)
            {
                request.Credentials = new NetworkCredential(rl.Login, rl.Password);
            }
            return request;
        }

        /// <summary>
        /// Asks for the first byte: a server that resumes answers 206 with the length in
        /// Content-Range; any other answer gives the length of the whole file, not resumable.
        /// </summary>
        public long GetFileSize(ResourceLocation rl, int timeout, out bool resumable)
        {
            HttpWebRequest request = Create(rl, timeout);
            // This asks for byte 0 only, so the probe downloads one byte rather than the whole
            // file.
            request.AddRange(0, 0);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                string range = response.Headers["Content-Range"];
                long total;
                // Content-Range looks like "bytes 0-0/1234", and the text after the last '/' is
                // the total, 1234. A total of "*" fails to parse, so the file counts as not
                // resumable.
                resumable = response.StatusCode == HttpStatusCode.PartialContent && range != null
                    && long.TryParse(range.Substring(range.LastIndexOf('/') + 1), out total);
                if (resumable)
                {
                    return long.Parse(range.Substring(range.LastIndexOf('/') + 1));
                }
                // This is the length of the whole body, and it is -1 when the server sends no
                // Content-Length.
                return response.ContentLength;
            }
        }

        public Stream OpenStream(ResourceLocation rl, long start, long end, int timeout)
        {
            HttpWebRequest request = Create(rl, timeout);
            // end is exclusive and the HTTP range end is inclusive, so start 100 and end 200 ask
            // for bytes 100-199.
            if (end > 0)
            {
                request.AddRange(start, end - 1);
            }
            else if (start > 0)
            {
                request.AddRange(start);
            }
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            // A server that ignores the range answers 200 with the file from byte 0, which would
            // not begin at start.
            if ((start > 0 || end > 0) && response.StatusCode != HttpStatusCode.PartialContent)
            {
                response.Close();
                throw new WebException("The server does not resume " + rl.URL);
            }
            return response.GetResponseStream();
        }
    }

    public class FtpProtocolProvider : IProtocolProvider
    {
        private static FtpWebRequest Create(ResourceLocation rl, string method, int timeout)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(rl.URL);
            request.Method = method;
            request.Timeout = timeout;
            request.ReadWriteTimeout = timeout;
            request.UseBinary = true;
            request.UsePassive = true;
            // Without a login no credentials are set, and the FTP request logs in anonymously.
            if (rl.Authenticate && !string.IsNullOrEmpty(rl.Login))
            {
                request.Credentials = new NetworkCredential(rl.Login, rl.Password);
            }
            return request;
        }

        public long GetFileSize(ResourceLocation rl, int timeout, out bool resumable)
        {
            // FTP always reports resumable; the server is not asked.
            resumable = true;
            using (FtpWebResponse response = (FtpWebResponse)Create(rl, WebRequestMethods.Ftp.GetFileSize, timeout).GetResponse())
            {
                return response.ContentLength;
            }
        }

        public Stream OpenStream(ResourceLocation rl, long start, long end, int timeout)
        {
            FtpWebRequest request = Create(rl, WebRequestMethods.Ftp.DownloadFile, timeout);
            // Only start is sent, so end is not applied and the stream runs to the end of the
            // file.
            request.ContentOffset = start;
            return request.GetResponse().GetResponseStream();
        }
    }
}
