/*
 * A WinForms base form bound to a view model. Build runs a fixed setup sequence between
 * SuspendLayout and ResumeLayout, and Dispose runs the matching teardown, each step calling a
 * virtual hook that subclasses override. ErrorProvider and CommandManager are created only during
 * Build, so they are null before it runs. Nothing here calls Build; OnLoad runs only the
 * OnFormLoad hook. View-model PropertyChanged records the last changed property, and Validated
 * redraws the error marks.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.ICore;

namespace app.common.mvvm
{
  public class FrmViewBase1<TViewModel> : Form, IView where TViewModel : ViewModel
  {
    protected bool IsBuild;
    private CommandManager _commandManager;
    private ErrorProvider _errorProvider;
    private bool _validateAll;
    private string _validatePropName;
    public Func<bool> ClosingCancel;
    private ILog _logger = LogManager.GetLogger("moduleCore");

    public FrmViewBase1() { }

    public FrmViewBase1(TViewModel viewModel)
    {
      this.ViewModel = viewModel;
    }

    /// <summary>
    /// Hooks are unregistered before Form_Disposed clears ViewModel, because Event_UnRegister needs
    /// the view model to detach the handlers added in Event_Register.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      this.Command_UnRegister();
      this.Event_UnRegister();
      this.Image_Disposed();
      this.Form_Disposed();
      base.Dispose(disposing);
      GC.SuppressFinalize(this);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      this.Form_Load();
    }

    /// <summary>
    /// Does nothing in the designer. IsBuild is true only while these steps run. Order matters:
    /// Event_Register needs ViewModel, and CommandManager exists only after Form_Initial, so the
    /// command hooks come after it.
    /// </summary>
    public virtual void Build()
    {
      if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
        return;
      this.IsBuild = true;
      this.StopLayout();
      this.Form_Initial();
      this.Image_Initial();
      this.Event_Register();
      this.Record_Register();
      this.Command_Register();
      this.Command_Binding();
      this.Control_Binding();
      this.BeginLayout();
      this.IsBuild = false;
    }

    /// <summary>
    /// ResumeLayout(false) ends the suspension without forcing an immediate layout pass.
    /// </summary>
    protected virtual void BeginLayout()
    {
      this.ResumeLayout(false);
    }

    protected virtual void StopLayout()
    {
      this.SuspendLayout();
    }

    private void Form_Disposed()
    {
      this.OnFormDisposed();
      this.ViewModel = default(TViewModel);
      this._errorProvider = null;
      this._commandManager = null;
      this._logger = null;
    }

    private void Image_Disposed()
    {
      this.OnImageDisposed();
    }

    /// <summary>
    /// Removing a new delegate for the same method and target detaches the one added in
    /// Event_Register, so the view model no longer references this form.
    /// </summary>
    private void Event_UnRegister()
    {
      this.OnEventUnRegister();
      if (this.ViewModel != null)
      {
        this.ViewModel.Validated -= new EventHandler(this.ViewModel_Validated);
        this.ViewModel.PropertyChanged -= new PropertyChangedEventHandler(this.ViewModel_PropertyChanged);
      }
    }

    private void Command_UnRegister()
    {
      this.OnCommandUnRegister();
    }

    private void Command_Register()
    {
      this.OnCommandRegister();
    }

    private void Record_Register()
    {
      this.OnRecordRegister();
    }

    protected virtual void Event_Register()
    {
      if (this.ViewModel != null)
      {
        this.ViewModel.Validated += new EventHandler(this.ViewModel_Validated);
        this.ViewModel.PropertyChanged += new PropertyChangedEventHandler(this.ViewModel_PropertyChanged);
      }
      this.OnEventRegister();
    }

    private void Image_Initial()
    {
      this.OnImageInitial();
    }

    private void Form_Initial()
    {
      this._errorProvider = new ErrorProvider(this);
      this._commandManager = new CommandManager();
      this.OnFormInitial();
    }

    private void Form_Load()
    {
      this.OnFormLoad();
    }

    private void Control_Binding()
    {
      this.OnControlBinding();
    }

    private void Command_Binding()
    {
      this.OnCommanBinding();
    }

    protected virtual void OnFormDisposed()
    {
    }

    protected virtual void OnImageDisposed()
    {
    }

    protected virtual void OnEventUnRegister()
    {
    }

    protected virtual void OnCommandUnRegister()
    {
    }

    protected virtual void OnCommandRegister()
    {
    }

    protected virtual void OnRecordRegister()
    {
    }

    protected virtual void OnEventRegister()
    {
    }

    protected virtual void OnImageInitial()
    {
    }

    protected virtual void OnFormInitial()
    {
    }

    protected virtual void OnFormLoad()
    {
    }

    protected virtual void OnControlBinding()
    {
    }

    protected virtual void OnCommanBinding()
    {
    }

    public TViewModel ViewModel { get; private set; }

    public CommandManager CommandManager
    {
      get
      {
        return this._commandManager;
      }
    }

    /// <summary>
    /// Clears all marks, then stops if Error is null or empty. Otherwise each message key maps
    /// through AttachedControls to its control. For example, after the Name property changes, only
    /// the Name message is shown, unless ValidateAll is running, in which case every message is
    /// shown.
    /// </summary>
    private void ViewModel_Validated(object sender, EventArgs e)
    {
      this._errorProvider.Clear();
      if (!string.IsNullOrEmpty(this.ViewModel.Error))
      {
        this.ViewModel.Messages.ToList().ForEach((m =>
        {
          if (this._validateAll)
          {
            this._errorProvider.SetError(this.ViewModel.AttachedControls[m.Key] as Control, m.Value);
          }
          else
          {
            if ((this._validatePropName == m.Key))
              this._errorProvider.SetError(this.ViewModel.AttachedControls[m.Key] as Control, m.Value);
          }
        }
        ));
      }
    }

    private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      this._validatePropName = e.PropertyName;
    }

    /// <summary>
    /// _validateAll is true only around the Validate call, so a Validated event raised during it
    /// marks every failing control. The result is true when Validate returns no messages, or when
    /// there is no view model.
    /// </summary>
    public bool ValidateAll()
    {
      var valid = true;
      this._validateAll = true;
      if (this.ViewModel != null)
        valid = this.ViewModel.Validate().Count == 0;
      this._validateAll = false;
      return valid;
    }

    public virtual string ViewName { get; set; }

    public virtual bool CloseView(params object[] paramters)
    {
      this.Close();
      return true;
    }

    public virtual void ShowView(params object[] paramters)
    {
      this.Show();
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      // ClosingCancel captures these event args, so calling it later reads whatever Cancel value
      // the handlers set during base.OnClosing.
      this.ClosingCancel = () => e.Cancel;
      base.OnClosing(e);
    }
  }
}
