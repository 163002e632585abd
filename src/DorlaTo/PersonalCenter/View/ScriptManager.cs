/*
 * Bridges a hosted web page and desktop dialogs for class file sharing, class questions, class
 * list changes and switching to the course schedule. Each public method opens a WinForms dialog,
 * calls a web service or the transfer manager, and then usually reloads the shared browser so the
 * page reflects the change. Downloads finish asynchronously: the target ids and page url travel
 * inside the task parameter to DownloadComplete, which reports success and reloads. The class-list
 * methods need UCNavigateTeacher assigned beforehand, and the question methods rebuild the current
 * browser address to keep its tab and class.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using DorlaTo.Personal.View;
using DorlaTo.Common.Controls;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Global;
using DorlaTo.PersonalCenter.Service;
using DorlaTo.ModelService.Service;
using Unity;
using DorlaTo.Platform.ICore;
using DorlaTo.Common;


namespace DorlaTo.PersonalCenter.View
{
    /// <summary>
    /// COM visibility is what a WinForms WebBrowser requires of an object whose public methods page
    /// script calls through window.external.
    /// </summary>
    [ComVisible(true)]
    public class ScriptManager
    {
        /// <summary>
        /// Navigation control that receives class additions, deletions and edits, and supplies
        /// SelectClassNum when question pages reload; it must be set before AddClass, DeleteClass,
        /// EditeClass, ViewClassQuestion or MyQuestion run, or those calls throw
        /// NullReferenceException.
        /// </summary>
        public IUCNavigateClass UCNavigateTeacher { get; set; }

        DorlaTo.ModelService.Service.ClassShareService service = new DorlaTo.ModelService.Service.ClassShareService();
        /// <summary>
        /// Resolved from the container by the registration name "ResourceTaskManager" when the
        /// instance is built; it performs the FTP download and delete operations below.
        /// </summary>
        IResourceFileManager ires = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");//下载文件资源
        /// <summary>
        /// The browser that every reload in this class navigates; the question methods also read
        /// its current Url and Document.
        /// </summary>
        WebBrowserExt wbNavigate = MyApp.ServiceLocator.GetInstance<WebBrowserExt>("PersonalWebBrowser");
        /// <summary>
        /// Static, so the url last passed to ShowUploadDlg or either DeleteShareFile overload is
        /// shared by all instances.
        /// </summary>
        public static string urlpath = "";
        /// <summary>
        /// 班级共享显示上传界面
        /// </summary>
        /// <param name="url"></param>
        public void ShowUploadDlg(string url)
        {
            urlpath = url;
            // Cancelling the file picker skips both the upload and the page reload.
            OpenFileDialog dlg = new OpenFileDialog();
            DialogResult dr = dlg.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The form receives this instance along with the chosen path; when UploadFile
                // returns false the form is dropped without being shown.
                FrmShareFileNew frm = new FrmShareFileNew(dlg.FileName,this);
                if (frm.UploadFile())
                {
                    frm.ShowDialog();                    
                }
                else
                {
                    frm = null;
                }
                // Reloads the share page at the base address plus the relative url whether or not
                // the upload succeeded.
                wbNavigate.Navigate(WebClient.ValtetroUri.ToString() + url);
            }
        }
        /// <summary>
        /// 下载班级共享文件
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="url"></param>
        public void DownloadShareFile(string ids, string url)
        {
            // A null or empty result is treated as a failed lookup and ends the method after an
            // error message.
            var infoList = service.DownloadShareFile(ids);
            if (infoList == null || infoList.Length == 0)
            {
                MessageBoxDlg dlg = new MessageBoxDlg();
                dlg.InitialData("文件下载失败请稍后再试!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                dlg.ShowDialog();
                return;
            }
            SaveFileDialog saveDlg = new SaveFileDialog();
            // Only the first returned entry is used for the suggested name, the FTP settings and
            // the transfer.
            saveDlg.FileName = infoList[0].title;
            DialogResult dr = saveDlg.ShowDialog();
            if (dr == DialogResult.OK)
            {
                Notification notify = new Notification(string.Format("\"{0}\"已经添加到下载列表中，下载完成后将复制到指定位置!",
                    infoList[0].title));
                notify.Show();
                FtpServerInf dmnFtpInfo = new FtpServerInf();
                dmnFtpInfo.FtpUsername = infoList[0].ftpUser;//获得ftp用户名
                dmnFtpInfo.FtpPassword = infoList[0].ftpPWD;//获得ftp密码
                dmnFtpInfo.FtpHost = @infoList[0].ftpHost;
                dmnFtpInfo.FtpHostPort = infoList[0].ftpPort;
                // Leading slashes are stripped for the key, e.g. "/share/a.doc" becomes
                // "share/a.doc", while the untrimmed relativeURL is passed separately as the
                // remote path.
                dmnFtpInfo.Key = infoList[0].relativeURL.TrimStart('/');
                dmnFtpInfo.Bucket = infoList[0].httpURL;
                dmnFtpInfo.TransTp = infoList[0].deviceType.ToString();
                // The completion callback receives only the task info, so ids and url ride along
                // in its Param for DownloadComplete to read back.
                DownloadSuccessedData param = new DownloadSuccessedData()
                {
                    ids = ids,
                    url = url
                };
                // Queues the transfer and returns at once; the save location is written by the
                // manager, and DownloadComplete runs when it finishes.
                ires.StartftpDownload(dmnFtpInfo, infoList[0].relativeURL, saveDlg.FileName, infoList[0].title,
                    DownloadComplete, param);
            }            
        }
        /// <summary>
        /// Runs as the download-finished callback: it casts Param back to the object built in
        /// DownloadShareFile (any other type throws InvalidCastException), reports the ids as
        /// downloaded, then reloads the page.
        /// </summary>
        private void DownloadComplete(ResourceFileTaskInf param)
        {
            DownloadSuccessedData info = new DownloadSuccessedData();
            info = (DownloadSuccessedData)param.Param;
            service.DownloadSuccessed(info.ids);
            wbNavigate.Navigate(WebClient.ValtetroUri.ToString() + info.url);
        }

        /// <summary>
        /// 删除班级共享文件
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="candelete"></param>
        /// <param name="url"></param>
        public void DeleteShareFile(string ids, bool candelete, string url)
        {
            // Checks run in a fixed order: the permission flag first, so a false candelete stops
            // the call even when ids is empty, then the empty selection, then the confirmation.
            urlpath = url;
            if (!candelete)
            {
                MessageBoxDlg dlg = new MessageBoxDlg();
                dlg.InitialData("当前选择的文件中有您无权限删除的文件，请检查!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Attention);
                dlg.ShowDialog();
                return;
            }
            MessageBoxDlg mdlg = new MessageBoxDlg();
            if (String.IsNullOrEmpty(ids))
            {
                mdlg.InitialData("请选择您要删除的文件!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Attention);
                mdlg.ShowDialog();
                return;
            }
            mdlg.InitialData("您确定要删除选择的文件吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Attention);
            DialogResult mdr = mdlg.ShowDialog();
            if (mdr == DialogResult.OK)
            {
                // The service decides per file what may be deleted; a null reply means the request
                // failed and nothing further happens.
                var info = service.DeleteShareFile(ids, GlobalVariant.Instance.User.id);
                if (info == null)
                {
                    MessageBoxDlg dlg = new MessageBoxDlg();
                    dlg.InitialData("删除文件失败，请重试!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                    dlg.ShowDialog();
                    return;
                }
                // Each result entry carries its own FTP connection settings, so files can live on
                // different hosts.
                foreach (var ftpInfo in info.result)
                {
                    FtpServerInf dmnFtpInfo = new FtpServerInf()
                    {
                        FtpHost = ftpInfo.ftpHost,
                        FtpHostPort = ftpInfo.ftpPort,
                        FtpUsername = ftpInfo.ftpUser,
                        FtpPassword = ftpInfo.ftpPWD
                    };
                    dmnFtpInfo.Remotefilename = ftpInfo.relativeURL;
                    dmnFtpInfo.Key = ftpInfo.relativeURL.TrimStart('/');
                    dmnFtpInfo.Bucket = ftpInfo.httpURL;
                    dmnFtpInfo.TransTp = ftpInfo.deviceType.ToString();
                    // Entries with status 2 have their remote file deleted; the boolean result is
                    // ignored and any exception is swallowed, so an FTP failure still ends in the
                    // success message.
                    if (ftpInfo.delStatus == 2)
                    {
                        try
                        {
                            bool nresult = ires.FtpFileDelete(dmnFtpInfo, ftpInfo.relativeURL);

                        }
                        catch { }
                    }
                    else if (ftpInfo.delStatus == 0)
                    {
                        // Status 0 stops the method only when the reply has exactly one entry;
                        // with several entries such files are passed over and the success message
                        // still appears. Entries with other status values are left untouched.
                        if (info.result.Count() == 1)
                        {
                            MessageBoxDlg deleteFileDlg = new MessageBoxDlg();
                            deleteFileDlg.InitialData("您没有删除该文件的权限!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                            deleteFileDlg.ShowDialog();
                            wbNavigate.Navigate(WebClient.ValtetroUri.ToString() + url);
                            return;
                        }
                    }
                }
                // Reached after the loop for any non-null reply, then the page is reloaded at the
                // base address plus url.
                MessageBoxDlg sucDlg = new MessageBoxDlg();
                sucDlg.InitialData("文件删除成功!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                sucDlg.ShowDialog();
                wbNavigate.Navigate(WebClient.ValtetroUri.ToString() + url);
            }
        }
        /// <summary>
        /// 删除班级共享文件
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="candelete"></param>
        /// <param name="url"></param>
        /// <param name="classNum"></param>
        public void DeleteShareFile(string ids, bool candelete, string url, string classNum)
        {
            // Same flow as the three-argument overload, except the class number is passed through
            // to the service's delete request.
            urlpath = url;
            if (!candelete)
            {
                MessageBoxDlg dlg = new MessageBoxDlg();
                dlg.InitialData("当前选择的文件中有您无权限删除的文件，请检查!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Attention);
                dlg.ShowDialog();
                return;
            }
            MessageBoxDlg mdlg = new MessageBoxDlg();
            if (String.IsNullOrEmpty(ids))
            {
                mdlg.InitialData("请选择您要删除的文件!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Attention);
                mdlg.ShowDialog();
                return;
            }
            mdlg.InitialData("您确定要删除选择的文件吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Attention);
            DialogResult mdr = mdlg.ShowDialog();
            if (mdr == DialogResult.OK)
            {
                var info = service.DeleteShareFile(ids, GlobalVariant.Instance.User.id,classNum);
                if (info == null)
                {
                    MessageBoxDlg dlg = new MessageBoxDlg();
                    dlg.InitialData("删除文件失败，请重试!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                    dlg.ShowDialog();
                    return;
                }
                foreach (var ftpInfo in info.result)
                {
                    FtpServerInf dmnFtpInfo = new FtpServerInf()
                    {
                        FtpHost = ftpInfo.ftpHost,
                        FtpHostPort = ftpInfo.ftpPort,
                        FtpUsername = ftpInfo.ftpUser,
                        FtpPassword = ftpInfo.ftpPWD
                    };
                    dmnFtpInfo.Remotefilename = ftpInfo.relativeURL;
                    dmnFtpInfo.Key = ftpInfo.relativeURL.TrimStart('/');
                    dmnFtpInfo.Bucket = ftpInfo.httpURL;
                    dmnFtpInfo.TransTp = ftpInfo.deviceType.ToString();
                    // Status 2 triggers the remote FTP delete with exceptions swallowed; status 0
                    // aborts only when it is the single entry returned.
                    if (ftpInfo.delStatus == 2)
                    {
                        try
                        {
                            bool nresult = ires.FtpFileDelete(dmnFtpInfo, ftpInfo.relativeURL);

                        }
                        catch { }
                    }
                    else if (ftpInfo.delStatus == 0)
                    {
                        if (info.result.Count() == 1)
                        {
                            MessageBoxDlg deleteFileDlg = new MessageBoxDlg();
                            deleteFileDlg.InitialData("您没有删除该文件的权限!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                            deleteFileDlg.ShowDialog();
                            wbNavigate.Navigate(WebClient.ValtetroUri.ToString() + url);
                            return;
                        }
                    }
                }
                MessageBoxDlg sucDlg = new MessageBoxDlg();
                sucDlg.InitialData("文件删除成功!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                sucDlg.ShowDialog();
                wbNavigate.Navigate(WebClient.ValtetroUri.ToString() + url);
            }
        }
        /// <summary>
        /// 查看问题详细
        /// </summary>
        public void ViewClassQuestion(string questionid)
        {
            // The dialog is modal, so the tab value below is read after it closes, from whatever
            // page the browser then holds.
            FrmQuestionInfo p = new FrmQuestionInfo(questionid);
            DialogResult dr = p.ShowDialog();
            // The page keeps its active tab in a hidden element; when the element is absent the
            // tab defaults to "0".
            HtmlElement elem = wbNavigate.Document.GetElementById("js_tabNum");
            string tabNum = "0";
            if (elem == null)
            {

                tabNum = "0";
            }
            else
            {
                tabNum = elem.GetAttribute("value");
            }

            // Only an OK result rebuilds and reloads the address; any other result leaves the page
            // as it is.
            if (dr == DialogResult.OK)
            {
                QaService js = new QaService();
                // Parses the current query so the existing tabNum and classNum values can be
                // compared and replaced.
                var param = js.GetQueryString(wbNavigate.Url.Query);
                string url = "";
                // A missing tabNum is appended with "&", so the current address is expected to
                // carry a query already, e.g. "page?a=1" with tab 2 becomes "page?a=1&tabNum=2".
                if (String.IsNullOrEmpty(param["tabNum"]))
                {
                    url = String.Format("{0}&tabNum={1}", wbNavigate.Url.AbsoluteUri, tabNum);
                }
                else if (param["tabNum"] != tabNum)
                {
                    url = wbNavigate.Url.AbsoluteUri;
                    // Swaps the old pair for the new one by text, e.g. "tabNum=1" becomes
                    // "tabNum=2" when the page's hidden value is now 2.
                    url = url.Replace(String.Format("tabNum={0}", param["tabNum"]), String.Format("tabNum={0}", tabNum));
                }
                else
                {
                    // The tab already matches, so the address is kept unchanged before the class
                    // step.
                    url = wbNavigate.Url.AbsoluteUri;
                }
                // The selected class is added, or replaces the one in the address, so the reloaded
                // page shows the class chosen in the navigation control.
                if (String.IsNullOrEmpty(param["classNum"]))
                {
                    url = url + "&classNum=" + UCNavigateTeacher.SelectClassNum;
                }
                else
                {
                    url = url.Replace(String.Format("classNum={0}", param["classNum"]), String.Format("classNum={0}", UCNavigateTeacher.SelectClassNum));
                }
                wbNavigate.Navigate(url);
            }
        }

        /// <summary>
        /// Mirrors ViewClassQuestion with the user's own question dialog: after the dialog closes
        /// it reads the active tab, and on OK reloads the current address with tabNum and classNum
        /// brought up to date.
        /// </summary>
        public void MyQuestion()
        {
            MyQa p = new MyQa();
            DialogResult dr = p.ShowDialog();
            HtmlElement elem = wbNavigate.Document.GetElementById("js_tabNum");
            string tabNum = "0";
            if (elem == null)
            {

                tabNum = "0";
            }
            else
            {
                tabNum = elem.GetAttribute("value");
            }
            if (dr == DialogResult.OK)
            {
                QaService js = new QaService();
                var param = js.GetQueryString(wbNavigate.Url.Query);
                string url = "";
                if (String.IsNullOrEmpty(param["tabNum"]))
                {
                    url = String.Format("{0}&tabNum={1}", wbNavigate.Url.AbsoluteUri, tabNum);
                }
                else if (param["tabNum"] != tabNum)
                {
                    url = wbNavigate.Url.AbsoluteUri;
                    url = url.Replace(String.Format("tabNum={0}", param["tabNum"]), String.Format("tabNum={0}", tabNum));
                }
                else
                {
                    url = wbNavigate.Url.AbsoluteUri;
                }
                // The class number from the navigation control is appended when absent or
                // substituted for the one in the address.
                if (String.IsNullOrEmpty(param["classNum"]))
                {
                    url = url + "&classNum=" + UCNavigateTeacher.SelectClassNum;
                }
                else
                {
                    url = url.Replace(String.Format("classNum={0}", param["classNum"]), String.Format("classNum={0}", UCNavigateTeacher.SelectClassNum));
                }
                wbNavigate.Navigate(url);
            }
        }
        /// <summary>
        /// Passes the class straight to the navigation control so its list changes without a page
        /// reload.
        /// </summary>
        public void AddClass(string class_name, string class_num)
        {
            UCNavigateTeacher.AddClass(class_name, class_num);
        }
        public void DeleteClass(string class_num)
        {
            UCNavigateTeacher.DeleteClass(class_num);
        }
        /// <summary>
        /// Parameter order is number then name, the reverse of AddClass, and it is kept unchanged
        /// in the call through.
        /// </summary>
        public void EditeClass(string class_num, string class_name)
        {
            UCNavigateTeacher.EditeClass(class_num, class_name);
        }
        public void GotoCourseSchedule()
        {
            string id = "moduleSchedule";
            // The main view service is resolved from the container on each call rather than held
            // in a field.
            IMainViewService mainViewServ = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            // Asks the main view to perform a click on the entry registered under this id.
            mainViewServ.PerformClick(id);
        }

    }
}
