using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Unity;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.Core.View;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Util;

namespace DorlaTo.Core.VModel
{
    /// <summary>
    /// The main window's view model. The navigation commands open the module hosts that the
    /// module LibLoaders register with the service locator by name (moduleShelf, moduleShop, ...):
    /// a page host goes into the content area of the main window (InternalHost), a tool host opens
    /// as a window of its own (PopFormList) and a working host covers the main window
    /// (FullFormList). A module whose assembly is not loaded is skipped.
    /// </summary>
    public class MainViewModel : ViewModel
    {
        private readonly ILog _logger = LogManager.GetLogger("moduleCore");

        private enum HostPlace { Internal, Pop, Full }

        public MainViewModel()
        {
            PopFormList = new Dictionary<string, FrmViewBase>();
            FullFormList = new Dictionary<string, FrmViewBase>();
        }

        #region 主窗口交互

        /// <summary>"hide", "close", "TuiJian", "TuiJianURL&amp;url", "TuiJianICO&amp;.." or anything else (show).</summary>
        public event Action<string> ExitStateChanging;

        /// <summary>A pop-up or full host was closed.</summary>
        public event Action<FrmViewBase> HostRemove;

        /// <summary>The page in the content area changed (host or web page name).</summary>
        public event Action<string> OnPageChange;

        public Func<bool> ClosePrevForm { get; set; }

        public Action<FrmViewBase> ShowCurForm { get; set; }

        public Action<FrmViewBase> ShowCurFullForm { get; set; }

        public Func<bool, FrmViewBase> ShowMainForm { get; set; }

        public Func<Rectangle> ScreenBound { get; set; }

        public StringDataHelper ResHelper { get; set; }

        public bool IsMaxViewState { get; set; }

        public string InternalHost { get; private set; }

        public Dictionary<string, FrmViewBase> PopFormList { get; private set; }

        public Dictionary<string, FrmViewBase> FullFormList { get; private set; }

        public bool CloseTipMessageSetup
        {
            get
            {
                var config = GlobalVariant.Instance.UserConfig;
                return config != null && config.CloseTipMessageSetup;
            }
        }

        private IMainViewService _mainView;

        /// <summary>
        /// The main window becomes the IMainUI of the UI layer and the IMainViewService of the
        /// container, where the modules look for it; the window disposes itself, not the container.
        /// </summary>
        public void RegisterUI(IMainUI mainUI)
        {
            _mainView = mainUI as IMainViewService;
            MyApp.Facade.UILayer().RegisterUIInerface<IMainUI>(mainUI);
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().RegisterInstance<IMainViewService>(mainUI, new Unity.Lifetime.ExternallyControlledLifetimeManager());
        }

        public void UnRegisterUI(IMainUI mainUI)
        {
            if (MyApp.Facade != null)
                MyApp.Facade.UILayer().UnRegisterUIInerface<IMainUI>(mainUI);
        }

        public void CloseSplash()
        {
            Splash.Hide();
        }

        /// <summary>The next close of the main window ends the program instead of going to the tray.</summary>
        public void NoticForceExit()
        {
            GlobalVariant.Instance.ForceExit = true;
        }

        private void OnExitStateChanging(string state)
        {
            if (ExitStateChanging != null) ExitStateChanging(state);
        }

        #endregion

        #region 模块

        /// <summary>The first page of the main window: the bookshelf.</summary>
        public void StartFirstHost()
        {
            OpenHost(StudentStringDefinition.MODULESHELF, HostPlace.Internal, null);
        }

        /// <summary>The first page of the teaching test branch: the courseware list.</summary>
        public void StartFirstHostAlvoRio()
        {
            OpenHost(StudentStringDefinition.MODULECOURSEWARELIST, HostPlace.Internal, null);
        }

        /// <summary>Shows a page of the browser window (IBrowserUI) in the content area.</summary>
        public void GoToPage(string pageName)
        {
            IBrowserUI browser = MyApp.Facade.UILayer().BrowserUI;
            FrmViewBase view = browser as FrmViewBase;
            if (view == null)
            {
                _logger.ErrorFormat("{0}:浏览器模块未加载", pageName);
                return;
            }
            if (InternalHost != pageName && !ShowInternal(view)) return;
            browser.GoToPage(pageName);
            SetInternalHost(pageName);
        }

        private IHost GetHost(string name)
        {
            try
            {
                return MyApp.ServiceLocator.GetInstance<IHost>(name);
            }
            catch (Exception ex)
            {
                _logger.InfoFormat("模块{0}未加载:{1}", name, ex.Message);
                return null;
            }
        }

        private void OpenHost(string name, HostPlace place, object param)
        {
            IHost host = GetHost(name);
            FrmViewBase view = host == null ? null : host.View as FrmViewBase;
            if (view == null) return;
            switch (place)
            {
                case HostPlace.Internal:
                    if (InternalHost != name && !ShowInternal(view)) return;
                    view.ShowView(param);
                    SetInternalHost(name);
                    if (_mainView != null) _mainView.ShowModuleButton(name);
                    break;
                case HostPlace.Pop:
                    OpenWindow(name, view, PopFormList, param, () => view.Show(ShowMainForm == null ? null : (Form)MyApp.Instance.Shell));
                    break;
                case HostPlace.Full:
                    // A window of its own over the whole screen, as the main window's, which the module closes or hides
                    // (the reader's 返回书架, the designer's close) while the main window keeps its page.
                    OpenWindow(name, view, FullFormList, param, () =>
                    {
                        view.StartPosition = FormStartPosition.Manual;
                        view.Bounds = ScreenBound();
                        view.WindowState = FormWindowState.Maximized;
                        view.Show((Form)MyApp.Instance.Shell);
                    });
                    break;
            }
        }

        /// <summary>The content area holds one page: the page shown there is closed first (it may refuse).</summary>
        private bool ShowInternal(FrmViewBase view)
        {
            if (ClosePrevForm != null && !ClosePrevForm()) return false;
            view.TopLevel = false;
            view.FormBorderStyle = FormBorderStyle.None;
            view.Dock = DockStyle.Fill;
            if (ShowCurForm != null) ShowCurForm(view);
            view.Show();
            return true;
        }

        private void SetInternalHost(string name)
        {
            InternalHost = name;
            DomainHelper.SetDomainValue("MainWindow", name);
            if (OnPageChange != null) OnPageChange(name);
        }

        private void OpenWindow(string name, FrmViewBase view, Dictionary<string, FrmViewBase> list, object param, Action show)
        {
            if (!list.ContainsKey(name))
            {
                list.Add(name, view);
                FormClosedEventHandler closed = null;
                closed = (s, e) =>
                {
                    view.FormClosed -= closed;
                    list.Remove(name);
                    if (HostRemove != null) HostRemove(view);
                };
                view.FormClosed += closed;
                show();
            }
            view.ShowView(param);
            view.Activate();
        }

        #endregion

        #region 导航命令

        private static object Param(CommandContextEventArgs e)
        {
            return e == null || e.CommandContext == null ? null : e.CommandContext.CommandParameter;
        }

        public void HomePage_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULEHOMEPAGE, HostPlace.Internal, Param(e)); }
        public void BookSelf_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULESHELF, HostPlace.Internal, Param(e)); }
        public void Shop_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULESHOP, HostPlace.Internal, Param(e)); }
        public void Schedule_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULESCHEDULE, HostPlace.Internal, Param(e)); }
        public void ShopBookDetail_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULESHOPBOOKDETAIL, HostPlace.Internal, Param(e)); }
        public void CoursewareList_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULECOURSEWARELIST, HostPlace.Internal, Param(e)); }
        public void Homework_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULEHOMEWORK, HostPlace.Internal, Param(e)); }
        public void Class_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULECLASSSPACE, HostPlace.Internal, Param(e)); }
        public void Account_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULEPERSONAL, HostPlace.Pop, Param(e)); }
        public void Download_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULETRANSFERTASK, HostPlace.Pop, Param(e)); }
        public void DownloadFloat_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULETRANSFERFLOAT, HostPlace.Pop, Param(e)); }
        public void Message_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULENOTICE, HostPlace.Pop, Param(e)); }
        public void Tool_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULETOOLS, HostPlace.Pop, Param(e)); }
        public void YueDuKongJian_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULEREADER, HostPlace.Full, Param(e)); }
        public void XTJ_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULEXTZ, HostPlace.Full, Param(e)); }
        public void WeiKeTang_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULEWEIKETANG, HostPlace.Full, Param(e)); }
        public void SXMove715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULESXMOVE, HostPlace.Full, Param(e)); }
        public void MbookOpen_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULEMBPACK, HostPlace.Full, Param(e)); }
        public void Teach_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULETEACH, HostPlace.Full, Param(e)); }
        public void Courseware_715_Click(object sender, CommandContextEventArgs e) { OpenHost(StudentStringDefinition.MODULECOURSEWARE, HostPlace.Full, Param(e)); }

        /// <summary>The recommendation button: the main window opens the recommended address.</summary>
        public void TuiJian_715_Click(object sender, CommandContextEventArgs e)
        {
            OnExitStateChanging("TuiJian");
        }

        #endregion

        #region 设置菜单命令

        /// <summary>Opens the setup menu below the button it is bound to (the command's tag).</summary>
        public void SheZhiCaiDan_Click(object sender, CommandContextEventArgs e)
        {
            Control button = (e == null ? null : e.Tag) as Control;
            var menu = new UcSetupContextMenu(this);
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                ClientSize = menu.Size,
                TopMost = true,
            };
            menu.Dock = DockStyle.Fill;
            foreach (Control item in menu.Controls)
            {
                Control selected = item;
                EventHandler click = (s, a) => { form.Close(); menu.SelectedControl(selected); };
                item.Click += click;
                foreach (Control child in item.Controls) child.Click += click;
            }
            form.Controls.Add(menu);
            if (button != null)
                form.Location = button.PointToScreen(new Point(button.Width - form.Width, button.Height));
            form.Deactivate += (s, a) => form.Close();
            form.FormClosed += (s, a) => form.Dispose();
            form.Show(button == null ? null : button.FindForm());
        }

        public void GuanYu_Click(object sender, CommandContextEventArgs e)
        {
            using (var about = new FrmAbout())
                about.ShowDialog();
        }

        public void SheZhi_Click(object sender, CommandContextEventArgs e)
        {
            OpenHost(StudentStringDefinition.MODULEPERSONAL, HostPlace.Pop, Param(e));
        }

        /// <summary>Opens the product's help file (below the program folder).</summary>
        public void BangZhu_Click(object sender, CommandContextEventArgs e)
        {
            string helpFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GlobalVariant.Instance.ProductProject.Resource.uclassHelpFile);
            if (System.IO.File.Exists(helpFile))
                System.Diagnostics.Process.Start(helpFile);
            else
                _logger.InfoFormat("帮助文件不存在:{0}", helpFile);
        }

        /// <summary>Opens the feedback address of the setting "feedbackUrl".</summary>
        public void FanKui_Click(object sender, CommandContextEventArgs e)
        {
            Uri uri;
            string address = ConfigAppSettingsHelper.GetInstance().GetStringValue("feedbackUrl", "");
            if (Uri.TryCreate(address, UriKind.Absolute, out uri))
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
        }

        /// <summary>Starts the updater as DorlaToProgram does at start, asking it to update ("1").</summary>
        public void OnlineUpdate_Click(object sender, CommandContextEventArgs e)
        {
            try
            {
                string updater = System.IO.Path.Combine(Application.StartupPath, "bin", "Teacher.DorlaTo.Updater.exe");
                var start = new System.Diagnostics.ProcessStartInfo(updater, "1");
                start.WorkingDirectory = System.IO.Path.GetDirectoryName(updater);
                start.UseShellExecute = false;
                System.Diagnostics.Process.Start(start);
            }
            catch (Exception ex)
            {
                _logger.Error("在线升级", ex);
            }
        }

        /// <summary>Logout: the program starts again at the login window.</summary>
        public void ZhuXiao_Click(object sender, CommandContextEventArgs e)
        {
            MyApp.Runtime.IsRestart = true;
            NoticForceExit();
            OnExitStateChanging("close");
        }

        #endregion
    }
}
