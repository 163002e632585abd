/*
 * Supplies test fixtures for the teacher client: a main window whose interface members do nothing,
 * an app that exposes that window as its shell, and a helper that puts a ready-made textbook on
 * the current user's shelf. The helper writes the book's page images, thumbnails and chapter file
 * to disk. It then stores the book through the data layer and reads it back through a freshly
 * built shelf service. The current user and the database location must therefore be set before it
 * is called.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.CommidityCrypt;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Tests
{
    /// <summary>The main window as the designer and the reader see it (the tests start no main window).</summary>
    class TestMainView : FrmViewBase, DorlaTo.ICore.UI.IMainUI
    {
        /// <summary>
        /// Every interface member is a no-op or a fixed value, so code that drives the main window
        /// runs without any window being shown.
        /// </summary>
        public void SetNetWorkState(int isCon) { }
        public void PerformClick(string moduleName) { }
        public event Func<Form, Form, bool> HostChanging { add { } remove { } }
        public void RefreshHome() { }
        public void ShowModuleButton(string modulename) { }
        public void FuLLForm(FrmViewBase frm, bool isMdi) { }
        public void StartProgress(System.ComponentModel.DoWorkEventHandler hander) { }
        public void SetProgressValue(int interval) { }
        /// <summary>
        /// Hides the base form's StatusBar with new and returns null, so callers going through
        /// IMainUI get no status strip.
        /// </summary>
        public new StatusStrip StatusBar { get { return null; } }
        public void CloseModuleView(FrmViewBase frm) { }
        public void SetCouldLocation(bool flag) { }
        public void ShowAlertDialog(int res) { }
        /// <summary>
        /// Always reports the teaching module as the active host.
        /// </summary>
        public string ActiveHostName { get { return "moduleTeach"; } }
        public System.Collections.Generic.List<string> GetOpenHostList() { return new System.Collections.Generic.List<string>(); }
    }

    /// <summary>The app with that main window as its shell (the designer hands notices to it).</summary>
    class TestShellApp : IApp
    {
        /// <summary>
        /// Created with the app and disposed in Dispose, so each app owns one window for its whole
        /// life.
        /// </summary>
        readonly TestMainView _shell = new TestMainView();
        public void Start() { }
        public void Exit() { }
        public IView Shell { get { return _shell; } }
        public string Name { get { return "DorlaTo tests"; } }
        /// <summary>
        /// Empty accessors drop every handler, so none of these events ever fires.
        /// </summary>
        public event Action Disposed { add { } remove { } }
        public event MethodCallback ShellLoadingEvent { add { } remove { } }
        public event MethodCallback ShellLoadedEvent { add { } remove { } }
        public event MethodCallback AppStartEvent { add { } remove { } }
        public event MethodCallback AppExitEvent { add { } remove { } }
        public event MethodCallback AppLoadCompleteEvent { add { } remove { } }
        public void LoadCompleted() { }
        public void Dispose() { _shell.Dispose(); }
    }

    static class TestShelf
    {
        /// <summary>A textbook of n pages on the user's shelf, its pages already decrypted, as the shelf lists it.</summary>
        public static TeachMatlModel ShelfBook(int n, string subjectId = null)
        {
            // Reads the signed-in user, so GlobalVariant.Instance.User must be set first; the book
            // is owned by that user.
            string uid = GlobalVariant.Instance.User.id;
            var book = new TeachMatlModel();
            book.commidity = new commidity { platform_id = "tb1", com_name = "数学", com_type = 1, user_platform_id = uid, publisher = "人教", subject = "数学", subject_id = subjectId, data_status = 0 };
            book.commidity.id = commidity.MakeId(uid, "tb1");
            // pagecount is one more than the n page images written below: for n = 3 it is 4, with
            // files p1 to p3 and a chapter ending at index 3.
            book.commidity_book = new commidity_book { id = book.commidity.id, platform_id = "tb1", title = "数学", pagecount = n + 1, pagesize = "400x300", content_page_index = 1 };
            // Backslashes become forward slashes so the folders and files made from these paths
            // nest properly on a non-Windows file system.
            string pages = book.GetBookPageDir().Replace('\\', '/');
            string decrypted = new DirectoryService().GetCommidityPageTempPath(book).Replace('\\', '/');
            string thumbs = book.ThumbsDir.Replace('\\', '/');
            Directory.CreateDirectory(pages);
            Directory.CreateDirectory(thumbs);
            // Each of the n blank 40×30 images is saved under the same name in the page, decrypted
            // and thumbnail folders.
            for (int i = 1; i <= n; i++)
                using (var bmp = new Bitmap(40, 30))
                {
                    bmp.Save(Path.Combine(pages, "p" + i + ".png"));
                    bmp.Save(Path.Combine(decrypted, "p" + i + ".png"));
                    bmp.Save(Path.Combine(thumbs, "p" + i + ".png"));
                }
            File.WriteAllText(book.UserCurrentChapter, "<xml><node label=\"第一章\" name=\"c1\" pid=\"c1\" level=\"1\" startIndex=\"1\" endIndex=\"" + n + "\" /></xml>");
            new DorlaTo.ModelService.BaseAction.TeachmatlAction().AddDB(book);
            // Discarding the cached service makes Instance rebuild its book list from the
            // database; Single throws unless exactly one listed book has the new id.
            CommityService.DiposeInstance();
            return CommityService.Instance.TeachMatlModelList.Single(b => b.commidity.id == book.commidity.id);
        }
    }
}
