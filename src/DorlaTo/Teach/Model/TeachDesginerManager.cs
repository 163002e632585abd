/*
 * Owns the three lesson-preparation designer windows (the flow-node designer, the page designer
 * and the object designer) and forwards page, control and navigation requests from the view model
 * to them. InitDesginer must run first, because it creates all three windows from one view model
 * and hooks the object designer's visibility change. Until then the null-checked methods skip
 * their work, while the few that use a designer directly (ActiveObject, PageZoom, ZoomCallback,
 * ShowPage, CancelCourseDesgin, GetAllFrmPages) throw. Page calls go through the page designer's
 * current page form, and navigation goes through the flow controller that the flow-node designer
 * exposes. ActiveObject stores the active control's file extension in _FileType, which the
 * visibility handler reads to keep the object panel hidden for MPEG video. Close must come before
 * Dispose, since Dispose drops every reference Close uses.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.Common.ICore;
using DorlaTo.Model.TeachModel;
using DorlaTo.Teach.View;
using DorlaTo.Teach.VModel;
using DorlaTo.ICore.ITeach;
using DorlaTo.Common.WeakEvents;

namespace DorlaTo.Teach.Model
{
    /// <summary>
    /// Holds no page data of its own: every result comes from one of the designer windows. Most
    /// members return null or false, or skip the call, when the window they need has not been
    /// created.
    /// </summary>
    public class TeachDesginerManager
    {
        /// <summary>
        /// The same view model is passed to every designer window built in InitDesginer.
        /// ActiveObject also reads its TeachDesginer's top-level form to decide whether a tool
        /// window may be shown.
        /// </summary>
        private TeachViewModel _viewModel;
        private ILog _logger = LogManager.GetLogger("moduleTeach");
        /// <summary>
        /// Holds the extension, with its leading dot, of the resource file of the last control
        /// activated through ActiveObject whose type has a tool window. It is empty until then, and
        /// null if that control had no resource file name. The comparison with ".mpg" and ".mpeg"
        /// is case-sensitive, so ".MPG" does not match.
        /// </summary>
        private string _FileType = "";//文件类型
        public TeachDesginerManager(TeachViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        #region 属性
        /// <summary>
        /// 知识节点设计器
        /// </summary>
        private FrmFlowNodeDesigner FlowNodeDesginer { get; set; }
        /// <summary>
        /// 页面设计器
        /// </summary>
        private FrmPageDesginer PageDesginer { get; set; }
        /// <summary>
        /// 控件设计器
        /// </summary>
        private FrmObjectDesginer ObjectDesginer { get; set; }
        /// <summary>
        /// The getter reads FlowNodeDesginer without a check, so it throws NullReferenceException
        /// before InitDesginer or after Dispose. The null tests on it further down only catch a
        /// flow-node designer whose controller is null.
        /// </summary>
        private IFlowController FlowController { get { return FlowNodeDesginer.FlowController; } }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化备课设计器
        /// </summary>
        public void InitDesginer()
        {
            // All three windows share the one view model. If this runs again, fresh windows
            // replace the references, and the handler below is attached to the new object
            // designer.
            FlowNodeDesginer = new FrmFlowNodeDesigner(_viewModel);
            PageDesginer = new FrmPageDesginer(_viewModel);
            ObjectDesginer = new FrmObjectDesginer(_viewModel);
            // Any later showing of the object panel while an MPEG video control is the last
            // activated one is undone as soon as visibility changes.
            ObjectDesginer.VisibleChanged += new EventHandler(ObjectDesginer_VisibleChanged);
        }

        /// <summary>
        /// 控件设计态窗体显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObjectDesginer_VisibleChanged(object sender, EventArgs e)
        {
            // _FileType changes only inside ActiveObject, so this test reflects the last control
            // activated there, not the control under the mouse.
            if (_FileType == ".mpg" || _FileType == ".mpeg") // 播放视频文件隐藏设计面板
            {
                if (ObjectDesginer.Visible)
                {
                    ObjectDesginer.HideToolWindow();
                }
            }
           
        }

        #endregion

        #region 公用方法
        /// <summary>
        /// 获取当前显示的页面窗体
        /// </summary>
        /// <returns></returns>
        public FrmPage GetCurrentFrmPage()
        {
            // The result is null both before InitDesginer and when the page designer has no
            // current page.
            if (PageDesginer != null)
            {
                return PageDesginer.CurrentPageForm;
            }
            return null;
        }

        /// <summary>
        /// 刷新当前页面
        /// </summary>
        public void RefreshCurrentPage()
        {
            // Both the designer and its current page must exist, otherwise the call is skipped
            // without notice. The same rule holds for the current-page forwarders that follow.
            if (PageDesginer != null && PageDesginer.CurrentPageForm != null)
            {
                PageDesginer.CurrentPageForm.Refresh();
            }
        }
        /// <summary>
        /// 激活一个可编辑控件
        /// </summary>
        /// <param name="control"></param>
        public void ActivieOjectControl(ITeachControl control)
        {
            if (PageDesginer != null && PageDesginer.CurrentPageForm != null)
            {
                PageDesginer.CurrentPageForm.ActivieObject(control);
            }
        }
        /// <summary>
        /// 使用主窗体对象完成添加控件
        /// </summary>
        /// <param name="control"></param>
        /// <param name="pt"></param>
        public void AddControlAndRefreshUI(Control control, Point pt = default(Point))
        {
            if (PageDesginer != null && PageDesginer.CurrentPageForm != null)
            {
                PageDesginer.CurrentPageForm.AddControlAndRefreshUI(control, pt);
            }
        }

        public void AddObjectToPage(string[] filename, int x, int y, string Filename = "")
        {
            if (PageDesginer != null && PageDesginer.CurrentPageForm != null)
            {
                PageDesginer.CurrentPageForm.AddObjectToPage(filename, 0, 0, Filename);
            }
        }

        /// <summary>
        /// Adding the object designer to the current page form's Controls collection makes it a
        /// child control of that page.
        /// </summary>
        public void AddObectDesginerToPage(FrmObjectDesginer obj)
        {
            if (PageDesginer != null && PageDesginer.CurrentPageForm != null)
            {
                PageDesginer.CurrentPageForm.Controls.Add(obj);
            }
        }

        public void SetAutoScrollPosition(Point point)
        {
            if (PageDesginer != null && PageDesginer.CurrentPageForm != null)
            {
                PageDesginer.CurrentPageForm.SetAutoScrollPosition(point);
            }
        }

        #endregion

        #region 页设计器
        /// <summary>
        /// 创建页窗体
        /// </summary>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public FrmPage CreatePageForm(PageModel pageModel)
        {
            _logger.Debug("创建页窗体");
            // Always builds a new form bound to pageModel; GetFrmPageByModel is the lookup for an
            // existing one.
            FrmPage frmPage = new FrmPage(_viewModel);
            frmPage.Model = pageModel;

            // Without a page designer the form is still returned, but it does not become current.
            if (PageDesginer != null)
            {
                PageDesginer.SetCurrentPage(frmPage);
            }
            return frmPage;
        }

        public void PageZoom()
        {
            // There is no designer check here, so this throws before InitDesginer; a missing
            // current page only skips the zoom.
            FrmPage frmPage = PageDesginer.CurrentPageForm;
            if (frmPage != null)
                frmPage.Zoom();
        }
        /// <summary>
        /// 将控件增加到指定页
        /// </summary>
        /// <param name="page">页模型</param>
        /// <param name="control">可编辑控件接口</param>
        public void AddControl(PageModel page, ITeachControl control)
        {
            if (PageDesginer != null && PageDesginer.CurrentPageForm != null)
            {
                // The control is placed on the form first, and only then does the page designer
                // record it as the control being added to page.
                PageDesginer.CurrentPageForm.AddObject(control);
                PageDesginer.SetAddingControl(page, control);
            }
        }
        /// <summary>
        /// 向页面粘贴控件
        /// </summary>
        /// <param name="control"></param>
        /// <param name="page"></param>
        public void PasteObjectControl(ITeachControl control, PageModel page)
        {
            if (PageDesginer != null)
            {
                PageDesginer.PasteControl(page, control);
            }
        }
        /// <summary>
        /// 从指定页删除一个控件
        /// </summary>
        /// <param name="page">页模型</param>
        /// <param name="control">可编辑控件接口</param>
        public void RemoveObjectControl(PageModel page, ITeachControl control)
        {
            if (PageDesginer != null)
            {
                PageDesginer.RemoveControl(page, control);
            }
        }
        /// <summary>
        /// 设置当前页
        /// </summary>
        /// <param name="page"></param>
        public void SetCurrentPage(FrmPage page)
        {
            if (PageDesginer != null)
            {
                PageDesginer.SetCurrentPage(page);
            }
        }
        /// <summary>
        /// 根据页模型返回对应页窗体
        /// </summary>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public FrmPage GetFrmPageByModel(PageModel pageModel)
        {
            FrmPage page = null;
            if (PageDesginer != null)
            {
                // Returns whatever the page designer finds for the model, and null when there is
                // no page designer.
                page = PageDesginer.FindPageDesginForm(pageModel);
            }
            return page;
        }

        /// <summary>
        /// 激活当前页并显示
        /// </summary>
        public void ActivatePage()
        {
            if (PageDesginer != null)
            {
                PageDesginer.ActivatePage();
            }
        }

        /// <summary>
        /// 设置页编辑状态
        /// </summary>
        /// <param name="isEditState"></param>
        public void SetPageEditState(bool isEditState)
        {
            if (PageDesginer != null)
            {
                PageDesginer.SetPageEditState(isEditState);
            }
        }
        /// <summary>
        /// 设置页增加状态
        /// </summary>
        /// <param name="isAddState"></param>
        public void SetPageAddState(bool isAddState)
        {
            if (PageDesginer != null)
            {
                PageDesginer.SetPageAddState(isAddState);
            }
        }
        #endregion

        #region 对象设计器
        /// <summary>
        /// 激活页面控件并通知控件设计面板
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public TeachObjectBase ActiveObject(ITeachControl control)
        {
            // The result stays null when control is null.
            TeachObjectBase model = null;
            // Thumbnail auto-hide is switched off here and switched back on at the end of every
            // branch. An exception in between leaves it off.
            AutoHideFrmPageThumbs(false);
            if (control != null)
            {
                // ObjectDesginer is used without a check, so calling this before InitDesginer
                // throws.
                ObjectDesginer.AutoHide = false;
                model = control.Model;
                // Marks this instance as the current one for its control type before any window of
                // that type is shown.
                control.ControlType.CurrentTeachControl = control; //激活当前控件

                // There are three outcomes. A type with a tool window shows it and then hides the
                // panel again for MPEG video; a type without one, or a null control, hides the
                // object panel.
                if (control.ControlType.ToolWindow != null) //ShowToolWindow
                {
                    //判断是否显示设计工具窗口
                    if ((_viewModel.TeachDesginer.TopLevelControl as Form).Visible)
                    {
                        control.ControlType.ToolWindow.Show(control);
                    }

                    // For example, "clip.mpeg" gives ".mpeg", so the panel is hidden now and again
                    // each time it later becomes visible, until another control with a tool window
                    // is activated.
                    _FileType = Path.GetExtension(control.Model.ResourceFileName);
                    if (Path.GetExtension(control.Model.ResourceFileName) == ".mpg" ||
                        Path.GetExtension(control.Model.ResourceFileName) == ".mpeg") // 播放视频文件隐藏设计面板
                    {
                        ObjectDesginer.HideToolWindow();
                    }
     
                }
                else
                {
                    // Types without a tool window leave _FileType unchanged.
                    ObjectDesginer.HideToolWindow();
                }
            }
            else
                ObjectDesginer.HideToolWindow();

            // Runs after every activation, including one with a null control.
            if (FlowNodeDesginer != null)
                FlowNodeDesginer.ScrollToValue(); 
            AutoHideFrmPageThumbs(true);
            return model;
        }
        /// <summary>
        /// 显示对象属性面板，对象属性面板都是单例模式
        /// </summary>
        /// <param name="isEdit"></param>
        public void ShowToolWindow(bool isEdit,Control control)
        {
            if (ObjectDesginer != null)
            {
                ObjectDesginer.ShowToolWindow(isEdit,control);
            }
        }
        /// <summary>
        /// 右键菜单：对象菜单
        /// </summary>
        /// <param name="control"></param>
        /// <param name="point"></param>
        public bool ShowRightContext(ITeachControl control, Point point)
        {
            //在右键菜单同时激活控件
            if (control != null && ObjectDesginer != null)
            {
                // The control is made current even when its type has no context window and false
                // is returned.
                ITeachContextWindow contextWindow = control.ControlType.ContextWindow;
                control.ControlType.CurrentTeachControl = control;
                if (contextWindow != null)
                {
                    ObjectDesginer.ContextShowLocation = point;
                    contextWindow.Show(control);
                    // True tells the caller a context menu was shown. False means there was no
                    // control, no object designer or no context window.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 隐藏设计工具窗体
        /// </summary>
        public void HideToolWindow()
        {
            if (ObjectDesginer != null)
            {
                ObjectDesginer.HideToolWindow();
            }
        }

        #endregion

        #region FlowNodeDesginer
        /// <summary>
        /// 取消备课编辑
        /// </summary>
        public void CancelCourseDesgin(PreviewData[] data)
        {
            //取消控件设计器动作
            ObjectDesginer.SetActionInvoke();
            //流程节点设计器设计尺寸还原
            FlowNodeDesginer.SetStandardSize();

            //恢复页面节点
            FlowNodeDesginer.FillPreviewPages(data);

        }
        /// <summary>
        /// 关闭页
        /// </summary>
        /// <param name="flowNode"></param>
        /// <param name="page"></param>
        public void ClosePage(NodeModel flowNode, System.Windows.Forms.Control page)
        {
            if (FlowNodeDesginer != null)
            {
                FlowNodeDesginer.ClosePage(flowNode, page);
            }
        }
        /// <summary>
        /// 显示一个页并设置其为当前页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="flowNode"></param>
        /// <param name="form"></param>
        public void ShowPage(object sender, NodeModel flowNode, FrmPage form)
        {
            // form.Model is read first, so a null form throws here. The page number comes from the
            // page's model, and the total comes from flowNode.
            PageModel model = form.Model;

            // The steps run in order: the flow-node designer shows the page, the controller gets
            // the new page number and total, and then the page designer makes form current.
            FlowNodeDesginer.ShowPage(flowNode, form);
            FlowController.ChangePage(sender, model.PageNumber, flowNode.PageTotal);
            SetCurrentPage(form);
        }
        /// <summary>
        /// 清空知识节点中的所有页
        /// </summary>
        public void ClearFlowNode()
        {
            if (FlowNodeDesginer != null)
            {
                FlowNodeDesginer.ClearFlowNode();
            }
        }

        /// <summary>
        /// 判断鼠标是否在框架内
        /// </summary>
        /// <param name="mouseScreenPoint"></param>
        /// <returns></returns>
        public bool MouseInDesginer(Point mouseScreenPoint)
        {
            if (FlowNodeDesginer != null)
            {
                //判断鼠标坐标是否在FlowNodeDesginer内部
                Point location = FlowNodeDesginer.GetNodeContentControl().PointToScreen(new Point(0, 0));
                // The rectangle is built in screen coordinates from the content control's top-left
                // corner. With the corner at (100, 50) and size 800×600, the point (899, 300) is
                // inside, but (900, 300) is not, because Contains excludes the right and bottom
                // edges.
                Rectangle bounds = new Rectangle(location, FlowNodeDesginer.GetNodeContentControl().Size);
                if (bounds.Contains(mouseScreenPoint))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取所有的页窗体
        /// </summary>
        /// <returns></returns>
        public IEnumerable<FrmPage> GetAllFrmPages()
        {
            // Unlike the other flow-node forwarders this has no null check, so it throws before
            // InitDesginer.
            return FlowNodeDesginer.FindAllPages();
        }
        /// <summary>
        /// 滚动更新
        /// </summary>
        public void ScrollRefresh()
        {
            if (FlowNodeDesginer != null)
            {
                FlowNodeDesginer.ScrollToValue();
            }
        }
        /// <summary>
        /// 页缩放回调函数
        /// </summary>
        /// <param name="f"></param>
        public void ZoomCallback(float f)
        {
            // Throws before InitDesginer, and returns without zooming when there is no current
            // page.
            FrmPage frmPage = PageDesginer.CurrentPageForm;
            if (frmPage == null)
                return;

            frmPage.Zoom();
            
            // After the page zooms, the flow-node designer updates its scroll bars for that page.
            // The page overlay then takes focus, so keyboard input goes to it.
            FlowNodeDesginer.ScrollBarChanging(frmPage);
            frmPage.UIOverLay.Focus();
        }
        /// <summary>
        /// 页面翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="pageNumber"></param>
        /// <param name="PageTotals"></param>
        public void ChangePage(object sender,int pageNumber, int PageTotals)
        {
            if (FlowController != null)
            {
                FlowController.ChangePage(sender, pageNumber, PageTotals);
            }
        }
        /// <summary>
        /// 页面刷新
        /// </summary>
        public void RefreshPage()
        {
            if (FlowController != null)
            {
                FlowController.RefreshPage();
            }
        }
        /// <summary>
        /// 控制页缩略图的显示和隐藏
        /// </summary>
        /// <param name="value"></param>
        public void AutoHideFrmPageThumbs(bool value)
        {
            if (FlowController != null)
            {
                // Setting this to false keeps the page thumbnails from hiding automatically;
                // ActiveObject relies on it for the duration of an activation.
                FlowController.AutoHide = value;
            }
        }

        /// <summary>
        /// 控制器绑定缩略图列表
        /// </summary>
        /// <param name="thumbList"></param>
        public void BindingThumbList(IThumbsModelList thumbList)
        {
            if (FlowController != null)
            {
                FlowController.BindingThumbList(thumbList);
            }
        }
        #endregion

        /// <summary>
        /// 获取设计器
        /// </summary>
        public Control GetDesginer(TeachDesginerType type)
        {
            // Returns null for any enum value not listed. The controller case is also null when
            // the flow controller is not a Control.
            Control res = null;
            switch (type)
            {
                case TeachDesginerType.flownode:
                    res = FlowNodeDesginer;
                    break;
                case TeachDesginerType.page:
                    res = PageDesginer;
                    break;
                case TeachDesginerType.objects:
                    res = ObjectDesginer;
                    break;
                case TeachDesginerType.controller:
                    res = FlowController as Control;
                    break;
            }
            return res;
        }
        //小窗口关闭方法
        public void Close()
        {
            // Closing is posted to the object panel's own UI thread when the call comes from
            // another thread, and done directly on the same thread.
            if (ObjectDesginer.GetValidlHandle() && ObjectDesginer.InvokeRequired)
            {
                // BeginInvoke only queues the close. The event bindings below are therefore
                // removed before the window actually closes.
                ObjectDesginer.BeginInvoke(new Action(ObjectDesginer.Close));
            }
            else if (ObjectDesginer.GetValidlHandle())
            {
                ObjectDesginer.Close();
            }
            // These bindings are removed whether or not the object designer had a valid handle, so
            // this part always runs unless ObjectDesginer is null.
            EventBinder.RemoveEventBinder(FlowNodeDesginer);
            EventBinder.RemoveEventBinder(PageDesginer);
            EventBinder.RemoveEventBinder(ObjectDesginer);
        }
        //该对象资源和方法引用
        public void Dispose()
        {
            // Only drops references and closes nothing. After this, most members either skip their
            // work or throw, and because _logger is also cleared, CreatePageForm throws.
            FlowNodeDesginer = null;
            PageDesginer = null;
            ObjectDesginer = null;

            _viewModel = null;
            _logger = null;
        }

    }
}
