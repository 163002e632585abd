/*
 * Shows a courseware document in a borderless, full-screen browser with minimize, close and
 * blackboard buttons. OnCommanBinding creates the browser, and OnShown builds the reader URL and
 * navigates to it. The URL comes from the relative file set by InitilData or ShowView, or else
 * from the courseware's default content file. The blackboard button stores this form's handle in
 * the view model and invokes the registered blackboard command. WM_COPYDATA messages carrying "-s
 * file -t title" text are parsed, and the named file is moved into the courseware directory only
 * if the target stays inside it.
 */
using DorlaTo.Platform.Core.Browser;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using DorlaTo.Teach.VModel;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Platform.ICore;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Global;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Common.Catelog;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.ResModel;
using app.common.mvvm;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using DorlaTo.BlackBord;

namespace DorlaTo.Teach.View
{
	public partial class FrmPlayer : FrmViewBase1<CoursewareViewModel>
    {
        #region Win32 API

        #region WM_COPYDATA

        /// <summary>
        /// Message id that DefWndProc routes to saveBlackBoardRes instead of to default handling.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Sequential ANSI layout lets m.GetLParam marshal the sender's struct; lpData is read as a
        /// null-terminated ANSI string, and cbData is not read here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;

            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
        #endregion

        #endregion

        /// <summary>
        /// Receives the warning written when a blackboard file's target path falls outside the
        /// courseware directory.
        /// </summary>
        private log4net.ILog _logger = log4net.LogManager.GetLogger("课件播放");
        private IBrowser web_view;
		/// <summary>
		/// The view model's title becomes the window text; ShowView may overwrite it later.
		/// </summary>
		public FrmPlayer(CoursewareViewModel viewModel):base(viewModel)
		{
			InitializeComponent();
            this.Text = viewModel.Title;
			Build();
		}

		public FrmPlayer() : this(new CoursewareViewModel())
		{ }

		/// <summary>
		/// The finalizer runs on the finalizer thread and calls Dispose(false), so managed
		/// controls, which may already be collected, are not touched.
		/// </summary>
		~FrmPlayer()
		{
			Dispose(false);
		}
        /// <summary>
        /// Set by createResource to the book found from the document's data.
        /// </summary>
        private DorlaTo.Model.CommidityModel.BookModel book;

        /// <summary>
        /// The command id is bound to the view model's handler here, and btnBackBoard_Click invokes
        /// that same id.
        /// </summary>
        protected override void OnEventRegister()
        {
            btnClose.Click += btnClose_Click;
            btnMin.Click += btnMin_Click;
            btnBackBoard.Click += btnBackBoard_Click;
            MyApp.CommandService.RegisterCommandID(StandardCommands.EditorPage.BlackboardEnter, "打开黑板", ViewModel.BlackboardEnter_click);
        }

        /// <summary>
        /// When this is null, OnShown opens the courseware's default content file instead.
        /// </summary>
        private string realtiveFile;
        public void InitilData(string file)
        {
            this.realtiveFile = file;
        }
        protected override void OnEventUnRegister()
        {
            btnMin.Click -= btnMin_Click;
            btnClose.Click -= btnClose_Click;
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.EditorPage.BlackboardEnter);
        }

        /// <summary>
        /// The browser is named after the form and fills the client area; being added after the
        /// designer buttons, it sits below them in z-order.
        /// </summary>
        protected override void OnCommanBinding()
		{
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;
            web_view.View.BackColor = Color.White;
            web_view.View.AllowDrop = false;
            web_view.View.Dock = DockStyle.Fill;
            this.Controls.Add(web_view.View);
            web_view.EnableDefaultFullscreen();
            web_view.Init();
		}

		/// <summary>
		/// Expects at least two parameters: [0] the window text and [1] the relative document path.
		/// Fewer throws IndexOutOfRangeException.
		/// </summary>
		public override void ShowView(params object[] paramters)
		{
			this.Text =paramters[0].ToString();
			this.realtiveFile = paramters[1].ToString();
			this.Show();
		}

        public override bool CloseView(params object[] paramters)
        {
            return base.CloseView(paramters);
        }

        void web_view_MessageReceivedEvent(string url, string msg)
        {
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Uses the full bounds of the form's current screen, not its working area, so the
            // borderless form covers the whole screen.
            this.Bounds = Screen.FromControl(this).Bounds;
            string absolute_path =  AppDomain.CurrentDomain.BaseDirectory;
            string relative_path = "assets/mbeditor/doc/reader-embed.xhtml";
            string query = "";

            // For example, realtiveFile "doc/a.xhtml" gives <base dir>\doc\a.xhtml; when it is
            // null, the path is <CoursewareDir>\<CoursewareID>\OEBPS\.core-editor-content.xhtml.
            string filepath = realtiveFile != null ? Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, realtiveFile) : Path.Combine(GlobalVariant.Instance.CoursewareDir, ViewModel.CoursewareID, @"OEBPS/.core-editor-content.xhtml");

            string doc_url = new Uri(filepath).ToString();

            BrowserUri browser_uri = new BrowserUri
            {
                AbsolutePath = absolute_path,
                RelativePath = relative_path + "#docUrl=" + doc_url,
                Query = query,
                CertPath = "chrome://uclass/content/"
            };

            web_view.Navigate(browser_uri);
        }

		protected override void OnImageInitial()
		{
            btnMin.SetImage(t=>t.NormalImage, ImageResource.teach_715_min_up);
            btnMin.SetImage(t => t.HoverImage, ImageResource.teach_715_min_over);
            btnClose.SetImage(t => t.NormalImage, ImageResource.teach_715_close_up);
            btnClose.SetImage(t => t.HoverImage, ImageResource.teach_715_close_over);

            btnBackBoard.SetImage(t => t.PushedImage, ImageResource.teach_preview715_blackbord_down);
            btnBackBoard.SetImage(t => t.NormalImage, ImageResource.teach_preview715_blackbord_up);
            btnBackBoard.SetImage(t => t.SelectedImage, ImageResource.teach_preview715_blackbord_up);
            btnBackBoard.SetImage(t => t.HoverImage, ImageResource.teach_preview715_blackbord_down);
        }

		protected override void OnImageDisposed()
        {
            btnMin.SetImage(t => t.NormalImage, null);
            btnMin.SetImage(t => t.HoverImage, null);
            btnClose.SetImage(t => t.NormalImage, null);
            btnClose.SetImage(t => t.HoverImage, null);

            btnBackBoard.SetImage(t => t.PushedImage, null);
            btnBackBoard.SetImage(t => t.NormalImage, null);
            btnBackBoard.SetImage(t => t.SelectedImage, null);
            btnBackBoard.SetImage(t => t.HoverImage, null);

		}

        private void btnMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 打开黑板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackBoard_Click(object sender, EventArgs e)
        {
            // Stores this form's handle in the view model before the command runs, so the command
            // handler can read it.
            ViewModel.handler = Handle.ToInt32();
            MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.BlackboardEnter, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseView();
        }

        /// <summary>
        /// WM_COPYDATA is handled here and not passed to base.DefWndProc; every other message gets
        /// default handling.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    saveBlackBoardRes(m);
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        private void saveBlackBoardRes(Message m)
        {

            COPYDATASTRUCT mystr = new COPYDATASTRUCT();
            Type mytype = mystr.GetType();

            // Marshals the unmanaged struct at LParam into a managed COPYDATASTRUCT.
            mystr = (COPYDATASTRUCT)m.GetLParam(mytype);

            if (mystr.lpData != null)
            {
                // Input that does not match the pattern yields empty strings; Path.GetFileName("")
                // is "", which File.Exists reports as missing, so nothing is moved.
                var tuple = getBlackParam(mystr.lpData.Trim());
                string filename = tuple.Item1;
                string title = tuple.Item2;
                deleteTempBdFile(filename);
                
            }
        }
        /// <summary>
        /// Requests the document data and proceeds only when it has exactly three entries, using
        /// [1] as the book id and [2] as the chapter id. It then finds that chapter in the book's
        /// catalog and creates a resource at a fixed 20x20 box at (15,15) on the chapter's page.
        /// </summary>
        private void createResource(string filename,string title)
        {
            (CommityService.Instance as CommityService).GetDocData(ViewModel.Model, new Action<List<string>>(docData =>
            {
                if (docData != null && docData.Count == 3)
                {
                    string bookID = docData[1];
                    var chapterId = docData[2];
                    if (!string.IsNullOrWhiteSpace(bookID))
                    {
                        book = CommityService.Instance.FindCommityByid(bookID);
                        if (book != null)
                        {
                            var list = CatelogHelper.GetInstance().LoadBookCatelog(book.UserCurrentChapter);
                            var charpter = list.FirstOrDefault(d => d.pid == chapterId);

                            var pageNumber = charpter.pageNumber;

                            ResourceParam resParam = new ResourceParam()
                            {
                                IsHotzone = 0,
                                X = 15,
                                Y = 15,
                                Width = 20,
                                Height = 20,
                                PageIndex = pageNumber,
                                ChapterId = charpter.NodeId,
                                ChapterName = charpter.NodeName,
                                Title = title,
                                BookModel = book,
                            };

                            ResourceService resService = new ResourceService();
                            resService.CreateResourcesWithProgress(new string[] { filename.Trim() }, resParam, null);
                        }
                    }
                }
            }));
        }

        private Tuple<string, string> getBlackParam(string str)
        {
            // The first group is greedy, so it ends at the last whitespace-delimited "-t". For
            // example, "-s x.png -t Notes" gives ("x.png", "Notes").
            var regex = new Regex(@"^-s\s+([\s\S]*)\s+-t\s+([\s\S]*)$", RegexOptions.IgnorePatternWhitespace);
            var mtc = regex.Match(str);
            if (mtc == null || !mtc.Success)
            {
                // Regex.Match does not return null; the empty pair is the failure result.
                return new Tuple<string, string>("", "");
            }
            return new Tuple<string, string>(mtc.Groups[1].ToString(), mtc.Groups[2].ToString());
        }

        /// <summary>
        /// Only the file-name part is checked for existence, relative to the working directory. The
        /// target joins CoursewareDir and the whole argument by plain concatenation, so "D:\cw\"
        /// with "a.png" gives "D:\cw\a.png".
        /// </summary>
        private void deleteTempBdFile(string file)
        {
            string _file = Path.GetFileName(file);
            if (File.Exists(_file))
            {
                string target = GlobalVariant.Instance.CoursewareDir + file;
                // Refuses targets that resolve outside CoursewareDir, such as names containing
                // "..\" segments, and leaves the file where it is.
                if (!isInsideDir(GlobalVariant.Instance.CoursewareDir, target))
                {
                    _logger.Warn("黑板文件路径无效: " + file);
                    return;
                }
                FileHelper.MoveFile(_file, target);
            }
        }

        /// <summary>
        /// Both paths are fully resolved, and the root gets a trailing separator so that "D:\cw2\x"
        /// is not counted as inside "D:\cw". The comparison ignores case, an empty baseDir means
        /// the current directory, and any resolution error returns false.
        /// </summary>
        private static bool isInsideDir(string baseDir, string path)
        {
            try
            {
                string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    root += Path.DirectorySeparatorChar;
                }
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
	}
}
