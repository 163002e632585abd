/*
 * Base user control for property tool windows attached to the current teach control. Show stores
 * the control, listens for its view being disposed, and reports the action through the static
 * TeachControlDelegate.WindowActionInvoke hook. Hide clears the control and reports the same way.
 * Close disposes through the UI thread when needed, and Disposed clears the stored reference.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.ICore.ITeach;

namespace DorlaTo.CommonCon
{
    public class TeachToolWindow : UserControl,ITeachToolWindow
    {
        private ITeachControl _currentTeachControl;

        public TeachToolWindow()
        {
            // DisposedReference runs whenever the window is disposed, by Close or otherwise.
            this.Disposed += TeachToolWindow_Disposed;
        }

        void TeachToolWindow_Disposed(object sender, EventArgs e)
        {
            DisposedReference();
        }

        #region 属性实现

        public virtual void Show(ITeachControl control)
        {
            _currentTeachControl = control;
            if (control !=null && control.View!=null)
            {
                control.View.Disposed += (a, b) =>
                {
                    // The ReferenceEquals check keeps a newer control in place. For example, after
                    // Show(A) then Show(B), disposing A's view leaves the field as B.
                    if (ReferenceEquals(_currentTeachControl, control)) _currentTeachControl = null;
                };
            }
            if (TeachControlDelegate.WindowActionInvoke != null) TeachControlDelegate.WindowActionInvoke(control, this, WindowActionType.Show);
        }

        public virtual void Hide(ITeachControl control)
        {
            // Hide clears the stored control whatever was shown, then notifies with the given
            // control.
            _currentTeachControl = null;
            if (TeachControlDelegate.WindowActionInvoke != null) TeachControlDelegate.WindowActionInvoke(control, this, WindowActionType.Hide);
        }

        public void Close()
        {
            if (!this.GetValidlHandle()) return;
            // Nothing happens if GetValidlHandle reports false. Otherwise the dispose is
            // queued with BeginInvoke when called off the UI thread, and a call made on the UI
            // thread disposes directly.
            if (this.InvokeRequired) this.BeginInvoke((Action)this.Dispose);
            else this.Dispose();
        }

        public T CurrentTeachControl<T>()
        {
            if (_currentTeachControl == null) return default(T);
            // Returns default(T) when nothing is shown. A T the control does not implement throws
            // InvalidCastException.
            return (T)(object)_currentTeachControl;
        }

        public new Control View
        {
            get { return this; }
        }
        /// <summary>
        /// 窗口大小
        /// </summary>
        public virtual System.Drawing.Size WindowSize
        {
            get { return View.Size; }
        }

        public virtual System.Drawing.Point LocationOffset(Size ctlSize)
        {
            // The default offset is zero. Subclasses override it to move the window relative to
            // the control.
            return new Point(0, 0);
        }
        #endregion

        /// <summary>
        /// 释放
        /// </summary>
        protected virtual void DisposedReference()
        {
            // Only the control reference is dropped. Event handlers already added to control views
            // stay attached.
            _currentTeachControl = null;
        }
    }
}
