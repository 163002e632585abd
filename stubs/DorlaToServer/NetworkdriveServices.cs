// Stand-in: the network drive services the teaching module calls (netdrv_*): the user's files on the
// drive (the records the cloud drive keeps in netdisk_files, their files in files/), deleting one, where
// to download one from, and the note that a download ended.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

namespace DorlaToServer
{
    public static class NetworkdriveServices
    {
        public static void Register(StandInServer server)
        {
            Store store = server.Store;
            Func<Call, Func<JObject, bool>> own = c => f => (string)f["SCreator"] == c.Str("userId");
            server.Register("netdrv_ListFile", c => new JObject
            {
                ["_APP_RESULT_OPT_CODE"] = 110,
                ["_APP_RESULT_LIST2"] = new JArray(store.Find("netdisk_files", own(c)).Select(f => File(store, f))),
            });
            server.Register("netdrv_DeleteFile", c =>
            {
                var files = store.Find("netdisk_files", f => own(c)(f) && (string)f["id"] == c.Str("fileId"));
                store.Remove("netdisk_files", f => own(c)(f) && (string)f["id"] == c.Str("fileId"));
                foreach (var f in files)
                    System.IO.File.Delete(Path.Combine(store.FilesDir, Path.GetFileName((string)f["filename"] ?? "")));
                return new JObject { ["_APP_RESULT_OPT_CODE"] = files.Count > 0 ? 110 : 90 };
            });
            server.Register("netdrv_DownloadFile", c =>
            {
                var list = store.Find("netdisk_files", f => own(c)(f) && (string)f["id"] == c.Str("fileId")).Select(f =>
                {
                    var d = DataServices.Device(server, (string)f["filename"]);
                    d["relative_URL"] = d["relativeURL"];
                    return d;
                });
                return new JObject { ["_APP_RESULT_OPT_CODE"] = 110, ["_APP_RESULT_LIST"] = new JArray(list) };
            });
            server.Register("netdrv_DownloadBack", c =>
            {
                store.Add("netdisk_downloads", new JObject { ["fileId"] = c.Str("fileId"), ["userId"] = c.Str("userId"), ["downStatus"] = c.Str("downStatus"), ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                return new JObject { ["_APP_RESULT_OPT_CODE"] = 110 };
            });
        }

        /// <summary>A drive record as the client's NetworkdriveFile; the hash is the MD5 of the stored file.</summary>
        private static JObject File(Store store, JObject f)
        {
            string path = Path.Combine(store.FilesDir, Path.GetFileName((string)f["filename"] ?? ""));
            string hash = "";
            if (System.IO.File.Exists(path))
                using (var md5 = MD5.Create())
                using (var s = System.IO.File.OpenRead(path))
                    hash = BitConverter.ToString(md5.ComputeHash(s)).Replace("-", "").ToLowerInvariant();
            return new JObject
            {
                ["file_id"] = f["id"], ["netdrv_id"] = f["SCreator"], ["title"] = f["title"], ["suffix"] = f["formatName"],
                ["upload_relative_url"] = "/files/" + (string)f["filename"], ["size"] = f["size"],
                ["media_type"] = f["mediatype"], ["create_time"] = f["SCreateTime"], ["modified_time"] = f["SCreateTime"],
                ["zjpt_key"] = "files/" + (string)f["filename"], ["zjpt_hash"] = hash,
            };
        }
    }
}
