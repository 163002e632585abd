using System;
using System.ComponentModel;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using Unity;

namespace DorlaTo.Platform.Core.MVVM
{
    /// <summary>
    /// Base of the module windows that a host shows in the main window.
    /// </summary>
    public partial class FrmViewBase : Form, IView
    {
        /// <summary>
        /// Set on closing: tells whether the last close was cancelled (by the window or a Closing
        /// handler). The host reads it right after calling Close.
        /// </summary>
        public Func<bool> ClosingCancel = () => false;

        public virtual string ViewName { get; set; }

        /// <summary>
        /// The skin the window is drawn with.
        /// </summary>
        public virtual string SkinName { get; set; }

        /// <summary>
        /// Parameters handed by the host when the module is opened.
        /// </summary>
        public virtual void SetParams(object param)
        {
        }

        public virtual bool CloseView(params object[] paramters)
        {
            this.Close();
            return true;
        }

        public virtual void ShowView(params object[] paramters)
        {
            if (paramters != null && paramters.Length > 0)
                SetParams(paramters[0]);
            this.Show();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The lambda reads e.Cancel when called, so it reflects any change made by Closing
            // handlers in base.OnClosing.
            this.ClosingCancel = () => e.Cancel;
            base.OnClosing(e);
        }

        /// <summary>
        /// Suspends the window's layout while a view builds itself; BeginLayout resumes it.
        /// </summary>
        protected virtual void StopLayout()
        {
            this.SuspendLayout();
        }

        protected virtual void BeginLayout()
        {
            this.ResumeLayout(false);
        }

        protected IUnityContainer ServiceContainer
        {
            get { return MyApp.ServiceLocator.GetInstance<IUnityContainer>(); }
        }
    }
}
