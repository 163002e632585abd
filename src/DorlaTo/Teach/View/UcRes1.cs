/*
 * A user control that browses teaching resources for one book chapter. They come either from the
 * network, under public, third-party and private tabs, or from the local database of files already
 * downloaded. The host calls SetChapterAndCom to supply the chapter and book, and each tab click
 * or page change then runs a fresh server search whose result Filldata pushes into the grid and
 * the paging bar. The shared searchType field records the active tab and decides which query,
 * library id and preview type are used. Finished downloads are written to the local database,
 * where the local tab and the save-as export read them back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.ICore;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Platform.Core.App;
using DorlaTo.ModelService.ResAction;
using DorlaTo.ModelService.ServiceEventArgs;
using System.Reflection;
using log4net;
using System.IO;
using DorlaTo.DataAccess.RawSql;
using DorlaTo.ModelService.Service;
using DorlaTo.Teach.Controls;
using DorlaTo.Teach.VModel;
using Unity;
using WeifenLuo.WinFormsUI.Controls.CustomPanle;

namespace DorlaTo.Teach.View
{
	public class UcRes1 : UserControl
	{
		private IContainer components;

		private ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private Panel panel1;

		private Panel panel;

		private LinearGradientPanel linearGradientPanel1;

		private TranslateButton searchResBtn;

		private TranslateButton privateResBtn;

		private TranslateButton otherResBtn;

		private TranslateButton publicResBtn;

		/// <summary>
		/// Created with the public type so it matches the default value of searchType below, and
		/// the first search needs no tab switch.
		/// </summary>
		private NetworkResourceManager resManager = new NetworkResourceManager(ManagerType.PublicRes, NetworkType.Internet);

		private TranslateButton translateButtonlocalres;

		private CheckBox checkBox1;

		private Label SaveasBtn;

		private FolderBrowserDialog folderBrowserDialog1;

		private LocalResourceManager localRes;

		private ResourceMangerBottomBar bottomBar;

		/// <summary>
		/// Set by SetChapterAndCom or chapterTree_SelectedItem. Searches are skipped while this or
		/// selectedbook is null, but the download and local-tab paths read it without that check.
		/// </summary>
		private Charpter selectedcharpter;

		/// <summary>
		/// The commidity searched against. SetChapterAndCom takes it from currentbook, while
		/// chapterTree_SelectedItem takes it from the tree event.
		/// </summary>
		private commidity selectedbook;

		/// <summary>
		/// The book model used for download folders and local queries. Only SetChapterAndCom
		/// assigns it, so downloads and the local tab depend on that call having happened first.
		/// </summary>
		private TeachMatlModel currentbook;

		/// <summary>
		/// The single source of truth for the active tab. The tab click handlers compare against it
		/// so that a repeated click on the current tab does not re-query the server.
		/// </summary>
		private ResourceSearchType searchType = ResourceSearchType.PublicResource;

		private TeachViewModel _viewModel;

		private UcNoBookError error;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.checkBox1 = new CheckBox();
			this.SaveasBtn = new Label();
			this.panel = new Panel();
			this.linearGradientPanel1 = new LinearGradientPanel();
			this.translateButtonlocalres = new TranslateButton();
			this.searchResBtn = new TranslateButton();
			this.privateResBtn = new TranslateButton();
			this.otherResBtn = new TranslateButton();
			this.publicResBtn = new TranslateButton();
			this.folderBrowserDialog1 = new FolderBrowserDialog();
			this.panel1.SuspendLayout();
			this.linearGradientPanel1.SuspendLayout();
			base.SuspendLayout();
			this.panel1.Controls.Add(this.checkBox1);
			this.panel1.Controls.Add(this.SaveasBtn);
			this.panel1.Controls.Add(this.panel);
			this.panel1.Controls.Add(this.linearGradientPanel1);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(483, 424);
			this.panel1.TabIndex = 1;
			this.checkBox1.AutoSize = true;
			this.checkBox1.BackColor = Color.Transparent;
			this.checkBox1.Location = new System.Drawing.Point(14, 402);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(48, 16);
			this.checkBox1.TabIndex = 21;
			this.checkBox1.Text = "全选";
			this.checkBox1.UseVisualStyleBackColor = false;
			this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
			this.SaveasBtn.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
			this.SaveasBtn.AutoSize = true;
			this.SaveasBtn.BackColor = Color.Transparent;
			this.SaveasBtn.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.SaveasBtn.ForeColor = Color.FromArgb(90, 140, 183);
			this.SaveasBtn.Location = new System.Drawing.Point(112, 398);
			this.SaveasBtn.Margin = new Padding(2, 0, 2, 0);
			this.SaveasBtn.Name = "SaveasBtn";
			this.SaveasBtn.Size = new Size(51, 20);
			this.SaveasBtn.TabIndex = 20;
			this.SaveasBtn.Text = "另存为";
			this.SaveasBtn.Click += new EventHandler(this.SaveasBtn_Click);
			this.panel.Location = new System.Drawing.Point(0, 34);
			this.panel.Name = "panel";
			this.panel.Size = new Size(483, 360);
			this.panel.TabIndex = 1;
			this.linearGradientPanel1.Controls.Add(this.translateButtonlocalres);
			this.linearGradientPanel1.Controls.Add(this.searchResBtn);
			this.linearGradientPanel1.Controls.Add(this.privateResBtn);
			this.linearGradientPanel1.Controls.Add(this.otherResBtn);
			this.linearGradientPanel1.Controls.Add(this.publicResBtn);
			this.linearGradientPanel1.Dock = DockStyle.Top;
			this.linearGradientPanel1.EndColor = Color.FromArgb(107, 107, 107);
			this.linearGradientPanel1.Location = new System.Drawing.Point(0, 0);
			this.linearGradientPanel1.Name = "linearGradientPanel1";
			this.linearGradientPanel1.Size = new Size(483, 34);
			this.linearGradientPanel1.StartColor = Color.FromArgb(107, 107, 107);
			this.linearGradientPanel1.TabIndex = 0;
			this.translateButtonlocalres.BackColor = Color.Transparent;
			this.translateButtonlocalres.DownForeColor = Color.Black;
			this.translateButtonlocalres.DownImage = null;
			this.translateButtonlocalres.Location = new System.Drawing.Point(22, 5);
			this.translateButtonlocalres.Name = "translateButtonlocalres";
			this.translateButtonlocalres.NormalForeColor = Color.Black;
			this.translateButtonlocalres.NormalImage = null;
			this.translateButtonlocalres.OverForeColor = Color.Black;
			this.translateButtonlocalres.OverImage = null;
			this.translateButtonlocalres.Selected = false;
			this.translateButtonlocalres.SelectedForeColor = Color.Black;
			this.translateButtonlocalres.SelectedImage = null;
			this.translateButtonlocalres.Size = new Size(70, 22);
			this.translateButtonlocalres.TabIndex = 13;
			this.searchResBtn.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
			this.searchResBtn.BackColor = Color.Transparent;
			this.searchResBtn.DownForeColor = Color.Black;
			this.searchResBtn.DownImage = null;
			this.searchResBtn.Location = new System.Drawing.Point(450, 7);
			this.searchResBtn.Name = "searchResBtn";
			this.searchResBtn.NormalForeColor = Color.Black;
			this.searchResBtn.NormalImage = null;
			this.searchResBtn.OverForeColor = Color.Black;
			this.searchResBtn.OverImage = null;
			this.searchResBtn.Selected = false;
			this.searchResBtn.SelectedForeColor = Color.Black;
			this.searchResBtn.SelectedImage = null;
			this.searchResBtn.Size = new Size(24, 24);
			this.searchResBtn.TabIndex = 12;
			this.privateResBtn.BackColor = Color.Transparent;
			this.privateResBtn.DownForeColor = Color.Black;
			this.privateResBtn.DownImage = null;
			this.privateResBtn.Location = new System.Drawing.Point(314, 5);
			this.privateResBtn.Name = "privateResBtn";
			this.privateResBtn.NormalForeColor = Color.White;
			this.privateResBtn.NormalImage = null;
			this.privateResBtn.OverForeColor = Color.Black;
			this.privateResBtn.OverImage = null;
			this.privateResBtn.Selected = false;
			this.privateResBtn.SelectedForeColor = Color.Black;
			this.privateResBtn.SelectedImage = null;
			this.privateResBtn.Size = new Size(92, 22);
			this.privateResBtn.TabIndex = 11;
			this.otherResBtn.BackColor = Color.Transparent;
			this.otherResBtn.DownForeColor = Color.Black;
			this.otherResBtn.DownImage = null;
			this.otherResBtn.Location = new System.Drawing.Point(210, 5);
			this.otherResBtn.Name = "otherResBtn";
			this.otherResBtn.NormalForeColor = Color.White;
			this.otherResBtn.NormalImage = null;
			this.otherResBtn.OverForeColor = Color.Black;
			this.otherResBtn.OverImage = null;
			this.otherResBtn.Selected = false;
			this.otherResBtn.SelectedForeColor = Color.Black;
			this.otherResBtn.SelectedImage = null;
			this.otherResBtn.Size = new Size(80, 22);
			this.otherResBtn.TabIndex = 10;
			this.publicResBtn.BackColor = Color.Transparent;
			this.publicResBtn.DownForeColor = Color.Black;
			this.publicResBtn.DownImage = null;
			this.publicResBtn.Location = new System.Drawing.Point(116, 5);
			this.publicResBtn.Name = "publicResBtn";
			this.publicResBtn.NormalForeColor = Color.Black;
			this.publicResBtn.NormalImage = null;
			this.publicResBtn.OverForeColor = Color.Black;
			this.publicResBtn.OverImage = null;
			this.publicResBtn.Selected = false;
			this.publicResBtn.SelectedForeColor = Color.Black;
			this.publicResBtn.SelectedImage = null;
			this.publicResBtn.Size = new Size(70, 22);
			this.publicResBtn.TabIndex = 0;
			this.BackColor = SystemColors.ButtonHighlight;
			base.Controls.Add(this.panel1);
			this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			base.Name = "UcRes1";
			base.Size = new Size(483, 424);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.linearGradientPanel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// InitializeComponent must run before Inital, because Inital configures and adds children
		/// to the designer-created buttons and panel.
		/// </summary>
		public UcRes1()
		{
			this.InitializeComponent();
			this.Inital();
			this._viewModel = null;
			// Cleanup is hooked to Disposed rather than Dispose, so it runs after the base
			// disposal has raised the event.
			base.Disposed += new EventHandler(this.UcRes_Disposed);
		}

		/// <summary>
		/// Builds the runtime parts of the layout. The network grid fills the content panel, the
		/// paging bar docks below it, and the local grid is added last but hidden, so the network
		/// view is what shows first.
		/// </summary>
		private void Inital()
		{
			this.publicResBtn.Text = "公共资源";
			this.otherResBtn.Text = "第三方资源";
			this.privateResBtn.Text = "镇江资源";
			this.translateButtonlocalres.Text = "已下载资源";
			this.InitialImage();
			this.publicResBtn.NormalForeColor = Color.White;
			this.otherResBtn.NormalForeColor = Color.White;
			this.privateResBtn.NormalForeColor = Color.White;
			this.translateButtonlocalres.NormalForeColor = Color.White;
			// Marks the public tab as selected to match the initial searchType.
			this.publicResBtn.Selected = true;
			this.panel.Controls.Add(this.resManager);
			this.resManager.Name = "resManager";
			this.resManager.Dock = DockStyle.Fill;
			this.resManager.Visible = true;
			this.resManager.SetVisibal(true);
			this.resManager.PreViewEvent += new ResourcePreViewHandler(this.resManager_PreViewEvent);
			this.resManager.DownloadEvent += new ResourceDownloadViewHandler(this.resManager_DownloadEvent);
			this.bottomBar = new ResourceMangerBottomBar(BarType.SELECT, base.DesignMode);
			this.panel.Controls.Add(this.bottomBar);
			this.bottomBar.Dock = DockStyle.Bottom;
			// Shrinks the bar by 6 pixels from its default height.
			this.bottomBar.Height -= 6;
			this.bottomBar.PageChanged += new PageIndexChangeEventHandler(this.bottomBar_PageChanged);
			this.otherResBtn.Click1 += new EventHandler(this.otherResBtn_Click);
			this.privateResBtn.Click1 += new EventHandler(this.privateResBtn_Click);
			this.publicResBtn.Click1 += new EventHandler(this.publicResBtn_Click);
			this.translateButtonlocalres.Click1 += new EventHandler(this.translateButtonlocalres_Click1);
			// Created here rather than on demand so that HideLocalRes and bottomBar_PageChanged
			// can always read localRes.Visible.
			this.localRes = new LocalResourceManager(LocalManagerType.NORMAL, "", 0);
			this.panel.Controls.Add(this.localRes);
			this.localRes.Name = "localRes";
			this.localRes.Dock = DockStyle.Fill;
			this.HideLocalRes();
			this.searchResBtn.Visible = false;
		}

		private void Panel1_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				this.setCenter();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns true after showing the error panel when there is nothing usable. That is the
		/// case when the list is null or empty, or when no book in it has a user_platform_id equal
		/// to the logged-in user's id. It returns false only when at least one owned book exists.
		/// </summary>
		private bool showerrorPanle(List<TeachMatlModel> books)
		{
			bool result;
			if (books == null || books.Count == 0)
			{
				this.showErrorInfo();
				result = true;
			}
			else
			{
				IEnumerable<TeachMatlModel> ownBooks = from s in books
				where s.commidity.user_platform_id == GlobalVariant.Instance.User.id
				select s;
				// Count() enumerates the filtered query, so the ownership test runs here.
				if (ownBooks == null || ownBooks.Count<TeachMatlModel>() == 0)
				{
					this.showErrorInfo();
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		private void showErrorInfo()
		{
			this.error.Visible = true;
		}

		/// <summary>
		/// Only raises the error panel when it exists, has a window handle and is not disposed, so
		/// resizing before it is created does nothing.
		/// </summary>
		private void setCenter()
		{
			if (this.error != null && this.error.IsHandleCreated && !this.error.IsDisposed)
			{
				this.error.BringToFront();
			}
		}

		/// <summary>
		/// Starts a download of the resource raised by the grid. First it maps the active tab to a
		/// library id: public gives 3, private gives 4, and either third-party type gives 2. Any
		/// other tab leaves it at 0.
		/// </summary>
		private void resManager_DownloadEvent(object sender, PreViewEventArgs e)
		{
			int resLibId = 0;
			ResourceSearchType resourceType = this.searchType;
			if (resourceType != ResourceSearchType.PublicResource)
			{
				if (resourceType != ResourceSearchType.PrivateResource)
				{
					if (resourceType == ResourceSearchType.OtherForeignResource || resourceType == ResourceSearchType.OtherWhiteBoardResource)
					{
						resLibId = 2;
					}
				}
				else
				{
					resLibId = 4;
				}
			}
			else
			{
				resLibId = 3;
			}
			// Asks the server for the download endpoints. An empty or null answer shows an error
			// dialog and queues nothing.
			List<ResDownVo> list = DorlaTo.ModelService.ServerDataService.ResourceSearchService.DownloadResourceList(e.Resource.vo.resource_id, resLibId.ToString(), GlobalVariant.Instance.User.id, GlobalVariant.Instance.User.org_id);
			if (list == null || list.Count == 0)
			{
				MessageBoxDlg messageBoxDlg = new MessageBoxDlg();
				messageBoxDlg.InitialData("下载请求失败，请稍后再试", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
				messageBoxDlg.ShowDialog();
			}
			else
			{
				List<object> ftpServers = new List<object>();
				foreach (ResDownVo current in list)
				{
					FtpServerInf ftpServerInf = new FtpServerInf();
					ftpServerInf.FtpUsername = current.ftpUser;
					ftpServerInf.FtpPassword = current.ftpPWD;
					ftpServerInf.FtpHost = current.ftpHost;
					ftpServerInf.FtpHostPort = current.ftpPort;
					ftpServerInf.Remotefilename = current.relativeURL;
					// The key is the relative URL without its leading slashes. For example,
					// "/a/b.mp4" becomes "a/b.mp4", while Remotefilename keeps the original form.
					ftpServerInf.Key = current.relativeURL.TrimStart(new char[]
					{
						'/'
					});
					ftpServerInf.Bucket = current.httpURL;
					ftpServerInf.TransTp = current.deviceType;
					ftpServers.Add(ftpServerInf);
				}
				ResourceDownloadInfo resource = e.Resource;
				string saveDir = null;
				// Loads the multimedia book model on demand, because the folder path and the vo
				// fields below dereference currentMultimediaBookModel.
				if (this.currentbook.currentMultimediaBookModel == null)
				{
					CommityService.Instance.GetMutiBook(this.currentbook);
				}
				// The target folder is UserResourceDir\mbook_<platform id>\resource\.
				// DownloadComplete later stores the same relative layout in vo.path, so
				// SaveasBtn_Click can rebuild the full path.
				saveDir = Path.Combine(new string[]
				{
					GlobalVariant.Instance.UserResourceDir,
					"mbook_" + this.currentbook.currentMultimediaBookModel.commidity.platform_id + "\\",
					"resource\\"
				});
				// A fresh GUID names the local file, so downloading the same resource twice never
				// overwrites an earlier copy. The server format name becomes the extension.
				string fileName = Guid.NewGuid().ToString() + "." + e.Resource.vo.format_name;
				string localFileName = Path.Combine(saveDir, fileName);
				ResourceVo resourceVo = new ResourceVo();
				resourceVo.title = resource.vo.title;
				// New resource entries get a fixed 30,30 position and a 24x24 size, and are tied
				// to the selected chapter's start index and pid.
				resourceVo.x = 30.0;
				resourceVo.y = 30.0;
				resourceVo.width = 24.0;
				resourceVo.height = 24.0;
				resourceVo.indexId = this.selectedcharpter.startIndex;
				resourceVo.chapterId = this.selectedcharpter.pid;
				resourceVo.chapterName = this.selectedcharpter.NodeName;
				resourceVo.commidityId = this.currentbook.currentMultimediaBookModel.commidity.id;
				resourceVo.commidityPlatformId = this.currentbook.currentMultimediaBookModel.commidity.platform_id;
				resourceVo.bookName = this.currentbook.currentMultimediaBookModel.commidity.com_name;
				resourceVo.formatName = "resource";
				resourceVo.resFormat = "resource";
				resourceVo.userPlatformId = GlobalVariant.Instance.User.id;
				resourceVo.resType = resource.vo.format_name;
				resourceVo.resTypeName = resource.vo.format_name;
				resourceVo.resContentType = resource.vo.type_content_id;
				resourceVo.resContentTypeName = resource.vo.type_content;
				ResourceDownloadArgs resourceDownloadArgs = default(ResourceDownloadArgs);
				resourceDownloadArgs.vo = resourceVo;
				resourceDownloadArgs.guid = Guid.NewGuid().ToString();
				// filename receives the folder, not the full file path, which is passed separately
				// as localFileName.
				resourceDownloadArgs.filename = saveDir;
				// Only the first endpoint's resID is recorded, even when several endpoints are
				// returned.
				resourceDownloadArgs.resId = list[0].resID;
				resourceDownloadArgs.orgId = GlobalVariant.Instance.User.org_id;
				resourceDownloadArgs.orgName = GlobalVariant.Instance.User.org_name;
				resourceDownloadArgs.resLibId = resLibId;
				// The download type follows the resource's own type from the event, not
				// searchType. A type outside the three branches leaves downloadType unset.
				if (resource.type == ResourceSearchType.OtherForeignResource || resource.type == ResourceSearchType.OtherWhiteBoardResource)
				{
					resourceDownloadArgs.downloadType = "other";
				}
				else
				{
					if (resource.type == ResourceSearchType.PublicResource)
					{
						resourceDownloadArgs.downloadType = "public";
					}
					else
					{
						if (resource.type == ResourceSearchType.PrivateResource)
						{
							resourceDownloadArgs.downloadType = "private";
						}
					}
				}
				resourceDownloadArgs.downloadVo = resourceVo;
				IResourceFileManager resourceFileManager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
				// DownloadComplete is passed as the completion handler, and resourceDownloadArgs
				// travels with the task so the handler can recover the vo.
				resourceFileManager.StartftpDownload(ftpServers, localFileName, e.Resource.vo.title, e.Resource.vo.resource_id, new ResourceFileTaskComHandler(this.DownloadComplete), resourceDownloadArgs, null, null);
				Notification notification = new Notification("已经添加到下载列表中。");
				notification.Show();
			}
		}

		/// <summary>
		/// Records a finished download. It gets a new id from the database tools for the resource
		/// table, stamps both times with the sortable "s" format (for example 2024-01-31T09:05:00),
		/// and reads the size from the file on disk. The stored path is relative to
		/// UserResourceDir, e.g. mbook_&lt;platform id&gt;\resource\&lt;guid&gt;.&lt;ext&gt;.
		/// </summary>
		private void DownloadComplete(ResourceFileTaskInf param)
		{
			ResourceVo vo = ((ResourceDownloadArgs)param.Param).vo;
			vo.id = MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPid("resource");
			vo.createTime = DateTime.Now.ToString("s");
			vo.lastChangeTime = vo.createTime;
			string localFullFileName = param.LocalFullFileName;
			FileInfo fileInfo = new FileInfo(localFullFileName);
			vo.size = fileInfo.Length;
			vo.filename = Path.GetFileName(localFullFileName);
			vo.path = Path.Combine("mbook_" + vo.commidityPlatformId, "resource", vo.filename);
			DalResource dalResource = new DalResource();
			dalResource.InsertResourceData(vo);
		}

		/// <summary>
		/// Opens a preview window for a grid resource. Only the public tab maps to a public
		/// preview; the private tab and every other tab fall through to the private type.
		/// </summary>
		private void resManager_PreViewEvent(object sender, PreViewEventArgs e)
		{
			FrmPreView frmPreView = new FrmPreView(this._viewModel);
			ResourceSearchType resourceSearchType = ResourceSearchType.PrivateResource;
			ResourceSearchType currentType = this.searchType;
			if (currentType == ResourceSearchType.PublicResource)
			{
				resourceSearchType = ResourceSearchType.PublicResource;
			}
			else if (currentType == ResourceSearchType.PrivateResource)
			{
				resourceSearchType = ResourceSearchType.PrivateResource;
			}
			ResourceDownloadInfo resourceDownloadInfo = default(ResourceDownloadInfo);
			resourceDownloadInfo.type = resourceSearchType;
			resourceDownloadInfo.vo = e.Resource.vo;
			frmPreView.Resource = resourceDownloadInfo;
			frmPreView.FormClosed += new FormClosedEventHandler(this.frm_FormClosed);
			frmPreView.Text = resourceDownloadInfo.vo.title;
			frmPreView.StartPosition = FormStartPosition.CenterScreen;
			// The window is shown before PreViewList is scanned and is added only afterwards, so
			// the scan below never finds the new window itself.
			frmPreView.Show(this);
			bool normalPreviewOpen = false;
			int index = 0;
			// If any preview already open is in the Normal state, the new one starts minimized,
			// which leaves at most one new preview filling the screen.
			while (index < GlobalVariant.Instance.PreViewList.Count)
			{
				FrmPreView openPreview = GlobalVariant.Instance.PreViewList[index] as FrmPreView;
				if (openPreview.WindowState == FormWindowState.Normal)
				{
					normalPreviewOpen = true;
					break;
				}
				index++;
			}
			if (normalPreviewOpen)
			{
				frmPreView.WindowState = FormWindowState.Minimized;
			}
			GlobalVariant.Instance.PreViewList.Add(frmPreView);
			// Downloading starts only after the window is registered in PreViewList, so
			// frm_FormClosed can remove it even if it closes early.
			frmPreView.DownloadResFile();
		}

		/// <summary>
		/// Removes the closed preview from the global list and disposes it, keeping PreViewList
		/// limited to open windows.
		/// </summary>
		private void frm_FormClosed(object sender, FormClosedEventArgs e)
		{
			GlobalVariant.Instance.PreViewList.Remove(sender);
			(sender as FrmPreView).Dispose();
		}

		/// <summary>
		/// The paging bar serves both grids. When the local grid is visible, paging is done in
		/// memory. Otherwise the server is queried again for the new page, but only once a chapter
		/// and book are known.
		/// </summary>
		private void bottomBar_PageChanged(object sender, PageIndexChangeEventArgs e)
		{
			if (this.localRes.Visible)
			{
				this.localRes.CurrentPage = e.NewIndex;
			}
			else
			{
				if (this.selectedcharpter != null && this.selectedbook != null)
				{
					this.SearchRresource(this.selectedcharpter, this.selectedbook, e.NewIndex);
				}
			}
		}

		/// <summary>
		/// Switches to the downloaded-resources tab. This tab has no same-tab guard, so each click
		/// re-reads the database for the current user, book relation id and chapter NodeId. The
		/// paging bar is then synced to the local grid's page count.
		/// </summary>
		private void translateButtonlocalres_Click1(object sender, EventArgs e)
		{
			this.publicResBtn.Selected = false;
			this.otherResBtn.Selected = false;
			this.privateResBtn.Selected = false;
			this.translateButtonlocalres.Selected = true;
			this.localRes.Visible = true;
			this.checkBox1.Visible = true;
			this.SaveasBtn.Visible = true;
			this.localRes.BringToFront();
			DalResource dalResource = new DalResource();
			string id = GlobalVariant.Instance.User.id;
			string relation_com_id = this.currentbook.commidity.relation_com_id;
			string chapterId = this.selectedcharpter.NodeId;
			List<resource> list = dalResource.QueryResource(id, relation_com_id, chapterId, "resource");
			List<ResourceVo> resources = this.ConvertToVo(list);
			this.localRes.Resources = resources;
			this.localRes.RefreshGrid();
			this.bottomBar.Total = this.localRes.PageCount;
			this.bottomBar.CurrentPage = this.localRes.CurrentPage;
			// Setting LocalDownloadResource makes every network tab's guard pass, so leaving this
			// tab always triggers a fresh server search.
			this.searchType = ResourceSearchType.LocalDownloadResource;
		}

		/// <summary>
		/// Maps each database entity through ResourceVo.FromEntity in the same order. An empty
		/// input gives an empty list.
		/// </summary>
		public List<ResourceVo> ConvertToVo(List<resource> list)
		{
			List<ResourceVo> vos = new List<ResourceVo>();
			foreach (resource current in list)
			{
				ResourceVo item = ResourceVo.FromEntity(current);
				vos.Add(item);
			}
			return vos;
		}

		/// <summary>
		/// Acts only when public is not already active. It hides the local grid, switches the
		/// grid's display type, and searches from page 1.
		/// </summary>
		private void publicResBtn_Click(object sender, EventArgs e)
		{
			if (this.searchType != ResourceSearchType.PublicResource)
			{
				this.publicResBtn.Selected = true;
				this.otherResBtn.Selected = false;
				this.privateResBtn.Selected = false;
				this.HideLocalRes();
				this.resManager.VisualType = ManagerType.PublicRes;
				this.searchType = ResourceSearchType.PublicResource;
				if (this.selectedcharpter != null && this.selectedbook != null)
				{
					this.SearchRresource(this.selectedcharpter, this.selectedbook, 1);
				}
			}
		}

		/// <summary>
		/// Hides the local grid with its select-all and save-as controls and pushes it behind the
		/// network grid.
		/// </summary>
		private void HideLocalRes()
		{
			this.translateButtonlocalres.Selected = false;
			this.localRes.Visible = false;
			this.checkBox1.Visible = false;
			this.SaveasBtn.Visible = false;
			this.localRes.SendToBack();
		}

		/// <summary>
		/// Both third-party search types count as already active, but a switch always lands on
		/// OtherForeignResource.
		/// </summary>
		private void otherResBtn_Click(object sender, EventArgs e)
		{
			if (this.searchType != ResourceSearchType.OtherForeignResource && this.searchType != ResourceSearchType.OtherWhiteBoardResource)
			{
				this.publicResBtn.Selected = false;
				this.otherResBtn.Selected = true;
				this.privateResBtn.Selected = false;
				this.HideLocalRes();
				this.resManager.VisualType = ManagerType.OtherRes;
				this.searchType = ResourceSearchType.OtherForeignResource;
				if (this.selectedcharpter != null && this.selectedbook != null)
				{
					this.SearchRresource(this.selectedcharpter, this.selectedbook, 1);
				}
			}
		}

		private void privateResBtn_Click(object sender, EventArgs e)
		{
			if (this.searchType != ResourceSearchType.PrivateResource)
			{
				this.publicResBtn.Selected = false;
				this.otherResBtn.Selected = false;
				this.privateResBtn.Selected = true;
				this.HideLocalRes();
				this.resManager.VisualType = ManagerType.MyRes;
				this.searchType = ResourceSearchType.PrivateResource;
				if (this.selectedcharpter != null && this.selectedbook != null)
				{
					this.SearchRresource(this.selectedcharpter, this.selectedbook, 1);
				}
			}
		}

		private void searchResBtn_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Takes the book and chapter from the tree event and searches from page 1. It does not
		/// update currentbook.
		/// </summary>
		private void chapterTree_SelectedItem(object sender, DorlaTo.Teach.Controls.SelectedItemArg e)
		{
			this.selectedbook = e.Book;
			this.selectedcharpter = e.Data;
			this.SearchRresource(this.selectedcharpter, this.selectedbook, 1);
		}

		/// <summary>
		/// The entry point used by the host. Once it has run, currentbook, selectedbook and
		/// selectedcharpter are all set, and the first page is searched for the active tab.
		/// </summary>
		public void SetChapterAndCom(Charpter chapter, TeachMatlModel _currentbook)
		{
			this.currentbook = _currentbook;
			this.selectedbook = this.currentbook.commidity;
			this.selectedcharpter = chapter;
			this.SearchRresource(this.selectedcharpter, this.selectedbook, 1);
		}

		/// <summary>
		/// Same dispatch as the Charpter overload, but takes the chapter pid directly. For the
		/// local tab no branch matches, rev stays null, and Filldata shows an empty list.
		/// </summary>
		private void SearchRresource(string chapter_pid, commidity book, int pageindex)
		{
			ResourceSearchResult rev = null;
			ResourceSearchType type = this.searchType;
			if (type != ResourceSearchType.PublicResource)
			{
				if (type != ResourceSearchType.PrivateResource)
				{
					if (type == ResourceSearchType.OtherForeignResource || type == ResourceSearchType.OtherWhiteBoardResource)
					{
						// Every query asks for 20 items per page. The private search also passes
						// the user's organisation id and a fixed 30.
						rev = DorlaTo.ModelService.ServerDataService.ResourceSearchService.GetTeacherOtherResource(pageindex, 20, "", "", chapter_pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", "");
					}
				}
				else
				{
					rev = DorlaTo.ModelService.ServerDataService.ResourceSearchService.SearchShareResource(pageindex, 20, "", "", chapter_pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", GlobalVariant.Instance.User.org_id, 30);
				}
			}
			else
			{
				rev = DorlaTo.ModelService.ServerDataService.ResourceSearchService.GetPublicResource(pageindex, 20, "", "", chapter_pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", "");
			}
			this.Filldata(rev);
		}

		/// <summary>
		/// Picks the server query from searchType: public, private shared, or either third-party
		/// type. Each runs with the chapter pid and the book's publisher, grade level and subject
		/// ids.
		/// </summary>
		private void SearchRresource(Charpter chapter, commidity book, int pageindex)
		{
			ResourceSearchResult rev = null;
			ResourceSearchType type = this.searchType;
			if (type != ResourceSearchType.PublicResource)
			{
				if (type != ResourceSearchType.PrivateResource)
				{
					if (type == ResourceSearchType.OtherForeignResource || type == ResourceSearchType.OtherWhiteBoardResource)
					{
						rev = DorlaTo.ModelService.ServerDataService.ResourceSearchService.GetTeacherOtherResource(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", "");
					}
				}
				else
				{
					rev = DorlaTo.ModelService.ServerDataService.ResourceSearchService.SearchShareResource(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", GlobalVariant.Instance.User.org_id, 30);
				}
			}
			else
			{
				rev = DorlaTo.ModelService.ServerDataService.ResourceSearchService.GetPublicResource(pageindex, 20, "", "", chapter.pid, book.publisher_id, book.grade_level_id, book.subject_id, "", "", "");
			}
			this.Filldata(rev);
		}

		/// <summary>
		/// The bar is reset to page 1 of 1 first, so a null or empty result still shows one empty
		/// page.
		/// </summary>
		private void Filldata(ResourceSearchResult rev)
		{
			this.bottomBar.Total = 1;
			this.bottomBar.CurrentPage = 1;
			if (rev == null)
			{
				List<ResourceSearchVo> resources = new List<ResourceSearchVo>();
				this.resManager.Resources = resources;
			}
			else
			{
				if (rev._APP_RESULT_COUNT == 0)
				{
					List<ResourceSearchVo> resources2 = new List<ResourceSearchVo>();
					this.resManager.Resources = resources2;
				}
				else
				{
					// The page count is rounded up. For example, 45 results with a PageSize of 20
					// give 45/20 = 2, and the remainder 5 adds one page, for 3 in total.
					int num = rev._APP_RESULT_COUNT / this.resManager.PageSize;
					if (rev._APP_RESULT_COUNT % this.resManager.PageSize > 0)
					{
						num++;
					}
					this.bottomBar.Total = num;
					this.bottomBar.CurrentPage = rev._APP_P_NO;
					ResourceSearchVo[] collection = rev._APP_RESULT_LIST;
					List<ResourceSearchVo> list = new List<ResourceSearchVo>();
					list.AddRange(collection);
					this.resManager.Resources = list;
				}
			}
		}

		/// <summary>
		/// Runs on Disposed. It detaches images from the buttons, then clears field references.
		/// </summary>
		private void UcRes_Disposed(object sender, EventArgs e)
		{
			this.UnregisterHandler();
			this.DisposeImage();
			this.DisposedReference();
		}

		private void UnregisterHandler()
		{
		}

		/// <summary>
		/// Each tab button gets its pressed, hover and selected images. The tabs get no normal
		/// image, so an unselected tab shows only its white text on the gradient bar.
		/// </summary>
		private void InitialImage()
		{
			this.translateButtonlocalres.SetImage((TranslateButton t) => t.DownImage, ImageResource.read_resourcemanager_header_tab1_selected);
			this.translateButtonlocalres.SetImage((TranslateButton t) => t.OverImage, ImageResource.read_resourcemanager_header_tab1_over);
			this.translateButtonlocalres.SetImage((TranslateButton t) => t.NormalImage, null);
			this.translateButtonlocalres.SetImage((TranslateButton t) => t.SelectedImage, ImageResource.read_resourcemanager_header_tab1_selected);
			this.publicResBtn.SetImage((TranslateButton t) => t.DownImage, ImageResource.read_resourcemanager_header_tab1_selected);
			this.publicResBtn.SetImage((TranslateButton t) => t.OverImage, ImageResource.read_resourcemanager_header_tab1_over);
			this.publicResBtn.SetImage((TranslateButton t) => t.NormalImage, null);
			this.publicResBtn.SetImage((TranslateButton t) => t.SelectedImage, ImageResource.read_resourcemanager_header_tab1_selected);
			this.otherResBtn.SetImage((TranslateButton t) => t.DownImage, ImageResource.read_resourcemanager_header_tab2_selected);
			this.otherResBtn.SetImage((TranslateButton t) => t.OverImage, ImageResource.read_resourcemanager_header_tab2_over);
			this.otherResBtn.SetImage((TranslateButton t) => t.NormalImage, null);
			this.otherResBtn.SetImage((TranslateButton t) => t.SelectedImage, ImageResource.read_resourcemanager_header_tab2_selected);
			this.privateResBtn.SetImage((TranslateButton t) => t.DownImage, ImageResource.read_resourcemanager_header_tab3_selected);
			this.privateResBtn.SetImage((TranslateButton t) => t.OverImage, ImageResource.read_resourcemanager_header_tab3_over);
			this.privateResBtn.SetImage((TranslateButton t) => t.NormalImage, null);
			this.privateResBtn.SetImage((TranslateButton t) => t.SelectedImage, ImageResource.read_resourcemanager_header_tab3_selected);
			this.searchResBtn.SetImage((TranslateButton t) => t.DownImage, ImageResource.read_resourcemanager_header_serch_down);
			this.searchResBtn.SetImage((TranslateButton t) => t.OverImage, ImageResource.read_resourcemanager_header_serch_over);
			this.searchResBtn.SetImage((TranslateButton t) => t.NormalImage, ImageResource.read_resourcemanager_header_serch_up);
			this.searchResBtn.SetImage((TranslateButton t) => t.SelectedImage, ImageResource.read_resourcemanager_header_serch_up);
		}

		/// <summary>
		/// Sets every button image back to null, which reverses InitialImage.
		/// </summary>
		private void DisposeImage()
		{
			this.translateButtonlocalres.SetImage((TranslateButton t) => t.DownImage, null);
			this.translateButtonlocalres.SetImage((TranslateButton t) => t.OverImage, null);
			this.translateButtonlocalres.SetImage((TranslateButton t) => t.NormalImage, null);
			this.translateButtonlocalres.SetImage((TranslateButton t) => t.SelectedImage, null);
			this.publicResBtn.SetImage((TranslateButton t) => t.DownImage, null);
			this.publicResBtn.SetImage((TranslateButton t) => t.OverImage, null);
			this.publicResBtn.SetImage((TranslateButton t) => t.NormalImage, null);
			this.publicResBtn.SetImage((TranslateButton t) => t.SelectedImage, null);
			this.otherResBtn.SetImage((TranslateButton t) => t.DownImage, null);
			this.otherResBtn.SetImage((TranslateButton t) => t.OverImage, null);
			this.otherResBtn.SetImage((TranslateButton t) => t.NormalImage, null);
			this.otherResBtn.SetImage((TranslateButton t) => t.SelectedImage, null);
			this.privateResBtn.SetImage((TranslateButton t) => t.DownImage, null);
			this.privateResBtn.SetImage((TranslateButton t) => t.OverImage, null);
			this.privateResBtn.SetImage((TranslateButton t) => t.NormalImage, null);
			this.privateResBtn.SetImage((TranslateButton t) => t.SelectedImage, null);
			this.searchResBtn.SetImage((TranslateButton t) => t.DownImage, null);
			this.searchResBtn.SetImage((TranslateButton t) => t.OverImage, null);
			this.searchResBtn.SetImage((TranslateButton t) => t.NormalImage, null);
			this.searchResBtn.SetImage((TranslateButton t) => t.SelectedImage, null);
		}

		private void DisposedReference()
		{
			this.resManager = null;
			this.bottomBar = null;
			this.selectedcharpter = null;
			this.selectedbook = null;
			this._viewModel = null;
			this.panel1 = null;
			this.linearGradientPanel1 = null;
			this.publicResBtn = null;
			this.otherResBtn = null;
			this.privateResBtn = null;
			this.searchResBtn = null;
			this.panel = null;
			this.error = null;
		}

		/// <summary>
		/// Passes the select-all state to the local grid, which marks or unmarks every resource it
		/// holds.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			this.localRes.SelectedAllResource(this.checkBox1.Checked);
		}

		/// <summary>
		/// Copies the selected local resources into a folder the user picks. Each source path is
		/// UserResourceDir joined with the relative path saved by DownloadComplete.
		/// </summary>
		private void SaveasBtn_Click(object sender, EventArgs e)
		{
			List<ResourceVo> selectedResource = this.localRes.GetSelectedResource();
			if (selectedResource.Count == 0)
			{
				MessageBox.Show("请选择导出项目！");
			}
			else
			{
				if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				{
					string selectedPath = this.folderBrowserDialog1.SelectedPath;
					foreach (ResourceVo current in selectedResource)
					{
						string sourceFileName = Path.Combine(new string[]
						{
							GlobalVariant.Instance.UserResourceDir,
							current.path
						});
						// The target name is the title with any ".<resType>" removed, followed by
						// that extension once. For example, "a.mp4" with resType mp4 becomes
						// a.mp4.
						string text = Path.Combine(new string[]
						{
							selectedPath,
							current.title.Replace("." + current.resType, "") + "." + current.resType
						});
						bool flag = true;
						int num = 1;
						// When the name is taken, numbered names are tried from 1 upward, e.g.
						// a1.mp4, then a2.mp4, until a free one is found.
						do
						{
							if (File.Exists(text))
							{
								text = Path.Combine(new string[]
								{
									selectedPath,
									current.title.Replace("." + current.resType, "") + num.ToString() + "." + current.resType
								});
								flag = true;
							}
							else
							{
								flag = false;
							}
							num++;
						}
						while (flag);
						// A failed copy shows a message for that file and the loop continues with
						// the rest.
						try
						{
							File.Copy(sourceFileName, text);
						}
						catch (Exception)
						{
							MessageBox.Show(text + "拷贝文件失败");
						}
					}
				}
			}
		}
	}
}
