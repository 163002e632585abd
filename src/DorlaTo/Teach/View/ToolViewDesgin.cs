/*
 * Hosts one child control that fills a tool window bound to a TeachViewModel. With autoClose, the
 * child is created through CreateChildControlInstance when the window becomes visible without one,
 * and disposed when the window is hidden.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common.WeakEvents;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// 白板工具的容器
    /// </summary>
    public class ToolViewDesgin : FrmToolWindow<TeachViewModel>
    {

        #region Private Fields

        /// <summary>
        /// Holds the child docked in the window; it is set back to null after HideChildControl
        /// disposes it.
        /// </summary>
        private Control _childControl;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// 构造
        /// </summary>
        public ToolViewDesgin()
        {
        }

        /// <summary>
        /// 构造
        /// </summary>
        public ToolViewDesgin(TeachViewModel viewModel, bool autoClose = false) : base(viewModel)
        {
            // Without autoClose no VisibleChanged handler is attached, so this class never creates
            // or disposes the child.
            if (autoClose)
            {
                // The two lambdas tell the binder how to attach and detach the handler on
                // VisibleChanged; this window is both the event source and the target, with
                // "Disposed" as the last argument.
                EventBinder.Bind<ToolViewDesgin, EventHandler, ToolViewDesgin>(this
                                                               , (s, ep) => s.VisibleChanged += ep
                                                               , (s, ep) => s.VisibleChanged -= ep
                                                               , this.ToolViewDesgin_VisibleChanged, this, "Disposed");
            }
        }

        #endregion Public Constructors

        #region Private Methods

        private void ToolViewDesgin_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // If a child already exists, showing the window again keeps it rather than adding
                // another.
                if (_childControl != null)
                {
                   return;
                }
                ShowChildControl();
            }
            else
            {
                HideChildControl();
            }
        }

        #endregion Private Methods

        #region Protected Methods

        /// <summary>
        /// 隐藏子控件
        /// </summary>
        protected virtual void HideChildControl()
        {
            if (_childControl != null)
            {
                if (!_childControl.IsDisposed)
                {
                    // Disposing a WinForms control also removes it from its parent's Controls, so
                    // hiding empties the window.
                    _childControl.Dispose();
                    _childControl = null;
                }
            }
        }

        /// <summary>
        /// 显示子控件
        /// </summary>
        protected virtual void ShowChildControl()
        {
            _childControl = CreateChildControlInstance();
            // Fill docking makes the child take the whole client area.
            _childControl.Dock = DockStyle.Fill;
           
            Controls.Add(_childControl);
        }

        /// <summary>
        /// 创建子控件的实例
        /// </summary>
        /// <returns></returns>
        protected virtual Control CreateChildControlInstance()
        {
            return null;
        }

        #endregion Protected Methods
    }
}
