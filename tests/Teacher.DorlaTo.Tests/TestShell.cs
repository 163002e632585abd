using System;
using System.Windows.Forms;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Tests
{
    /// <summary>The main window as the designer and the reader see it (the tests start no main window).</summary>
    class TestMainView : FrmViewBase, DorlaTo.ICore.UI.IMainUI
    {
        public void SetNetWorkState(int isCon) { }
        public void PerformClick(string moduleName) { }
        public event Func<Form, Form, bool> HostChanging { add { } remove { } }
        public void RefreshHome() { }
        public void ShowModuleButton(string modulename) { }
        public void FuLLForm(FrmViewBase frm, bool isMdi) { }
        public void StartProgress(System.ComponentModel.DoWorkEventHandler hander) { }
        public void SetProgressValue(int interval) { }
        public new StatusStrip StatusBar { get { return null; } }
        public void CloseModuleView(FrmViewBase frm) { }
        public void SetCouldLocation(bool flag) { }
        public void ShowAlertDialog(int res) { }
        public string ActiveHostName { get { return "moduleTeach"; } }
        public System.Collections.Generic.List<string> GetOpenHostList() { return new System.Collections.Generic.List<string>(); }
    }

    /// <summary>The app with that main window as its shell (the designer hands notices to it).</summary>
    class TestShellApp : IApp
    {
        readonly TestMainView _shell = new TestMainView();
        public void Start() { }
        public void Exit() { }
        public IView Shell { get { return _shell; } }
        public string Name { get { return "DorlaTo tests"; } }
        public event Action Disposed { add { } remove { } }
        public event MethodCallback ShellLoadingEvent { add { } remove { } }
        public event MethodCallback ShellLoadedEvent { add { } remove { } }
        public event MethodCallback AppStartEvent { add { } remove { } }
        public event MethodCallback AppExitEvent { add { } remove { } }
        public event MethodCallback AppLoadCompleteEvent { add { } remove { } }
        public void LoadCompleted() { }
        public void Dispose() { _shell.Dispose(); }
    }
}
