/*
 * Shows a video list for the book open in a given reader, inside a form with paging and keyword
 * search. Each query runs on a BackgroundWorker: the default list is fetched by the ids of the
 * reader's smallest chapter nodes, and keyword search goes through VideoSearchService. FillData
 * then switches to the UI thread to show either a paged grid of video tiles or a message panel.
 * Which query a page change repeats depends on the _searching flag, which the search button sets
 * and the search info panel's Back event clears. The static string helper is created lazily and
 * disposed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Bookshelf;
using DorlaTo.Common;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.ICore.IReader;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Controls.CustomButton;
using DorlaTo.Read.Controls.CustomPageControls;
using DorlaTo.Read.Module;
using DorlaTo.Read.Service;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Read.View;

namespace DorlaTo.Read.VideoCenter
{
	public class FrmVideoCenter : FrmVideoBase
	{
		/// <summary>
		/// Only reads and writes the backing list. Nothing in this form reads it when building
		/// queries.
		/// </summary>
		public List<Charpter> Chapters
		{
			get
			{
				return this._chapters;
			}
			set
			{
				this._chapters = value;
			}
		}

		/// <summary>
		/// Runs only the base setup, so no controls are created and no handlers are attached.
		/// </summary>
		public FrmVideoCenter()
			: base(ImageResource.read_Videocenter, ResHelper.GetStringValue("FrmVideo.text", "视频中心"))
		{
		}

		public FrmVideoCenter(string readerbz, CurrentCommidity commidity, List<Charpter> chapters)
			: base(ImageResource.read_Videocenter, ResHelper.GetStringValue("FrmVideo.text", "视频中心"))
		{
			// The order matters here. InitializeComponent creates pageCtrl and searchBtn before
			// Registor attaches to them, and Inital creates _infopanel before ToEmptyView uses it.
			this.InitializeComponent();
			this._readerbz = readerbz;
			this._commidity = commidity;
			this._chapters = chapters;
			this.Registor();
			this.LoadImage();
			this.Inital();
			this.pnlcontent.Visible = false;
			this.ToEmptyView("正在查找视频");
			// A one-shot timer delays the first query by 3000 ms. Its tick handler disables it
			// before loading page 1.
			Timer timer = new Timer
			{
				Interval = 3000,
				Enabled = true
			};
			timer.Tick += this._timerInintDate_Tick;
		}

		private void _timerInintDate_Tick(object sender, EventArgs e)
		{
			(sender as Timer).Enabled = false;
			this.GetVideoList(new PageInfo("", 1, 6));
		}

		public void VideoRefresh()
		{
			this.GetVideoList(new PageInfo("", 1, 6));
		}

		/// <summary>
		/// Runs on the worker thread and uses only pn from the argument. Chapter ids are recomputed
		/// here, the page size is fixed at 6, and phase and subject come from the global book
		/// attributes.
		/// </summary>
		private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			PageInfo pageInfo = (PageInfo)e.Argument;
			VideoModel rev = VideoSearchService.GetVideoList(this.GetChapterIds(), pageInfo.pn, 6, GlobalVariant.Instance.MbookAttribute.phase_id, GlobalVariant.Instance.MbookAttribute.subject_id, "4");
			this.FillData(rev);
		}

		private void Registor()
		{
			base.FormClosed += new FormClosedEventHandler(this.FrmResource_FormClosed);
			this.pageCtrl.SizeChanged += new EventHandler(this.pageCtrl_SizeChanged);
			this.pageCtrl.PageChange += new EventHandler<PageChangeArgs>(this.pageCtrl_PageChange);
			this.pageCtrl.VisibleChanged += new EventHandler(this.pageCtrl_VisibleChanged);
			this.searchBtn.MouseDown += new MouseEventHandler(this.searchBtn_MouseDown);
		}

		/// <summary>
		/// Runs from both FormClosed and Dispose. In .NET, removing a handler that is already
		/// detached does nothing, so the second call has no effect.
		/// </summary>
		private void UnRegistor()
		{
			base.FormClosed -= new FormClosedEventHandler(this.FrmResource_FormClosed);
			this.pageCtrl.SizeChanged -= new EventHandler(this.pageCtrl_SizeChanged);
			this.pageCtrl.PageChange -= new EventHandler<PageChangeArgs>(this.pageCtrl_PageChange);
			this.pageCtrl.VisibleChanged -= new EventHandler(this.pageCtrl_VisibleChanged);
			this.searchBtn.MouseDown -= new MouseEventHandler(this.searchBtn_MouseDown);
		}

		private void FrmResource_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.UnRegistor();
			// Sets the shared static helper to null, so the next access to ResHelper creates a new
			// one.
			FrmVideoCenter.ResHelper_Dispose();
		}

		private void AdjustPageControl()
		{
			// Centers the pager horizontally and keeps its Y. For example, a form width of 414 and
			// a pager width of 189 give x = 112.
			this.pageCtrl.Location = new Point((base.Width - this.pageCtrl.Width) / 2, this.pageCtrl.Location.Y);
		}

		private void AddErrorPanel()
		{
			// The panel sits at y 48, below the search row. It stays hidden until ToEmptyView
			// shows it.
			this._infopanel = new UCErrorPanl(string.Empty, ErrorType.NORMAL, "");
			this._infopanel.Size = new Size(base.Width, this._infopanel.Height);
			this._infopanel.Location = new Point(0,48);
			this._infopanel.Visible = false;
			Controls.Add(this._infopanel);
		}

		private void AddSearchInfoPanel()
		{
			this._searchinfopanel.Size = new Size(base.Width, 30);
			this._searchinfopanel.Location = new Point(0, 45);
			base.Controls.Add(this._searchinfopanel);
			this._searchinfopanel.Visible = false;
			this._searchinfopanel.BackColor = Color.Transparent;
			// Back returns the form to chapter mode. No new query is issued.
			this._searchinfopanel.Back += this._searchinfopanel_Back;
		}

		private void Inital()
		{
			// Id -1 marks an "all" media-type entry.
			this._mediatype = new sys_dic
			{
				id = -1,
				dic_name = FrmVideoCenter.ResHelper.GetStringValue("frmResource.All", "全部")
			};
			this.AddSearchInfoPanel();
			this.AddErrorPanel();
			this.AdjustPageControl();
			this._readBookSvr = new ReadBookServiceHelper(this._readerbz);
		}

		private void LoadImage()
		{
			this.searchBtn.NormalImage = ImageResource.read_frmResource_srch_btn;
			this.searchBtn.DownImage = ImageResource.read_frmResource_srch_btn_down;
			this.searchBtn.OverImage = ImageResource.read_frmResource_srch_btn_over;
		}

		/// <summary>
		/// Shows the message panel but leaves pnlcontent alone, so callers hide or move the content
		/// themselves.
		/// </summary>
		public void ToEmptyView(string msg)
		{
			this._infopanel.SetInfomation(msg, ErrorType.NORMAL, "");
			this._infopanel.Visible = true;
		}

		private void ClearView()
		{
			this.pageCtrl.SetPage(1, 1);
			this._curindex = 1;
			this._pagecount = 1;
		}

		public void SetPageControl(int count, int index)
		{
			this.pageCtrl.SetPage(count, index);
		}

		/// <summary>
		/// Collects the smallest-level nodes of every page in the reader and joins their pid values
		/// with commas. For example, pids 12 and 15 give "12,15", and a reader with no nodes gives
		/// "". It is called from the worker thread in bw_DoWork.
		/// </summary>
		private string GetChapterIds()
		{
			IReaderData readerData = BookReaderManager.Instance.GetInterface<IReaderData>(this._readerbz, FileDefineService.ReaderDataSvr);
			List<Charpter> list = new List<Charpter>();
			foreach (int PageIndex in readerData.Pages)
			{
				Charpter[] minLevelNodes = readerData.GetMinLevelNodes(PageIndex);
				if (Enumerable.Count<Charpter>(minLevelNodes) > 0)
				{
					list.AddRange(minLevelNodes);
				}
			}
			string chapterIds = "";
			using (List<Charpter>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Charpter charpter = enumerator.Current;
					if (chapterIds.Length > 0)
					{
						chapterIds = string.Format("{0},{1}", chapterIds, charpter.pid);
					}
					else
					{
						chapterIds = string.Format("{0}", charpter.pid);
					}
				}
			}
			return chapterIds;
		}

		/// <summary>
		/// Replaces all tiles. Each tile is 161×155 with a 25 px left margin, and the flow panel
		/// wraps them into rows.
		/// </summary>
		private void SetVideoItem(VideoModel rev)
		{
			this.pnlcontent.Controls.Clear();
			foreach (VideoChapterModel videoChapterModel in rev.dataList)
			{
				UCVideoItem ucvideoItem = new UCVideoItem(videoChapterModel.video_name, videoChapterModel.video_id);
				ucvideoItem.Size = new Size(161, 155);
				ucvideoItem.Margin = new Padding(25, 17, 0, 5);
				this.pnlcontent.Controls.Add(ucvideoItem);
			}
		}

		/// <summary>
		/// Puts the content panel directly below the message panel. With the panel's default height
		/// of 155, the content starts at y 203, and its height leaves 10 px at the bottom.
		/// </summary>
		private void SetTuiJianVideo(VideoModel rev)
		{
			this.pnlcontent.Visible = true;
			this.pnlcontent.Location = new Point(0, 48 + this._infopanel.Height);
			this.pnlcontent.Size = new Size(base.Width, base.Height - this._infopanel.Height - 48 - 10);
			this.pnlcontent.Controls.Clear();
			foreach (VideoChapterModel videoChapterModel in rev.dataList)
			{
				UCVideoItem ucvideoItem = new UCVideoItem(videoChapterModel.video_name, videoChapterModel.video_id);
				ucvideoItem.Size = new Size(161, 155);
				ucvideoItem.Margin = new Padding(25, 17, 0, 5);
				this.pnlcontent.Controls.Add(ucvideoItem);
			}
		}

		private void GetTuiJianVideoList(PageInfo pi)
		{
			System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
			backgroundWorker.DoWork += this.bw1_DoWork;
			backgroundWorker.RunWorkerAsync(pi);
		}

		/// <summary>
		/// Asks for the recommended list with empty id filters. It appends tiles without clearing
		/// the ones already in the panel.
		/// </summary>
		private void bw1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			PageInfo pageInfo = (PageInfo)e.Argument;
			VideoModel tuiJianVideoList = VideoSearchService.GetTuiJianVideoList("", pageInfo.pn, 6, "", "", "4");
			foreach (VideoChapterModel videoChapterModel in tuiJianVideoList.dataList)
			{
				UCVideoItem ucvideoItem = new UCVideoItem(videoChapterModel.video_name, videoChapterModel.video_id);
				ucvideoItem.Size = new Size(161, 155);
				ucvideoItem.Margin = new Padding(25, 17, 0, 5);
				this.pnlcontent.Controls.Add(ucvideoItem);
			}
		}

		/// <summary>
		/// Content starts at y 48, and 40 px are left free at the bottom for the pager.
		/// </summary>
		private void SetTuiJianVideoEx()
		{
			this.pnlcontent.Visible = true;
			this.pnlcontent.Location = new Point(0, 48);
			this.pnlcontent.Size = new Size(base.Width, base.Height - 48 - 40);
		}

		/// <summary>
		/// Called from worker threads and marshals all UI work through Invoke. A null result and a
		/// result with a zero count both reset paging to 1/1 and show the message with the extra
		/// hint lines. A result with recommend == 1 does the same and then lists the returned
		/// videos below the message.
		/// </summary>
		private void FillData(VideoModel rev)
		{
			base.Invoke(new MethodInvoker(delegate()
				                            {
					                            if (rev == null)
					                            {
													this.pageCtrl.SetPage(1, 1);
					                            this._curindex = 1;
					                            this._pagecount = 1;
					                            this.pnlcontent.Visible = false;
					                            this._infopanel.IsMoreString = true;
					                            this.ToEmptyView("很抱歉,没有查找到相关视频");
					                            }
					                            else if (rev.pagedata != null && rev.pagedata._APP_RESULT_COUNT == 0)
					                            {
						                            this.pageCtrl.SetPage(1, 1);
						                            this._curindex = 1;
						                            this._pagecount = 1;
						                            this.pnlcontent.Visible = false;
						                            this._infopanel.IsMoreString = true;
						                            this.ToEmptyView("很抱歉,没有查找到相关视频");
					                            }
					                            else
					                            {
					                            if (rev.recommend == 1)
					                            {
						                            this.pageCtrl.SetPage(1, 1);
						                            this._curindex = 1;
						                            this._pagecount = 1;
						                            this.pnlcontent.Visible = false;
						                            this._infopanel.IsMoreString = true;
						                            this.ToEmptyView("很抱歉,没有查找到相关视频");
						                            this.SetTuiJianVideo(rev);
					                            }
					                            else
					                            {
					                            // This branch reads rev.pagedata, so the result must
					                            // carry paging data.
					                            this._infopanel.Visible = false;
					                            this.pnlcontent.Visible = true;
					                            this.SetTuiJianVideoEx();
					                            // Page count is the ceiling of count/6. For example,
					                            // 13 results give 13/6 = 2 with a remainder of 1, so
					                            // 3 pages.
					                            int pageCount = rev.pagedata._APP_RESULT_COUNT / 6;
					                            if (rev.pagedata._APP_RESULT_COUNT % 6 > 0)
					                            {
						                            pageCount++;
					                            }
					                            this.pageCtrl.SetPage(pageCount, rev.pagedata._APP_P_NO);
					                            this._curindex = rev.pagedata._APP_P_NO;
					                            this._pagecount = pageCount;
					                            this.SetVideoItem(rev);
					                            }
					                            }
				                            }));
		}

		/// <summary>
		/// Each call creates a new worker, so several queries can overlap. Whichever finishes last
		/// sets the view.
		/// </summary>
		private void GetVideoList(PageInfo pi)
		{
			System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
			backgroundWorker.DoWork += this.bw_DoWork;
			backgroundWorker.RunWorkerAsync(pi);
		}

		private void SearchByKeyword(PageInfo pi)
		{
			System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
			backgroundWorker.DoWork += this.bw_DoWork1;
			backgroundWorker.RunWorkerAsync(pi);
		}

		/// <summary>
		/// Uses pageInfo.video as the search text.
		/// </summary>
		private void bw_DoWork1(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			PageInfo pageInfo = (PageInfo)e.Argument;
			this.SearchVideo(pageInfo.video, pageInfo.pn, 6);
		}

		private void SearchVideo(string name, int pn, int rn)
		{
			VideoModel rev = VideoSearchService.SearchVideoList(name, pn, rn);
			this.FillData(rev);
		}

		/// <summary>
		/// While a keyword search is active, paging repeats the stored keyword. Otherwise it
		/// reloads the chapter-based list at the chosen index.
		/// </summary>
		private void pageCtrl_PageChange(object sender, PageChangeArgs e)
		{
			if (this._searching)
			{
				this.SearchByKeyword(new PageInfo(this._keyword, e.Index, 6));
				return;
			}
			this.GetVideoList(new PageInfo(this.GetChapterIds(), e.Index, 6));
		}

		private void pageCtrl_SizeChanged(object sender, EventArgs e)
		{
			this.AdjustPageControl();
		}

		/// <summary>
		/// An empty keyword is ignored. Otherwise the keyword is stored so that later page changes
		/// search with it, the search info panel is shown, and page 1 is requested.
		/// </summary>
		private void searchBtn_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.searchBox.Keywrod.Length == 0)
			{
				return;
			}
			this._searching = true;
			this._searchinfopanel.Visible = true;
			this._searchinfopanel.BringToFront();
			this._keyword = this.searchBox.Keywrod;
			this.SearchByKeyword(new PageInfo(this._keyword, 1, 6));
		}

		private void pageCtrl_VisibleChanged(object sender, EventArgs e)
		{
			// The 100 ms timer defers the redraw until after the visibility change. The tick
			// handler stops and disposes each timer.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += new EventHandler(this.tmptimer_Tick);
			timer.Start();
		}

		private void tmptimer_Tick(object sender, EventArgs e)
		{
			base.Refresh();
			Timer timer = sender as Timer;
			int index = this.pageCtrl.Index;
			int count = this.pageCtrl.Count;
			// Moves the pager through a different count and index before restoring the saved
			// values, so it redraws with the current state.
			this.pageCtrl.SetPage(9, 3);
			this.pageCtrl.SetPage(count, index);
			timer.Stop();
			timer.Enabled = false;
			timer.Dispose();
		}

		private void _searchinfopanel_Back(object sender, EventArgs e)
		{
			// Leaves the pager and tiles of the last search in place.
			this._searching = false;
			this._infopanel.Visible = false;
			this._searchinfopanel.Visible = false;
			this._searchinfopanel.Visible = false;
		}

		/// <summary>
		/// A single helper is shared by all instances and created on first access. The base
		/// constructor call uses it, so it can be created before any instance field is set.
		/// </summary>
		private static StringDataHelper ResHelper
		{
			get
			{
				if (FrmVideoCenter._resHelper == null)
				{
					FrmVideoCenter._resHelper = new StringDataHelper("frmResource");
				}
				return FrmVideoCenter._resHelper;
			}
		}

		private static void ResHelper_Dispose()
		{
			if (FrmVideoCenter._resHelper != null)
			{
				FrmVideoCenter._resHelper.Dispose();
			}
			FrmVideoCenter._resHelper = null;
		}

		/// <summary>
		/// Outside design mode, this adds window style bits when MaximizeBox or MinimizeBox is set.
		/// It always adds one extended style bit.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				if (!this.DesignMode)
				{
					if (this.MaximizeBox)
					{
						createParams.Style |= 65536;
					}
					if (this.MinimizeBox)
					{
						createParams.Style |= 131072;
					}
					createParams.ExStyle |= 33554432;
				}
				return createParams;
			}
		}

		protected override void Dispose(bool disposing)
		{
			this.UnRegistor();
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pageCtrl = new ReaderPageCtrl();
			this.searchBox = new CustomTextBox();
			this.searchBtn = new ThreeTypeButton(this.components);
			this.pnlcontent = new FixedBackgroundFlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchBtn)).BeginInit();
			base.SuspendLayout();
			this.closeBtn.Location = new Point(370, 9);
			this.pageCtrl.Anchor = AnchorStyles.Bottom;
			this.pageCtrl.BackColor = Color.Transparent;
			this.pageCtrl.Count = 1;
			this.pageCtrl.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.pageCtrl.Index = 1;
			this.pageCtrl.Location = new Point(90, 625);
			this.pageCtrl.Margin = new Padding(2);
			this.pageCtrl.MaxDisplayPage = 3;
			this.pageCtrl.Name = "pageCtrl";
			this.pageCtrl.Size = new Size(189, 25);
			this.pageCtrl.TabIndex = 9;
			this.searchBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.searchBox.BackColor = Color.Transparent;
			this.searchBox.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.searchBox.Location = new Point(139, 9);
			this.searchBox.Margin = new Padding(2);
			this.searchBox.Name = "searchBox";
			this.searchBox.Size = new Size(172, 27);
			this.searchBox.TabIndex = 20;
			this.searchBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.searchBtn.BackColor = Color.Transparent;
			this.searchBtn.DownImage = null;
			this.searchBtn.Label = "";
			this.searchBtn.Location = new Point(311, 9);
			this.searchBtn.Margin = new Padding(2);
			this.searchBtn.Name = "searchBtn";
			this.searchBtn.NormalImage = null;
			this.searchBtn.OverImage = null;
			this.searchBtn.Size = new Size(32, 27);
			this.searchBtn.SizeMode = PictureBoxSizeMode.StretchImage;
			this.searchBtn.TabIndex = 21;
			this.searchBtn.TabStop = false;
			this.pnlcontent.AutoScroll = true;
			this.pnlcontent.AutoScrollMinSize = new Size(100, 120);
			this.pnlcontent.BackColor = Color.White;
			this.pnlcontent.DrawLineImage = null;
			this.pnlcontent.Location = new Point(1, 48);
			this.pnlcontent.LogonImage = null;
			this.pnlcontent.Margin = new Padding(2, 3, 2, 3);
			this.pnlcontent.Name = "pnlcontent";
			this.pnlcontent.Size = new Size(412, 560);
			this.pnlcontent.TabIndex = 22;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(414, 661);
			base.Controls.Add(this.pnlcontent);
			base.Controls.Add(this.searchBtn);
			base.Controls.Add(this.searchBox);
			base.Controls.Add(this.pageCtrl);
			base.DoubleBuffered = true;
			base.Name = "FrmVideoCenter";
			base.ShowInTaskbar = false;
			this.Text = "FrmResource";
			base.Controls.SetChildIndex(this.pageCtrl, 0);
			base.Controls.SetChildIndex(this.searchBox, 0);
			base.Controls.SetChildIndex(this.searchBtn, 0);
			base.Controls.SetChildIndex(this.closeBtn, 0);
			base.Controls.SetChildIndex(this.pnlcontent, 0);
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchBtn)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private sys_dic _mediatype;

		private frmResSearch_aldadexzymy _searchFrm;

		private bool _dispschfrm;

		private TwoTypeButton _selectedbtn;

		private static StringDataHelper _resHelper;

		private System.ComponentModel.IContainer components;

		private ReaderPageCtrl pageCtrl;

		private CustomTextBox searchBox;

		private ThreeTypeButton searchBtn;

		private log4net.ILog _logger = log4net.LogManager.GetLogger("moduleReader");

		private string _readerbz = string.Empty;

		private FixedBackgroundFlowLayoutPanel pnlcontent;

		private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

		private ReaderService _service = ReaderService.Instance;

		private CurrentCommidity _commidity;

		private string _keyword = string.Empty;

		private UCErrorPanl _infopanel;

		private ReadBookServiceHelper _readBookSvr;

		private SearchInfoPanel _searchinfopanel = new SearchInfoPanel("", "");

		private int _curindex = 1;

		private int _pagecount = 1;

		private bool _searching;

		private List<Charpter> _chapters = new List<Charpter>();
	}
}
