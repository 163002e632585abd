/*
 * Collects usage events in memory, writes them to a local XML file and uploads pending files by
 * FTP. The constructor fills in app, version, OS and CPU details and fixes the remote folders for
 * the current day. The AddUserAction overloads turn their key/value input into a string dictionary
 * for UserUseDataModel. SaveLocalFile writes the header and the event list to a new, uniquely
 * named file under the application's user folder. UploadLocalFile sends each XML file from that
 * folder, deletes the file once its callback runs, and then uploads an empty marker file with the
 * same name under a second remote folder.
 */
using System;
using System.IO;
using System.Timers;
using System.Xml.Linq;
using log4net;
using Newtonsoft.Json;
using DorlaTo.Common.Global;
using DorlaTo.Define;
using DorlaTo.ICore;
using DorlaTo.ICore.IUserAtionRec;
using DorlaTo.Model;
using Unity;
using DorlaTo.ICore.ITransfer;
using System.Collections.Generic;
using DorlaTo.ICore.Bus;
using DorlaTo.Model.Entity;
using System.Diagnostics;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.ModelService
{
    public class UserActionService : IUserActionService
    {
        private ILog _logger = LogManager.GetLogger("UserActionService");

        public UserActionService()
        {
            UserUseDataModel = new UserUseDataModel();
            UserUseDataModel.AppName = GlobalVariant.Instance.ProductProject.SolutionTypeString;
            UserUseDataModel.CurrentVersion = GlobalVariant.Instance.ProductProject.Version;
            //注册环境，软硬件
            UserUseDataModel.rely_soft = UserUseDataModel.AppName;
            UserUseDataModel.rely_soft_version = UserUseDataModel.CurrentVersion;
            UserUseDataModel.rely_os = GlobalEnvironment.GetOSType();
            UserUseDataModel.rely_os_version = Environment.OSVersion.Version.ToString();
            System.Text.StringBuilder sbcpuinfo = new System.Text.StringBuilder();
            GlobalEnvironment.GetCPUInfo(sbcpuinfo);
            UserUseDataModel.rely_hardware = sbcpuinfo.ToString();

            //上传时的FTP
            string strdatestr = DateTime.Now.ToString("yyyy-MM-dd");
            // The date in the remote paths is taken once, at construction, so an instance that
            // stays alive past midnight keeps uploading under its first day. Example: for app name
            // "A", data files go to Stat/Task/A/<yyyy-MM-dd>/ and marker files to
            // Stat/Name/A/<yyyy-MM-dd>/.
            RemotePath = string.Format(@"Stat/Task/{0}/{1}/", UserUseDataModel.AppName, strdatestr);
            RemotePathName = string.Format(@"Stat/Name/{0}/{1}/", UserUseDataModel.AppName, strdatestr);
        }

        private UserUseDataModel UserUseDataModel { get; set; }


        public void AddUserAction(string key, DateTime actTime, string actId, params ValueKeyPair[] value)
        {
            Dictionary<string, string> dicValue = new Dictionary<string, string>();
            foreach (var item in value)
            {
                // Dictionary.Add throws on a repeated ValueKey, so each key may appear only once
                // per call.
                dicValue.Add(item.ValueKey, item.ValueData);
            }
            // actTime is stored as text in the current culture's default format, and SaveLocalFile
            // parses it back with DateTime.Parse, which relies on the same culture.
            UserUseDataModel.AddUserAction(key, actTime.ToString(), actId, dicValue);
        }


        public void AddUserAction(string key, DateTime actTime, string actid, System.Collections.Hashtable value)
        {
            Dictionary<string, string> dicValue = new Dictionary<string, string>();
            if (value != null)
            {
                foreach (string k in value.Keys)
                {
                    // A null Hashtable gives an empty dictionary; a non-string key makes the
                    // foreach cast throw, and a null value makes ToString throw.
                    dicValue.Add(k, value[k].ToString());
                }
            }
            UserUseDataModel.AddUserAction(key, actTime.ToString(), actid, dicValue);
        }

        public void AddUserActionTime(string key)
        {
            // Records a click-time event with no data, using the key as given and ClickTime as the
            // action id.
            AddUserAction(key, DateTime.Now, "ClickTime");
        }

        string fullFileName;
        string FtpUser = "<ftp-user>";
        string FtpPwd = "<ftp-password>";
        string FileExt = ".xml";
        /*
         * 保存到本地时，使用用户ID拼接
         */
        public void SaveLocalFile()
        {
            try
            {
                // When no user is logged in, UserId keeps its previous value.
                if (GlobalVariant.Instance.User != null)
                    UserUseDataModel.UserId = GlobalVariant.Instance.User.id;
                //本地存储的全名
                fullFileName = UserActionPath + UserUseDataModel.UserId + DateTime.Now.ToString("_yyyy-MM-dd_") + Guid.NewGuid().ToString().Replace("-", "") + FileExt;

                if (!System.IO.Directory.Exists(UserActionPath))
                {
                    System.IO.Directory.CreateDirectory(UserActionPath);
                }
                if (System.IO.File.Exists(fullFileName))
                {
                    System.IO.File.Delete(fullFileName);
                }
                UserUseDataModel.EndRecordTime = DateTime.Now;

                XElement xeRoot = new XElement("UserUseData");
                xeRoot.Add(
                    new XElement("AppName", GlobalVariant.Instance.ProductProject.Resource.AllTypes)
                    , new XElement("CurrentVersion", UserUseDataModel.CurrentVersion)
                    , new XElement("UserId", UserUseDataModel.UserId)
                    , new XElement("Id", UserUseDataModel.Id)
                    , new XElement("StartRecordTime", UserUseDataModel.StartRecordTime)
                    , new XElement("EndRecordTime", UserUseDataModel.EndRecordTime)
                    , new XElement("rely_hardware", UserUseDataModel.rely_hardware)
                    , new XElement("rely_os", UserUseDataModel.rely_os)
                    , new XElement("rely_os_version", UserUseDataModel.rely_os_version)
                    , new XElement("rely_soft", UserUseDataModel.rely_soft)
                    , new XElement("rely_soft_version", UserUseDataModel.rely_soft_version)
                    );

                XElement eleopcoll = new XElement("UserActionList");
                xeRoot.Add(eleopcoll);
                // Each event becomes an ActKey of the form <actId>_<key>, plus its parsed time and
                // its value dictionary serialized as JSON text.
                foreach (var item in UserUseDataModel.UserActionList)
                {
                    XElement eleatitem = new XElement("UserActionItem");
                    eleatitem.Add(
                          new XElement("ActKey", item.ActId + "_" + item.Key)
                        , new XElement("ActTime", DateTime.Parse(item.ActTime))
                        );
                    var jsondata = JsonConvert.SerializeObject(item.Value);
                    var eledata = new XElement("UserActionData", jsondata);
                    eleatitem.Add(eledata);
                    eleopcoll.Add(eleatitem);
                }

                xeRoot.Save(fullFileName);
            }
            catch (Exception ex)
            {
                // Any failure is logged at Debug level and swallowed, so callers never see it.
                _logger.Debug("保存用户收集文件出错！");
                _logger.Debug(ex);
            }
        }

        public void UploadLocalFile()
        {
            try
            {
                if (!System.IO.Directory.Exists(UserActionPath))
                {
                    return;
                }

                string[] localfiles = System.IO.Directory.GetFiles(UserActionPath);
                //获取xml文件
                string strdircur = AppDomain.CurrentDomain.BaseDirectory;
                string svrinffilename = strdircur + "config\\userdatasvrinf\\userdatasvrinf.xml";
                XElement root = XElement.Load(svrinffilename);
                string svrhost = root.Element("host").Value;
                string svrport = root.Element("port").Value;

                FtpServerInf ftpsinf = new FtpServerInf();
                ftpsinf.FtpUsername = FtpUser;
                ftpsinf.FtpPassword = FtpPwd;
                ftpsinf.FtpHost = svrhost;
                ftpsinf.FtpHostPort = int.Parse(svrport);
                //上传目录
                foreach (var item in localfiles)
                {
                    // Only files whose names end in .xml are uploaded; any other files in the
                    // folder are left alone.
                    if (item.EndsWith(FileExt))
                    {
                        FileInfo fi = new FileInfo(item);
                        string shortname = fi.Name;
                        // Each file keeps its local name under RemotePath; the callback receives
                        // the task whose Param is the local path passed as the last argument.
                        string remotefilename = RemotePath + shortname;
                        //上传UserAction
                        IResourceFileManager.StartftpUpload(
                            ftpsinf, remotefilename, item, ""
                            , (task) =>
                            {
                                string strlocalfilename = task.Param.ToString();
                                _logger.Debug("删除文件！" + strlocalfilename);
                                // The file is deleted only in this callback, so a file for which
                                // the callback never runs stays in the folder and is picked up
                                // again by a later call.
                                System.IO.File.Delete(strlocalfilename);

                                FileInfo fi2 = new FileInfo(strlocalfilename);
                                string shortname2 = fi2.Name;
                                string remotefilename2 = RemotePathName + shortname2;
                                // GetTempFileName creates a new empty file, which is uploaded
                                // under RemotePathName with the same short name as the data file.
                                string tempfile = Path.GetTempFileName();
                                // This sets Remotefilename on the single ftpsinf instance shared
                                // by all callbacks of this run.
                                ftpsinf.Remotefilename = remotefilename2;
                                //上传一个临时文件
                                IResourceFileManager.StartftpUpload(
                                    ftpsinf, remotefilename2, tempfile, ""
                                    );
                            }
                            , item //任务参数是本地文件名
                            );
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Debug("上传用户收集文件出错！");
                _logger.Debug(ex);
            }

        }

        IResourceFileManager IResourceFileManager
        {
            get
            {
                // The file manager is resolved by name from the container on every access; it is
                // not cached.
                return MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            }

        }

        private string UserActionPath
        {
            get
            {
                // Local files live in user\UserActionPath\ under the application base directory;
                // the trailing backslash lets file names be appended directly.
                return AppDomain.CurrentDomain.BaseDirectory + @"user\UserActionPath\";
            }
        }
        private string RemotePath;
        private string RemotePathName;
    }
}
