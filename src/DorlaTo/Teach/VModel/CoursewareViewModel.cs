/*
 * Opens a project through a TeachActionFactory into the teaching context held on TeachBus, then
 * builds page views from that context. Calls must come in order: SetProjectModel creates the
 * context, action factory, active node and current template; SetPageViewModel picks a page of that
 * node; CreatePageView reads that page, the action factory and the template. Only the first flow
 * node's pages are loaded, and the scale factor defaults to 1.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using log4net;
using DorlaTo.Common.Global;
using DorlaTo.ICore;
using DorlaTo.ICore.Bus;
using DorlaTo.ICore.ITeach;
using Model = DorlaTo.Model;
using DorlaTo.ModelService.TeachAction.DaoAction;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Teach.ZenmeVexList.Model;
using DorlaTo.Teach.Controls;
using DorlaTo.Teach.Models;
using SharpFormEditorDemo;
using DorlaTo.Model.TeachModel;
using DorlaTo.Teach.View;

namespace DorlaTo.Teach.VModel
{
    /// <summary>
    /// 授课模块视图模型
    /// </summary>
    public partial class CoursewareViewModel : ViewModel, IDisposable,ITeachViewModel
    { private log4net.ILog _logger = log4net.LogManager.GetLogger("moduleTeach"); 
        private TeachActionFactory _actionFactory;

        /// <summary>
        /// 授课授课模块视图模型构造函数
        /// </summary>
        public CoursewareViewModel()
        {
            // Callers get a scale factor of 1 until they replace this callback.
            GetScaleFactorCallback = () => 1;
        }
        /// <summary>
        /// 授课上下文
        /// </summary>
        private Models.TeachContext TeachContext
        {
            get
            {
                // Because of the "as" cast, this is null whenever the bus holds a context of
                // another type.
                return TeachBus.TeachContext as Models.TeachContext;
            }
        }
        /// <summary>
        /// 授课服务总线
        /// </summary>
        public ITeachBus TeachBus
        {
            // Looked up through MyApp on every access rather than stored.
            get { return MyApp.Facade.BusLayer().TeachBus; }
        }
        /// <summary>
        /// 标准尺寸
        /// </summary>
        public Size StandardSize { get; set; }

        /// <summary>
        /// 返回比例因子回叫函数
        /// </summary>
        public Func<float> GetScaleFactorCallback { get; set; }


        #region 文件操作

        /// <summary>
        /// 设置授课上下文工程模般
        /// </summary>
        /// <param name="prjId">工程Id</param>
        public void SetProjectModel(string prjId)
        {
            //打印开始信号 start
            _logger.DebugFormat("授课打开操作> 打开工程:{0}",prjId);
            //end
            TeachBus.TeachContext = new Models.TeachContext();
            
            // A new action factory replaces any earlier one on each open; LoadObject later reads
            // objects through it.
            _actionFactory = new TeachActionFactory();
            // The data returned by Open is stored on the factory before any DAO Load call below.
            _actionFactory.DbData = _actionFactory.GetProjectAction.Open(prjId);
            
            TeachContext.ActivieProject = _actionFactory.GetProjectDao.Load();
            // The Open action is sent once the project is set, but before its nodes and template
            // have been loaded.
            TeachBus.SendProjectActon(ProjectActionType.Open);
            SetFlowNodeModel(TeachContext.ActivieProject,_actionFactory);
            SetCurrentTemplate(TeachContext.ActivieProject);
            _logger.DebugFormat("授课打开操作> 打开工程结束");
        }

        /// <summary>
        /// 设置
        /// </summary>
        private void SetFlowNodeModel(ProjectModel projectModel, TeachActionFactory factory)
        {
            if (projectModel == null)
            {
                return;
            }
            //打印开始信号 start
            _logger.DebugFormat("授课打开操作> 装载节点");
            //end
            NodeModel[] nodeModels = factory.GetFlowNodeDao.Load(projectModel);
            // With no nodes the method returns, so the fresh context gets no active node.
            if (nodeModels.Length < 1)
            {
                return;
            }

            // All nodes join the project's flow, but only the first node gets its pages loaded and
            // becomes the active node.
            projectModel.FlowImpl.AddRange(nodeModels);
            NodeModel nodeModel = nodeModels[0];
            nodeModel.ProjectModelValue = projectModel;
            nodeModel.PageImpl.AddRange(factory.GetPageDao.Load(nodeModel));
            TeachContext.ActivieNode = nodeModel;
        }

        public void SetPageViewModel(int pageIndex)
        {
            NodeModel nodeModel = TeachContext.ActivieNode;
            // pageIndex is zero-based into the pages of the node chosen by SetFlowNodeModel, so
            // only the first node's pages are reachable.
            PageModel pageModel = nodeModel.PageImpl.PageList[pageIndex];
            pageModel.NodeModelValue = nodeModel;
            TeachContext.AcitivePage = pageModel;
        }

        #endregion

        /// <summary>
        /// 创建页面视图
        /// </summary>
        public ControlContainer CreatePageView()
        {

            PageModel pageModel = TeachContext.AcitivePage;

            // Each call builds a new container, so repeated calls give separate views of the same
            // page.
            ControlContainer pageView = new ControlContainer(this);
            pageView.BackgroundImageLayout = ImageLayout.Stretch;
            pageView.PageNumberGetMethod = pageModel.GetPageNumberMehotd;
            LoadObject(pageModel, pageView);
            // The template is applied after the objects are added, so it sets the background of a
            // filled page.
            UpdateFormByTemplate(pageView, pageModel.PageNumber);

            return pageView;
        }


        #region 装载内部对象
        /// <summary>
        /// 装载对象
        /// </summary>
        /// <param name="pageModel">页面模型</param>
        /// <param name="pageView">页面视图</param>
        private void LoadObject(PageModel pageModel, ControlContainer pageView)
        {
            //打印开始信号 start
            _logger.DebugFormat("备课打开操作> 装载对象");
            //end
            foreach (TeachObjectBase objModel in _actionFactory.GetObjectBaseDao.Load(pageModel).OrderBy(c => c.TabIndex))
            {
                // The control type comes from ObjTypeID and the resource's full file name; objects
                // are processed in ascending TabIndex, which sets the order of pageView.Controls.
                ITeachControl control = TeachBus.TeachControlTypeFactory.ControlInstanceNew(
                   objModel.ObjTypeID, objModel.ResourceModel.GetFullFileName(), null);
                pageModel.Objects.Add(objModel);
                // Binding and loading run only when the control was not created with this model
                // already.
                if (control.Model != objModel)
                {
                    control.Model = objModel;
                    control.DataBinding();
                    control.LoadControl();
                }

                pageView.Controls.Add(control.View);
            }
        }
        #endregion

        /// <summary>
        /// 当前模板
        /// </summary>
        private TemplateModel CurrentTemplate { get; set; }

        /// <summary>
        /// 设置当前模板
        /// </summary>
        /// <param name="projectModel">工程模型</param>
        private void SetCurrentTemplate(ProjectModel projectModel)
        {
            // CurrentTemplate becomes null when no template's Name equals the project's
            // TemplateNmae.
            CurrentTemplate = TemplateViewModel.Data.FirstOrDefault(t => t.Name == projectModel.TemplateNmae);
        }

        /// <summary>
        /// 按模板更新表单
        /// </summary>
        private void UpdateFormByTemplate(ControlContainer pageView, int pageNumber)
        {
            // Page numbers are one-based and template pages zero-based: page 3 takes template page
            // 2.
            TemplatePageModel templatePageModel =CurrentTemplate.GetApplyPageTemplate(pageNumber - 1);

            if (templatePageModel.BackgroundImageResource != null)
            {
                pageView.BackgroundImageResource = templatePageModel.BackgroundImageResource;
            }
            else
            {
                // Clearing to null keeps a page with no template background from showing an
                // earlier one.
                pageView.BackgroundImageResource = null;
            }
            // Refresh redraws the container with the background just set.
            pageView.Refresh();
        }

        #region Dispose
        /// <summary>
        /// 释放对象
        /// </summary>
        void IDisposable.Dispose()
        {
            // Reachable only through an IDisposable cast; it only drops references held by this
            // view model.
            _logger = null;
            _actionFactory = null;
            CurrentTemplate = null;
            GetScaleFactorCallback = null;
        }

        public void CoursewareClosed(Form frm)
        {
            frm.Close();
        }

        /// <summary>
        /// 打开云端智捷教室
        /// </summary>
        public void ShowBlackboard()
        {
            try
            {
                // The executable path is the base directory plus "bin\" plus the configured name,
                // and the user id is passed as its argument; any exception from starting it is
                // ignored.
                Process.Start(AppDomain.CurrentDomain.BaseDirectory + "bin\\" + GlobalVariant.Instance.ProductProject.Resource.BlackBordEXEName, GlobalVariant.Instance.User.id);
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
