/*
 * Keeps a local XML log of user actions and sends those logs to an FTP server. AddUserAction packs
 * its key/value pairs into a dictionary and passes them to SaveLocalFile. SaveLocalFile creates
 * the file named by AllDefine.FullFileName if it does not exist yet, and otherwise appends one
 * UserActionItem to it. CreateLocalFile writes a header of app, user and environment values from
 * UserUseDataModel and sets FullFileName the first time it is empty. UploadLocalFile reads server
 * settings from a config file, makes sure two dated remote folder chains exist, uploads each local
 * log to both and then deletes it.
 */
using DrawTool.BaseClass;
using DrawTool.UserAction.Model;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace DrawTool.UserAction.ModelService
{
    /// <summary>
    /// 用户操作服务
    /// </summary>
    public static class UserActionService
    {
        private static ILog _logger = LogManager.GetLogger("App");
        /// <summary>
        /// 远程存放目录
        /// </summary>
        private static string RemotePathName
        {
            get
            {
                // Computed again on each access from the current date. The trailing slash makes
                // Split('/') give an empty last element, which the loops in UploadLocalFile skip.
                string path = DateTime.Now.ToString("yyyy-MM-dd");
                return string.Format("Stat/Name/{0}/{1}/", DrawTool.BaseClass.AllDefine.AppName, path);
            }
        }

        /// <summary>
        /// 远程存放目录
        /// </summary>
        private static string RemotePath
        {
            get
            {
                string path = DateTime.Now.ToString("yyyy-MM-dd");
                return string.Format("Stat/Task/{0}/{1}/", DrawTool.BaseClass.AllDefine.AppName, path);
            }
        }

        /// <summary>
        /// 本地存放目录
        /// </summary>
        private static string UserActionPath
        {
            // CreateLocalFile builds FullFileName inside this same folder.
            get { return AppDomain.CurrentDomain.BaseDirectory + "user" + "\\" + "UserActionPath" + "\\"; }
        }

        /// <summary>
        /// 记录用户操作
        /// </summary>
        /// <param name="key">按钮key</param>
        /// <param name="actTime">操作时间</param>
        /// <param name="actId">操作id</param>
        /// <param name="value">参数</param>
        public static void AddUserAction(string key, DateTime actTime, string actId, params ValueKeyPair[] value)
        {
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                foreach (ValueKeyPair valueKeyPair in value)
                {
                    // A repeated ValueKey makes Dictionary.Add throw. The catch below logs it, and
                    // the action is not saved.
                    dic.Add(valueKeyPair.ValueKey, valueKeyPair.ValueData);
                }
                // The time becomes text in the current culture, and the writers parse it back with
                // DateTime.Parse in that same culture.
                SaveLocalFile(key, actTime.ToString(), actId, dic);
            }
            catch (Exception ex)
            {
                _logger.Error("添加记录用户操作出错：" + ex.Message);
            }
        }

        #region 本地文件操作方法

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="key"></param>
        /// <param name="time"></param>
        /// <param name="value"></param>
        public static void SaveLocalFile(string key, string time, string actId, Dictionary<string, string> value)
        {
            if (!Directory.Exists(UserActionPath))
            {
                Directory.CreateDirectory(UserActionPath);
            }
            // File.Exists returns false for a null or empty path, so until FullFileName is first
            // set every call goes to CreateLocalFile.
            if (File.Exists(AllDefine.FullFileName))
            {
                //追加
                AddLocalData(key, time, actId, value);
            }
            else
            {
                //创建
                CreateLocalFile(key, time, actId, value);
            }
        }
        /// <summary>
        /// 创建本地保存记录
        /// </summary>
        /// <param name="key"></param>
        /// <param name="time"></param>
        /// <param name="value"></param>
        public static void CreateLocalFile(string key, string time, string actId, Dictionary<string, string> value)
        {
            try
            {
                // EndRecordTime is set only when a file is created; appending later actions leaves
                // it unchanged.
                UserUseDataModel.EndRecordTime = DateTime.Now;
                XElement root = new XElement("UserUseData");
                root.Add(new XElement("AppName", AllDefine.AppName));
                root.Add(new XElement("CurrentVersion", UserUseDataModel.CurrentVersion));
                root.Add(new XElement("UserId", AllDefine.UserId));
                root.Add(new XElement("Id", UserUseDataModel.Id));
                root.Add(new XElement("StartRecordTime", UserUseDataModel.StartRecordTime));
                root.Add(new XElement("EndRecordTime", UserUseDataModel.EndRecordTime));
                root.Add(new XElement("rely_hardware", UserUseDataModel.rely_hardware));
                root.Add(new XElement("rely_os", UserUseDataModel.rely_os));
                root.Add(new XElement("rely_os_version", UserUseDataModel.rely_os_version));
                root.Add(new XElement("rely_soft", UserUseDataModel.rely_soft));
                root.Add(new XElement("rely_soft_version", UserUseDataModel.rely_soft_version));

                XElement es = new XElement("UserActionList");

                root.Add(es);
                XElement ua = new XElement("UserActionItem");
                // ActKey joins the id and the key: click_clear and btnClear_Click give
                // click_clear_btnClear_Click. The pairs are stored as one JSON object.
                ua.Add(new XElement("ActKey", actId + "_" + key));
                ua.Add(new XElement("ActTime", DateTime.Parse(time)));
                string jsons = JsonConvert.SerializeObject(value);
                XElement data = new XElement("UserActionData", jsons);
                ua.Add(data);
                es.Add(ua);
                // A name is generated only when none is set, from the user id, the current day, a
                // GUID without dashes and FileExt. An existing name is reused, so once an upload
                // deletes the file, the next action writes a new file under the same name.
                if (string.IsNullOrEmpty(AllDefine.FullFileName))
                {
                    AllDefine.FullFileName = AppDomain.CurrentDomain.BaseDirectory + "user" + "\\" + "UserActionPath" + "\\" + AllDefine.UserId + DateTime.Now.ToString("_yyyy-MM-dd_") + Guid.NewGuid().ToString().Replace("-", "") + AllDefine.FileExt;
                }
                // Save replaces any file already at that path.
                root.Save(AllDefine.FullFileName);
            }
            catch (Exception ex)
            {
                _logger.Error("保存用户记录出错：" + ex.Message);
            }
        }

        /// <summary>
        /// 添加本地记录
        /// </summary>
        /// <param name="key"></param>
        /// <param name="time"></param>
        /// <param name="value"></param>
        public static void AddLocalData(string key, string time, string actId, Dictionary<string, string> value)
        {
            try
            {
                // Any failure here, such as malformed XML or a root without UserActionList, is
                // swallowed without logging, and the action is lost.
                XElement root = XElement.Load(AllDefine.FullFileName);
                XElement es = root.Element("UserActionList");
                XElement ua = new XElement("UserActionItem",
                                            new XElement("ActKey", actId + "_" + key),
                                            new XElement("ActTime", DateTime.Parse(time)),
                                            new XElement("UserActionData", JsonConvert.SerializeObject(value))
                                            );
                es.Add(ua);
                root.Save(AllDefine.FullFileName);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 上传本地文件
        /// </summary>
        public static void UploadLocalFile()
        {
            try
            {
                if (!Directory.Exists(UserActionPath))
                {
                    return;
                }
                // The file list is taken before any remote work, so logs written during the upload
                // are left for a later call.
                string[] files = Directory.GetFiles(UserActionPath);

                string configPath = AppDomain.CurrentDomain.BaseDirectory + "config" + "\\" + "userdatasvrinf" + "\\" + "userdatasvrinf.xml";
                // A missing or malformed config file throws, and the catch at the end rethrows it,
                // so callers of UploadLocalFile must handle it.
                XElement service = XElement.Load(configPath);

                string host = service.Element("host").Value;
                string port = service.Element("port").Value;
                string user = service.Element("user").Value;
                string password = service.Element("password").Value;
                string[] dirs = RemotePathName.Split('/');
                string temp = string.Empty;

                // Builds the remote path one level at a time. For Stat/Name/A/D/ the parts are
                // Stat, Name, A, D and an empty one. temp goes from "/Stat/" trimmed to "Stat/",
                // then "Stat/Name/", "Stat/Name/A/" and "Stat/Name/A/D/", and each is checked and
                // created if missing.
                for (int i = 0; i < dirs.Count() - 1; i++)
                {
                    if (string.IsNullOrEmpty(temp))
                    {
                        temp = temp + "/" + dirs[i] + "/";
                        temp = temp.Remove(0, 1);
                    }
                    else
                    {
                        temp = temp + dirs[i] + "/";
                    }
                    // Any error from the listing counts as absent, and MakeDir ignores its own
                    // errors, so this loop does not stop on an FTP failure.
                    if (!FtpIsExistsFile(temp, host + ":" + port, user, password))
                    {
                        MakeDir(temp, host + ":" + port, user, password);
                    }
                }
                // Creates the Task folder chain level by level in the same way.
                string[] dirss = RemotePath.Split('/');
                string temps = string.Empty;
                for (int i = 0; i < dirss.Count() - 1; i++)
                {
                    if (string.IsNullOrEmpty(temps))
                    {
                        temps = temps + "/" + dirss[i] + "/";
                        temps = temps.Remove(0, 1);
                    }
                    else
                    {
                        temps = temps + dirss[i] + "/";
                    }
                    if (!FtpIsExistsFile(temps, host + ":" + port, user, password))
                    {
                        MakeDir(temps, host + ":" + port, user, password);
                    }
                }
                foreach (string file in files)
                {
                    // Only files ending in FileExt are uploaded and deleted; other files stay in
                    // the folder.
                    if (file.EndsWith(AllDefine.FileExt))
                    {
                        FileInfo fileInfo = new FileInfo(file);
                        // Each log is first sent with its content to the Task folder, then to the
                        // Name folder with isNull set. It is deleted only if both calls return; an
                        // exception stops the loop and leaves the remaining files for the next
                        // run.
                        UploadFile(fileInfo, RemotePath, host + ":" + port, user, password);
                        UploadFile(fileInfo, RemotePathName, host + ":" + port, user, password, true);
                        File.Delete(file);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region 上传

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileinfo"></param>
        /// <param name="targetDir"></param>
        /// <param name="hostname"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public static void UploadFile(FileInfo fileinfo, string targetDir, string hostname, string username, string password, bool isNull = false)
        {
            try
            {
                // A blank target skips the upload without any error.
                if (targetDir.Trim() == "")
                {
                    return;
                }
                string fileName = fileinfo.Name;
                // hostname already carries the port as host:port, because UploadLocalFile joins
                // the two before calling.
                string uri = "FTP://" + hostname + "/" + targetDir + "/" + fileName;
                FtpWebRequest reqFTP = GetRequest(uri, username, password);
                reqFTP.Method = "STOR";
                reqFTP.UseBinary = true;
                reqFTP.UsePassive = true;
                reqFTP.ContentLength = fileinfo.Length;
                // Copies in 2048-byte chunks: a 5000-byte file is written as 2048, 2048 and 904
                // bytes, then Read returns 0 and the loop ends.
                int buffLength = 2048;
                byte[] buff = new byte[buffLength];
                int contentLen;
                FileStream fs = fileinfo.OpenRead();
                try
                {
                    try
                    {
                        using (Stream strm = reqFTP.GetRequestStream())
                        {
                            // With isNull set, the request stream is opened and disposed with no
                            // bytes written and the method returns early; the finally still closes
                            // the file.
                            if (isNull)
                            {
                                return;
                            }
                            contentLen = fs.Read(buff, 0, buffLength);
                            while (contentLen != 0)
                            {
                                strm.Write(buff, 0, contentLen);
                                contentLen = fs.Read(buff, 0, buffLength);
                            }
                            strm.Close();
                        }
                    }
                    catch
                    {
                        // Passes transfer errors to the caller; the finally below still closes
                        // the local file.
                        throw;
                    }
                }
                finally
                {
                    // Runs on every way out of the inner try, including the isNull return, so the
                    // local file is closed before the caller's File.Delete.
                    fs.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取请求对象
        /// </summary>
        /// <param name="url"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private static FtpWebRequest GetRequest(string url, string userName, string password)
        {
            try
            {
                FtpWebRequest result = (FtpWebRequest)FtpWebRequest.Create(url);
                result.Credentials = new NetworkCredential(userName, password);
                // KeepAlive false closes the connection after each request, so every check, folder
                // creation and upload logs in separately.
                result.KeepAlive = false;
                return result;
            }
            catch (Exception)
            {
                // Any error while creating the request, such as an unparseable URI, yields null.
                return null;
            }
        }

        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="ftpHostIp"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private static bool FtpIsExistsFile(string dirName, string ftpHostIp, string userName, string password)
        {
            bool isExits = true;
            try
            {
                string uri = "ftp://" + ftpHostIp + "/" + dirName;
                FtpWebRequest ftpWebRequest = GetRequest(uri, userName, password);
                // A directory counts as present when an NLST listing of it succeeds; the response
                // is closed without being read.
                ftpWebRequest.Method = "NLST";
                FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                ftpWebResponse.Close();
            }
            catch (Exception)
            {
                // Every exception gives false, not only a missing directory but also a network or
                // login failure.
                isExits = false;
            }
            return isExits;
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="ftpHostIp"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        public static void MakeDir(string dirName, string ftpHostIp, string userName, string password)
        {
            try
            {
                string uri = "ftp://" + ftpHostIp + "/" + dirName;
                FtpWebRequest reqFTP = GetRequest(uri, userName, password);
                // MKD errors, including a directory that already exists, are swallowed, so callers
                // learn nothing of the outcome.
                reqFTP.Method = "MKD";

                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                response.Close();
            }
            catch
            {
            }
        }
        #endregion
    }
}
