/*
 * A WinForms user control that hosts an embedded browser page for lesson preparation and turns the
 * page's script messages into native dialogs. On Load, InitWebView creates the browser, subscribes
 * to its messages and navigates to a local HTML page. When the page posts "ready", FillData loads
 * the chapter catalog of the current book and posts it back as a "loadchapter" command. Every
 * other message is parsed as a JSON command whose action selects a dialog, run on the UI thread
 * through Invoke. The fields book, chapters, frmc and dlg are shared across these handlers, and
 * picking a book in the selection dialog replaces book and refills the page.
 */
using DorlaTo.Platform.Core.Browser;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Json;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.Teach.Controls;
using DorlaTo.Teach.View;
using DorlaTo.Teach.VModel;
using DorlaTo.Teach.NewCour;
using Newtonsoft.Json;
using log4net;

namespace DorlaTo.Teach.NetDriver
{
    public class UCNewCour : UserControl, IUcView
    {
        /// <summary>
        /// Used only to log a warning when handling a page message throws.
        /// </summary>
        private ILog _logger = LogManager.GetLogger("moduleTeach");
        private IBrowser web_view;
        /// <summary>
        /// Set only when the book selection dialog closes with a new id. Handlers that read
        /// book.commidity therefore need a book to have been chosen first.
        /// </summary>
        private BookModel book;
        /// <summary>
        /// The one courseware editor opened by NewCourseware. It is kept so that a repeat request
        /// brings it to the front, and its Disposed handler clears it.
        /// </summary>
        private FrmCourseware frmc;
        /// <summary>
        /// Catalog loaded by FillData; action handlers look up the chapter sent by the page here by
        /// its pid.
        /// </summary>
        private List<Charpter> chapters;
        /// <summary>
        /// Book selection form, reused for as long as it is not disposed.
        /// </summary>
        private FrmSelectBook dlg;
        private System.ComponentModel.IContainer components = null;
        #region IView成员
        //界面数据模型定义
        public UcViewModel UcModel
        {
            // Every instance reports the same model value, UcViewModel.NewCour.
            get { return UcViewModel.NewCour; }
        }
        /// 显示视图
        /// </summary>
        public void ShowView()
        {
            this.Show();
            this.BringToFront();
        }

        /// 隐藏视图
        /// </summary>
        public void HideView()
        {

            this.Hide();
        }

        /// 视图是否被释放
        /// </summary>
        public bool ViewDisposed
        {
            get { return IsDisposed; }
        }

        public void ViewDispose()
        {
            // Runs through the override below, which disposes components and then the base control
            // with its child controls.
            Dispose(true);
        }
        public string KeyWord { get; set; }
        public void QueryResult()
        {
        }

        #endregion
        public UCNewCour()
        {
            InitializeComponent();
            // The browser is not created here; it is created later, in the Load handler wired by
            // this call.
            registerEvent();
        }

        private void registerEvent()
        {
            Load += (o, e) => InitWebView();
            Disposed += (o, e) => unRegisterEvent();
        }

        /// <summary>
        /// 初始化web_view
        /// </summary>
        private void InitWebView()
        {
            // The browser is keyed by the control's Name, which InitializeComponent sets to
            // "NewCour".
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            // Subscribing before Navigate means a "ready" message sent while the page loads
            // already has a handler.
            web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;
            web_view.View.BackColor = System.Drawing.Color.White;
            web_view.View.AllowDrop = false;
            web_view.View.Dock = DockStyle.Fill;
            // Added as a child filling the control, so it is disposed together with the control.
            this.Controls.Add(web_view.View);
            web_view.Init();
            BrowserUri pageInfo=null;
            // The query is empty when no book is set. Otherwise bookPath is the folder of the
            // current chapter, e.g. "C:\books\b1\ch1.xml" gives "bookPath=C:\books\b1".
            if (book == null)
            {
                pageInfo = new BrowserUri
                {
                    AbsolutePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory),
                    RelativePath = "assets\\NewCour\\NewCour.html",
                    Query = "",
                    Symbol = "#",
                    CertPath = "chrome://uclass/content/"
                };
            }
            else
            {
                pageInfo = new BrowserUri
                {
                    AbsolutePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory),
                    RelativePath = "assets\\NewCour\\NewCour.html",
                    Query = string.Format("bookPath={0}", Path.GetDirectoryName(book.UserCurrentChapter)),
                    Symbol = "#",
                    CertPath = "chrome://uclass/content/"
                };
            }
            web_view.Navigate(pageInfo);
        }

        private void unRegisterEvent()
        {
            Load -= (o, e) => InitWebView();
            Disposed -= (o, e) => unRegisterEvent();
        }
        /// <summary>
        /// 接收到js消息对象
        /// </summary>
        private void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            //获取资源
            if (messageBody == "ready")
            {
                // If no book is set yet, nothing is sent and the page's chapter list stays empty
                // until a book is picked.
                if (book != null) FillData(book.UserCurrentChapter);
            }
            else
            {
                // Any body other than "ready" is treated as a JSON command.
                OnRecieveMessage(messageBody);
            }
        }
        public void FillData(String path)
        {
            // Replaces the previous list, so later pid lookups always search the book last filled.
            chapters = CatelogHelper.GetInstance().LoadBookCatelog(path);
            // The page receives {"action":"loadchapter","arguments":[chapters, cover file name]},
            // serialized by DynamicJsonObject.ToString.
            dynamic data = new DynamicJsonObject();
            data.action = "loadchapter";
            // Dereferences book, so callers must pass a non-null book; both call sites check for
            // this first.
            data.arguments = new object[] { chapters, book.ConverFullFileName };
            string str = data.ToString();
            web_view.PostWebPageMessage(str);
        }

        /// <summary>
        /// 打开备课
        /// </summary>
        /// <returns></returns>
        public int OpenBook()
        {
            // Return codes: -1 when there is no service or no book, 0 when the book cannot be
            // opened, and 1 once it is opened, whether or not a view is then shown.
            if (CommityService.Instance == null) return -1;
            BookModel bookmodel = book;
            if (null == bookmodel) return -1;
            // A book that cannot be opened yet gives 0 and is not opened.
            if (!CommityService.Instance.CanOpenCommity(bookmodel))
            {
                return 0;
            }
            CommityService.Instance.OpenCommity(bookmodel);
            //打开电子教材的进入章节阅读
            if (CommityService.Instance.ShouldShow(bookmodel))
            {
                String readName = null;
                IMainViewService service = null;
                // These content_type values, or a multimedia com_type, go to the "moduleOpenXtz"
                // view through HomeWorkUI. Any other book goes to "moduleReader", opened by
                // clicking that module in the main view service.
                if (bookmodel.commidity.content_type == 470 ||
                    bookmodel.commidity.com_type == (long)ECOMITYTYPE.MULTIMEDIA ||
                    bookmodel.commidity.content_type == 904 ||
                    bookmodel.commidity.content_type == 1100)
                {
                    readName = "moduleOpenXtz";
                    service = MyApp.ServiceLocator.GetInstance<IMainViewService>();
                    // Any view already open under this name is closed before the new one is
                    // opened.
                    CloseReaderView(readName);
                    MyApp.Facade.UILayer().HomeWorkUI.OpenXtzView();
                }
                else
                {
                    readName = "moduleReader";
                    service = MyApp.ServiceLocator.GetInstance<IMainViewService>();
                    CloseReaderView(readName);
                    service.PerformClick(readName);
                }
            }
            return 1;
        }

        private void CloseReaderView(string name)
        {
            // Looks up the host registered under the name and closes its view through the main bus
            // only when one exists.
            var read = MyApp.ServiceLocator.GetInstance<IHost>(name) as HostBase;
            if (read.ViewExist)
            {
                var frmBookView = read.View as FrmViewBase;
                MyApp.Facade.BusLayer().MainBus.CloseModuleView(frmBookView);
            }
        }

        public void OnRecieveMessage(string msg)
        {
            try
            {
                // The message is JSON with an "action" string and an optional "arguments" value.
                // An action not listed below matches no case and does nothing.
                dynamic results = JsonConvert.DeserializeObject(msg);
                string action = results.action;
                string args;

                // Control.Invoke blocks until the delegate finishes and rethrows its exceptions
                // here, so failures inside any case reach the catch below.
                switch (action)
                {
                    case "SelectBook": //查看备课包
                        MethodInvoker delg = () =>
                        {
                            // A handler is attached only to a newly created form, so each instance
                            // raises dlg_FormClosed exactly once when it closes.
                            if (dlg == null || dlg.IsDisposed)
                            {
                                dlg = new FrmSelectBook();
                                dlg.FormClosed += new FormClosedEventHandler(dlg_FormClosed);
                            }
                            dlg.Show();
                            dlg.BringToFront();
                            dlg.Focus();
                        };
                        this.Invoke(delg);
                        break;

                    case "SearchRresource": //从备课包搜索资源
                        MethodInvoker sr = () =>
                        {
                            FrmResFromBook search = new FrmResFromBook();
                            //找到选中的章节
                            Charpter charpter = null;
                            // arguments holds the chapter pid. First throws when no chapter has
                            // that pid or when chapters was never loaded; the outer catch then
                            // logs the error.
                            args = results.arguments.ToString();
                            charpter = chapters.First(p =>p.pid == args);

                            // The book is cast to TeachMatlModel, so model is null when the book
                            // is of another type.
                            TeachMatlModel model = book as TeachMatlModel;
                            search.SearchRresource(charpter, model);
                            search.ShowDialog();
                        };
                        this.Invoke(sr);
                        break;

                    case "BrowseBook": //浏览备课包
                        MethodInvoker delgOpenTxtBook = () =>
                        {
                            // The return code of OpenBook is ignored here.
                            OpenBook();
                        };
                        this.Invoke(delgOpenTxtBook);
                        break;

                    case "TempManagement": //模板管理
                        // Like the other actions, this form is created through Invoke, on the
                        // control's UI thread.
                        MethodInvoker tmg = () =>
                        {
                            FrmTeachTemple ft = new FrmTeachTemple();
                            ft.Show();
                        };
                        this.Invoke(tmg);
                        break;

                    case "NewCourseware":
                        MethodInvoker mkcw = () =>
                        {
                            // Only one courseware editor may be open at a time. While frmc is set,
                            // the request just brings it to the front.
                            if (frmc != null)
                            {
                                frmc.BringToFront();
                                return;
                            }
                            if (results.arguments == null)
                            {
                                showMsg("请选择章节!");
                                return;
                            }
                            try
                            {
                                // The lookup only checks the pid and its result is discarded. When
                                // there is no match, First throws InvalidOperationException and
                                // the user is shown a warning instead.
                                var charpter = chapters.First(p =>p.pid == results.arguments.ToString());
                            }
                            catch (System.Exception)
                            {
                                showMsg("请选择章节!");
                                return;
                            }
                            FrmFileName ffn = new FrmFileName();
                            ffn.InitialData("请输入课件名称!", "新建课件");
                            string title = "新建课件";
                            // The callback stores the typed name in title; if it is never called,
                            // title keeps its default.
                            ffn.getTextHandler = (a =>
                            {
                                title = a;
                            });
                            if (ffn.ShowDialog() == DialogResult.OK)
                            {
                                args = results.arguments.ToString();
                                CoursewareViewModel model = new CoursewareViewModel();
                                model.Title = title;
                                // The model copies the book's commodity fields; ChapterId is the
                                // pid string sent by the page.
                                model.BookId = book.commidity.id;
                                model.ChapterId = args;
                                model.Subject = book.commidity.subject;
                                model.GradeLevel = book.commidity.grade_level;
                                model.Phase = book.commidity.phase;
                                model.Fascicule = book.commidity.fascicule;
                                model.Publisher = book.commidity.publisher;
                                if (frmc == null || frmc.IsDisposed)
                                {
                                    frmc = new FrmCourseware(model);
                                    // Clearing the field here lets the next NewCourseware request
                                    // create a fresh editor instead of returning early at the
                                    // check above.
                                    frmc.Disposed += (s, e) =>
                                    {
                                        frmc.Close();
                                        frmc = null;
                                    };
                                }
                                frmc.BringToFront();
                                frmc.Show();
                            }

                        };
                        this.Invoke(mkcw);
                        break;

                    case "NewTeachDesign":
                        #region 新建教学设计
                        MethodInvoker ntd = () =>
                        {
                            // arguments is a JSON array: index 0 is the chapter pid and index 1
                            // the class type. For example, ["c12","2"] gives cType 2 and pid
                            // "c12". The class type is checked before the chapter.
                            dynamic arguments = JsonConvert.DeserializeObject(results.arguments.ToString());
                            if (arguments[1] == null)
                            {
                                showMsg("请选择课型!");
                                return;
                            }
                            if (arguments[0] == null)
                            {
                                showMsg("请选择章节!");
                                return;
                            }
                            try
                            {
                                var charpter = chapters.First(p =>p.pid == arguments[0].ToString());
                            }
                            catch (System.Exception)
                            {
                                showMsg("请选择章节!");
                                return;
                            }

                            // A value that is not numeric makes Convert.ToInt32 throw, and the
                            // outer catch logs it.
                            int cType = Convert.ToInt32(arguments[1].ToString());
                            string pid = arguments[0].ToString();
                            // This local dlg shadows the field, so the book selection form held in
                            // the field is left untouched.
                            FrmCreateDesign dlg = new FrmCreateDesign(cType, book.commidity.id, pid);
                            dlg.Show();
                        };
                        this.Invoke(ntd);
                        #endregion
                        break;

                    case "ImportTeachDesign":
                        #region 导入教学设计
                        MethodInvoker itd = () =>
                        {
                            // Same argument array and checks as NewTeachDesign: index 0 is the
                            // chapter pid and index 1 the class type.
                            dynamic arguments = JsonConvert.DeserializeObject(results.arguments.ToString());
                            if (arguments[1] == null)
                            {
                                showMsg("请选择课型!");
                                return;
                            }
                            if (arguments[0] == null)
                            {
                                showMsg("请选择章节!");
                                return;
                            }
                            try
                            {
                                var charpter = chapters.First(p =>p.pid == arguments[0].ToString());
                            }
                            catch (System.Exception)
                            {
                                showMsg("请选择章节!");
                                return;
                            }

                            OpenFileDialog ofd = new OpenFileDialog();
                            ofd.Title = "导入教学笔记";
                            ofd.Filter = "Word教学笔记|*.doc;*.docx";
                            // The file dialog is owned by the parent control, not by this control.
                            if (ofd.ShowDialog(this.Parent) == DialogResult.OK)
                            {
                                int cType = Convert.ToInt32(arguments[1].ToString());
                                string pid = arguments[0].ToString();
                                // The chosen Word file path is passed as the fourth constructor
                                // argument.
                                FrmCreateDesign dlg = new FrmCreateDesign(cType, book.commidity.id, pid, ofd.FileName);
                            }
                        };
                        this.Invoke(itd);
                        #endregion
                        break;
                    case "ImportCourseware":
                        #region 导入课件
                        MethodInvoker icw = () =>
                        {
                            // Shares the single-editor check with NewCourseware, but this case
                            // never assigns frmc itself.
                            if (frmc != null)
                            {

                                frmc.BringToFront();
                                return;
                            }
                            if (results.arguments == null)
                            {
                                showMsg("请选择章节!");
                                return;
                            }
                            try
                            {
                                var charpter = chapters.First(p =>p.pid == results.arguments.ToString());
                            }
                            catch (System.Exception)
                            {
                                showMsg("请选择章节!");
                                return;
                            }
                            OpenFileDialog ofd = new OpenFileDialog();
                            ofd.Title = "打开课件演示包";
                            ofd.Filter = "ppt课件|*.ppt;*.pptx";
                            if (ofd.ShowDialog(this.Parent) == DialogResult.OK)
                            {
                                args = results.arguments.ToString();
                                CoursewareViewModel model = new CoursewareViewModel();
                                // The title is the full path of the chosen presentation file.
                                model.Title = ofd.FileName;
                                model.BookId = book.commidity.id;
                                model.ChapterId = args;
                                model.Subject = book.commidity.subject;
                                model.GradeLevel = book.commidity.grade_level;
                                model.Phase = book.commidity.phase;
                                model.Fascicule = book.commidity.fascicule;
                                model.Publisher = book.commidity.publisher;
                                // The form is built with the second argument true, and no
                                // reference to it is kept.
                                new FrmCourseware(model, true);
                            }

                        };
                        this.Invoke(icw);
                        break;
                        #endregion
                }
            }
            catch (Exception ex)
            {
                // Every failure, including those rethrown by Invoke, is logged at warn level and
                // the message is dropped.
                _logger.WarnFormat("接收到消息异常:{0}", ex);
            }
        }
        private void openTeachDesignWin(int cType, string pid)
        {
            // The factory builds the design window for the class type, book id and chapter pid;
            // the result is cast to Form and shown modelessly.
            ITeachDesignFactory factory = new TeachJyDesignFactory();
            ITeachDesign dlg = factory.CreateDesignFactory(cType, book.commidity.id, pid);
            Form frmTemp = dlg as Form;
            frmTemp.Show();
        }
        private static void showMsg(String msg)
        {
            // Modal warning with a single OK button; every validation failure above goes through
            // this.
            MessageBoxDlg msgDlg = new MessageBoxDlg();
            msgDlg.InitialData(msg,
                                caption: "提示",
                                buttons: MessageBoxButtons.OK,
                                icon: MessageBoxDlgIcon.Warnning);
            msgDlg.ShowDialog();
        }
        /// <summary>
        /// 切换备课包
        /// </summary>
        private string selectbookid;
        /// <summary>
        /// Runs when the selection form closes. A null id, or the same id as last time, is ignored,
        /// so closing without a change does not reload. Otherwise the book is looked up and, if
        /// found, its chapters are sent to the page. For example, picking "b2" after "b1" reloads
        /// the list, while picking "b1" again does nothing. If the lookup returns null, book
        /// becomes null and the page keeps its old list.
        /// </summary>
        private void dlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            string id = SelectModel.SelectBookId;
            if (id != null)
            {
                if (selectbookid != id)
                {
                    selectbookid = id;
                    book = CommityService.Instance.FindCommityByid(id);
                    if (book != null)
                    {
                        FillData(book.UserCurrentChapter);
                    }
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the browser view is disposed by the base
            // class as a child control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. The Name set here is what InitWebView passes to the browser
        /// factory.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
            this.Margin = new Padding(2, 3, 2, 3);
            this.Name = "NewCour";
            this.Size = new System.Drawing.Size(414, 251);
            this.ResumeLayout(false);
        }
    }
}
