/*
 * Moves files over FTP and to a cloud storage bucket, and builds signed download addresses for
 * bucket keys. FtpBase holds two shared helpers: Host strips a scheme from an endpoint, and Sign
 * computes a Base64 HMAC-SHA1 signature; both GetUrl and the client's OssRequest use them.
 * FtpClient keeps the login, the current directory and a stop flag. Every FTP call opens its own
 * request with no kept connection, so Open must run first to set the credentials. Each upload and
 * download goes through Copy, which counts bytes, raises TransferProgress and proHandler after
 * each block, and raises TransferComplete at the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using DorlaTo.ICore.ITransfer;

namespace DorlaTo.TransferTool
{
    public enum FtpItemType
    {
        File,
        Directory,
        Unknown,
    }

    /// <summary>
    /// Only Resume changes what PutFile does, by appending to the remote file; Create and CreateNew
    /// both upload it anew.
    /// </summary>
    public enum FileAction
    {
        Create,
        CreateNew,
        Resume,
    }

    public class FtpItem
    {
        public string Name { get; set; }
        public FtpItemType ItemType { get; set; }
    }

    /// <summary>Cloud storage (OSS) addresses: a time-limited signed URL of a bucket key.</summary>
    public class FtpBase
    {
        /// <summary>A signed GET URL of key in bucket at endpoint, valid for an hour.</summary>
        public static string GetUrl(string endpoint, string accessId, string accessKey, string bucket, string key)
        {
            // The expiry is in Unix seconds, one hour ahead; the same number goes into the signed
            // text and the query, so the two must agree.
            long expires = (long)(DateTime.UtcNow.AddHours(1) - new DateTime(1970, 1, 1)).TotalSeconds;
            // The signed text is the method, empty lines for content hash and content type, the
            // expiry, and then /bucket/key.
            string sign = Sign(accessKey, "GET\n\n\n" + expires + "\n/" + bucket + "/" + key);
            // The bucket becomes the first label of the host name. The id and the signature are
            // escaped because Base64 can contain '+', '/' and '='.
            return string.Format("http://{0}.{1}/{2}?OSSAccessKeyId={3}&Expires={4}&Signature={5}",
                bucket, Host(endpoint), key, Uri.EscapeDataString(accessId ?? ""), expires, Uri.EscapeDataString(sign));
        }

        internal static string Host(string endpoint)
        {
            endpoint = endpoint ?? "";
            int i = endpoint.IndexOf("://", StringComparison.Ordinal);
            // Everything up to and including the first "://" is dropped, along with any trailing
            // '/'; an endpoint without a scheme is only trimmed.
            return (i >= 0 ? endpoint.Substring(i + 3) : endpoint).TrimEnd('/');
        }

        internal static string Sign(string accessKey, string text)
        {
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(accessKey ?? "")))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }
    }

    /// <summary>
    /// An FTP client (FtpWebRequest, passive, binary) with a current directory, and the cloud
    /// storage upload and delete of a bucket key. It is the ITransfer of uploads.
    /// </summary>
    public class FtpClient : FtpBase, ITransfer
    {
        private string _user;
        private string _password;
        private string _dir = "/";
        private long _transfered;
        /// <summary>
        /// Close sets this flag and Copy checks it after each read; it is volatile so that a Close
        /// made on another thread is seen by the copying loop.
        /// </summary>
        private volatile bool _closed;

        public FtpClient()
        {
            Show = true;
            Port = 21;
        }

        public FtpClient(string host, int port)
            : this()
        {
            Host = host;
            Port = port;
        }

        public event EventHandler<TransferProgressEventArgs> TransferProgress;
        public event EventHandler<TransferCompleteEventArgs> TransferComplete;

        public string Host { get; set; }
        public int Port { get; set; }
        public bool DataTransferingHande { get; set; }

        // cloud storage
        public string AccessID { get; set; }
        public string AccessKey { get; set; }
        public string Key { get; set; }
        public string OSS_ENDPOINT { get; set; }
        public string Bucket { get; set; }
        public string FileLoacal { get; set; }

        public long BytesTotalNeedTransferred { get; set; }
        public long Transfered { get { return _transfered; } }
        public bool Show { get; set; }
        public ProgressHandler proHandler { get; set; }
        public long Progressed { get; set; }
        public object Tag { get; set; }

        private FtpWebRequest Request(string path, string method)
        {
            string host = Host ?? "";
            if (host.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase))
            {
                host = host.Substring(6);
            }
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(string.Format("ftp://{0}:{1}{2}", host.TrimEnd('/'), Port, path));
            request.Method = method;
            request.UseBinary = true;
            request.UsePassive = true;
            // With KeepAlive off, each call opens and closes its own connection, so no state is
            // kept on the server between calls.
            request.KeepAlive = false;
            // An empty or null user logs in as anonymous, and a null password is sent as empty.
            request.Credentials = new NetworkCredential(string.IsNullOrEmpty(_user) ? "anonymous" : _user, _password ?? "");
            return request;
        }

        private string PathOf(string name)
        {
            // Names that start with '/' are used as they are; other names are joined to the
            // current directory, so _dir "/a/" and "f.txt" give "/a/f.txt".
            return name.StartsWith("/") ? name : _dir.TrimEnd('/') + "/" + name;
        }

        /// <summary>Logs in: the server's answer to a directory listing of the root.</summary>
        public void Open(string user, string password)
        {
            _user = user;
            _password = password;
            _dir = "/";
            // Clears the stop flag, so a client that was closed before can transfer again after a
            // new Open.
            _closed = false;
            // The reply is discarded; the call only serves to throw WebException when the host or
            // the login is refused.
            using (Request("/", WebRequestMethods.Ftp.PrintWorkingDirectory).GetResponse())
            {
            }
        }

        public void ChangeDirectory(string dir)
        {
            _dir = dir.StartsWith("/") ? dir : _dir.TrimEnd('/') + "/" + dir;
        }

        public void ChangeDirectoryMultiPath(string path)
        {
            // Each segment, split on either slash with empty segments dropped, is applied as a
            // relative step, so from "/x" the path "/a\b" gives "/x/a/b".
            foreach (string dir in path.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ChangeDirectory(dir);
            }
        }

        public void MakeDirectory(string dir)
        {
            using (Request(PathOf(dir), WebRequestMethods.Ftp.MakeDirectory).GetResponse())
            {
            }
        }

        public void DeleteFile(string name)
        {
            using (Request(PathOf(name), WebRequestMethods.Ftp.DeleteFile).GetResponse())
            {
            }
        }

        /// <summary>The entries of the current directory (Unix or DOS listing lines).</summary>
        public List<FtpItem> GetDirList()
        {
            List<FtpItem> items = new List<FtpItem>();
            using (WebResponse response = Request(_dir.TrimEnd('/') + "/", WebRequestMethods.Ftp.ListDirectoryDetails).GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Lines with fewer than four fields, blank lines included, are skipped; this
                    // also makes sure line[0] exists below.
                    if (parts.Length < 4)
                    {
                        continue;
                    }
                    FtpItem item = new FtpItem();
                    if (char.IsDigit(line[0]))
                    {
                        // DOS: date time <DIR>|size name
                        item.ItemType = parts[2] == "<DIR>" ? FtpItemType.Directory : FtpItemType.File;
                        // A DOS line starts with its date and time, so the fields from the fourth
                        // on form the name: "d t <DIR> my dir" gives the directory "my dir".
                        item.Name = string.Join(" ", parts, 3, parts.Length - 3);
                    }
                    else
                    {
                        // A Unix line holds permissions, links, owner, group, size and three date
                        // fields before the name, so a line with fewer than nine fields has no
                        // name.
                        if (parts.Length < 9)
                        {
                            continue;
                        }
                        item.ItemType = line[0] == 'd' ? FtpItemType.Directory : line[0] == '-' ? FtpItemType.File : FtpItemType.Unknown;
                        item.Name = string.Join(" ", parts, 8, parts.Length - 8);
                    }
                    if (item.Name != "." && item.Name != "..")
                    {
                        items.Add(item);
                    }
                }
            }
            return items;
        }

        /// <summary>Stores a local file under remoteName in the current directory, reporting progress.</summary>
        public void PutFile(string localFile, string remoteName, FileAction action)
        {
            FtpWebRequest request = Request(PathOf(remoteName), action == FileAction.Resume ? WebRequestMethods.Ftp.AppendFile : WebRequestMethods.Ftp.UploadFile);
            using (FileStream input = File.OpenRead(localFile))
            {
                BytesTotalNeedTransferred = input.Length;
                request.ContentLength = input.Length;
                using (Stream output = request.GetRequestStream())
                {
                    Copy(input, output, input.Length);
                }
            }
            // Reading the response after the request stream is closed completes the upload and
            // raises any server error here.
            using (request.GetResponse())
            {
            }
        }

        /// <summary>Fetches a remote file (a path from the root, or a name in the current directory).</summary>
        public void GetFile(string remoteFile, string localFile)
        {
            // Asking for the size first lets progress show a total. If the server refuses, the
            // WebException is swallowed and the total stays 0.
            long size = 0;
            try
            {
                using (FtpWebResponse r = (FtpWebResponse)Request(PathOf(remoteFile), WebRequestMethods.Ftp.GetFileSize).GetResponse())
                {
                    size = r.ContentLength;
                }
            }
            catch (WebException)
            {
            }
            BytesTotalNeedTransferred = size;
            using (WebResponse response = Request(PathOf(remoteFile), WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (Stream input = response.GetResponseStream())
            using (FileStream output = new FileStream(localFile, FileMode.Create, FileAccess.Write))
            {
                Copy(input, output, size);
            }
        }

        private void Copy(Stream input, Stream output, long total)
        {
            DateTime begin = DateTime.Now;
            byte[] buffer = new byte[16 * 1024];
            _transfered = 0;
            int n;
            while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                // The flag is checked after a read and before its write, so a Close stops the copy
                // within one block and TransferComplete is not raised.
                if (_closed)
                {
                    throw new IOException("transfer closed");
                }
                output.Write(buffer, 0, n);
                _transfered += n;
                TimeSpan span = DateTime.Now - begin;
                // Speed is in bytes per second; during the first second the bytes so far count as
                // the speed. For example, 49152 bytes after 0.5 s gives 49152, and 300000 bytes
                // after 3 s gives 100000.
                int speed = (int)(span.TotalSeconds < 1 ? _transfered : _transfered / span.TotalSeconds);
                if (TransferProgress != null)
                {
                    TransferProgress(this, new TransferProgressEventArgs(_transfered, speed, span, total));
                }
                if (proHandler != null)
                {
                    proHandler(_transfered, speed, total);
                }
            }
            if (TransferComplete != null)
            {
                TimeSpan span = DateTime.Now - begin;
                TransferComplete(this, new TransferCompleteEventArgs(_transfered, (int)(span.TotalSeconds < 1 ? _transfered : _transfered / span.TotalSeconds), span));
            }
        }

        private HttpWebRequest OssRequest(string method)
        {
            // An RFC 1123 date in the invariant culture, so the header and the signed text hold
            // the same string whatever the local culture is.
            string date = DateTime.UtcNow.ToString("r", CultureInfo.InvariantCulture);
            // Host here is the static FtpBase.Host applied to the endpoint, not the FTP Host
            // property.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}.{1}/{2}", Bucket, Host(OSS_ENDPOINT), Key));
            request.Method = method;
            request.ContentType = "application/octet-stream";
            request.Headers["x-oss-date"] = date;
            // The signed text is the method, an empty content hash, the fixed content type, an
            // empty date line, the x-oss-date header, and then /bucket/key; the content type set
            // above must match it.
            string sign = Sign(AccessKey, method + "\n\napplication/octet-stream\n\nx-oss-date:" + date + "\n/" + Bucket + "/" + Key);
            request.Headers["Authorization"] = "OSS " + AccessID + ":" + sign;
            return request;
        }

        /// <summary>Puts FileLoacal into the bucket under Key.</summary>
        public void PutFile()
        {
            HttpWebRequest request = OssRequest("PUT");
            using (FileStream input = File.OpenRead(FileLoacal))
            {
                BytesTotalNeedTransferred = input.Length;
                request.ContentLength = input.Length;
                using (Stream output = request.GetRequestStream())
                {
                    Copy(input, output, input.Length);
                }
            }
            using (request.GetResponse())
            {
            }
        }

        public void DeletBucketKeyFile()
        {
            using (OssRequest("DELETE").GetResponse())
            {
            }
        }

        public void CloseAllConnections()
        {
            // Only resets the current directory; no connection is held between calls.
            _dir = "/";
        }

        /// <summary>Ends the session; a transfer still running stops with an error.</summary>
        public void Close()
        {
            // Only raises the stop flag: a running Copy throws IOException at its next block, and
            // later transfers also stop until Open clears the flag.
            _closed = true;
        }

        public void Abort()
        {
            Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
