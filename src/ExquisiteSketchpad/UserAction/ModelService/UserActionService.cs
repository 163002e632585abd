/*
 * Keeps user actions in memory as XML items and writes them out as one file per save. A later call
 * sends each saved file by FTP to a per-day remote folder. AddUserAction and SaveLocalFile share
 * _actions under a lock, and each save empties the list, so each action goes into one file.
 * Uploading touches only files already on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using ExquisiteSketchpad.Common;
using ExquisiteSketchpad.UserAction.model;
using Newtonsoft.Json;

namespace ExquisiteSketchpad.UserAction.ModelService
{
    /// <summary>
    /// 用户操作记录：运行中记在内存，关闭时存为本地文件，下次启动时上传(FTP，config/userdatasvrinf/userdatasvrinf.xml)
    /// </summary>
    public static class UserActionService
    {
        public const string AppName = "ExquisiteSketchpad";
        /// <summary>
        /// Also serves as the lock object in AddUserAction and SaveLocalFile.
        /// </summary>
        private static readonly List<XElement> _actions = new List<XElement>();
        /// <summary>
        /// Fixed when the type is initialised, so every file saved in one run carries the same
        /// StartRecordTime.
        /// </summary>
        private static readonly DateTime _startRecordTime = DateTime.Now;

        /// <summary>本地存放目录</summary>
        private static string UserActionPath
        {
            get { return Path.Combine(CommonDefine.App, "user", "UserActionPath"); }
        }

        /// <summary>
        /// 记录用户操作
        /// </summary>
        public static void AddUserAction(string key, DateTime actTime, string actId, params ValueKeyPair[] value)
        {
            var dic = new Dictionary<string, string>();
            foreach (ValueKeyPair pair in value)
            {
                // Because this uses the indexer, a repeated ValueKey keeps its last value instead
                // of throwing.
                dic[pair.ValueKey] = pair.ValueData;
            }
            lock (_actions)
            {
                _actions.Add(new XElement("UserActionItem",
                    new XElement("ActKey", actId + "_" + key),
                    new XElement("ActTime", actTime),
                    new XElement("UserActionData", JsonConvert.SerializeObject(dic))));
            }
        }

        /// <summary>
        /// 把记录的操作存为本地文件
        /// </summary>
        public static void SaveLocalFile()
        {
            XElement[] items;
            lock (_actions)
            {
                // The copy and the clear happen under one lock, so a concurrent action goes into
                // this file or a later one.
                items = _actions.ToArray();
                _actions.Clear();
            }
            if (items.Length == 0)
            {
                return;
            }
            Directory.CreateDirectory(UserActionPath);
            var root = new XElement("UserUseData",
                new XElement("AppName", AppName),
                new XElement("UserId", CommonDefine.UserId),
                new XElement("StartRecordTime", _startRecordTime),
                new XElement("EndRecordTime", DateTime.Now),
                new XElement("UserActionList", items));
            // Each save gets a new name made of UserId, the date and 32 hex digits of a GUID, so
            // several saves on one day do not overwrite each other.
            root.Save(Path.Combine(UserActionPath, CommonDefine.UserId + DateTime.Now.ToString("_yyyy-MM-dd_") + Guid.NewGuid().ToString("N") + ".xml"));
        }

        /// <summary>
        /// 上传本地文件，上传后删除
        /// </summary>
        public static void UploadLocalFile()
        {
            if (!Directory.Exists(UserActionPath))
            {
                return;
            }
            // The list is fixed here, so files saved after this point wait for the next call.
            string[] files = Directory.GetFiles(UserActionPath, "*.xml");
            if (files.Length == 0)
            {
                return;
            }
            // A missing config file or element throws here, before anything is sent or deleted.
            XElement service = XElement.Load(Path.Combine(CommonDefine.App, "config", "userdatasvrinf", "userdatasvrinf.xml"));
            string host = service.Element("host").Value + ":" + service.Element("port").Value;
            var credentials = new NetworkCredential(service.Element("user").Value, service.Element("password").Value);
            string remote = string.Format("Stat/Task/{0}/{1}", AppName, DateTime.Now.ToString("yyyy-MM-dd"));
            string dir = string.Empty;
            // Creates one level per request: "Stat/", "Stat/Task/",
            // "Stat/Task/ExquisiteSketchpad/" and then the day folder.
            foreach (string part in remote.Split('/'))
            {
                dir += part + "/";
                try
                {
                    var mkd = (FtpWebRequest)WebRequest.Create("ftp://" + host + "/" + dir);
                    mkd.Credentials = credentials;
                    mkd.Method = WebRequestMethods.Ftp.MakeDirectory;
                    // Any WebException is treated as an existing folder, including login failures.
                    mkd.GetResponse().Close();
                }
                catch (WebException)
                {
                    // 目录已存在
                }
            }
            foreach (string file in files)
            {
                var stor = (FtpWebRequest)WebRequest.Create("ftp://" + host + "/" + remote + "/" + Path.GetFileName(file));
                stor.Credentials = credentials;
                stor.Method = WebRequestMethods.Ftp.UploadFile;
                stor.UseBinary = true;
                byte[] data = File.ReadAllBytes(file);
                using (Stream stream = stor.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                // This waits for the server's reply before the delete. A failed upload throws,
                // keeps the file and ends the loop.
                stor.GetResponse().Close();
                File.Delete(file);
            }
        }
    }
}
