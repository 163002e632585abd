using System;
using System.Collections.Generic;
using DorlaTo.ICore.ITransfer;

namespace DorlaTo.TransferTool.ServerFileManager
{
    /// <summary>
    /// Completes the download sources a caller hands in: a source without a transfer type gets
    /// one from its host, "1" (http) for a host given as http(s)://, with the file's path as Key,
    /// else "0" (ftp). Sources of other kinds are passed on unchanged.
    /// </summary>
    public class FileManagerExtend
    {
        public List<object> getListInf(List<object> ftpInf)
        {
            List<object> result = new List<object>();
            if (ftpInf == null)
            {
                return result;
            }
            foreach (object item in ftpInf)
            {
                FtpServerInf server = item as FtpServerInf;
                if (server != null && string.IsNullOrEmpty(server.TransTp))
                {
                    string host = server.FtpHost ?? "";
                    if (host.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || host.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    {
                        server.TransTp = "1";
                        if (string.IsNullOrEmpty(server.Key))
                        {
                            server.Key = (server.Remotefilename ?? "").TrimStart('/');
                        }
                    }
                    else
                    {
                        server.TransTp = "0";
                    }
                }
                result.Add(item);
            }
            return result;
        }
    }
}
