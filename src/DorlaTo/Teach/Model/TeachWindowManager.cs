/*
 * Manages the teaching module's docked side windows: a local resource library, two network
 * resource library variants and two tool windows that share one form class. Each form is created
 * lazily on first access with the shared view model and reused afterwards. The Show methods fetch
 * the teaching UI host on each call and dock the form on the right in auto-hide mode, doing
 * nothing when the host is unavailable. Close shuts the created forms on their UI thread, and
 * Dispose afterwards drops the references.
 */
using XmlHelper = DorlaTo.Common.XmlHelper;
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.WeakEvents;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Teach.VModel;
using DorlaTo.Teach.View;
using WeifenLuo.WinFormsUI.Docking;

namespace DorlaTo.Teach.Model
{
    public class TeachWindowManager
    {
        /// <summary>
        /// Passed to every form created here; Dispose sets it to null, so forms created after that
        /// would receive null.
        /// </summary>
        private TeachViewModel _viewModel;

        private log4net.ILog _logger = LogManager.GetLogger("moduleTeach");

        public TeachWindowManager(TeachViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// 本地资源库窗口
        /// </summary>
        private FrmResWindow _resWindow;
        /// <summary>
        /// Backing field is null until first read; the first read constructs the form and later
        /// reads return that same instance.
        /// </summary>
        private FrmResWindow resWindow
        {
            get
            {
                if (_resWindow == null)
                {
                    _resWindow = new FrmResWindow(_viewModel);
                }
                return _resWindow;
            }
        }

        /// <summary>
        /// 网络资源库窗口
        /// </summary>
        private FrmNetworkResWindow _networkResWindow;
        private FrmNetworkResWindow networkResWindow
        {
            get
            {
                if (_networkResWindow == null)
                {
                    _networkResWindow = new FrmNetworkResWindow(_viewModel);
                }
                return _networkResWindow;
            }
        }

        /// <summary>
        /// 网络资源库窗口
        /// </summary>
        private FrmNetworkResWindow_aldadexzy _networkResWindow_aldadexzy;
        /// <summary>
        /// Separate lazily built variant of the network library, used in place of networkResWindow
        /// for the branch types checked in ShowNetworkResWindow.
        /// </summary>
        private FrmNetworkResWindow_aldadexzy networkResWindow_aldadexzy
        {
            get
            {
                if (_networkResWindow_aldadexzy == null)
                {
                    _networkResWindow_aldadexzy = new FrmNetworkResWindow_aldadexzy(_viewModel);
                }
                return _networkResWindow_aldadexzy;
            }
        }
        

        /// <summary>
        /// 互动工具窗口
        /// </summary>
        private FrmLearningToolsWindows _learningToolsWindow;
        private FrmLearningToolsWindows learningToolsWindow
        {
            get
            {
                if (_learningToolsWindow == null)
                {
                    _learningToolsWindow = new FrmLearningToolsWindows(_viewModel);
                }
                return _learningToolsWindow;
            }
        }

        /// <summary>
        /// 方正窗口
        /// </summary>
        private FrmLearningToolsWindows _fnagZhengWindow;
        /// <summary>
        /// Same form class as learningToolsWindow but a distinct instance; the two are told apart
        /// only by the Tag value set before showing.
        /// </summary>
        private FrmLearningToolsWindows fnagZhengWindow
        {
            get
            {
                if (_fnagZhengWindow == null)
                {
                    _fnagZhengWindow = new FrmLearningToolsWindows(_viewModel);
                }
                return _fnagZhengWindow;
            }
        }
        
        /// <summary>
        /// Resolved anew on every read; any exception from the facade chain is logged and turns
        /// into null, which is why each Show method checks for null before docking.
        /// </summary>
        private ITeachUI teachUI
        {
            get
            {
                try
                {
                    return MyApp.Facade.UILayer().TeachUI;
                }
                catch (Exception exp)
                {
                    _logger.ErrorFormat("获取TeachUI错误！-{0}", exp.Message);
                }
                return null;
            }
        }

        /// <summary>
        /// 解除事件绑定,停止监控窗口
        /// </summary>
        public void Close()
        {
            // Only forms already created through their properties are non-null here, so this never
            // constructs a window just to close it.
            if (_resWindow != null)
            {
                Close(_resWindow);
            }

            if (_networkResWindow != null)
            {
                Close(_networkResWindow);
            }

            if (_learningToolsWindow != null)
            {
                Close(_learningToolsWindow);
            }
            if (_fnagZhengWindow != null)
            {
                Close(_fnagZhengWindow);
            }
        }

        private void Close(Form frm)
        {
            // The form is closed and its event bindings are removed on the form's own UI thread,
            // through BeginInvoke when the caller is on another thread, or directly when it is
            // already on that thread. This happens only when the handle is valid.
            if (frm.GetValidlHandle() && frm.InvokeRequired)
            {
                frm.BeginInvoke(new Action(() => {
                    frm.Close();
                    EventBinder.RemoveEventBinder(frm);
                }));
            }
            else if (frm.GetValidlHandle())
            {
                frm.Close();
                EventBinder.RemoveEventBinder(frm);
            }
        }

        /// <summary>
        /// 显示本地资源库窗口
        /// </summary>
        public void ShowResWindow()
        {
            ITeachUI teach = this.teachUI;
            if (teach != null)
            {
                teach.ShowDockContent(resWindow, WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide);
            }            
        }

        /// <summary>
        /// 显示远程资源库窗口
        /// </summary>
        public void ShowNetworkResWindow()
        {
            // The branch type is read from global settings on each call, so a change takes effect
            // the next time the window is shown.
            ITeachUI teach = this.teachUI;
            if (teach != null)
            {
                if (GlobalVariant.Instance.ProductProject.BranchType == XmlHelper.BranchType.ZhengZhouShuYu || 
                    GlobalVariant.Instance.ProductProject.BranchType == XmlHelper.BranchType.ZhengZhouShuYu_1 || 
                    GlobalVariant.Instance.ProductProject.BranchType == XmlHelper.BranchType.ZhengZhouShuYu_nwz || 
                    GlobalVariant.Instance.ProductProject.BranchType == XmlHelper.BranchType.HeZe)
                {
                    // Used for four listed branch types; all other branch types get the standard
                    // network window below.
                    teach.ShowDockContent(networkResWindow_aldadexzy, WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide);
                }
                else
                {
                    teach.ShowDockContent(networkResWindow, WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide);
                }              
            }
        }

        /// <summary>
        /// 显示互动工具窗口
        /// </summary>
        public void ShowLearningToolsWindow()
        {
            ITeachUI teach = this.teachUI;
            if (teach != null)
            {
                // A non-null DockPanel means the form is already docked; the pane's active content
                // is closed before showing again, and that content may be a different tab in the
                // same pane.
                if (learningToolsWindow.DockPanel != null)
                {
                    learningToolsWindow.Pane.CloseActiveContent();
                }
                // Tag is null for this instance, whereas ShowFangZhengWindow sets 1 on its own
                // instance.
                learningToolsWindow.Tag = null;
                teach.ShowDockContent(learningToolsWindow, WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide);
            }
        }


        public void ShowFangZhengWindow()
        {
            ITeachUI teach = this.teachUI;
            if (teach != null)
            {
                fnagZhengWindow.Tag = 1;
                teach.ShowDockContent(fnagZhengWindow, WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide);
            }
        }

        public bool MouseInLearningToolsWindow(Point mouseScreenPoint)
        {
            // Reads the backing field rather than the property so a hit test never creates the
            // form.
            if (_learningToolsWindow == null)
            {
                return false;
            }

            if (!_learningToolsWindow.Visible)
            {
                return false;
            }

            // Bounds are relative to the parent, so they are mapped to screen coordinates.
            // Example: Bounds (10,20,200,300) in a parent whose client origin is at screen
            // (100,50) gives (110,70,200,300), and point (150,100) lies inside, returning true.
            // Without a parent, Bounds are taken as already in screen coordinates.
            Rectangle screenBounds = _learningToolsWindow.Parent != null ? _learningToolsWindow.Parent.RectangleToScreen(_learningToolsWindow.Bounds) : _learningToolsWindow.Bounds;
            return screenBounds.Contains(mouseScreenPoint);
        }

        /// <summary>
        /// Returns backing fields, so the result is null for a window never shown, and null for any
        /// type without a case.
        /// </summary>
        public Control GetWindow(TeachWindowType type)
        {
            Control control = null;
            switch (type)
            {
                case TeachWindowType.res:
                    control = _resWindow;
                    break;
                case TeachWindowType.networkres:
                    control = _networkResWindow;
                    break;
                case TeachWindowType.learningtools:
                    control = _learningToolsWindow;
                    break;
                case TeachWindowType.fnagzheng:
                    control = _fnagZhengWindow;
                    break;
            }
            return control;
        }

        /// <summary>
        /// Only drops references and does not close the forms; Close handles closing.
        /// </summary>
        public void Dispose()
        {
            _resWindow = null;
            _networkResWindow = null;
            _learningToolsWindow = null;
            _fnagZhengWindow = null;
            _viewModel = null;
        }        
    }
}
