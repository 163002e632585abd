/*
 * Hosts the class space web page and bridges calls from its script to C# dialogs, downloads,
 * uploads and the view model. GetClassActionUrl builds the frame URL for each tab, and GoFrame
 * sends the page to a URL; both store it in _curFrameUrl, which RefreshQa later rewrites. Some
 * actions take two steps: a first method stores state (_uploadUrl, _questionId) and asks the page
 * for a value, then a matching _result method receives that value, uses the stored state and
 * clears it. OnPageLoaded hands UpdateUIBins to the view model, and RefreshFrame reruns that;
 * _goClassNum, set after a class is created, picks which joined class UpdateUIBins selects.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Specialized;
using log4net;
using Unity;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.ICore;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Personal.View;
using DorlaTo.ICore.IUserAtionRec;
using DorlaTo.ICore.ITransfer;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Extensions;
using DorlaTo.Model.UIModel;
using DorlaTo.PersonalCenter.View;
using DorlaTo.Model.ResModel;
using DownloadSuccessedData = DorlaTo.ModelService.Service.DownloadSuccessedData;

namespace DorlaTo.UI.cs.classspace
{
    public class ClassSpaceWebPage : WebPage
    {
        /// <summary>
        /// Set to null in Dispose, so logging after disposal would fail.
        /// </summary>
        private ILog _logger = LogManager.GetLogger("browser.classspace");
        /// <summary>
        /// Class number to select on the next UpdateUIBins; null selects the first class.
        /// </summary>
        private string _goClassNum;
        private ClassSpaceViewModel _vModel;
        /// <summary>
        /// Script text from external.js, injected into matching frames by GetInjectFrameJs.
        /// </summary>
        private string _dorlatoJs;
        /// <summary>
        /// Relative URL of the share page to go back to after an upload, kept between ShowUploadDlg
        /// and ShowUploadDlg_result.
        /// </summary>
        private string _uploadUrl;
        /// <summary>
        /// Last URL given to the frame; RefreshQa builds its URL from it.
        /// </summary>
        private string _curFrameUrl;
        /// <summary>
        /// Question id kept between ViewClassQuestion and ViewClassQuestion_result.
        /// </summary>
        private string _questionId;
        private StringDataHelper _resHelper;

        public ClassSpaceWebPage() : base("classSpaceWebPage", GlobalVariant.Instance.ProductProject.Resource.getBranchClassSpace)
        { 
            // The resource helper must exist before ShowPersonInfo reads its settings.
            ResHelper_Init();
            _vModel = new ClassSpaceViewModel();
            _dorlatoJs = ReadFrameInjectJs();
        }

        /// <summary>
        /// Maps an action id to an absolute frame URL through SetParams and records a user action
        /// time for it. An unknown id, or a user with no joined class, gives "". For example
        /// "classnote" with classNum "101" gives the absolute form of
        /// "class/getClassAnnByClassNum.do?paramNewpage=&lt;ticks&gt;&amp;classNum=101".
        /// </summary>
        public string GetClassActionUrl(string actionId, string classNum)
        {
            string url = "";

            try
            {
                switch (actionId)
                {
                    case "classmanage":
                        //班级信息
                        //班级信息更新
                        //退出班级
                        //解散班级
                        if (!string.IsNullOrEmpty(classNum))
                        {
                            // Both branches differ only in whether a class number follows
                            // "classNum=".
                            url = SetParams("class/getClassInfoByClassNum.do?classNum=" + classNum + "&paramNewpage=" + DateTime.Now.Ticks);
                        }
                        else
                        {
                            url = SetParams("class/getClassInfoByClassNum.do?classNum=" + "&paramNewpage=" + DateTime.Now.Ticks);
                        }
                        // Action times are recorded even when SetParams returned "".
                        _vModel.IUserActionService.AddUserActionTime("classSpace_ShowClass");
                        break;
                    case "classquestion":
                        url = SetParams("class/getAllQA.do?paramNewpage=" + DateTime.Now.Ticks + "&classNum=" + classNum);
                        _vModel.IUserActionService.AddUserActionTime("classSpace_ClassQA");
                        break;
                    case "classshare":
                        url = SetParams("class/getClassSharingManage.do?paramNewpage=" + DateTime.Now.Ticks + "&classNum=" + classNum);
                        _vModel.IUserActionService.AddUserActionTime("classSpace_ClassSharing");
                        break;
                    case "classnote":
                        url = SetParams("class/getClassAnnByClassNum.do?paramNewpage=" + DateTime.Now.Ticks + "&classNum=" + classNum);
                        _vModel.IUserActionService.AddUserActionTime("classSpace_ClassAnn");
                        break;
                    case "classDynamic":
                        url = SetParams("classdynamic/getClassDynamic.do?paramNewpage=" + DateTime.Now.Ticks + "&classNum=" + classNum);
                        _vModel.IUserActionService.AddUserActionTime("classSpace_classDynamic");
                        break;
                    // These three tabs use no class number or paramNewpage.
                    case "Resource":
                        url = SetParams("myresshare/getResShare.do");
                        _vModel.IUserActionService.AddUserActionTime("classSpace_ResShare");
                        break;
                    case "School":
                        url = SetParams("myschool/getSchoolClass.do");
                        _vModel.IUserActionService.AddUserActionTime("classSpace_SchoolClass");
                        break;
                    case "Message":
                        url = SetParams("class/inboxList.do?tabNum=2");
                        _vModel.IUserActionService.AddUserActionTime("classSpace_ClassMessage");
                        break;
                }
                // Stored even when empty, so RefreshQa would later get an empty URL.
                _curFrameUrl = url;
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("获取班级管理地址失败! - {0}", ex.Message);
            }

            return url;
        }
        public void ShowPersonInfo()
        {
            try
            {
                // The "IsShowClassAccount" setting of the "frmClassSpace" resources defaults to
                // true when absent.
                if (_resHelper.GetValue<bool>("IsShowClassAccount", true)) //个人账号管理是否显示
                {
                    string moduleName = "modulePersonal";
                    // Switches the main view to the personal module by simulating a click on it.
                    MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>().PerformClick(moduleName);
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("显示个人信息失败! - {0}", ex.Message);
            }
        }
        /// <summary>
        /// Lets a user with a non-blank real name create a class; otherwise explains that the name
        /// must be filled in and the user must log in again.
        /// </summary>
        public void NewClass()
        {
            SyncCsPost<IUserActionService>((serv) =>
            {
                try
                {
                    if (GlobalVariant.Instance.User.name != null && GlobalVariant.Instance.User.name.Trim() != "")
                    {
                        IBrowserDialogUI ui = MyApp.ServiceLocator.GetInstance<IBrowserDialogUI>();

                        // ClassNum is read right after ShowPage and ClosePage return; a value
                        // above zero means a class was created.
                        ClassCreateWebPage wp = new ClassCreateWebPage(serv);
                        ui.ShowPage(wp);
                        ui.ClosePage(wp);

                        if (wp.ClassNum > 0)
                        {
                            // Stored so the refreshed class list selects the new class.
                            _goClassNum = wp.ClassNum.ToString();
                            RefreshFrame(); 
                        }
                    }
                    else
                    {
                        //提示登录后创建班级
                        MessageBoxDlg msg = new MessageBoxDlg();
                        string tip = "请您先填写真实姓名,重新登录后创建班级!";
                        tip = GlobalVariant.Instance.ProductProject.Resource.ClassDisReplace(tip);
                        msg.InitialData(tip, "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                        msg.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("创建班级失败! - {0}", ex.Message);
                }
            }, _vModel.IUserActionService);
        }
        /// <summary>
        /// Opens the join dialog; unlike NewClass it does not refresh the class list afterwards.
        /// </summary>
        public void JoinClass()
        {
            SyncCsPost<IUserActionService>((serv) =>
            {
                try
                {
                    IBrowserDialogUI ui = MyApp.ServiceLocator.GetInstance<IBrowserDialogUI>();
                    ClassJoinWebPage wp = new ClassJoinWebPage(serv);
                    ui.ShowPage(wp);
                    ui.ClosePage(wp);
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("加入班级失败! - {0}", ex.Message);
                }
            }, _vModel.IUserActionService);
        }

        /// <summary>
        /// First step of an upload: asks the page for dorlato.classspace.selClassName with
        /// ShowUploadDlg_result named as the receiver, and keeps the share page URL for the second
        /// step.
        /// </summary>
        public void ShowUploadDlg(string url)
        {
            SyncJsPost<string>((u) =>
            {
                try
                {
                    InvokeJsResultFunction("dorlato.classspace.selClassName:ShowUploadDlg_result");
                    _uploadUrl = u;
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("获取当前选中班级信息错误：{0}", ex.Message);
                    _uploadUrl = null;
                }
            }, url);
        }
        /// <summary>
        /// Second step of an upload: lets the user pick a file, uploads it for the selected class
        /// name and shows the share form only when the upload succeeded.
        /// </summary>
        public void ShowUploadDlg_result(string selClassName)
        {
            SyncCsPost<string>((name) =>
            {
                try
                {
                    OpenFileDialog dlg = new OpenFileDialog();

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        FrmShareFileNew frm = new FrmShareFileNew(dlg.FileName);
                        if (frm.UploadFile(name))
                        {
                            frm.ShowDialog();
                        }
                        else
                        {
                            frm = null;
                        }

                        // The frame goes back to the share page whenever a file was picked,
                        // whether the upload succeeded or not.
                        GoFrame(MyApp.Instance.GetAbsoluteUrl(_uploadUrl));
                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("班级上传文件错误：{0}-{1}", name, ex.Message);
                }
                finally
                {
                    // Cleared on every path, including a cancelled dialog, so a stale URL is never
                    // reused.
                    _uploadUrl = null;
                }
            }, selClassName);
        }
        /// <summary>
        /// Maps the share type for the view model: null, empty or "0" becomes "3" and any other
        /// value becomes "4", e.g. "1" gives "4".
        /// </summary>
        public void DownloadFile(string resID, string type) //班级共享文件下载
        {
            if (string.IsNullOrEmpty(type) || type == "0")
            {
                type = "3";
            }
            else
            {
                type = "4";
            }

            _vModel.DownloadFile(resID, type);
        }
        public void DownloadShareFile(string ids, string url)
        {
            // The view model returns null when the server gave no download data.
            DownloadShareFileInfo[] downInfos = _vModel.DownloadShareFile(ids);

            if (downInfos == null)
            {
                MessageBoxDlg msg = new MessageBoxDlg();
                msg.InitialData("文件下载失败请稍后再试!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Exclamation);
                msg.ShowDialog();

                return;
            }

            SaveFileDialog fileDialog = new SaveFileDialog();
            // Only the first entry is used: its title fills the save dialog and its server details
            // drive the download.
            fileDialog.FileName = downInfos[0].title;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Notification n = new Notification(string.Format(
                    "\"{0}\"已经添加到下载列表中，下载完成后将复制到指定位置!",
                    downInfos[0].title)
                    );
                n.Show();

                FtpServerInf sInfo = new FtpServerInf();
                sInfo.FtpUsername = downInfos[0].ftpUser;
                sInfo.FtpPassword = downInfos[0].ftpPWD;
                sInfo.FtpHost = downInfos[0].ftpHost;
                sInfo.FtpHostPort = downInfos[0].ftpPort;
                // Strips leading slashes from the stored path, e.g. "/a/b.doc" becomes the key
                // "a/b.doc".
                sInfo.Key = downInfos[0].relativeURL.TrimStart('/');  //兼容元数据的存储方式
                sInfo.Bucket = downInfos[0].httpURL;
                sInfo.TransTp = downInfos[0].deviceType.ToString();

                // ids and url ride along with the download so DownloadComplete can report success
                // and reload the page.
                DownloadSuccessedData sData = new DownloadSuccessedData { ids = ids, url = url };
                _vModel.StartftpDownload(sInfo, downInfos[0].relativeURL, fileDialog.FileName, downInfos[0].title, DownloadComplete, sData);
            }
        }
        /// <summary>
        /// Called when the download finishes; marks the ids as downloaded and sends the frame back
        /// to the page given to DownloadShareFile.
        /// </summary>
        private void DownloadComplete(ResourceFileTaskInf param)
        {
            DownloadSuccessedData sData = default(DownloadSuccessedData);
            // Expects the DownloadSuccessedData given to StartftpDownload; any other object fails
            // the cast.
            sData = (DownloadSuccessedData)param.Param;
            _vModel.DownloadSuccessed(sData.ids);
            GoFrame(MyApp.Instance.GetAbsoluteUrl(sData.url));
        }
        /// <summary>
        /// Deletes share files with no class number, so classNum is null.
        /// </summary>
        public void DeleteShareFile(string ids, bool candelete, string url)
        {
            DeleteClassShareFile(ids, candelete, url, null);
        }
        /// <summary>
        /// Checks in order: delete permission, an empty selection, then user confirmation; only
        /// then asks the server to delete and removes stored files by each entry's status.
        /// </summary>
        public void DeleteClassShareFile(string ids, bool candelete, string url, string classNum)
        {
            SyncCsPost<ClassSpaceViewModel>((v) =>
            {
                try
                {
                    if (!candelete)
                    {
                        MessageBoxDlg tip = new MessageBoxDlg();
                        tip.InitialData("当前选择的文件中有您无权限删除的文件，请检查!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                        tip.ShowDialog();
                        return;
                    }

                    MessageBoxDlg msg = new MessageBoxDlg();
                    if (string.IsNullOrEmpty(ids))
                    {
                        msg.InitialData("请选择您要删除的文件!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                        msg.ShowDialog();
                        return;
                    }

                    msg.InitialData("您确定要删除选择的文件吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Error);
                    if (msg.ShowDialog() == DialogResult.OK)
                    {
                        // A null result means the server call failed and nothing is deleted
                        // locally.
                        DeleteShareFileResult result = _vModel.DeleteShareFile(ids, GlobalVariant.Instance.User.id, classNum);
                        if (result == null)
                        {
                            MessageBoxDlg md = new MessageBoxDlg();
                            md.InitialData("删除文件失败，请重试!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Exclamation);
                            md.ShowDialog();
                            return;
                        }

                        foreach (DeleteShareFileInfo info in result.result)
                        {
                            FtpServerInf sinfo = new FtpServerInf();
                            sinfo.FtpHost = info.ftpHost;
                            sinfo.FtpHostPort = info.ftpPort;
                            sinfo.FtpUsername = info.ftpUser;
                            sinfo.FtpPassword = info.ftpPWD;
                            sinfo.Remotefilename = info.relativeURL;
                            sinfo.Key = info.relativeURL.TrimStart('/');  //兼容元数据的存储方式
                            sinfo.Bucket = info.httpURL;
                            sinfo.TransTp = info.deviceType.ToString();
                            // Status 2 removes the stored file; status 0 means no permission; any
                            // other status is passed over.
                            switch (info.delStatus)
                            {
                                case 2:
                                    try
                                    {
                                        // A failed file delete is only logged, so the loop goes on
                                        // to the remaining files.
                                        _vModel.FtpFileDelete(sinfo, info.relativeURL);
                                    }
                                    catch (Exception ex)
                                    {
                                        _logger.ErrorFormat("班级ftp文件删除错误：{0}-{1}", info.relativeURL, ex.Message);
                                    }
                                    break;
                                case 0:
                                    // The no-permission message appears only when a single file
                                    // was selected; with several files a status-0 entry is passed
                                    // over and the success message still follows.
                                    if (result.result.Count() == 1)
                                    {
                                        MessageBoxDlg md = new MessageBoxDlg();
                                        md.InitialData("您没有删除该文件的权限!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Win);
                                        md.ShowDialog();
                                        GoFrame(MyApp.Instance.GetAbsoluteUrl(url));
                                        return;
                                    }
                                    break;
                            }
                        }

                        MessageBoxDlg done = new MessageBoxDlg();
                        done.InitialData("文件删除成功!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Win);
                        done.ShowDialog();

                        GoFrame(MyApp.Instance.GetAbsoluteUrl(url));
                    }
                }
                catch (Exception e)
                {
                    _logger.ErrorFormat("班级删除共享文件错误：{0}-{1}", ids, e.Message);
                }
            }, _vModel);
        }
        /// <summary>
        /// First step of viewing a question: keeps its id and asks the page for the QA tab value,
        /// to arrive at ViewClassQuestion_result.
        /// </summary>
        public void ViewClassQuestion(string questionid)
        {
            _questionId = questionid;
            InvokeJsResultFunction("dorlato.classspace.qaTabNum:ViewClassQuestion_result");
        }
        /// <summary>
        /// value is the "tab,class" text RefreshQa splits; the QA page is reloaded only when the
        /// question form returns OK.
        /// </summary>
        public void ViewClassQuestion_result(string value)
        { 
            SyncCsPost<ClassSpaceViewModel>((v) =>
            {
                try
                {
                    FrmQuestionInfo frm = new FrmQuestionInfo(_questionId);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        RefreshQa(value);
                    }
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("查看我的回答错误：{0}", ex.Message);
                }
                finally
                {
                    // Cleared even when the form throws, so the next view starts clean.
                    _questionId = null;
                }
            }, _vModel);
        }
        /// <summary>
        /// Like ViewClassQuestion but opens the user's own questions and answers, with no stored
        /// id.
        /// </summary>
        public void MyQuestion()
        {
            InvokeJsResultFunction("dorlato.classspace.qaTabNum:MyQuestion_result");
        }
        /// <summary>
        /// An error from RefreshQa, such as a value without a comma or an empty _curFrameUrl, is
        /// caught here and logged.
        /// </summary>
        public void MyQuestion_result(string value)
        {
            SyncCsPost<ClassSpaceViewModel>((v) =>
            {
                try
                {
                    MyQa frm = new MyQa();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        RefreshQa(value); 
                    } 
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("查看我的问答错误：{0}", ex.Message);
                }
            }, _vModel);
        }

        public void AddClass(string class_name, string class_num) //创建班级
        {
            RefreshFrame();
        }
        /// <summary>
        /// Reloads the class list and then offers the join dialog.
        /// </summary>
        public void DeleteClass(string class_num) //删除班级
        {
            RefreshFrame();
            JoinClass();
        }
        public void EditeClass(string class_num, string class_name) //编辑班级
        {
             
        }
        public void GotoCourseSchedule() 
        {
           
        }

        /// <summary>
        /// Hands UpdateUIBins to the view model, which calls it with class space data.
        /// </summary>
        protected override void OnPageLoaded()
        {
            _vModel.UpdateUIBins(UpdateUIBins);
        }
        /// <summary>
        /// Disposes the view model and resource helper, then drops references before the base
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_vModel != null)
            {
                _vModel.Dispose();
            }
            ResHelper_Dispose();
            _vModel = null;
            _logger = null;
            _dorlatoJs = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the external.js text for frames whose path contains one of these pages, e.g.
        /// "/class/getAllQA.do"; other frames get the base script.
        /// </summary>
        public override string GetInjectFrameJs(Uri uri)
        {
            string[] keys = { "getClassInfoByClassNum.do", "getAllQA.do", "getClassSharingManage.do", "getClassAnnByClassNum.do", "getResShare.do", "inboxList.do" };

            foreach (string itm in keys)
            {
                if (uri.AbsolutePath.Contains(itm))
                    return _dorlatoJs;
            }

            return base.GetInjectFrameJs(uri);
        }

        /// <summary>
        /// Turns a relative path into an absolute URL only when the user has joined a class;
        /// otherwise shows a centred notice and returns "".
        /// </summary>
        private string SetParams(string param)
        {
            if (typeof(EventArgs).IsInstanceOfType(param))
                return "";

            if (!string.IsNullOrEmpty(param.ToString()))
            {
                // Any joined class enables navigation; the joined list comes from the view model
                // on each call.
                if (_vModel.GetJoinClassresult().Count > 0)
                {
                    return MyApp.Instance.GetAbsoluteUrl(param);
                }
                else
                {
                    using (MessageBoxDlg msg = new MessageBoxDlg())
                    {
                        string message = "没有加入班级，请先加入班级！";
                        message = GlobalVariant.Instance.ProductProject.Resource.ClassDisReplace(message);
                        msg.InitialData(message, "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Exclamation);
                        msg.StartPosition = FormStartPosition.CenterParent;
                        msg.ShowDialog();
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Reads assets/classspace/js/external.js under the root path; a missing file is logged and
        /// gives "", so no script is injected.
        /// </summary>
        private string ReadFrameInjectJs()
        {
            string path = Path.Combine(RootPath, @"assets/classspace", "js", "external.js");

            string res = "";

            if (File.Exists(path))
            {
                res = File.ReadAllText(path);
            }
            else
            {
                _logger.ErrorFormat("{0}-文件不存在！", path);
            }

            return res;
        }

        /// <summary>
        /// Sends class space data to the page with the index of the class to select; data without a
        /// joined class list is ignored.
        /// </summary>
        private void UpdateUIBins(ClassspaceBin bin)
        {
            if (bin == null || bin.joinClassList == null)
                return;

            SyncJsPost<ClassspaceBin>((data) =>
            {
                try
                {
                    // E.g. classes "100" and "200" with _goClassNum "200" select index 1; no
                    // match, or a null _goClassNum, selects index 0.
                    int selidx = bin.joinClassList.FindIndex((c) => (c.class_num == _goClassNum));
                    if (selidx < 0) selidx = 0;
                    InvokeJsFunction("dorlato.classspace.setData", bin, selidx);
                    // Consumed once so later refreshes fall back to the first class.
                    _goClassNum = null;
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("更新班级空间界面数据失败! - {0}", ex.Message);
                }
            }, bin);
        }
        /// <summary>
        /// Sets EnableRefresh on the view model and reruns OnPageLoaded to load the class list
        /// again.
        /// </summary>
        private void RefreshFrame()
        {
            _vModel.EnableRefresh = true;
            OnPageLoaded();
        }
        private void GoFrame(string url)
        {
            // Recorded before navigating so RefreshQa starts from the page shown last.
            _curFrameUrl = url;

            SyncJsPost<string>((u) =>
            {
                try
                {
                    InvokeJsFunction("dorlato.classspace.goPage", u);
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("跳转班级活动页面错误：{0}-{1}", u, ex.Message);
                }
            }, url);
        }
        /// <summary>
        /// value must hold a comma, e.g. "2,ClassA"; with no comma the index [1] throws. The tab
        /// number in _curFrameUrl is added, replaced or kept, and so is the class.
        /// </summary>
        private void RefreshQa(string value)
        { 
            string tabNum = value.Split(',')[0];
            string className = value.Split(',')[1];
            // new Uri throws when _curFrameUrl is empty or relative, and the caller's catch logs
            // it.
            Uri info = new Uri(_curFrameUrl);
            NameValueCollection query = new QaService().GetQueryString(info.Query);
            string url = "";
            if (string.IsNullOrEmpty(query["tabNum"]))
            {
                url = string.Format("{0}&tabNum={1}", info.AbsoluteUri, tabNum);
            }
            else if (query["tabNum"] != tabNum)
            {
                url = info.AbsoluteUri;
                // Replace changes every occurrence of the old "tabNum=" text in the URL, not just
                // the query value.
                url = url.Replace(string.Format("tabNum={0}", query["tabNum"]), string.Format("tabNum={0}", tabNum));
            }
            else
            {
                url = info.AbsoluteUri;
            }

            if (string.IsNullOrEmpty(query["classNum"]))
            {
                url = url + "&classNum=" + className;
            }
            else
            {
                url = url.Replace(string.Format("classNum={0}", query["classNum"]), string.Format("classNum={0}", className));
            }
            GoFrame(url);
        }

        private void ResHelper_Init()
        {
            // Loads the "frmClassSpace" resource settings that ShowPersonInfo reads.
            _resHelper = new StringDataHelper("frmClassSpace");
        }
        private void ResHelper_Dispose()
        {
            if (_resHelper != null)
            {
                _resHelper.Dispose();
            }
            // Set to null so a second Dispose call skips the helper.
            _resHelper = null;
        }
    }
}
