using System;
using System.ComponentModel;
using System.Windows.Forms;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.MVVM
{
    /// <summary>
    /// A window bound to a view model: when it first loads, OnInitializeBinding binds its controls
    /// and OnInitializeCommands its commands; the command bindings go with the window.
    /// </summary>
    public class ViewBase<TViewModel> : FrmViewBase where TViewModel : ViewModel
    {
        private readonly CommandManager _commandManager = new CommandManager();
        private bool _initialized;
        private bool _viewModelDisposed;

        public ViewBase()
        {
        }

        public ViewBase(TViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public TViewModel ViewModel { get; private set; }

        public CommandManager CommandManager
        {
            get { return _commandManager; }
        }

        protected virtual void OnInitializeBinding()
        {
        }

        protected virtual void OnInitializeCommands()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_initialized || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;
            _initialized = true;
            OnInitializeBinding();
            OnInitializeCommands();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _commandManager.Dispose();
                // A form closed and then disposed again comes here twice; the model goes once.
                if (ViewModel != null && !_viewModelDisposed)
                    ViewModel.Dispose();
                _viewModelDisposed = true;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A module window bound to a view model, with FrmViewBase's window frame.
    /// </summary>
    public class FrmViewBase<TViewModel> : ViewBase<TViewModel> where TViewModel : ViewModel
    {
        public FrmViewBase()
        {
        }

        public FrmViewBase(TViewModel viewModel)
            : base(viewModel)
        {
        }
    }

    /// <summary>
    /// A user control bound to a view model; OnInitializeBinding and OnInitializeCommands run when
    /// it first loads.
    /// </summary>
    public class UcViewBase<TViewModel> : UserControl, IView where TViewModel : ViewModel
    {
        private readonly CommandManager _commandManager = new CommandManager();
        private bool _initialized;
        private bool _viewModelDisposed;

        public UcViewBase()
        {
        }

        public UcViewBase(TViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public TViewModel ViewModel { get; private set; }

        public CommandManager CommandManager
        {
            get { return _commandManager; }
        }

        public virtual string ViewName { get; set; }

        protected virtual void OnInitializeBinding()
        {
        }

        protected virtual void OnInitializeCommands()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_initialized || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;
            _initialized = true;
            OnInitializeBinding();
            OnInitializeCommands();
        }

        public virtual bool CloseView(params object[] paramters)
        {
            Visible = false;
            return true;
        }

        public virtual void ShowView(params object[] paramters)
        {
            Visible = true;
            BringToFront();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _commandManager.Dispose();
                // A form closed and then disposed again comes here twice; the model goes once.
                if (ViewModel != null && !_viewModelDisposed)
                    ViewModel.Dispose();
                _viewModelDisposed = true;
            }
            base.Dispose(disposing);
        }
    }
}
