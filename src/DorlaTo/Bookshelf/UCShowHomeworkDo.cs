/*
 * Takes a homework answer and uploads attachments for it. InitialData asks the homework service
 * for upload server details for the current user and keeps them in upd. The add link checks those
 * details, accepts a file of at most 10 MB and starts an FTP upload through the resource file
 * manager under a GUID-based name. It then adds a progress item to pnlTranferItems. Deleting an
 * item cancels its task and removes it along with matching HomeWorkDisAttList entries. After each
 * add or delete, the item stack and the control's height are recomputed. Until InitialData has
 * succeeded, the add link only shows a warning.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Common.Controls;
using System.Linq;
using DorlaTo.Platform.Core.App;
using DorlaTo.ModelService;
using DorlaTo.Common.Global;
using DorlaTo.Model.ServerModel;
using DorlaTo.Homework;
using System.IO;
using Unity;

namespace DorlaTo.Bookshelf
{
    public partial class UCShowHomeworkDo : UserControl
    {
        /// <summary>
        /// Entries are only removed here, on delete, when their attId equals the cancelled
        /// transfer's ID.
        /// </summary>
        public List<HomeWorkDisAtt> HomeWorkDisAttList = new List<HomeWorkDisAtt>();
        /// <summary>
        /// 当前传输事务
        /// </summary>
        private List<ResourceFileTaskInf> CurrentTransferList = new List<ResourceFileTaskInf>();

        public UCShowHomeworkDo()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
            }
        }

        /// <summary>
        /// 同步对象锁
        /// </summary>
        private static object objLocker = new object();
        /// <summary>
        /// Stays null until InitialData succeeds; only its first result is used for uploads.
        /// </summary>
        public att_UploadCollections upd;
        private void llblAddFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (upd == null)
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData("未获取上传路径！", "获取服务器信息出错", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                    dlg.ShowDialog();
                    return;
                }
            }
            else
            {
                // All four FTP fields of the first result must be present; otherwise a warning is
                // shown and nothing is uploaded.
                if (upd.result != null && upd.result.Count > 0 &&
                upd.result[0].ftpHost != null &&
                upd.result[0].ftpPort != null &&
                upd.result[0].ftpPWD != null &&
                upd.result[0].ftpUser != null)
                {

                    using (OpenFileDialog ofd = new OpenFileDialog())
                    {
                        if (ofd.ShowDialog() == DialogResult.OK)
                        {
                            string strFileName = ofd.FileName;
                            FileInfo fi = new FileInfo(strFileName);
                            // 10485760 bytes is 10 × 1024 × 1024, so a file of exactly 10 MB is
                            // still accepted.
                            if (fi.Length > 10485760)
                            {
                                using (MessageBoxDlg dlg = new MessageBoxDlg())
                                {

                                    dlg.InitialData("单个附件大小不能超过10MB！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                                    dlg.ShowDialog();
                                    return;
                                }
                            }

                            //每个附件都新建加载面板
                            UCShowFileProgras ucSFP = new UCShowFileProgras();


                            FtpServerInf ftpServerInf = new FtpServerInf();
                            ftpServerInf.FtpUsername = upd.result[0].ftpUser;
                            ftpServerInf.FtpPassword = upd.result[0].ftpPWD;
                            ftpServerInf.FtpHost = upd.result[0].ftpHost;
                            // The port text must parse as an integer; int.Parse throws for
                            // anything else.
                            ftpServerInf.FtpHostPort = int.Parse(upd.result[0].ftpPort);
                            // The key is the relative URL with leading slashes removed, or empty
                            // when there is none.
                            ftpServerInf.Key = (upd.result[0].relativeURL ?? "").TrimStart('/');
                            ftpServerInf.Bucket = upd.result[0].httpURL;
                            ftpServerInf.TransTp = upd.result[0].deviceType;


                            string ftpRelativeURL = "";
                            string relativeURL = "";

                            if (upd.result[0].ftpRelativeURL != null)
                            {
                                ftpRelativeURL = upd.result[0].ftpRelativeURL.TrimEnd('/');
                            }
                            if (upd.result[0].relativeURL != null)
                            {
                                relativeURL = upd.result[0].relativeURL.Trim('/');
                            }
                            // Empty parts are dropped before joining, and a GUID replaces the
                            // user's file name so uploads never clash. With "ftp/" and "/hw/", a
                            // .pdf file becomes "/ftp/hw/<guid>.pdf".
                            string objectName = string.Format("/{0}/{1}{2}", string.Join("/", new[] { ftpRelativeURL, relativeURL }.Where(s => s != "").ToArray()), Guid.NewGuid().ToString(), fi.Extension);
                            var fileTransferInf = IResourceFileManager.StartftpUpload(ftpServerInf, objectName, strFileName, fi.Name);
                            CurrentTransferList.Add(fileTransferInf);
                            // Used only to take the last path segment, the GUID name, from the
                            // object path; the original name goes into fileTitle.
                            FileInfo fInfo = new FileInfo(objectName);

                            ucSFP.fileName = string.Format("{0}", fInfo.Name);
                            ucSFP.fileTitle = string.Format("{0}", fi.Name);
                            ucSFP.relativeUrl = objectName;
                            ucSFP.size = fi.Length.ToString();
                            ucSFP.InitialData(fileTransferInf);
                            ucSFP.ShowText = string.Format("{0}  ({1})", fi.Name, GetText(fi.Length));
                            // The delete handler relies on the clicked link's parent being this
                            // progress item.
                            ucSFP.llblDelete.Click += new EventHandler(llblDelete_Click);
                            // This first position is superseded when ShowpnlTranferItemsHeight
                            // restacks every item.
                            ucSFP.Location = new System.Drawing.Point(121, ucSFP.Height * pnlTranferItems.Controls.Count);
                            pnlTranferItems.Controls.Add(ucSFP);
                            ShowpnlTranferItemsHeight();
                        }
                    }
                }
                else
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {

                        dlg.InitialData("无法提取服务器文件存储信息！", "获取服务器信息出错", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                        dlg.ShowDialog();
                        return;
                    }
                }
            }


        }

        /// <summary>
        /// Picks the unit by size with one decimal place: 500 gives "500.0 B", 1536 gives "1.5 KB"
        /// and 5242880 gives "5.0 MB".
        /// </summary>
        private string GetText(long sizeb)
        {
            if (sizeb < 1024)
            {
                return string.Format("{0} B", sizeb.ToString("0.0"));
            }
            else if (sizeb < 1024 * 1024)
            {
                return string.Format("{0} KB", (sizeb / (1024 * 1.0f)).ToString("0.0"));
            }
            else
                return string.Format("{0} MB", (sizeb / (1024 * 1024f)).ToString("0.0"));
        }
        /// <summary>
        /// 删除处理
        /// </summary>
        private void llblDelete_Click(object sender, EventArgs e)
        {
            // Cancels the transfer and removes its item before recomputing the layout, so the
            // restacking skips the deleted item.
            Control ctl = sender as Control;
            UCShowFileProgras ucSFP = ctl.Parent as UCShowFileProgras;
            ResourceFileTaskInf fileTaskInf = ucSFP.ResourceFileTaskInf;
            IResourceFileManager.CancelBookTask(fileTaskInf);
            pnlTranferItems.Controls.Remove(ucSFP);

            ShowpnlTranferItemsHeight();

            // The lock is static, so every instance of this control shares it while removing
            // entries.
            lock (objLocker)
            {
                var removelist = HomeWorkDisAttList.Where(item => item.attId == fileTaskInf.FileTransferInf.ID).ToList();
                foreach (var item in removelist)
                {
                    HomeWorkDisAttList.Remove(item);
                }
            }
        }


        /// <summary>
        /// 调整附件面板高度及各项位置
        /// </summary>
        private void ShowpnlTranferItemsHeight()
        {
            // Panel height assumes every item is as tall as the first: three 30-high items give a
            // panel of 90 and a control of 210. With no items, the sizes go back to 10 and 120.
            if (pnlTranferItems.Controls.Count > 0)
            {
                pnlTranferItems.Height = pnlTranferItems.Controls[0].Height * pnlTranferItems.Controls.Count;
                this.Height = pnlTranferItems.Height + 120;
            }
            else
            {
                pnlTranferItems.Height = 10;
                this.Height = 120;
            }

            int y = 0;

            // Items are restacked top to bottom at x 121 in collection order, closing any gap left
            // by a deletion.
            foreach (Control ctl in pnlTranferItems.Controls)
            {
                ctl.Location = new System.Drawing.Point(121, y);
                y += ctl.Height;
            }
        }

        /// <summary>
        /// 上传服务接口
        /// </summary>
        private IResourceFileManager IResourceFileManager
        {
            get
            {
                // Resolved from the Unity container under the name "ResourceTaskManager" on every
                // access; the result is not cached.
                return MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            }
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        public void InitialData()
        {
            try
            {
                HomevorkSvrManager HomeWorkSvrManager = new HomevorkSvrManager();
                // Sends the current user's id, type and organization; on failure the message is
                // shown and upd keeps its previous value.
                upd = HomeWorkSvrManager.att_Upload(GlobalVariant.Instance.User.id, GlobalVariant.Instance.User.user_type.ToString(), GlobalVariant.Instance.User.org_id);
            }
            catch (Exception ee)
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData(ee.Message, "获取服务器信息出错", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                    dlg.ShowDialog();
                    return;
                }
            }
        }


    }
}
