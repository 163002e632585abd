using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace DorlaTo.ICore.ITransfer
{
    /// <summary>
    /// 传输服务器信息
    /// </summary>
    public class FtpServerInf
    {
        public string FtpHost { get; set; }
        public int FtpHostPort { get; set; }
        public string FtpUsername { get; set; }
        public string FtpPassword { get; set; }
        public string Remotefilename { get; set; }
        /// <summary>
        /// Selects the backend: "0" FTP server, "1" HTTP, "3" cloud storage.
        /// </summary>
        public string TransTp { get; set; }
        /// <summary>
        /// Cloud storage bucket (or HTTP address) and the object key of the file.
        /// </summary>
        public string Bucket { get; set; }
        public string Key { get; set; }

        /// <summary>
        /// The servers as XML text (an ArrayOfFtpServerInf), as a download record keeps them.
        /// </summary>
        public static string GetXml(IEnumerable<FtpServerInf> servers)
        {
            var serializer = new XmlSerializer(typeof(FtpServerInf[]));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, (servers ?? Enumerable.Empty<FtpServerInf>()).ToArray());
                return writer.ToString();
            }
        }
    }
}
