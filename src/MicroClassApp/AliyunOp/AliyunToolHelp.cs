using System;
using System.IO;
using System.Net;
using MicroClassApp.Entity;

namespace MicroClassApp.AliyunOp
{
    /// <summary>Progress of an upload: state "start", "progress" (percent) or "comple".</summary>
    public delegate void UpLoadComple(string state, MyUserCon con, int percent);

    /// <summary>Progress of a download: state "start", "progress" (percent) or "comple".</summary>
    public delegate void DownLoadComple(string state, SkyDriveCon con, int percent);

    /// <summary>
    /// The file transfers of the cloud drive. The storage address (httpURL) is the one the server
    /// hands out with the device (nd_getDevice); files go there over plain HTTP.
    /// </summary>
    public static class AliyunToolHelp
    {
        public static string accessKeyId;
        public static string accessKeySecret;
        public static string endPoint;

        private const int PartSize = 256 * 1024;

        /// <summary>
        /// Uploads the file part by part under a new name (outPath, the stored file name) and
        /// reports the percentage after each part.
        /// </summary>
        public static bool MultipartUpload(string filePath, string httpURL, string realPath, UpLoadComple upLoadcp, MyUserCon con, out string outPath)
        {
            outPath = Guid.NewGuid().ToString("N") + Path.GetExtension(filePath);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(httpURL + outPath);
            request.Method = "PUT";
            using (FileStream file = File.OpenRead(filePath))
            {
                request.ContentLength = file.Length;
                using (Stream body = request.GetRequestStream())
                {
                    byte[] buffer = new byte[PartSize];
                    long sent = 0;
                    int read;
                    while ((read = file.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        body.Write(buffer, 0, read);
                        sent += read;
                        if (upLoadcp != null) upLoadcp("progress", con, (int)(sent * 100 / Math.Max(1, file.Length)));
                    }
                }
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                bool ok = response.StatusCode == HttpStatusCode.OK;
                if (ok && upLoadcp != null) upLoadcp("comple", con, 100);
                return ok;
            }
        }

        /// <summary>
        /// Downloads a drive file into VideoWarehous\ under the last part of its logical path
        /// (with its format's extension), the place UIHelpTool records it.
        /// </summary>
        public static bool MyDownLoadFile(string httpURL, MyFileInfo info, DownLoadComple downLoadcp, SkyDriveCon con)
        {
            string[] fname = info.logicPath.Split(new char[] { '/' });
            string destPath = AppDomain.CurrentDomain.BaseDirectory + "VideoWarehous\\" + fname[fname.Length - 1];
            string formatName = info.formatName;
            if (!formatName.Contains(".")) formatName = "." + formatName;
            if (!destPath.Contains(formatName)) destPath = destPath + formatName;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(destPath));
                WebRequest request = WebRequest.Create(httpURL + Path.GetFileName(info.realPath));
                using (WebResponse response = request.GetResponse())
                using (Stream source = response.GetResponseStream())
                using (FileStream target = File.Create(destPath))
                {
                    long total = response.ContentLength;
                    long done = 0;
                    byte[] buffer = new byte[PartSize];
                    int read;
                    while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        target.Write(buffer, 0, read);
                        done += read;
                        if (downLoadcp != null && total > 0) downLoadcp("progress", con, (int)(done * 100 / total));
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
