/*
 * Hosts the tool panel of the active teach control in a borderless, non-top-level form placed
 * inside the page just below that control. The constructor routes the shared TeachControlDelegate
 * show and hide callbacks into ShowToolWindow and HideToolWindow, and the context callbacks into
 * ShowContextWindow, so any control that raises them reaches this instance. ShowToolWindow swaps
 * the control's view into the form and hands the form to the designer manager. It then subscribes
 * to the target's move and resize events, which re-run SetLocation. With AutoHide on, losing
 * activation hides and detaches the form, and disposal unhooks the target's events and clears both
 * delegates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using DorlaTo.Teach.Controls;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.ICore.ITeach;
using DorlaTo.Common;
using System.Linq.Expressions;
using DorlaTo.Platform.Core.Command;

namespace DorlaTo.Teach.View
{
    public partial class FrmObjectDesginer : ToolViewDesgin
    {

        /// <summary>
        /// ShowContextWindow uses this as the context form's ScreenLocation; it stays Point.Empty
        /// until something assigns it.
        /// </summary>
        public Point ContextShowLocation = Point.Empty;

        /// <summary>
        /// The teach control the window currently follows; its view's LocationChanged and Resize
        /// handlers stay attached while it is held here and are detached when it changes or on
        /// disposal.
        /// </summary>
        private ITeachControl _curTeachControl;

        /// <summary>
        /// Backing field for AutoHide, read by the Deactivate handler and by WndProc.
        /// </summary>
        private bool _autoHide;

        internal FrmObjectDesginer(VModel.TeachViewModel viewModel) : base(viewModel, false)
        {
            InitializeComponent();

            // Runs after InitializeComponent so that callbacks and events are wired onto the
            // finished form.
            InitialForms();
        }

        private void InitialForms()
        {
            // The callbacks are static, so each assignment replaces the previous one and only the
            // most recently constructed designer receives show and hide requests.
            SetActionInvoke();
            // Starts in auto-hide mode so the form hides as soon as it is deactivated;
            // ShowToolWindow(bool, Control) turns this off for explicit edit requests.
            AutoHide = true;
            Deactivate += new EventHandler(FrmObjectDesginer_Deactivate);
            Disposed += new EventHandler(FrmObjectDesginer_Disposed);
        }

        private void FrmObjectDesginer_Disposed(object sender, EventArgs e)
        {
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method.
            Disposed -= new EventHandler(FrmObjectDesginer_Disposed);
            Deactivate -= new EventHandler(FrmObjectDesginer_Deactivate);
            DisposedReference();
        }

        public void SetActionInvoke()
        {
            // The lambda receives the control, its tool window and the action type; any action
            // other than Show is treated as a hide.
            TeachControlDelegate.WindowActionInvoke = (c, p, t) =>
                {
                    if (t == WindowActionType.Show)
                    {
                        ShowToolWindow(c, p);
                    }
                    else
                    {
                        HideToolWindow(c, p);
                    }
                };
            // Context requests carry an ITeachContextWindow instead of a tool window description.
            TeachControlDelegate.ContextActionInvoke = (c, p, t) =>
                {
                    //在这里实现上下文展现
                    if (t == WindowActionType.Show)
                    {
                        ShowContextWindow(c, p);
                    }
                    else
                    {
                        HideContextWindow(c, p);
                    }
                };
        }
        #region 设计器方法

        /// <summary>
        /// Acts only while the form is visible. It clears the hosted view, takes the form out of
        /// its parent and re-arms AutoHide, so the next show has to add the form again through the
        /// designer manager.
        /// </summary>
        public void HideToolWindow()
        {
            if (Visible)
            {
                Controls.Clear();
                if (Parent != null)
                {
                    Parent.Controls.Remove(this);
                }
                AutoHide = true;
                Visible = false;
            }
        }

        /// <summary>
        /// Reapplies positioning against the followed control; SetLocation dereferences it, so a
        /// control must have been shown first.
        /// </summary>
        public void RefreshWindow()
        {
            SetLocation(_curTeachControl);
        }

        /// <summary>
        /// A null control hides the window; otherwise the tool window described by the control's
        /// type is shown.
        /// </summary>
        public void ActiveTeachControl(ITeachControl teach)
        {
            if (teach == null)
            {
                HideToolWindow();
                return;
            }
            ITeachToolWindow prop = teach.ControlType.ToolWindow;
            ShowToolWindow(teach, prop);

        }


        /// <summary>
        /// 隐藏上下文窗体
        /// </summary>
        /// <param name="teach"></param>
        /// <param name="context"></param>
        private void HideContextWindow(ITeachControl teach, ITeachContextWindow context)
        {
        }

        /// <summary>
        /// 显示上下文窗体
        /// </summary>
        /// <param name="teach"></param>
        /// <param name="context"></param>
        private void ShowContextWindow(ITeachControl teach, ITeachContextWindow context)
        {
            // A new FrmContextBase is built on every request, but the right-context user control
            // is shared through the view model; the FormClosing handler takes it back out so it
            // can be hosted again next time.
            UcRightContext ucContext = ViewModel.ObjectRightContext;
            FrmContextBase rightContext = new FrmContextBase();
            rightContext.AddControl(ucContext, ucContext.SelectedControl);
            rightContext.ScreenSize = ucContext.GetScreenSize();
            rightContext.ScreenLocation = ContextShowLocation;
            rightContext.FormClosing += new FormClosingEventHandler(

                (object b, FormClosingEventArgs c) =>
                {
                    rightContext.RemoveControl(ucContext);
                }
            );
            // Target and button states are set on the shared control before the tool window is
            // hidden and the context form is shown.
            ucContext.CurrentControl = teach;
            ucContext.SetButtonEnable(context.GetButtonEnable());
            HideToolWindow();
            rightContext.Show();
        }

        private void ShowToolWindow(ITeachControl teach, ITeachToolWindow prop)
        {

            // A missing control or tool window is ignored.
            if (teach == null || prop == null)
            {
                return;
            }
            // The view is swapped in only when it is not already hosted: Clear drops the previous
            // view and Fill docking stretches the new one. When it is already hosted, the form is
            // removed from its parent so the manager can add it again.
            if (!this.Controls.Contains(prop.View))
            {
                this.Controls.Clear();
                prop.View.Dock = DockStyle.Fill;
                this.Controls.Add(prop.View);
            }
            else if (this.Parent != null)
            {
                this.Parent.Controls.Remove(this);
            }
            // TopLevel must be false before the form can be placed in another control's
            // collection.
            this.TopLevel = false;
            //将此窗体添加到对应的容器中
            ViewModel.DesginerManager.AddObectDesginerToPage(this);

            // ChangeToolWindow sets _curTeachControl, which SetLocation then reads.
            ChangeToolWindow(teach);
            SetSize(prop.WindowSize);
            SetLocation(_curTeachControl);
        }

        private void ChangeToolWindow(ITeachControl teach)
        {
            this.Visible = true;
            this.BringToFront();
            if (_curTeachControl != teach.View)
            {
                // Handlers on the previously followed view are removed before switching, so moving
                // the older control no longer moves this window.
                if (_curTeachControl != null)
                {
                    _curTeachControl.View.LocationChanged -= new EventHandler(c_LocationChanged);
                    _curTeachControl.View.Resize -= new EventHandler(_curControl_Resize);
                }
                _curTeachControl = teach;
                _curTeachControl.View.LocationChanged += new EventHandler(c_LocationChanged);
                _curTeachControl.View.Resize += new EventHandler(_curControl_Resize);
            }
        }



        /// <summary>
        /// The callback-driven hide removes only that tool window's view and hides the form,
        /// leaving the parent and AutoHide unchanged.
        /// </summary>
        private void HideToolWindow(ITeachControl teach, ITeachToolWindow prop)
        {
            this.Controls.Remove(prop.View);
            this.Visible = false;
        }

        /// <summary>
        /// Both this handler and the resize handler reposition the window whenever the followed
        /// view moves or changes size.
        /// </summary>
        void c_LocationChanged(object sender, EventArgs e)
        {
            SetLocation(_curTeachControl);
        }

        void _curControl_Resize(object sender, EventArgs e)
        {
            SetLocation(_curTeachControl);
        }

        private void SetLocation(ITeachControl teach)
        {

            // Positioning needs both the target and this form to be parented; otherwise the
            // location is left unchanged.
            Control controlFrom = teach.View;
            if (controlFrom == null || controlFrom.Parent == null || this.Parent == null)
            {
                return;
            }
            // The target's top-left is taken to screen space and moved 8 pixels below its bottom
            // edge. For example, a view at (100, 50) with height 40, in a parent whose client
            // origin is at screen (200, 300), gives (300, 390).
            Point pointScreen = controlFrom.Parent.PointToScreen(controlFrom.Location);
            Point pnt = new Point(pointScreen.X, pointScreen.Y + controlFrom.Height + 8);
            ITeachToolWindow prop = teach.ControlType.ToolWindow;

            // The screen point is mapped into the coordinates of this form's parent and shifted by
            // the tool window's LocationOffset for the target's size; the manager's scroll state
            // is then refreshed.
            Point client = this.Parent.PointToClient(pnt);
            client.Offset(prop.LocationOffset(controlFrom.Size));
            base.Location = client;
            ViewModel.DesginerManager.ScrollRefresh();
        }
        private void SetSize(Size size)
        {
            this.Size = size;

        }

        /// <summary>
        /// Removes the handlers on the followed view and clears both static callbacks, so later
        /// requests no longer reach this form.
        /// </summary>
        private void DisposedReference()
        {
            if (_curTeachControl != null && _curTeachControl.View != null)
            {
                _curTeachControl.View.LocationChanged -= new EventHandler(c_LocationChanged);
                _curTeachControl.View.Resize -= new EventHandler(_curControl_Resize);
            }
            _curTeachControl = null;
            TeachControlDelegate.ContextActionInvoke = null;
            TeachControlDelegate.WindowActionInvoke = null;
        }
        #endregion

        /// <summary>
        /// Shows the window again only when isEdit is true, control is the followed control and the
        /// form is hidden. AutoHide is switched off first so that deactivation does not immediately
        /// hide it.
        /// </summary>
        public void ShowToolWindow(bool isEdit, Control control)
        {
            if (isEdit && control == _curTeachControl)
            {
                if (!Visible)
                {
                    AutoHide = false;
                    if (_curTeachControl == null)
                    {
                        return;
                    }
                    ShowToolWindow(_curTeachControl, _curTeachControl.ControlType.ToolWindow);
                }
            }
        }

        /// <summary>
        /// 是否自动隐藏
        /// </summary>
        public bool AutoHide
        {
            get { return _autoHide; }
            set { _autoHide = value; }
        }
        
        /// <summary>
        /// Raised by WinForms and also by WndProc below; it hides the window only while AutoHide is
        /// on.
        /// </summary>
        private void FrmObjectDesginer_Deactivate(object sender, EventArgs e)
        {
            if (AutoHide)
            {
                HideToolWindow();
            }
        }

        /// <summary>
        /// Window messages inspected by WndProc; a zero WParam on either activation message means
        /// activation is being lost.
        /// </summary>
        const int WM_ACTIVATEAPP = 0x001C;
        const int WM_NCACTIVATE = 0x0086;
        const int WM_LBUTTONCLICK = 0x2111;

        /// <summary>
        /// 设置为失去焦点就隐藏窗体
        /// </summary>
        /// <param name="m"></param>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            // When either message reports a loss of activation, OnDeactivate is raised by hand,
            // which reaches FrmObjectDesginer_Deactivate. Invalidate repaints in both cases, and
            // every message still goes on to base.WndProc.
            if (AutoHide)
            {
                switch (m.Msg)
                {
                    case WM_ACTIVATEAPP:
                        if ((int)m.WParam == 0)
                            this.OnDeactivate(EventArgs.Empty);
                        Invalidate();
                        break;
                    case WM_NCACTIVATE:
                        if ((int)m.WParam == 0)
                            this.OnDeactivate(EventArgs.Empty);
                        Invalidate();
                        break;
                }
            }
            base.WndProc(ref m);
        }
    }
}
