/*
 * Base user control for preview tool windows. Show records the control being previewed and Hide
 * clears it. Both report the action through the static TeachControlDelegate.WindowActionInvoke
 * hook when that hook is set. Close disposes the window on the calling thread, and the Disposed
 * handler then clears the stored references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;

namespace DorlaTo.CommonCon
{
    /// <summary>
    /// 预览窗口基类
    /// </summary>
    public class TeachPreviewToolWindow : UserControl,ITeachPreviewToolWindow
    {
        //当前的控件对象
        private ITeachControl _currentTeachControl;

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose(bool).
        /// </summary>
        private IContainer components;

        public TeachPreviewToolWindow()
        {
            InitializeComponent();
            // Runs DisposedReference after any dispose, including one triggered by Close.
            this.Disposed += TeachPreviewToolWindow_Disposed;
        }

        void TeachPreviewToolWindow_Disposed(object sender, EventArgs e)
        {
            DisposedReference();
        }
        #region 属性实现

        public virtual void Show(ITeachControl control)
        {
            _currentTeachControl = control;
            // The static delegate receives this window as its window argument. The instance
            // WindowActionInvoke property is not used here.
            if (TeachControlDelegate.WindowActionInvoke != null) TeachControlDelegate.WindowActionInvoke(control, this, WindowActionType.Show);
        }

        public virtual void Hide(ITeachControl control)
        {
            _currentTeachControl = null;
            // The field is cleared before notifying, but the hidden control is still passed to the
            // hook.
            if (TeachControlDelegate.WindowActionInvoke != null) TeachControlDelegate.WindowActionInvoke(control, this, WindowActionType.Hide);
        }

        public virtual Point LocationOffset(Size ctlSize)
        {
            return new Point(0, 0);
        }

        public void Close()
        {
            // Disposes directly on the calling thread, with no thread marshalling.
            base.Dispose();
        }
        /// <summary>
        /// 获取当前控件对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T CurrentTeachControl<T>()
        {
            if (_currentTeachControl == null) return default(T);
            // The value is cast through object so any T compiles. A T the stored control does not
            // implement throws InvalidCastException.
            return (T)(object)_currentTeachControl;
        }

        public new Control View
        {
            get { return this; }
        }

        /// <summary>
        /// Show and Hide do not read this property. DisposedReference nulls it.
        /// </summary>
        public Action<ITeachControl, ITeachToolWindow, WindowActionType> WindowActionInvoke { get; set; }

        /// <summary>
        /// 窗口大小
        /// </summary>
        public virtual Size WindowSize
        {
            get { return View.Size;}
        }

        /// <summary>
        /// A plain stored value that nothing in this class reads.
        /// </summary>
        public Rectangle ShowBound { get; set; }
        #endregion

        /// <summary>
        /// 释放方法
        /// </summary>
        protected virtual void DisposedReference()
        {
            _currentTeachControl = null;
            WindowActionInvoke = null;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
