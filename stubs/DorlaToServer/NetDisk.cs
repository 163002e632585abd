// Stand-in: the cloud drive (network disk) services the micro-class app (022) calls: the storage device,
// the upload folder, the file list of a user, deletion, and the record of an uploaded file. Files
// themselves go to files/<name> on this server (PUT), as the device's httpURL says.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorlaToServer
{
    public static class NetDisk
    {
        /// <summary>The app writes its param as {'headers'={'paramters'={'userId'='1'}}}: '=' stands for ':'.</summary>
        public static string JsonOf(string param)
        {
            return Regex.Replace(param, @"'\s*=\s*(?=['{\[])", "':");
        }

        public static void Register(StandInServer server)
        {
            Store store = server.Store;
            server.Register("nd_getDevice", c => new JObject { ["result"] = "1", ["datalist"] = new JArray(DataServices.Device(server, "")) });
            server.Register("nd_getfilepath", c =>
            {
                string user = c.Str("userId", "");
                return new JObject
                {
                    ["result"] = "1", ["realPath"] = "netdisk/" + user, ["logicBasePath"] = "/" + user,
                    ["logicPathId"] = user, ["folderId"] = c.Str("parentId", ""), ["msg"] = ""
                };
            });
            server.Register("selectFile", c =>
            {
                var files = store.Find("netdisk_files", f => (string)f["SCreator"] == c.Str("s_creator")
                    && (c.Str("mediatype") == null || (string)f["mediatype"] == c.Str("mediatype")));
                int size = c.Int("pageSize", 0), page = c.Int("pageNo", 1);
                var items = size <= 0 ? files : files.Skip(Math.Max(page - 1, 0) * size).Take(size).ToList();
                return new JObject { ["result"] = "1", ["totalRecord"] = files.Count.ToString(), ["FileItem"] = new JArray(items), ["msg"] = "" };
            });
            server.Register("nd_deleteFile", c =>
            {
                int removed = store.Remove("netdisk_files", f => (string)f["id"] == c.Str("fileId") && (string)f["SCreator"] == c.Str("userId"));
                return new JObject { ["result"] = removed > 0 ? "1" : "0" };
            });
        }

        /// <summary>networkdisk/saveCloudFileData.anys: the record of a file the app has uploaded to files/.</summary>
        public static string SaveCloudFile(StandInServer server, NameValueCollection q)
        {
            string stored = Path.GetFileName(q["newFileName"] ?? "");
            string file = Path.Combine(server.Store.FilesDir, stored);
            if (stored.Length == 0 || !File.Exists(file))
                return new JObject { ["result"] = "0", ["msg"] = "file not uploaded" }.ToString(Formatting.None);
            string title = q["orignFileName"] ?? stored;
            long size = new FileInfo(file).Length;
            var record = server.Store.Add("netdisk_files", new JObject
            {
                ["title"] = title, ["filename"] = stored, ["SCreator"] = q["userId"], ["mediatype"] = "273",
                ["formatName"] = Path.GetExtension(stored).TrimStart('.'), ["realPath"] = q["realPath"],
                ["logicBasePath"] = q["logicBasePath"], ["logicPathId"] = q["logicPathId"], ["logicPath"] = (q["logicBasePath"] ?? "") + "/" + title,
                ["size"] = size, ["filesize"] = size.ToString(), ["SCreateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
            });
            return new JObject { ["result"] = "1", ["id"] = record["id"] }.ToString(Formatting.None);
        }
    }
}
