/*
 * Downloads a resource picked from a search result and previews it inside this dialog, then lets
 * the user insert the downloaded file into the current page. The Resource property must be set
 * before DownloadResFile runs. DownloadResFile checks purchase status where needed, builds either
 * an HTTP URL or a list of FTP endpoints depending on the product branch and search type, and
 * hands them to a resource task manager with DownloadComplete as the callback. CreateControl picks
 * the preview control, and OpenFile then loads the file into that stored control; both methods
 * move themselves onto the UI thread when needed. Closing cancels the pending task, and FormClosed
 * releases the button images and stored references.
 */
using XmlHelper = DorlaTo.Common.XmlHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using Unity;

using Ionic.Zip;

using WeifenLuo.WinFormsUI.AudioVideoCtl;
using WeifenLuo.WinFormsUI.FlashCtrl;

using DorlaTo.CommonCon.TmpPdf;
using DorlaTo.CommonCon.TmpOffice;

using DorlaTo.Common;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.Global;
using DorlaTo.Common.Crypto;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Model.Database;

using DorlaTo.ModelService;
using DorlaTo.ModelService.Service;

using DorlaTo.ModelService.ResAction;

using DorlaTo.ICore.ITransfer;

using DorlaTo.Teach.VModel;
using DorlaTo.Platform.Core.App;
using log4net;


namespace DorlaTo.ModelService.ResAction
{
    public partial class FrmPreView : FrmBaseBigMsgDlg
    {
        #region Members

        /// <summary>
        /// Handle returned by whichever Start method DownloadResFile called. OnClosing passes it to
        /// CancelBookTask, so an unfinished download is cancelled when the dialog closes.
        /// </summary>
        ResourceFileTaskInf resfileTask;

        /// <summary>
        /// Set from CommityService.Instance in the constructor and set back to null by
        /// DisposedReference.
        /// </summary>
        ICommityService icommitySvr;

         /// <summary>
         /// Taken from the service's CurrentCommidity through Clone() in the constructor.
         /// GetCharpter reads def_page_index from its CurrentMatOrAssModel, so that model must be
         /// present when GetCharpter runs.
         /// </summary>
         CurrentCommidity m_CurrentCommidity;

        /// <summary>
        /// The search result being previewed. Its type selects the library number, the purchase
        /// check and the download route, and its inner vo supplies the id, title, URLs and format.
        /// DownloadResFile reads it without a null check, so it must be set through Resource first.
        /// </summary>
        private ResourceDownloadInfo vo;

        public ResourceDownloadInfo Resource
        {
            get { return vo; }
            set { vo = value; }
        }

        /// <summary>
        /// Named logger. useBtn_Click writes its debug lines and caught exceptions through it.
        /// </summary>
        private ILog _logger = LogManager.GetLogger("moduleTeach");

        private string readstr = string.Empty;

        /// <summary>
        /// Path handed to the page designer by useBtn_Click and to Process.Start by the Office
        /// fallback and by pbtnLocalopen_Click. useBtn_Click does nothing while this is still
        /// empty.
        /// </summary>
        private string resfilename = "";

        #endregion


        #region

        /// <summary>
        /// pdf类型
        /// </summary>
        private string[] PdfType = new string[] { "pdf" };

        /// <summary>
        /// office类型
        /// </summary>
        private string[] OfficeType = new string[] { "doc", "docx", "xls", "xlsx", "ppt", "pptx", "pps", "ppsx" };

        /// <summary>
        /// txt类型
        /// </summary>
        private string[] TxtType = new string[] { "txt" };

        /// <summary>
        /// 图片类型
        /// </summary>
        private string[] ImgType = new string[] { "jpg", "jpeg", "gif", "bmp", "png", "tif" };

        /// <summary>
        /// 音频资料类型
        /// </summary>
        private string[] AudioType = new string[] { "mp3", "md", "wma", "wav", "flac", "m4a", "voc" };

        /// <summary>
        /// 视频类型
        /// </summary>
        private string[] VideoType = new string[] { "rm", "rmvb", "flv", "avi", "mkv", "wmv", "mp4", "f4v", "mpg", "asf", "webm", "mov" };

        /// <summary>
        /// Swf类型
        /// </summary>
        private string[] SwfType = new string[] { "swf" };
        #endregion

        #region
        /// <summary>
        /// Chapter list passed to CatelogHelper by GetCharpter; DisposedReference sets it to null.
        /// </summary>
        private List<Charpter> _cps;
        #endregion


        /// <summary>
        /// The view model is kept in tmpviewModel so useBtn_Click can add the file to a page.
        /// Button and progress images are loaded only outside design mode, because the designer
        /// cannot supply the resources.
        /// </summary>
        public FrmPreView(TeachViewModel viewModel)
        {
            InitializeComponent();

            icommitySvr = CommityService.Instance;

            m_CurrentCommidity = icommitySvr.CurrentCommidity.Clone();

            tmpviewModel = viewModel;

            // Releases images and references after the form has closed; this runs after OnClosing
            // has already cancelled the download.
            FormClosed += new FormClosedEventHandler(FrmPreView_FormClosed);

            if (!DesignMode)
            {
                InitialImage();
            }
        }



        #region 业务方法

        /// <summary>
        /// Resolved from the Unity container under the name "ResourceTaskManager" inside
        /// DownloadResFile. It stays null until then, which is why OnClosing checks it before
        /// cancelling.
        /// </summary>
        IResourceFileManager ires;

        /// <summary>
        /// Preview control created by CreateControl. OpenFile casts it back with as, using the same
        /// PreviewControlType, so both calls must be given the same type or the cast yields null.
        /// </summary>
        private object controlEntity;

        /// <summary>
        /// Read by useBtn_Click, for the type name and as its early-return guard, and by the SWF
        /// case of OpenFile for the title.
        /// </summary>
        ResourceVo resvo;

        TeachViewModel tmpviewModel;

        /// <summary>
        /// Works in four stages: it maps the search type to a library number, checks the purchase
        /// for Public and Market results, builds the download source for the branch, and starts the
        /// task. Any failure before the task starts shows a centred message in infoLbl with the
        /// error image and returns, so no task is created and resfileTask stays null.
        /// </summary>
        public void DownloadResFile()
        {

            // Library number sent to the server and stored in e.resLibId. Public and Market give
            // 2, cloud gives 3 and Private gives 4. Any other type leaves 0, which never matches
            // the DortaVik test and is sent as "0" on the FTP route.
            int vrestype = 0;
            switch (this.vo.type)
            { 
                case DorlaTo.Model.ResModel.ResourceSearchType.Public:   //公共
                case DorlaTo.Model.ResModel.ResourceSearchType.Market:    //商城
                    vrestype = 2;
                    break;
                case DorlaTo.Model.ResModel.ResourceSearchType.cloud:     //我的收藏
                    vrestype = 3;
                    break;
                case DorlaTo.Model.ResModel.ResourceSearchType.Private:   //资源云
                    vrestype = 4;
                    break;
                default:
                    break;
            }
            //判断是否购买
            if (this.vo.type == ResourceSearchType.Public ||
                this.vo.type == ResourceSearchType.Market)
            {
                // Asks the server whether the current user has bought this resource from its
                // shipper; the shipper id is sent as text.
                CheckResStatusResult result = ServerDataService.ResourceSearchService.CheckResrouceStatus(
                           DorlaTo.Common.Global.GlobalVariant.Instance.User.id,
                           vo.vo.resource_id, vo.vo.shipper_id.ToString());
                // A null result is treated as a failed request. The label is centred as (parent
                // width − label width) / 2, so a 745-wide panel and a 155-wide label give x = 295.
                if (result == null)
                {
                    this.infoLbl.Text = "下载资源文件请求失败，请稍后再试";
                    this.infoLbl.Location = new Point((this.infoLbl.Parent.Width - this.infoLbl.Width) / 2,
                        this.infoLbl.Location.Y);
                    this.processPic.Image = ImageResource.read_resourcemanager_netManager_error;
                    return;
                }
                else
                {
                    // Only the first entry of the result list is read; if its info is false,
                    // preview is refused and no download starts.
                    if (!result.result[0].info)
                    {
                        MessageBoxDlg msg = new MessageBoxDlg();
                        this.infoLbl.Text = "您未购买该厂商的资源，请购买后再尝试预览！";
                        this.infoLbl.Location = new Point((this.infoLbl.Parent.Width - this.infoLbl.Width) / 2,
                            this.infoLbl.Location.Y);
                        this.processPic.Image = ImageResource.read_resourcemanager_netManager_error;
                        return;
                    }
                }



            }

            // ftpList is filled only on the FTP route and GoUrl only on the two HTTP routes; the
            // start calls further down pick the one that matches the same conditions.
            List<object> ftpList = null;

            string GoUrl = null;

            #region 获取资源下载
            // For the DortaVik branch with library 4 or 2, the URL gets "$" and a new GUID
            // appended. Private results (4) ask the branch service for the URL, and Public and
            // Market results (2) use DownLoadUrl. This GUID is separate from e.guid.
            if (DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                   DorlaTo.Common.XmlHelper.BranchType.DortaVik
                && (vrestype == 4 || vrestype == 2))
            {
                string downLoadGUID = Guid.NewGuid().ToString();

                DorlaTo.Read.ResourceBranch.Service.dortavikService branchService = new DorlaTo.Read.ResourceBranch.Service.dortavikService();


                if (vrestype == 4)
                    GoUrl = branchService.GetResourceDownUrl(vo.vo.resource_id) + "$" + downLoadGUID;
                else
                    GoUrl = vo.vo.DownLoadUrl + "$" + downLoadGUID;

            }
            else if ((DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                DorlaTo.Common.XmlHelper.BranchType.ChaXun
                || DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                DorlaTo.Common.XmlHelper.BranchType.LiaoNingPrileTo
                || DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                DorlaTo.Common.XmlHelper.BranchType.JiangSuZiyuan
                                        || DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                DorlaTo.Common.XmlHelper.BranchType.JiangSuAdmin)
                && vo.type != ResourceSearchType.Public
                && vo.type != ResourceSearchType.cloud)
            {
                // For these four branches, any result that is neither Public nor cloud is
                // downloaded directly from its DownLoadUrl, without a GUID suffix.
                GoUrl = vo.vo.DownLoadUrl;
            }
            else
            {
                // Every other case asks the server for the download endpoints of this resource,
                // library, user and organisation; a null or empty list aborts with the failure
                // message.
                List<ResDownVo> list = ServerDataService.ResourceSearchService.DownloadResourceList(this.vo.vo.resource_id,
                        vrestype.ToString(), DorlaTo.Common.Global.GlobalVariant.Instance.User.id, DorlaTo.Common.Global.GlobalVariant.Instance.User.org_id);

                if (list == null || list.Count == 0)
                {
                    this.infoLbl.Text = "下载资源文件请求失败，请稍后再试";
                    this.infoLbl.Location = new Point((this.infoLbl.Parent.Width - this.infoLbl.Width) / 2,
                        this.infoLbl.Location.Y);
                    this.processPic.Image = ImageResource.read_resourcemanager_netManager_error;
                    return;
                }

                // Each returned entry becomes one FtpServerInf, and the whole list is later passed
                // to StartftpDownload.
                ftpList = new List<object>();
                foreach (var item in list)
                {
                    FtpServerInf ftpInf = new FtpServerInf();
                    ftpInf.FtpUsername = item.ftpUser;
                    ftpInf.FtpPassword = item.ftpPWD;
                    ftpInf.FtpHost = item.ftpHost;
                    ftpInf.FtpHostPort = item.ftpPort;
                    ftpInf.Remotefilename = item.relativeURL;
                    // Key is the relative URL with all leading slashes removed, so "/res/a.pdf"
                    // becomes "res/a.pdf"; Bucket holds the HTTP URL and TransTp the device type.
                    ftpInf.Key = item.relativeURL.TrimStart(new char[] { '/' });
                    ftpInf.Bucket = item.httpURL;
                    ftpInf.TransTp = item.deviceType;

                    ftpList.Add(ftpInf);

                }
            }


            #endregion

            #region 设置保存文件路径

            // Path.GetTempFileName creates an empty file with a unique name and returns its path;
            // the download task writes into that file.
            string filename = Path.GetTempFileName();

            // Descriptor sent with the download: fixed position and size numbers, "resource" as
            // both format names, and the type and content fields copied from the search result.
            ResourceVo downloadVo = new ResourceVo();
            downloadVo.title = this.vo.vo.title;
            downloadVo.x = 30;
            downloadVo.y = 30;
            downloadVo.width = 24;
            downloadVo.height = 24;
            downloadVo.formatName = "resource";
            downloadVo.resFormat = "resource";

            downloadVo.userPlatformId = DorlaTo.Common.Global.GlobalVariant.Instance.User.id;
            downloadVo.resType = this.vo.vo.format_name;
            downloadVo.resTypeName = this.vo.vo.format_name;
            downloadVo.resContentType = this.vo.vo.type_content_id;
            downloadVo.resContentTypeName = this.vo.vo.type_content;

            // Passed to the manager as the callback argument. guid is new on every call and is
            // also given on its own to the HTTP and FTP start calls.
            ResourceDownloadArgs e = new ResourceDownloadArgs();
            e.vo = downloadVo;
            e.guid = Guid.NewGuid().ToString();
            e.filename = filename;
            e.resId = this.vo.vo.resource_id;
            e.orgId = DorlaTo.Common.Global.GlobalVariant.Instance.User.org_id;
            e.orgName = DorlaTo.Common.Global.GlobalVariant.Instance.User.org_name;



            e.resLibId = vrestype;

            // downloadType follows the search type: Public and Market give "other", cloud gives
            // "public", Private gives "private". Any other type leaves it unset.
            if (this.vo.type == ResourceSearchType.Public ||
                this.vo.type == ResourceSearchType.Market)
            {
                e.downloadType = "other";
            }
            else if (this.vo.type == ResourceSearchType.cloud)
            {
                e.downloadType = "public";
            }
            else if (this.vo.type == ResourceSearchType.Private)
            {
                e.downloadType = "private";
            }
            e.downloadVo = downloadVo;






            #endregion

            // The task manager is resolved by name from the container behind the application's
            // service locator.
            ires = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");

            // These conditions mirror the ones used to build the source above. The DortaVik branch
            // with library 4 or 2 uses HTTP with the GUID-suffixed URL.
            if (DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                   DorlaTo.Common.XmlHelper.BranchType.DortaVik
                && (vrestype == 4 || vrestype == 2))
            {
                // The GUID-suffixed URL goes to StarthttpTask, which takes no separate guid
                // argument.
                resfileTask = ires.StarthttpTask(GoUrl, filename, this.vo.vo.title,
                    DownloadComplete, e);

            }
            else if ((DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                    DorlaTo.Common.XmlHelper.BranchType.ChaXun
                    || DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                    DorlaTo.Common.XmlHelper.BranchType.LiaoNingPrileTo
                    || DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                    DorlaTo.Common.XmlHelper.BranchType.JiangSuZiyuan
                                || DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                    DorlaTo.Common.XmlHelper.BranchType.JiangSuAdmin)
                && (this.vo.type != ResourceSearchType.Public &&
                this.vo.type != ResourceSearchType.cloud))
            {

                // Resolves the same named manager again and overwrites ires with the result.
                ires = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");

                // Plain HTTP download of DownLoadUrl into the temp file, tagged with e.guid.
                resfileTask = ires.StartHttpDownload(GoUrl, filename, this.vo.vo.title, e.guid,
DownloadComplete, e);
            }
            else
            {
                // FTP route: the whole endpoint list is passed at once together with the temp file
                // path and e.guid.
                resfileTask = ires.StartftpDownload(ftpList, filename, this.vo.vo.title, e.guid, DownloadComplete, e);
            }

          
        }

        /// <summary>
        /// Cancels the download before the base class closes the form; if DownloadResFile never
        /// ran, ires is null and nothing is cancelled.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (ires != null)
            {
                ires.CancelBookTask(resfileTask);
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Expects the source file to start with 16 bytes that are passed to AES128.Decrypt as its
        /// second argument, followed by the ciphertext. A 1040-byte file splits into those 16 bytes
        /// and 1024 bytes of ciphertext, and the decrypted bytes are written to target.
        /// </summary>
        private void AES128DecryptFile(string source, string target)
        {

            FileStream sourceFileStream = new FileStream(source, FileMode.Open, FileAccess.ReadWrite);

            byte[] salt = new byte[16];

            sourceFileStream.Read(salt, 0, 16);

            var itemLength = (int)(sourceFileStream.Length - 16);

            byte[] text = new byte[itemLength];

            sourceFileStream.Read(text, 0, itemLength);
            sourceFileStream.Close();

            byte[] msg = AES128.Decrypt(text, salt);

            FileStream tragetFileStream = new FileStream(target, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            tragetFileStream.Write(msg, 0, msg.Length);
            tragetFileStream.Close();

        }

        /// <summary>
        /// Matches the extension exactly and case-sensitively against each list. An unknown value,
        /// or one like "PDF" or ".pdf", keeps the PDF default. No extension appears in two lists,
        /// so the order of the checks does not change the result.
        /// </summary>
        private PreviewControlType GetFileType(string formate)
        {
            PreviewControlType formateType = PreviewControlType.PDF;


            if (PdfType.Where(item => item == formate).ToArray().Length > 0)
            {
                formateType = PreviewControlType.PDF;
            }

            if (OfficeType.Where(item => item == formate).ToArray().Length > 0)
            {
                formateType = PreviewControlType.OFFICE;
            }
            if (TxtType.Where(item => item == formate).ToArray().Length > 0)
            {
                formateType = PreviewControlType.TXT;
            }

            if (ImgType.Where(item => item == formate).ToArray().Length > 0)
            {
                formateType = PreviewControlType.IMAGE;
            }

            if (AudioType.Where(item => item == formate).ToArray().Length > 0)
            {
                formateType = PreviewControlType.AUDIO;
            }

            if (VideoType.Where(item => item == formate).ToArray().Length > 0)
            {
                formateType = PreviewControlType.VIDEO;
            }

            if (SwfType.Where(item => item == formate).ToArray().Length > 0)
            {
                formateType = PreviewControlType.SWF;
            }



            return formateType;
        }

        /// <summary>
        /// When GetValidlHandle() is true and InvokeRequired is set, the method calls itself again
        /// on the UI thread through Invoke and returns. Each handled case docks a new control over
        /// CtrlPanel, hides the loading image and label, and stores the control in controlEntity.
        /// SWF creates nothing here, because OpenFile builds its player.
        /// </summary>
        private void CreateControl(PreviewControlType formate)
        {

            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.Invoke(new Action<PreviewControlType>(CreateControl), new object[] { formate });
                return;
            }

            switch (formate)
            {
                case PreviewControlType.PDF:
                    UCPdf pdfCtrl = new UCPdf();
                    pdfCtrl.Dock = DockStyle.Fill;
                    this.CtrlPanel.Controls.Add(pdfCtrl);
                    this.CtrlPanel.Visible = true;
                    this.processPic.Visible = false;
                    this.infoLbl.Visible = false;
                    this.controlEntity = pdfCtrl;

                    break;
                case PreviewControlType.OFFICE:
                    // The Office control depends on the branch. These four branches use
                    // UcOfficeDsoFramer and the rest use UCOffice, and OpenFile tests the same
                    // condition when it casts the control back.
                    if (DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                        DorlaTo.Common.XmlHelper.BranchType.ChaXun ||
                        DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                        DorlaTo.Common.XmlHelper.BranchType.LiaoNingPrileTo ||
                        DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                        DorlaTo.Common.XmlHelper.BranchType.JiangSuZiyuan
                        || DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType == XmlHelper.BranchType.JiangSuAdmin)
                    {
                        UcOfficeDsoFramer framer = new UcOfficeDsoFramer();
                        framer.Dock = DockStyle.Fill;
                        this.CtrlPanel.Controls.Add(framer);
                        this.CtrlPanel.Visible = true;
                        this.processPic.Visible = false;
                        this.infoLbl.Visible = false;
                        this.controlEntity = framer;
                    }
                    else
                    {
                        UCOffice offCtrl = new UCOffice();
                        offCtrl.Dock = DockStyle.Fill;
                        this.CtrlPanel.Controls.Add(offCtrl);
                        this.CtrlPanel.Visible = true;
                        this.processPic.Visible = false;
                        this.infoLbl.Visible = false;
                        this.controlEntity = offCtrl;
                    }

                    break;
                case PreviewControlType.TXT:
                    TextBox txtbox = new TextBox();
                    txtbox.Multiline = true;
                    txtbox.Dock = DockStyle.Fill;
                    this.CtrlPanel.Controls.Add(txtbox);
                    this.CtrlPanel.Visible = true;
                    this.processPic.Visible = false;
                    this.infoLbl.Visible = false;
                    this.controlEntity = txtbox;
                    break;
                case PreviewControlType.IMAGE:
                    PictureBox pictureBox = new PictureBox();
                    pictureBox.Dock = DockStyle.Fill;
                    this.CtrlPanel.Controls.Add(pictureBox);
                    this.CtrlPanel.Visible = true;
                    this.processPic.Visible = false;
                    this.infoLbl.Visible = false;
                    this.controlEntity = pictureBox;
                    break;
                case PreviewControlType.AUDIO:
                    // The player is a Form, so TopLevel must be false before it is added to
                    // CtrlPanel.Controls; WinForms refuses to add a top-level control as a child.
                    // Audio and video use the same player setup.
                    FrmVlcVideoPlayer audio = new FrmVlcVideoPlayer();
                    audio.Dock = DockStyle.Fill;
                    audio.ControlBox = false;
                    audio.TopLevel = false;
                    audio.FormBorderStyle = FormBorderStyle.None;
                    audio.Dock = DockStyle.Fill;
                    audio.SetShowAsControl();
                    audio.SetShowAsControlMin();
                    audio.Show();
                    this.CtrlPanel.Controls.Add(audio);
                    this.CtrlPanel.Visible = true;
                    this.processPic.Visible = false;
                    this.infoLbl.Visible = false;
                    this.controlEntity = audio;
                    break;
                case PreviewControlType.VIDEO:
                    FrmVlcVideoPlayer video = new FrmVlcVideoPlayer();
                    video.Dock = DockStyle.Fill;
                    video.ControlBox = false;
                    video.TopLevel = false;
                    video.FormBorderStyle = FormBorderStyle.None;
                    video.Dock = DockStyle.Fill;
                    video.SetShowAsControl();
                    video.SetShowAsControlMin();
                    video.Show();
                    this.CtrlPanel.Controls.Add(video);
                    this.CtrlPanel.Visible = true;
                    this.processPic.Visible = false;
                    this.infoLbl.Visible = false;
                    this.controlEntity = video;
                    break;
                case PreviewControlType.SWF:
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Uses the same UI-thread marshalling as CreateControl and then loads the file into
        /// controlEntity, which CreateControl must already have created for the same type.
        /// </summary>
        private void OpenFile(PreviewControlType formate, string filename)
        {
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.Invoke(new Action<PreviewControlType, string>(OpenFile), new object[] { formate, filename });
                return;
            }

            switch (formate)
            {
                case PreviewControlType.PDF:
                    UCPdf pdfctrol = this.controlEntity as UCPdf;
                    pdfctrol.OpenFile(filename);
                    break;
                case PreviewControlType.OFFICE:
                    //桌面EXE打开文件，先判断是否有权限，
                    if (DorlaTo.Common.Global.GlobalVariant.Instance.IsRunAsAdmin() == true)
                    {
                        if (DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                        DorlaTo.Common.XmlHelper.BranchType.ChaXun ||
                        DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                        DorlaTo.Common.XmlHelper.BranchType.LiaoNingPrileTo ||
                        DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType ==
                        DorlaTo.Common.XmlHelper.BranchType.JiangSuZiyuan
                        || DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType == XmlHelper.BranchType.JiangSuAdmin)
                        {
                            UcOfficeDsoFramer framer = this.controlEntity as UcOfficeDsoFramer;
                            if (framer != null)
                            {
                                framer.OpenFile(filename);
                            }
                        }
                        else
                        {
                            UCOffice offctrol = this.controlEntity as UCOffice;
                            offctrol.OpenFile(filename);
                        }
                    }
                    else
                    {
                        try
                        {
                            System.Diagnostics.Process.Start(resfilename);
                        }
                        catch
                        {
                        }
                        this.Close();
                    }

                    break;
                case PreviewControlType.TXT:
                    TextBox txtbox = this.controlEntity as TextBox;
                    txtbox.ReadOnly = true;
                    // The text is always decoded as GB2312, whatever encoding the file actually
                    // uses.
                    StreamReader reader = new StreamReader(filename, Encoding.GetEncoding("GB2312"));
                    txtbox.Text = reader.ReadToEnd();
                    reader.Close();
                    break;
                case PreviewControlType.IMAGE:
                    PictureBox picBox = this.controlEntity as PictureBox;
                    // An image that fits inside the box is undocked, sized to the image and
                    // centred in its parent. For example, a 300×200 image in a 745×482 panel lands
                    // at (222, 141). The second test reads the box after that resize, so an image
                    // that fit is not zoomed again; a larger image is docked to fill with Zoom.
                    picBox.Load(filename);
                    if (picBox.Image.Width <= picBox.Width && picBox.Image.Height <= picBox.Height)
                    {
                        picBox.Dock = DockStyle.None;
                        picBox.Width = picBox.Image.Width;
                        picBox.Height = picBox.Image.Height;
                        picBox.Location = new Point((picBox.Parent.Width - picBox.Width) / 2,
                            (picBox.Parent.Height - picBox.Height) / 2);

                    }

                    if (picBox.Image.Width > picBox.Width || picBox.Image.Height > picBox.Height)
                    {
                        picBox.SizeMode = PictureBoxSizeMode.Zoom;
                        picBox.Dock = DockStyle.Fill;
                    }
                    break;
                case PreviewControlType.AUDIO:
                    FrmVlcVideoPlayer audioPlayer = this.controlEntity as FrmVlcVideoPlayer;
                    audioPlayer.InitialData(filename);
                    break;
                case PreviewControlType.VIDEO:
                    FrmVlcVideoPlayer freePlayer = this.controlEntity as FrmVlcVideoPlayer;
                    freePlayer.InitialData(filename);
                    break;
                case PreviewControlType.SWF:
                    // SWF preview is built here rather than in CreateControl, and it takes its
                    // title from resvo, so resvo must be set before this case runs.
                    FrmFlashPlayerNoBorder frmFlash = new FrmFlashPlayerNoBorder(filename, this.resvo.title);
                    frmFlash.Dock = DockStyle.Fill;
                    frmFlash.Show();
                    frmFlash.Visible = true;
                    frmFlash.TopLevel = false;
                    this.CtrlPanel.Controls.Add(frmFlash);
                    this.CtrlPanel.Visible = true;
                    this.processPic.Visible = false;
                    this.infoLbl.Visible = false;
                    this.controlEntity = frmFlash;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Hands the stored chapter list, the page index and the commodity's def_page_index,
        /// converted to int, to CatelogHelper.
        /// </summary>
        private Charpter[] GetCharpter(int pageIndex, bool nodePass, bool querymodel = false)
        {
            return CatelogHelper.GetInstance().GetCharpter(
            _cps,
            pageIndex,
            Convert.ToInt32(m_CurrentCommidity.CurrentMatOrAssModel.def_page_index), nodePass, querymodel);
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 使用资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void useBtn_Click(object sender, EventArgs e)
        {

            try
            {
                // Nothing is inserted until resvo exists and a file path has been stored in
                // resfilename.
                if (resvo == null)
                    return;

                _logger.DebugFormat(string.Format("resTypeName:{0}", resvo.resTypeName));

                PreviewControlType formate = GetFileType(resvo.resTypeName);
                if (string.IsNullOrEmpty(resfilename))
                {
                    return;
                }

                _logger.DebugFormat(string.Format("resfilename:{0}", resfilename));

                string[] itemPath = { resfilename };

                // Adds the single file path to the page through the view model's designer at
                // position (0, 0), passing the dialog's caption. The dialog closes only on
                // success; an exception is logged as a warning and leaves it open.
                tmpviewModel.DesginerManager.AddObjectToPage(itemPath, 0, 0, this.Text);

                this.Close();
            }
            catch (Exception ex)
            {
                _logger.Warn(ex); 
            }

           
        }

        /// <summary>
        /// 窗体关闭重新视图关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPreView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Images are released first and references second; after DisposedReference, ires and
            // resvo are null.
            DisposeImage();
            DisposedReference();
        }

        #region 图片管理
        /// <summary>
        /// Each button uses one image for all four states, and pbtnLocalopen reuses the close
        /// button's image. DisposeImage clears the same properties.
        /// </summary>
        private void InitialImage()
        {
            closeBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_netManager_closeBtn);
            closeBtn.SetImage(t => t.HoverImage, ImageResource.read_resourcemanager_netManager_closeBtn);
            closeBtn.SetImage(t => t.NormalImage, ImageResource.read_resourcemanager_netManager_closeBtn);
            closeBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_netManager_closeBtn);

            useBtn.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_netManager_useBtn);
            useBtn.SetImage(t => t.HoverImage, ImageResource.read_resourcemanager_netManager_useBtn);
            useBtn.SetImage(t => t.NormalImage, ImageResource.read_resourcemanager_netManager_useBtn);
            useBtn.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_netManager_useBtn);

            this.processPic.SetImage(t => t.Image, ImageResource.read_resourcemanager_netManager_process);


            pbtnLocalopen.SetImage(t => t.DownImage, ImageResource.read_resourcemanager_netManager_closeBtn);
            pbtnLocalopen.SetImage(t => t.HoverImage, ImageResource.read_resourcemanager_netManager_closeBtn);
            pbtnLocalopen.SetImage(t => t.NormalImage, ImageResource.read_resourcemanager_netManager_closeBtn);
            pbtnLocalopen.SetImage(t => t.SelectedImage, ImageResource.read_resourcemanager_netManager_closeBtn);

        }

        /// <summary>
        /// Setting each image property to null drops the button's hold on the shared resource
        /// images once the form is closed.
        /// </summary>
        private void DisposeImage()
        {
            closeBtn.SetImage(t => t.DownImage, null);
            closeBtn.SetImage(t => t.HoverImage, null);
            closeBtn.SetImage(t => t.NormalImage, null);
            closeBtn.SetImage(t => t.SelectedImage, null);

            useBtn.SetImage(t => t.DownImage, null);
            useBtn.SetImage(t => t.HoverImage, null);
            useBtn.SetImage(t => t.NormalImage, null);
            useBtn.SetImage(t => t.SelectedImage, null);

            pbtnLocalopen.SetImage(t => t.DownImage, null);
            pbtnLocalopen.SetImage(t => t.HoverImage, null);
            pbtnLocalopen.SetImage(t => t.NormalImage, null);
            pbtnLocalopen.SetImage(t => t.SelectedImage, null);

            this.processPic.SetImage(t => t.Image, null);
        }
        #endregion

        #region 释放引用
        /// <summary>
        /// After this runs, OnClosing skips cancellation because ires is null, and useBtn_Click
        /// returns early because resvo is null.
        /// </summary>
        private void DisposedReference()
        {
            icommitySvr = null;
            m_CurrentCommidity = null;
            _cps = null;
            ires = null;
            resvo = null;
        }
        #endregion
        #endregion

        /// <summary>
        /// The designer hides this button. It opens resfilename with its associated program and
        /// closes the dialog only if Process.Start does not throw; exceptions are ignored and the
        /// dialog stays open.
        /// </summary>
        private void pbtnLocalopen_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(resfilename);
                this.Close();
            }
            catch
            {
            }
        }


    }
}
