/*
 * Builds and posts a multipart/form-data request. Callers queue text fields and files with the Add
 * methods, then Send writes every text part first, then every file part, then the closing
 * boundary, and returns the whole response body as bytes. The queued parameters are never cleared,
 * so a second Send posts them all again under a new boundary taken from the clock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace DorlaTo.TransferTool
{
    /// <summary>A multipart/form-data POST of text fields and files to one URL; Send returns the answer's body.</summary>
    public class HttpUploadDortaVik
    {
        /// <summary>
        /// Target of every Send; it is passed to WebRequest.Create only when Send runs, not checked
        /// here.
        /// </summary>
        private readonly string _url;
        /// <summary>
        /// Text parts, written in the order they were added.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> _texts = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// File parts, written after all text parts; each file is opened only during Send, so a
        /// missing file fails there.
        /// </summary>
        private readonly List<KeyValuePair<string, FileInfo>> _files = new List<KeyValuePair<string, FileInfo>>();

        public HttpUploadDortaVik(string url)
        {
            _url = url;
        }

        public void AddTextParameter(string name, string value)
        {
            // A null value is stored as an empty string, so its part is still written with an
            // empty body.
            _texts.Add(new KeyValuePair<string, string>(name, value ?? ""));
        }

        public void AddFileParameter(string name, FileInfo file)
        {
            _files.Add(new KeyValuePair<string, FileInfo>(name, file));
        }

        public byte[] Send()
        {
            // The boundary is ten dashes plus the current tick count in lowercase hex, and it is
            // rebuilt on each Send.
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            // 300000 ms is five minutes; HttpWebRequest.Timeout covers both GetRequestStream and
            // GetResponse.
            request.Timeout = 300000;
            using (Stream body = request.GetRequestStream())
            {
                foreach (var t in _texts)
                {
                    Write(body, string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n", boundary, t.Key, t.Value));
                }
                foreach (var f in _files)
                {
                    // The file part carries the form field name and FileInfo.Name, the file name
                    // without its folder, and marks the bytes as application/octet-stream.
                    Write(body, string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: application/octet-stream\r\n\r\n", boundary, f.Key, f.Value.Name));
                    using (FileStream fs = f.Value.OpenRead())
                    {
                        fs.CopyTo(body);
                    }
                    // The CRLF ends the raw file bytes before the next boundary line.
                    Write(body, "\r\n");
                }
                // The boundary with a trailing -- closes the body.
                Write(body, "--" + boundary + "--\r\n");
            }
            // The request stream is disposed above before GetResponse is called, which completes
            // the body; a non-success status makes GetResponse throw WebException.
            using (WebResponse response = request.GetResponse())
            using (MemoryStream ms = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(ms);
                return ms.ToArray();
            }
        }

        private static void Write(Stream s, string text)
        {
            // Header lines and field values are encoded as UTF-8, while file bytes are copied
            // unchanged by CopyTo.
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
        }
    }
}
