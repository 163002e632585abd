/*
 * Intercepts WinForms messages before dispatch through one lazily created instance, steering
 * keyboard and mouse input for a lesson editor and its preview window. While TeachPreview is set,
 * only the preview path runs: Escape closes the preview, and button releases are re-sent to their
 * target before the preview refreshes. Otherwise, with TeachHome and CurrentFrmPage set,
 * PreFilterMessage finds the target control, decides whether it lies in the flownode designer
 * (teachFocus) and whether the cursor is over the designer (pageFocus), and converts the point
 * into UIOverLay client coordinates. It then hands paint, key and mouse messages to handlers that
 * return true to swallow a message, often after forwarding it synchronously to the overlay or
 * page. Callers fill the public fields, and Dispose clears them together with the singleton.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Book.CustomControl;
using DorlaTo.Common;
using DorlaTo.Teach.Model;
using DorlaTo.Teach.Service;
using DorlaTo.Teach.View;
using DorlaTo.Teach.IService;
using DorlaTo.Common.CharHelper;
namespace SharpFormEditorDemo
{
    /// <summary>
    /// Windows消息预处理类
    /// 该类主要用于处理备课界面外的消息
    /// 备课界面内的消息放到ViewModel中处理
    /// </summary>
    public class MessageFilter : IMessageFilter, IDisposable
    {
        //鼠标右键抬起消息
        private const int WM_RBUTTONUP = 0x0205;

        //消息拦截器单例
        private static MessageFilter _msgFilter;

        /// <summary>
        /// 消息拦截器单例
        /// </summary>
        public static MessageFilter msgFilter
        {
            // After Dispose sets _msgFilter to null, the next read builds a new instance whose
            // fields all start null.
            get
            {
                if (_msgFilter == null) _msgFilter = new MessageFilter();
                return _msgFilter;
            }
        }
        /// <summary>
        /// 当前备课页面
        /// </summary>
        public FrmPage CurrentFrmPage;
        /// <summary>
        /// 备课界面
        /// </summary>
        public FrmZenmeVex TeachHome;
        /// <summary>
        /// 备课界面预览窗体
        /// </summary>
        public ICoursewareView TeachPreview;
        /// <summary>
        /// 备课界面预览用的控件容器
        /// </summary>
        public ControlContainer CurrentPreviewPage;
        /// <summary>
        /// 需要强制关闭的控件
        /// </summary>
        public Control ForceLostFocusControl { get; set; }

        /// <summary>
        /// Clearing _msgFilter means later reads of msgFilter return a fresh instance rather than
        /// this one.
        /// </summary>
        public void Dispose()
        {
            _msgFilter = null;
            CurrentFrmPage = null;
            TeachHome = null;
            TeachPreview = null;
            CurrentPreviewPage = null;
            ForceLostFocusControl = null;
        }
        #region IMessageFilter 成员
        /// <summary>
        /// Used only by the catch in PreFilterMessage, and only the exception message is logged.
        /// </summary>
        log4net.ILog _logger = log4net.LogManager.GetLogger("moduleTeach");
        /// <summary>
        /// IMessageFilter预处理消息
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool PreFilterMessage(ref Message m)
        {
            // Per IMessageFilter, false lets the message reach its normal target and true removes
            // it from dispatch, so false is the default for every unhandled case.
            bool result = false;
            try
            {

                //当前处于备课界面预览状态
                if (TeachPreview != null)
                {
                    // While a preview is open, the editor handling below is skipped entirely.
                    return PreFilterPreviewMessage(ref m);
                }
                if (TeachHome == null || CurrentFrmPage == null)
                {
                    return false;
                }
                // Control.FromHandle yields null for windows that are not WinForms controls of
                // this process, and such messages pass through untouched.
                Control control = Control.FromHandle(m.HWnd);
                if (control == null) return false;

                uint pageLParam = 0;
                bool pageFocus = false;
                // IsChildControl walks up the parent chain but stops at the objects designer, so
                // controls inside that designer never count as inside the flownode designer.
                bool teachFocus = IsChildControl(control, TeachHome.ViewModel.DesginerManager.GetDesginer(TeachDesginerType.flownode));
                // When TeachHome claims the message, it is treated as outside the designer, so
                // none of the handlers redirect it.
                if (TeachHome != null && TeachHome.IsWindowMessage(m))
                {
                    teachFocus = false;
                }
                if (teachFocus)
                {
                    pageFocus = MousePointInDesginerBound(ref m, control); ;
                    if (pageFocus)
                    {
                        var cd = CurrentFrmPage.UIOverLay;
                        // Point(int) takes X from the low 16 bits and Y from the high 16 bits.
                        // Example: target client (100,50), target at screen (300,200), overlay at
                        // screen (350,220) gives screen (400,250), overlay point (50,30), and
                        // pageLParam 0x001E0032.
                        Point p = new Point(m.LParam.ToInt32());
                        Point pageP = control.PointToScreen(p);
                        pageLParam = MakeLong(cd.PointToClient(pageP));
                    }
                }

                // Messages not listed reach the default case and pass through with result false.
                switch (m.Msg)
                {
                    case WinDefines.WM_PAINT:
                        {
                            result = ProcessPage_Paint(ref m, control, teachFocus);
                        }
                        break;
                    case WinDefines.WM_KEYDOWN:
                        {
                            result = ProcessPage_KeyDown(ref m, control, teachFocus);
                        }
                        break;
                    case WinDefines.WM_LBUTTONDOWN:
                        {
                            result = ProcessPage_MouseDown(ref m, control, teachFocus, pageFocus, pageLParam);
                        }
                        break;
                    case WinDefines.WM_LBUTTONUP:
                        {
                            result = ProcessPage_MouseUp(ref m, control, teachFocus, pageFocus, pageLParam);
                        }
                        break;
                    case WinDefines.WM_MOUSEWHEEL:
                        {
                            result = ProcessPage_MOUSEWHEEL(ref m, control, teachFocus, pageFocus, pageLParam);

                        }
                        break;
                    case WinDefines.WM_LBUTTONDBLCLK:
                        {
                            result = ProcessPage_MouseDoubleClick(ref m, control, teachFocus, pageFocus, pageLParam);
                        }
                        break;
                    default:
                        break;
                }


            }
            catch (Exception ex)
            {
                // If a handler throws before assigning result, result is still false, so the
                // message is passed on as usual.
                _logger.ErrorFormat("filter error:{0}", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 预处理备课界面预览模式下的事件
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private bool PreFilterPreviewMessage(ref Message m)
        {
            // TeachPreview is cast with as, so a view that is not a Control gives null, and
            // nothing is intercepted.
            Control control = Control.FromHandle(m.HWnd);
            if (control == null) return false;
            bool result = false;
            if (IsPreviewChildControl(control, TeachPreview as Control))
            {
                Point mousePoint = Control.MousePosition;
                switch (m.Msg)
                {
                    case WinDefines.WM_KEYDOWN:
                        {
                            // For WM_KEYDOWN, WParam carries the virtual key code, and any key
                            // other than Escape passes through.
                            if ((Keys)(int)m.WParam != Keys.Escape) break;
                            TeachPreview.CloseForm();
                            result = true;
                        }
                        break;
                    case WinDefines.WM_LBUTTONUP:
                    case WM_RBUTTONUP:
                        {
                            // The release is delivered synchronously before the preview refreshes.
                            // Returning true drops the queued copy, and controls inside
                            // CurrentPreviewPage also refresh the preview.
                            SendMessage(control.Handle, (uint)m.Msg, m.WParam, m.LParam);
                            result = true;
                            // Any release under the preview is swallowed, but the preview is
                            // refreshed only for controls inside CurrentPreviewPage.
                            if (IsChildControl(control, CurrentPreviewPage))
                            {
                                TeachPreview.Refresh();
                                result = true;
                            }
                        }
                        break;
                }
            }
            return result;
        }

        #region 鼠标移动
        /// <summary>
        /// Returns the top window of the control the preview reports at pt, or IntPtr.Zero if it
        /// reports none, and it reads TeachPreview without a null check.
        /// </summary>
        public IntPtr ControlAtPoint(Point pt)
        {
            Control lastActiveControl = TeachPreview.GetActiveControl(pt);
            if (lastActiveControl == null)
            {
                return IntPtr.Zero;
            }
            return Win32Helper.GetTopWindowSafe(lastActiveControl.Handle);
        }

        #endregion

        #endregion

        #region 子事件

        #region 画图
        /// <summary>
        /// Only a paint aimed at the page itself, inside the designer, is handled: the page
        /// repaints through Refresh and the queued paint is swallowed.
        /// </summary>
        private bool ProcessPage_Paint(ref Message m, Control control, bool teachFocus)
        {
            if (teachFocus)
            {
                if (control == CurrentFrmPage)
                {
                    CurrentFrmPage.Refresh();
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region 键盘按键
        /// <summary>
        /// Gives edit commands to the page as strings, records each one, and swallows the key when
        /// a command is issued.
        /// </summary>
        private bool ProcessPage_KeyDown(ref Message m, Control control, bool teachFocus)
        {
            // For targets outside both designers, Escape always sends "esc". Handling then goes on
            // only if the target is inside both the learningtools window and the fnagzheng window,
            // and otherwise the key passes through.
            if (!IsChildControl(control, TeachHome.ViewModel.DesginerManager.GetDesginer(TeachDesginerType.objects)) && !teachFocus)
            {
                if ((Keys)(int)m.WParam == Keys.Escape)
                {
                    CurrentFrmPage.ProcessCmd("esc");
                    RecordString("esc");
                }
                if (!IsChildControl(control, TeachHome.ViewModel.WindowManager.GetWindow(TeachWindowType.learningtools))) return false;
                if (!IsChildControl(control, TeachHome.ViewModel.WindowManager.GetWindow(TeachWindowType.fnagzheng))) return false;
            }
            // While the overlay is in edit state, keys reach the focused control unchanged.
            if (CurrentFrmPage.UIOverLay.IsEditState)
            {
                return false;
            }
            bool _result = false;
            // Ctrl shortcuts need ModifierKeys to equal Keys.Control exactly, so Ctrl+Shift+S
            // passes through. Delete and the arrow keys are taken whatever modifiers are held.
            switch ((Keys)m.WParam.ToInt32())
            {
                case Keys.S:
                    {
                        if (Control.ModifierKeys == Keys.Control)
                        {
                            CurrentFrmPage.ProcessCmd("ctrl+s");
                            RecordString("ctrl+s");
                            _result = true;
                        }
                    }
                    break;
                case Keys.C:
                    {
                        if (Control.ModifierKeys == Keys.Control)
                        {
                            CurrentFrmPage.ProcessCmd("ctrl+c");
                            RecordString("ctrl+c");
                            _result = true;
                        }
                    }
                    break;
                case Keys.N:
                    {
                        if (Control.ModifierKeys == Keys.Control)
                        {
                            CurrentFrmPage.ProcessCmd("ctrl+n");
                            RecordString("ctrl+n");
                            _result = true;
                        }
                    }
                    break;
                case Keys.X:
                    {
                        if (Control.ModifierKeys == Keys.Control)
                        {
                            CurrentFrmPage.ProcessCmd("ctrl+x");
                            RecordString("ctrl+x");
                            _result = true;
                        }
                    }
                    break;
                case Keys.V:
                    {
                        if (Control.ModifierKeys == Keys.Control)
                        {
                            CurrentFrmPage.ProcessCmd("ctrl+v");
                            RecordString("ctrl+v");
                            _result = true;
                        }
                    }
                    break;
                case Keys.Delete:
                    {
                        CurrentFrmPage.ProcessCmd("delete");
                        RecordString("delete");
                        _result = true;
                    }
                    break;
                case Keys.Up:
                    {
                        CurrentFrmPage.ProcessCmd("up");
                        RecordString("up");
                        _result = true;
                    }
                    break;
                case Keys.Down:
                    {
                        CurrentFrmPage.ProcessCmd("down");
                        RecordString("down");
                        _result = true;
                    }
                    break;
                case Keys.Left:
                    {
                        CurrentFrmPage.ProcessCmd("left");
                        RecordString("left");
                        _result = true;
                    }
                    break;
                case Keys.Right:
                    {
                        CurrentFrmPage.ProcessCmd("right");
                        RecordString("right");
                        _result = true;
                    }
                    break;
            }
            return _result;
        }
        /// <summary>
        /// 记录按键
        /// </summary>
        /// <param name="value"></param>
        private void RecordString(string value)
        {
            // Logs each forwarded command under fixed action names, with the value as the second
            // element of a key/value pair.
            ButtonExtension.ActionRecord("KeyDownTeach", "cmdKeyDown", new string[] { "cmdKeyDownValue", value });
        }
        #endregion
        #region 鼠标按下
        /// <summary>
        /// Any press whose target is not FileTool itself hides FileTool, and this includes presses
        /// on FileTool's own children.
        /// </summary>
        private bool ProcessPage_MouseDown(ref Message m, Control control, bool teachFocus, bool pageFocus, uint pageLParam)
        {
            if (control != TeachHome.FileTool)
            {
                TeachHome.FileTool.Visible = false;
            }
            var cd = CurrentFrmPage.UIOverLay;
            if (teachFocus)
            {
                if (pageFocus)
                {
                    if (!cd.IsEditState)
                    {
                        // A disposed target still has the press swallowed, with nothing forwarded.
                        if (control.IsDisposed) return true;
                        // Forwards the press to the overlay in its own coordinates with WParam 0,
                        // so the overlay receives no button or modifier flags.
                        SendMessage(cd.Handle, WinDefines.WM_LBUTTONDOWN, (uint)0, pageLParam);
                        return true;
                    }
                    else
                    {
                        // In edit state, a press outside the selected control and the objects
                        // designer ends editing and is consumed, while a press inside passes
                        // through to the edited control.
                        if (!IsChildControl(control, cd.SelectedControl) && !IsChildControl(control, TeachHome.ViewModel.DesginerManager.GetDesginer(TeachDesginerType.objects)))
                        {
                            cd.IsEditState = false;
                            return true;
                        }
                        return false;
                    }
                }
                else
                {
                    // A press in the designer but off its area clears both edit and added state
                    // when it misses the selection and the objects designer, and then falls
                    // through to the check below.
                    if (!IsChildControl(control, cd.SelectedControl) && !IsChildControl(control, TeachHome.ViewModel.DesginerManager.GetDesginer(TeachDesginerType.objects)))
                    {
                        cd.IsEditState = false;
                        cd.IsAddedState = false;
                    }
                }
            }
            else
            {
                // Any press outside the designer cancels the added state.
                cd.IsAddedState = false;
            }
            // A press outside ForceLostFocusControl is delivered synchronously to its target, and
            // the queued copy is swallowed.
            if (ForceLostFocusControl != null && !IsChildControl(control, ForceLostFocusControl))
            {
                //PanelGame从前台向后台转移时，鼠标落到子面板时的处理
                if (!control.IsDisposed)
                {
                    SendMessage(control.Handle, WinDefines.WM_LBUTTONDOWN, m.WParam, m.LParam);
                    return true;
                }
            }

            return false;
        }
        #endregion
        #region  鼠标抬起
        /// <summary>
        /// Mirrors the mouse-down forwarding for the non-edit case, but never changes edit state or
        /// FileTool.
        /// </summary>
        private bool ProcessPage_MouseUp(ref Message m, Control control, bool teachFocus, bool pageFocus, uint pageLParam)
        {
            var cd = CurrentFrmPage.UIOverLay;
            if (teachFocus)
            {
                if (pageFocus)
                {
                    if (!cd.IsEditState)
                    {
                        if (control.IsDisposed) return true;
                        SendMessage(cd.Handle, WinDefines.WM_LBUTTONUP, (uint)0, pageLParam);
                        return true;
                    }
                }
            }
            if (ForceLostFocusControl != null && !IsChildControl(control, ForceLostFocusControl))
            {
                //PanelGame从前台向后台转移时，鼠标弹起落到子面板时的处理
                if (!control.IsDisposed)
                {
                    // Sends both press and release before clearing ForceLostFocusControl, so this
                    // redirect happens once, on the first release outside that control.
                    SendMessage(control.Handle, WinDefines.WM_LBUTTONDOWN, m.WParam, m.LParam);
                    SendMessage(control.Handle, WinDefines.WM_LBUTTONUP, m.WParam, m.LParam);
                    ForceLostFocusControl = null;
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region 鼠标滚轮
        /// <summary>
        /// The wheel goes to CurrentFrmPage itself, not the overlay, with the original WParam and
        /// LParam.
        /// </summary>
        private bool ProcessPage_MOUSEWHEEL(ref Message m, Control control, bool teachFocus, bool pageFocus, uint pageLParam)
        {
            if (teachFocus)
            {
                var cd = CurrentFrmPage.UIOverLay;
                if (pageFocus)
                {
                    if (!cd.IsEditState)
                    {
                        if (control.IsDisposed) return true;
                        SendMessage(CurrentFrmPage.Handle, WinDefines.WM_MOUSEWHEEL, m.WParam, m.LParam);
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #region  鼠标双击
        /// <summary>
        /// Calls the overlay's double-click handler directly with overlay coordinates and returns
        /// false, so the original message still reaches its target.
        /// </summary>
        private bool ProcessPage_MouseDoubleClick(ref Message m, Control control, bool teachFocus, bool pageFocus, uint pageLParam)
        {
            if (teachFocus)
            {
                if (pageFocus)
                {
                    var cd = CurrentFrmPage.UIOverLay;
                    Point p = new Point(m.LParam.ToInt32());
                    Point p1 = control.PointToScreen(p);
                    Point po = cd.PointToClient(p1);
                    if (!cd.IsEditState)
                    {
                        // The fifth argument, 120, is passed as the wheel delta of the synthesized
                        // event.
                        cd.MouseDoubleClickInvoke(new MouseEventArgs(MouseButtons.Left, 0, po.X, po.Y, 120));
                    }
                }
            }


            return false;
        }
        #endregion
        #endregion
        /// <summary>
        /// The point is brought to screen coordinates before the designer manager checks it.
        /// </summary>
        private bool MousePointInDesginerBound(ref Message m, Control control)
        {
            if (control == null || CurrentFrmPage == null) return false;
            Point p = new Point(m.LParam.ToInt32());
            // WM_MOUSEWHEEL already carries screen coordinates in LParam, so only the other
            // messages are converted from client coordinates.
            Point p1 = m.Msg == WinDefines.WM_MOUSEWHEEL ? p : control.PointToScreen(p);
            return TeachHome.ViewModel.DesginerManager.MouseInDesginer(p1);
        }

        /// <summary>
        /// Strict descent: a control is never its own child here.
        /// </summary>
        private bool IsChildControlEx(Control control, Control parentControl)
        {
            if (control == parentControl) return false;
            return IsChildControl(control, parentControl);
        }
        /// <summary>
        /// Returns false while TeachHome is null. A parentControl equal to the objects designer
        /// still matches through the equality check, because that check comes before the stop rule.
        /// </summary>
        private bool IsChildControl(Control control, Control parentControl)
        {
            if (TeachHome == null) return false;
            if (parentControl == null) return false;
            if (control == null) return false;
            if (control == parentControl) return true;
            if (control == TeachHome.ViewModel.DesginerManager.GetDesginer(TeachDesginerType.objects)) return false;
            return IsChildControl(control.Parent, parentControl);
        }

        /// <summary>
        /// Same upward walk as IsChildControl but without its TeachHome or objects-designer stops,
        /// since the preview has neither.
        /// </summary>
        private bool IsPreviewChildControl(Control control, Control parentControl)
        {
            if (parentControl == null) return false;
            if (control == null) return false;
            if (control == parentControl) return true;
            return IsPreviewChildControl(control.Parent, parentControl);
        }
        /// <summary>
        /// 生成一个长整型数据,用于传递lParam参数
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static uint MakeLong(Point point)
        {
            // Packs Y into the high word and X into the low word, matching the layout Point(int)
            // reads. Example: (50,30) gives 30·65536+50 = 1966130.
            return (uint)((point.Y << 16) + point.X);
        }

        /// <summary>
        /// Any exception from SendMessageSafe is caught and discarded, so callers still return
        /// whatever they chose.
        /// </summary>
        private void SendMessage(IntPtr intPtr, uint msg, IntPtr WParam, IntPtr LParam)
        {
            try
            {
                intPtr.SendMessageSafe(msg, WParam, LParam);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 向intPtr发送消息WParam为0
        /// </summary>
        /// <param name="intPtr"></param>
        /// <param name="msg"></param>
        /// <param name="WParam"></param>
        /// <param name="LParam"></param>
        private void SendMessage(IntPtr intPtr, uint msg, uint WParam, uint LParam)
        {
            // Widening to long before building the IntPtr keeps values above int.MaxValue
            // positive, so 0x80000000 stays 2147483648.
            SendMessage(intPtr, msg, new IntPtr((long)WParam), new IntPtr((long)LParam));
        }
    }
}
