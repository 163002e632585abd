using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.Global;
using DorlaTo.ICore;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.ModelService.ResAction;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Read.Argment;
using DorlaTo.Read.Book;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Module;
using DorlaTo.Read.ResourceManager;
using DorlaTo.Read.ToolBar.Services;
using Unity;

namespace DorlaTo.Read.View
{
    /// <summary>
    /// The reader's handlers that the designer and the other parts wire up.
    /// </summary>
    public partial class FrmReadeView
    {
        #region 设计器按钮

        private void prePage_Click(object sender, EventArgs e) { bookCtrl.PrePage(); }

        private void button2_Click(object sender, EventArgs e) { bookCtrl.NextPage(); }

        /// <summary>
        /// Pen on, or back to turning pages.
        /// </summary>
        private void oprateState_Click(object sender, EventArgs e)
        {
            bookCtrl.SetOprateState(bookCtrl.OpreateState == BookOpreateState.BOOK_OPRATE_DRAW ? BookOpreateState.BOOK_OPRATE_ZOOM : BookOpreateState.BOOK_OPRATE_DRAW);
        }

        /// <summary>
        /// Free line or straight line.
        /// </summary>
        private void drawState_Click(object sender, EventArgs e)
        {
            _penlinetype = _penlinetype == LineType.FREELINE ? LineType.LINE : LineType.FREELINE;
            bookCtrl.SetDrawState(_penlinetype == LineType.FREELINE ? BookDrawState.FreeLine : BookDrawState.StraightLine);
        }

        private void drawParam_Click(object sender, EventArgs e) { DrawWin(); }

        private void loadResBtn_Click(object sender, EventArgs e) { ShowResource(ResType.myResource); }

        private void displaytoolbtn_Click(object sender, EventArgs e)
        {
            displaytoolbtn.Visible = false;
            bookCtrl.ShowToolbar();
        }

        private void FrmReadeView_Load_1(object sender, EventArgs e)
        {
            titleBar.Text = m_CurrentCommidity.MultimediaBookModel.commidity.com_name;
        }

        #endregion

        #region 书页事件

        private void bookCtrl_MinWindow(object sender, EventArgs e)
        {
            Form top = TopLevelControl as Form;
            if (top != null) top.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// The pages shown changed: their resources are put on them.
        /// </summary>
        private void bookCtrl_GetResourceList(object sender, EventArgs e)
        {
            string bookId = m_CurrentCommidity.MultimediaBookModel.commidity.id;
            foreach (int page in bookCtrl.ShownPages())
                foreach (resource res in dalRes.QueryResource(_uid, bookId, page) ?? new List<resource>())
                    bookCtrl.AddResource(ResourceVo.FromEntity(res));
        }

        private void bookCtrl_ResourceClick(object sender, ResourceClickEventArgs e)
        {
            _resrightvo = e.Resource;
            m_readerSvr.SelectResource(e.Resource);
        }

        private void bookCtrl_ResourceChanged(object sender, ResourceClickEventArgs e)
        {
            dalRes.UpdateResource(e.Resource);
            CommityService.Instance.Altered = true;
        }

        private void bookCtrl_DrawComplete(object sender, EventArgs e) { CommityService.Instance.Altered = true; }

        private void bookCtrl_DrawChanged(object sender, EventArgs e) { CommityService.Instance.Altered = true; }

        private void bookCtrl_DeleteShape(object sender, EventArgs e) { CommityService.Instance.Altered = true; }

        private void bookCtrl_OpenProcessWindow(object sender, EventArgs e) { ShowOpenProcessDlg(); }

        private void bookCtrl_ImportResource(object sender, EventArgs e) { WebEvent("addLoc"); }

        private void bookCtrl_ExportResource(object sender, EventArgs e)
        {
            using (ExportResourceDlg dlg = new ExportResourceDlg(tab))
                dlg.ShowDialog(this);
        }

        /// <summary>
        /// A hot zone was drawn: files chosen for it become a hot-zone resource of that area.
        /// </summary>
        private void bookCtrl_AddHotZone(object sender, ResourceClickEventArgs e)
        {
            bookCtrl.SetOprateState(laststatus);
            ResourceVo area = e.Resource;
            Charpter cp = GetCharpter(area.indexId, false, false)[0];
            using (OpenFileDialog op = new OpenFileDialog { InitialDirectory = _lastPath, RestoreDirectory = true })
            {
                if (op.ShowDialog() != DialogResult.OK) return;
                ResourceParam para = new ResourceParam
                {
                    BookModel = (BookModel)m_CurrentCommidity.MultimediaBookModel,
                    PageIndex = area.indexId,
                    ChapterId = cp.pid,
                    ChapterName = cp.label,
                    IsHotzone = 1,
                    Height = area.height,
                    Width = area.width,
                    X = area.x,
                    Y = area.y
                };
                using (FileCopyProcessView view = new FileCopyProcessView(op.FileNames, para, ""))
                {
                    view.AfterCreateResourceHandler += view_AfterCreateResourceHandler;
                    view.ShowDialog();
                }
            }
        }

        /// <summary>
        /// A resource made of the teacher's files: on the page and in the resource list.
        /// </summary>
        private void view_AfterCreateResourceHandler(object sender, DorlaTo.ModelService.ServiceEventArgs.ResourceEventArgs e)
        {
            if (e.ResVo == null) return;
            Invoke(new MethodInvoker(() =>
            {
                bookCtrl.AddResource(e.ResVo);
                ILocalResourceManager list = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(tab, FileDefineService.ReaderResSvr);
                if (list != null) list.Insert(e.ResVo);
                ReloadLocalResource(false);
                CommityService.Instance.Altered = true;
            }));
        }

        private void view_AfterCreateCartoonHandler(object sender, DorlaTo.ModelService.ServiceEventArgs.ResourceEventArgs e)
        {
            view_AfterCreateResourceHandler(sender, e);
        }

        #endregion

        #region 下载

        /// <summary>
        /// A network resource's preview window downloads it onto the page shown (as a chosen
        /// resource of the panels does).
        /// </summary>
        internal void DownloadNetResource(ResourceDownloadInfo info)
        {
            DownLoadRes(info);
        }

        /// <summary>
        /// A resource chosen in a resource panel (or dropped on the page) is downloaded onto the
        /// page: at its drop place, else at (150, 100) of the first page shown.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            Timer timer = (Timer)sender;
            timer.Stop();
            timer.Dispose();
            ResourceDownloadInfo info = timer.Tag as ResourceDownloadInfo;
            if (info == null || info.vo == null) return;
            XElement position = bookCtrl.DropResource() ?? new XElement("data", new XElement("x", 150), new XElement("y", 100),
                new XElement("height", 24), new XElement("width", 24), new XElement("index", _pages[0]));
            ResourceFileTaskInf task = m_readerSvr.AddDownLoadTask(info.vo.DownLoadUrl, info.vo.title, position, info.vo.format,
                m_CurrentCommidity, bookCtrl.GetPageMode(), _pages.ToArray());
            if (task != null) AddResourceFileTask(task);
        }

        /// <summary>
        /// Files dropped on the page become resources at the drop place.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            timer1.Tick -= timer1_Tick;
            string[] files = filelist == null ? null : filelist.Cast<object>().Select(f => f.ToString()).ToArray();
            filelist = null;
            XElement position = bookCtrl.DropResource();
            if (files == null || files.Length == 0 || position == null) return;
            int index = (int)position.Element("index");
            Charpter cp = GetCharpter(index, false, false)[0];
            ResourceParam para = new ResourceParam
            {
                BookModel = (BookModel)m_CurrentCommidity.MultimediaBookModel,
                PageIndex = index,
                ChapterId = cp.pid,
                ChapterName = cp.label,
                IsHotzone = 0,
                Height = 24,
                Width = 24,
                X = (double)position.Element("x"),
                Y = (double)position.Element("y")
            };
            using (FileCopyProcessView view = new FileCopyProcessView(files, para, ""))
            {
                view.AfterCreateResourceHandler += view_AfterCreateResourceHandler;
                view.ShowDialog();
            }
        }

        /// <summary>
        /// The dropped word's download marker on the page.
        /// </summary>
        private void createDownLoadIcon(Word word, XElement position, string resId, string parentid, string chapterid, string resTypeName, ref ResourceVo resourceVo)
        {
            int index = (int)position.Element("index");
            resourceVo = new ResourceVo
            {
                id = resId,
                title = word.title,
                filename = word.filename,
                resType = resTypeName,
                resFormat = "resource",
                parentid = parentid,
                chapterId = chapterid,
                indexId = index,
                x = (double)position.Element("x"),
                y = (double)position.Element("y"),
                width = 24,
                height = 24
            };
            bookCtrl.AddDownload(resourceVo);
        }

        /// <summary>
        /// Downloads the word's file from its first storage place onto the page.
        /// </summary>
        private void downLoadWord(Word word, List<WordDownloadStatus> robj, XElement position, string resId, string parentid, string chapterid, string resTypeName, ResourceVo resourceVo)
        {
            WordDownloadStatus place = robj == null ? null : robj.FirstOrDefault();
            if (place == null)
            {
                bookCtrl.DeleteDownload(resId, resourceVo.indexId);
                return;
            }
            ResourceFileTaskInf task = m_readerSvr.AddDownLoadTask(place.httpURL + place.relativeURL, word.title, position, resTypeName,
                m_CurrentCommidity, bookCtrl.GetPageMode(), _pages.ToArray());
            if (task != null) AddResourceFileTask(task);
        }

        #endregion

        #region 试题卡

        /// <summary>
        /// A new question card: a "tpc" resource of the first page shown.
        /// </summary>
        private void SetVoDefault(ResourceVo vo)
        {
            commidity c = m_CurrentCommidity.MultimediaBookModel.commidity;
            int index = _pages.Count > 0 ? _pages[0] : bookCtrl.GetCurrentPageIndex();
            Charpter cp = GetCharpter(index, false, false)[0];
            vo.id = MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPid("resource");
            vo.title = "试题卡";
            vo.resType = ResourceFormat.TOPIC;
            vo.resTypeName = "试题卡";
            vo.formatName = ResourceFormat.TOPIC;
            vo.resFormat = "resource";
            vo.indexId = index;
            vo.chapterId = cp.pid;
            vo.chapterName = cp.label;
            vo.x = 40;
            vo.y = 80;
            vo.width = vo.height = 24;
            vo.commidityId = c.id;
            vo.commidityPlatformId = c.platform_id;
            vo.bookName = c.com_name;
            vo.userPlatformId = _uid;
            vo.createTime = DateTime.Now.ToString("s");
            vo.lastChangeTime = vo.createTime;
        }

        /// <summary>
        /// Writes the card's questions to its file; a new card joins the page and the database.
        /// </summary>
        private void DownloadTopic(string topicJson, ResourceVo vo, bool isExist)
        {
            vo.filename = string.Format("{0}.{1}", vo.id, vo.resType);
            vo.path = Path.Combine("mbook_" + vo.commidityPlatformId, "resource", vo.filename);
            Directory.CreateDirectory(GlobalVariant.Instance.UserCurrentResDir);
            File.WriteAllText(Path.Combine(GlobalVariant.Instance.UserCurrentResDir, vo.filename), topicJson ?? string.Empty);
            vo.size = new FileInfo(Path.Combine(GlobalVariant.Instance.UserCurrentResDir, vo.filename)).Length;
            vo.lastChangeTime = DateTime.Now.ToString("s");
            if (isExist)
            {
                dalRes.UpdateResource(vo);
                bookCtrl.UpdateResource(vo);
            }
            else
            {
                dalRes.InsertResourceData(vo);
                bookCtrl.AddResource(vo);
                ILocalResourceManager list = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(tab, FileDefineService.ReaderResSvr);
                if (list != null) list.Insert(vo);
            }
            ReloadLocalResource(false);
            CommityService.Instance.Altered = true;
        }

        #endregion

        #region 其他

        /// <summary>
        /// The subject's own button: the experiment room (物理 106, 化学 107) or the new words
        /// (小学语文 100/140).
        /// </summary>
        private void InitSubjectButtons(BarBase bar)
        {
            commidity c = m_CurrentCommidity.CurrentMatOrAssModel == null ? null : m_CurrentCommidity.CurrentMatOrAssModel.commidity;
            bool testRoom = c != null && (c.subject_id == "106" || c.subject_id == "107");
            bool learnWord = c != null && c.subject_id == "100" && c.phase_id == "140";
            BottomToolBar teaching = bar as BottomToolBar;
            if (teaching != null) teaching.SetSubjectButton(testRoom, learnWord);
            else bar.ShowSubjectButton = testRoom || learnWord;
        }

        /// <summary>
        /// Starts the blackboard program (the branch's own way, see OpenBlackBord).
        /// </summary>
        private void ProcessBlackBoard()
        {
            OpenBlackBordMethod();
        }

        private void SetFullScreen()
        {
            if (TopLevel) WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Logs which book the reader opened.
        /// </summary>
        private void RecordRegister()
        {
            _logger.Info("打开书籍: " + icommitySvrName());
        }

        private static string icommitySvrName()
        {
            CurrentCommidity c = CommityService.Instance.CurrentCommidity;
            return c != null && c.MultimediaBookModel != null && c.MultimediaBookModel.commidity != null ? c.MultimediaBookModel.commidity.com_name : string.Empty;
        }

        /// <summary>
        /// Another module takes the main window: the reader's floating windows go with it, and
        /// come back when the reader does.
        /// </summary>
        private bool HostChanged(Form from, Form to)
        {
            bool shown = to == this;
            if (resource != null && !resource.IsDisposed) resource.Visible = shown;
            if (_bookthumbs != null && !_bookthumbs.IsDisposed && !shown) _bookthumbs.Hide();
            if (_frmChapter != null && !_frmChapter.IsDisposed && !shown) _frmChapter.Hide();
            return true;
        }

        /// <summary>
        /// Releases what the reader holds when it closes.
        /// </summary>
        private void DisposedReference()
        {
            if (m_readerSvr != null) m_readerSvr.Dispose();
            foreach (Form f in new Form[] { _frmChapter, _bookthumbs, resource, frmChineseWord })
                if (f != null && !f.IsDisposed) f.Dispose();
            if (frmResourceView1 != null && !frmResourceView1.IsDisposed) frmResourceView1.Close();
        }

        /// <summary>
        /// A resource of an icon group of another book opens in the viewer.
        /// </summary>
        private void OpenSubResource(ResourceVo vo, bool isLocal, Charpter chapter)
        {
            ShowResource(vo, isLocal);
        }

        /// <summary>
        /// 课件: the courseware list.
        /// </summary>
        private void openCourseware()
        {
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>().PerformClick("moduleCoursewareList");
        }

        /// <summary>
        /// 展台 (the visualiser): its program in the tool folder (as the curtain's and the
        /// spotlight's, SmallToolsManager), if it is installed.
        /// </summary>
        private void openMeasurement()
        {
            OpenTool("Measurement.exe");
        }

        /// <summary>
        /// 微视 (screen recording): its program in the tool folder, if it is installed.
        /// </summary>
        private void openRecorded()
        {
            OpenTool("Recorded.exe");
        }

        private void OpenTool(string exe)
        {
            string path = Path.Combine(Application.StartupPath, "tool", exe);
            if (File.Exists(path)) System.Diagnostics.Process.Start(path, _uid);
            else ErrorDialogShow(exe + " 未安装");
        }

        #endregion
    }
}
